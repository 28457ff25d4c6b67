/*
 * Exercises the settings API, the object layer's engine, setting collections and pages, and the
 * PDF manager; each test initializes the engine or manager itself and shuts it down in finally so
 * no state crosses tests. Copies of settings are checked to stay independent of their source,
 * wrong names and types to throw distinct exceptions, and engine errors to carry their code and
 * text.
 */
using Normenex.OmniPage.CSDK;
using Normenex.OmniPage.CSDK.ArgTypes;
using Normenex.OmniPage.CSDK.CAPI;
using Normenex.OmniPage.CSDK.Objects;
using Normenex.OmniPage.CSDK.RecPDF;
using System.Drawing;
using System.Drawing.Imaging;
using Xunit;

// 002/003 (RecAPI, CAPI.Settings), 010 (Objects) and 011 (RecPDF) on the engine stand-ins stubs/KernelAPI and stubs/RecPdf.
public class OcrTests
{
    [Fact]
    public void SettingsCollectionsReadAndWriteTheirOwnValues()
    {
        Assert.Equal(0x7fffffffu, RecAPI.AUTOBRIGHTNESS);   // the special value, set before it is copied
        // kRecInit and kRecQuit bracket each settings test, with Quit in finally so it runs even
        // when an assertion fails.
        Assert.Equal(RECERR.REC_OK, RecAPI.kRecInit("Normenex", "Tests"));
        try
        {
            // Create copies the base: base TimeOut 30 gives the copy 30, then the copy set to 5
            // reads 5 while the base still reads 30.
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
            // A missing name, a setting of another type read by handle, and the same read by name
            // each throw their own exception; the by-name read carries STSMN_PARAMETER_ERR.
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
        // A minimal PDF whose page tree lists two page objects, so PageCount must be 2.
        var pdf = WriteFile("%PDF-1.4\n1 0 obj << /Type /Pages /Kids [2 0 R 3 0 R] /Count 2 >> endobj\n" +
            "2 0 obj << /Type /Page /Parent 1 0 R >> endobj\n3 0 obj << /Type/Page /Parent 1 0 R >> endobj\n%%EOF\n");
        using (var manager = RecPDF.Initialize())
        {
            // Only one manager may live at a time; once it is disposed Manager is null and
            // Initialize works again.
            Assert.Throws<AlreadyInitializedException>(() => RecPDF.Initialize());
            using (var document = manager.OpenDocument(pdf))
            {
                Assert.Equal(2u, document.PageCount);
                Assert.Equal(pdf, document.Path);
            }
            // A non-PDF gives a RecAPIError with its code and type, and a null path names the
            // parameter fileName.
            var refused = Assert.Throws<RecAPIError>(() => manager.OpenDocument(WriteFile("not a pdf")));
            Assert.Equal(0x80040702u, (uint)refused.ErrorCode);
            Assert.Equal(ErrorType.RECAPIError, refused.ErrorType);
            Assert.Equal("fileName", Assert.Throws<ParameterIsNullException>(() => manager.OpenDocument(null)).ParameterName);
        }
        Assert.Null(RecPDF.Manager);
        RecPDF.Initialize().Dispose();
    }

    /// <summary>
    /// Writes a 40 by 30 white bitmap, adding a 5 by 5 black square at 10,10 when withMark, so
    /// IsBlank can be checked on both.
    /// </summary>
    static string WriteBitmap(bool withMark)
    {
        var path = System.IO.Path.GetTempFileName();
        using (var bitmap = new Bitmap(40, 30, PixelFormat.Format24bppRgb))
        {
            using (var g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                if (withMark)
                    g.FillRectangle(Brushes.Black, 10, 10, 5, 5);
            }
            bitmap.Save(path, ImageFormat.Bmp);
        }
        return path;
    }

    [Fact]
    public void EngineLoadsPagesAndKeepsSettingsPerCollection()
    {
        Engine.Init("Normenex", "Tests");
        try
        {
            var global = new SettingCollection();
            using (var copy = new SettingCollection(global))
            {
                // Changing the copy's value leaves the source collection's true unchanged.
                copy["APIPlus.FreehPageAfterInsert"].BoolValue = false;
                Assert.False(copy["APIPlus.FreehPageAfterInsert"].BoolValue);
                Assert.True(global["APIPlus.FreehPageAfterInsert"].BoolValue);
                copy.Dispose();   // the using block disposes it once more, which does nothing
            }
            using (var marked = new Page(WriteBitmap(true), 0))
            using (var blank = new Page(WriteBitmap(false), 0))
            {
                Assert.False(marked.IsBlank);
                Assert.True(blank.IsBlank);
            }
            // A file that is not an image is refused with a code and extended info mentioning
            // bitmaps.
            var refused = Assert.Throws<CSDKException>(() => new Page(WriteFile("not an image"), 0));
            Assert.Equal(0x80040501u, (uint)refused.Code);
            Assert.Contains("bitmaps", refused.ExtendedInfo);
            // A failed call's error does not stay with the calls after it; a copy past the last free collection throws.
            var copies = new System.Collections.Generic.List<SettingCollection>();
            try
            {
                // Copies are made, up to 100, until one throws; NotEmpty shows some succeeded
                // first, and finally frees every copy made.
                Assert.Throws<CSDKException>(() => { for (int i = 0; i < 100; i++) copies.Add(new SettingCollection(global)); });
                Assert.NotEmpty(copies);
            }
            finally
            {
                copies.ForEach(c => c.Dispose());
            }
        }
        finally
        {
            // ForceQuit in finally shuts the engine down even when an assertion fails.
            Engine.ForceQuit();
        }
    }

    [Fact]
    public void EngineInitStopsAtARefusedLicence()
    {
        // With a refused key, Init throws with the engine's code in both Code and Message; the
        // three-argument form is refused the same way.
        Engine.SetLicenseKey("licence.lcxz", "key");
        var refused = Assert.Throws<CSDKException>(() => Engine.Init("Normenex", "Tests"));
        Assert.Equal(0x8004C413u, (uint)refused.Code);
        Assert.StartsWith("Engine error 0x8004C413", refused.Message);
        Engine.SetLicenseKey("licence.lcxz", "22", "key");
        Assert.Equal(0x8004C413u, (uint)Assert.Throws<CSDKException>(() => Engine.Init("Normenex", "Tests")).Code);
        // A later Init succeeds, but TestAuthorized still reports the refused-licence code, and
        // nested collections can still be made.
        Engine.Init("Normenex", "Tests");
        try
        {
            Assert.Equal(0x8004C413u, (uint)Assert.Throws<CSDKException>(() => Engine.TestAuthorized(1)).Code);
            using (new SettingCollection(new SettingCollection())) { }
        }
        finally
        {
            Engine.ForceQuit();
        }
    }
}
