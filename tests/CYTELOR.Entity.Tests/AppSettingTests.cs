/*
 * Checks how settings are parsed from a key/value collection and what defaults an empty or unknown
 * set yields. It also checks that a saved setting survives a save and a reread through
 * ConfigurationManager, and how the plugin list is turned into text and parsed back. The save test
 * writes the test host's real config file rather than a temporary one.
 */
using System.Collections.Generic;
using System.Configuration;
using Xunit;

namespace CYTELOR.Entity.Tests
{
    public class AppSettingTests
    {
        [Fact]
        public void ReadGivesTypedValuesAndKeepsDefaultsForMalformedOnes()
        {
            KeyValueConfigurationCollection configs = new KeyValueConfigurationCollection();
            configs.Add("ProgramName", "Demo");
            configs.Add("Performance", "Low");
            configs.Add("MessageServicePort", "8080");
            configs.Add("RecordVedio", "true");
            // RecordVedioFPS cannot be parsed from "abc", so the expected value is 10;
            // ConfirmEnabled is still expected to be true despite "maybe".
            configs.Add("RecordVedioFPS", "abc");
            configs.Add("ConfirmEnabled", "maybe");
            // Plugins are given as a JSON array of objects with Name and Version fields.
            configs.Add("AvailablePlugins", "[{\"Name\":\"Face\",\"Version\":\"1.2\"}]");

            NTAppConfig.ReadAppSettingConfig(configs, out NTAppSetting setting);

            Assert.Equal("Demo", setting.ProgramName);
            Assert.Equal(EPerformance.Low, setting.Performance);
            Assert.Equal(8080, setting.MessageServicePort);
            Assert.True(setting.RecordVedio);
            Assert.Equal(10, setting.RecordVedioFPS);
            Assert.True(setting.ConfirmEnabled);
            Assert.Equal("Face", Assert.Single(setting.AvailablePlugins).Name);
        }

        [Fact]
        public void ReadOfAnEmptySetGivesTheDefaults()
        {
            KeyValueConfigurationCollection configs = new KeyValueConfigurationCollection();
            // "Ultra" is no EPerformance member, so Performance is expected to be High; every
            // other key is absent and keeps its default.
            configs.Add("Performance", "Ultra");

            NTAppConfig.ReadAppSettingConfig(configs, out NTAppSetting setting);

            Assert.Equal(EPerformance.High, setting.Performance);
            Assert.Null(setting.ProgramName);
            Assert.Equal(3, setting.VedioCountdownSeconds);
            Assert.Equal(-1, setting.AutoCloseReportSeconds);
            Assert.Equal(1.0, setting.PostureDispalyScaleRate);
            Assert.Equal(540, setting.RecordVedioHeight);
            Assert.Equal(7, setting.AutoDeleteResultFileExpireDays);
            Assert.True(setting.CheckPosture && setting.VoicePromptEnabled);
            Assert.Empty(setting.AvailablePlugins);
        }

        [Fact]
        public void SavedSettingsAreReadBackAfterRefresh()
        {
            NTAppSetting setting = new NTAppSetting
            {
                ProgramName = "Saved",
                Performance = EPerformance.Balance,
                RecordVedioFPS = 30,
                PostureVerticalOffset = 0.25,
                AutoCloseMessageSeconds = 5,
                InterposeSkipAction = true,
                AvailablePlugins = new List<NTPluginInfo> { new NTPluginInfo("Face", "1.2") }
            };

            NTAppConfig.SaveAppSettingConfig(setting);
            // Saving null is expected neither to throw nor to undo the save above, since the read
            // below still finds "Saved".
            NTAppConfig.SaveAppSettingConfig(null);
            // Drops ConfigurationManager's cached appSettings so the next read goes to the file
            // just written.
            ConfigurationManager.RefreshSection("appSettings");
            NTAppConfig.ReadAppSettingConfig(out NTAppSetting read);

            Assert.Equal("Saved", read.ProgramName);
            Assert.Equal(EPerformance.Balance, read.Performance);
            Assert.Equal(30, read.RecordVedioFPS);
            Assert.Equal(0.25, read.PostureVerticalOffset);
            Assert.Equal(5, read.AutoCloseMessageSeconds);
            Assert.True(read.InterposeSkipAction);
            // Plugins are compared through their description text rather than as objects.
            Assert.Equal(setting.AvailablePluginsDescription, read.AvailablePluginsDescription);

            // A later save reaches the next read and the paths without a refresh
            setting.ProgramName = "Renamed";
            NTAppConfig.SaveAppSettingConfig(setting);
            // The roaming root ends in the program name, so this shows the second save took effect
            // without RefreshSection.
            Assert.EndsWith("Renamed", NTAppConfig.GetRoamingRootPath());
        }

        [Fact]
        public void PluginsAreDescribedAndParsedBack()
        {
            List<NTPluginInfo> plugins = new List<NTPluginInfo> { new NTPluginInfo("Face", "1.2"), new NTPluginInfo("Speech", "2.0") };

            List<NTPluginInfo> parsed = NTAppSetting.ParseAvailablePlugins(NTAppSetting.BuildAvailablePluginsDescription(plugins));

            Assert.Equal(new[] { "Face 1.2", "Speech 2.0" }, parsed.ConvertAll(p => p.Name + " " + p.Version));
            // A null list is described as an empty array.
            Assert.Equal("[]", NTAppSetting.BuildAvailablePluginsDescription(null));
        }

        [Theory]
        [InlineData(null)]
        [InlineData("{\"Name\":\"Face\",\"Version\":\"1.2\"}")]
        [InlineData("[{\"Name\":\"Face\"},{\"Version\":\"1.0\"},{\"Name\":\"Speech\",\"Version\":\"\"}]")]
        public void PluginTextThatIsEmptyBrokenOrIncompleteGivesNoPlugins(string text)
        {
            // Null, a lone object instead of an array, and entries missing a name or version or
            // having an empty version all give an empty list, not null or an exception.
            Assert.Empty(NTAppSetting.ParseAvailablePlugins(text));
        }
    }
}
