using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DM2App.Tests
{
    public class SettingsFileTests
    {
        [Fact]
        public void DeviceSettingsFileReadsBackWhatWasWritten()
        {
            string File = Path.GetTempFileName();
            DeviceSettings Settings = new DeviceSettings { MicInGain = 12, LineOutPad = true };
            Settings.MicInCompressorSettings.Type = Compressor.COMPRESSOR_TYPE.Heavy;
            Settings.BluetoothInEqualizerSettings.Mid = -6;

            Assert.True(Settings.Serialize(File));
            Assert.True(new DeviceSettings().Deserialize(File, out DeviceSettings Loaded));

            Assert.Equal(12, Loaded.MicInGain);
            Assert.True(Loaded.LineOutPad);
            Assert.Equal(Compressor.COMPRESSOR_TYPE.Heavy, Loaded.MicInCompressorSettings.Type);
            Assert.Equal(-6, Loaded.BluetoothInEqualizerSettings.Mid);
            Assert.Equal(50, Loaded.LineInEqualizerSettings.HPFFrequency);
        }

        [Fact]
        public void UnreadableDeviceSettingsFileGivesFalseWithItsReason()
        {
            string File = Path.GetTempFileName();
            System.IO.File.WriteAllText(File, "not a settings file");
            DeviceSettings Reader = new DeviceSettings();

            Assert.False(Reader.Deserialize(File, out DeviceSettings Loaded));

            Assert.Null(Loaded);
            Assert.Contains(File, Reader.DeviceSettingsFileError);
        }

        [Fact]
        public void AppParametersTakeDefaultsWithoutFileAndReadBackWhatIsWritten()
        {
            string File = TestMixer.ParameterFile;
            System.IO.File.Delete(File);
            string Error = string.Empty;

            AppParameters Defaults = TestMixer.ReadAppParameters();
            Assert.True(Defaults.UsingDefaultParameters(ref Error));
            Assert.Contains(File, Error);
            Assert.Equal(string.Empty, Defaults.DeviceSettingsFilesDirectory);

            Defaults.DeviceSettingsFilesDirectory = Path.GetTempPath();
            Defaults.Serialize();
            AppParameters Read = TestMixer.ReadAppParameters();
            Assert.False(Read.UsingDefaultParameters(ref Error));
            Assert.Equal(string.Empty, Error);
            Assert.Equal(Path.GetTempPath(), Read.DeviceSettingsFilesDirectory);
        }
    }
}
