/*
 * Tests the settings helpers through Bll_Common's JSON replies and the shared configuration
 * instance. They check that a write is seen by the next read, that a failed write still reports
 * success, and that the version and feature code are kept in the configuration. All the tests use
 * the same configuration file.
 */
using CYDARA.BLL;
using CYDARA.Common;
using Xunit;

public class CommonTests
{
    readonly Bll_Common bll = new Bll_Common();

    [Fact]
    public void WriteThenReadUpdatesSetting()
    {
        Assert.Contains("\"result\":true", bll.WriteAppConfigAppSetting("Colour", "blue"));
        Assert.Contains("\"value\":\"blue\"", bll.GetAppConfigAppSetting("Colour"));
        bll.WriteAppConfigAppSetting("Colour", "red");
        Assert.Contains("\"value\":\"red\"", bll.GetAppConfigAppSetting("Colour"));
    }

    [Fact]
    public void FailedWriteIsSuccessWithFalseResult()
    {
        string json = bll.WriteAppConfigAppSetting(null, "x");
        // A failed write is not an error in the JSON: success stays true and only result is false.
        Assert.StartsWith("{\"success\":true", json);
        Assert.Contains("\"result\":false", json);
    }

    [Fact]
    public void VersionIsStored()
    {
        string version = typeof(Bll_Common).Assembly.GetName().Version.ToString();
        Assert.Contains("\"data\":\"" + version + "\"", bll.getCommonActivexVersions());
        Assert.Equal(version, ConfigSettingsHandle.AppConfigInstance.ReadSetting("CommonActivexVersions"));
    }

    [Fact]
    public void FeatureCodeMadeOnceThenKept()
    {
        // Clearing the stored code makes the next call build and store a new one.
        ConfigSettingsHandle.AppConfigInstance.WriteSetting("DeviceFeatureCode", "");
        Assert.Contains("\"data\":\"" + HardwareInfo.getMNum() + "\"", bll.getDeviceFeatureCode());
        Assert.Equal(HardwareInfo.getMNum(), ConfigSettingsHandle.AppConfigInstance.ReadSetting("DeviceFeatureCode"));
        // A stored value that is not empty comes back unchanged, even if it differs from the
        // computed code.
        ConfigSettingsHandle.AppConfigInstance.WriteSetting("DeviceFeatureCode", "ABC");
        Assert.Contains("\"data\":\"ABC\"", bll.getDeviceFeatureCode());
    }
}
