using Normenex.OmniPage.CSDK;
using Normenex.OmniPage.CSDK.ArgTypes;
using Normenex.OmniPage.CSDK.CAPI;
using Xunit;

// 002/003 (RecAPI, CAPI.Settings) on the engine stand-in stubs/KernelAPI.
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
}
