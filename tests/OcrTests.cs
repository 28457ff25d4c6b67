using Normenex.OmniPage.CSDK;
using Normenex.OmniPage.CSDK.ArgTypes;
using Normenex.OmniPage.CSDK.CAPI;
using Normenex.OmniPage.CSDK.RecPDF;
using Xunit;

// 002/003 (RecAPI, CAPI.Settings) and 011 (RecPDF) on the engine stand-ins stubs/KernelAPI and stubs/RecPdf.
public class OcrTests
{
    [Fact]
    public void SettingsCollectionsReadAndWriteTheirOwnValues()
    {
        Assert.Equal(RECERR.REC_OK, RecAPI.kRecInit("Normenex", "Tests"));
        try
        {
            var baseSettings = Settings.Assign(0);
            baseSettings.TimeOut = 30;
            using (var copy = baseSettings.Create())
            {
                Assert.Equal(30, copy.GetInteger("Kernel.TimeOut"));
                copy.SetInteger("Kernel.TimeOut", 5);
                Assert.Equal(5u, copy.TimeOut);
                Assert.Equal(30u, baseSettings.TimeOut);
            }
        }
        finally
        {
            RecAPI.kRecQuit();
        }
    }

    [Fact]
    public void UnknownSettingsAndWrongTypesAreRefused()
    {
        Assert.Equal(RECERR.REC_OK, RecAPI.kRecInit("Normenex", "Tests"));
        try
        {
            var settings = Settings.Assign(0);
            Assert.Throws<NoSettingException>(() => settings.GetInteger("Kernel.NoSuchSetting"));
            Assert.Throws<SettingTypeException>(() => settings.GetInteger(Settings.GetSetting("Global.UILanguage")));
            var refused = Assert.Throws<SettingException>(() => settings.GetInteger("Global.UILanguage"));
            Assert.Equal(RECERR.STSMN_PARAMETER_ERR, refused.ErrorCode);
        }
        finally
        {
            RecAPI.kRecQuit();
        }
    }

    static string WriteFile(string text)
    {
        var path = System.IO.Path.GetTempFileName();
        System.IO.File.WriteAllText(path, text);
        return path;
    }

    [Fact]
    public void PdfDocumentsOpenThroughTheOneManager()
    {
        var pdf = WriteFile("%PDF-1.4\n1 0 obj << /Type /Pages /Kids [2 0 R 3 0 R] /Count 2 >> endobj\n" +
            "2 0 obj << /Type /Page /Parent 1 0 R >> endobj\n3 0 obj << /Type/Page /Parent 1 0 R >> endobj\n%%EOF\n");
        using (var manager = RecPDF.Initialize())
        {
            Assert.Throws<AlreadyInitializedException>(() => RecPDF.Initialize());
            using (var document = manager.OpenDocument(pdf))
            {
                Assert.Equal(2u, document.PageCount);
                Assert.Equal(pdf, document.Path);
            }
            var refused = Assert.Throws<RecAPIError>(() => manager.OpenDocument(WriteFile("not a pdf")));
            Assert.Equal(0x80040702u, (uint)refused.ErrorCode);
            Assert.Equal(ErrorType.RECAPIError, refused.ErrorType);
            Assert.Equal("fileName", Assert.Throws<ParameterIsNullException>(() => manager.OpenDocument(null)).ParameterName);
        }
        Assert.Null(RecPDF.Manager);
        RecPDF.Initialize().Dispose();
    }
}
