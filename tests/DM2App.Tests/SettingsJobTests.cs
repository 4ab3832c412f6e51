using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static DM2App.Mixer;

namespace DM2App.Tests
{
    public class SettingsJobTests
    {
        static string NewFolder()
        {
            string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Folder);
            return Folder;
        }

        [Fact]
        public void SaveWritesTheFormValuesAndRemembersTheFolder()
        {
            TestMixer.OpenMixer(out _);
            string Folder = NewFolder();
            string File = Path.Combine(Folder, "saved.xml");
            using (TestMainForm Form = TestMixer.NewForm())
            {
                TestMixer.Get<NumericUpDown>(Form, "MicInGainNumericUpDown").Value = 15;
                TestMixer.Get<Compressor>(Form, "LineInCompressor").Type = Compressor.COMPRESSOR_TYPE.Low;
                TestMixer.Get<Equalizer>(Form, "AuxInEqualizer").Mid = -3;

                TestMixer.AnswerDialogs(TestMixer.ChooseFile(File));
                TestMixer.Call(Form, "SaveButton_Click", Form, EventArgs.Empty);
            }

            Assert.True(new DeviceSettings().Deserialize(File, out DeviceSettings Saved));
            Assert.Equal(15, Saved.MicInGain);
            Assert.Equal(Compressor.COMPRESSOR_TYPE.Low, Saved.LineInCompressorSettings.Type);
            Assert.Equal(-3, Saved.AuxInEqualizerSettings.Mid);
            Assert.Equal(Folder, AppParameters.Instance.DeviceSettingsFilesDirectory);
        }

        [Fact]
        public void LoadSetsTheControlsAndWritesThemToTheMixer()
        {
            Mixer Mixer = TestMixer.OpenMixer(out _);
            string File = Path.Combine(NewFolder(), "load.xml");
            DeviceSettings Settings = new DeviceSettings { MicInGain = 21, DuckerAttenuation = -30, MusicInPhonesEnable = true };
            Settings.LineInEqualizerSettings.HPFFrequency = 200;
            Settings.MicInCompressorSettings.Threshold = -10;
            Assert.True(Settings.Serialize(File));
            // A read-only file, also held by a reader that shares reading alone: root may open a
            // read-only file for writing, but not one that such a reader holds.
            System.IO.File.SetAttributes(File, FileAttributes.ReadOnly);

            using (TestMainForm Form = TestMixer.NewForm())
            using (new FileStream(File, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // An error message, should one come, is closed and leaves the controls as they were.
                using (TestMixer.AnswerDialogs(TestMixer.ChooseFile(File), Error => Error.Close()))
                    TestMixer.Call(Form, "LoadButton_Click", Form, EventArgs.Empty);

                Assert.Equal(21, TestMixer.Get<NumericUpDown>(Form, "MicInGainNumericUpDown").Value);
                Assert.Equal(200, TestMixer.Get<Equalizer>(Form, "LineInEqualizer").HPFFrequency);
                Assert.True(TestMixer.Get<CheckBox>(Form, "MusicInPhonesEnableCheckBox").Checked);
            }
            Assert.Equal(21, Mixer.GetGain(MIXER_INPUT.Mixer_Input_Mic));
            Assert.Equal(-30, Mixer.GetDuckerAttenuation(MIXER_INPUT.Mixer_Input_Mic));
            Assert.True(Mixer.GetMusicInPhonesEnable(MIXER_INPUT.Mixer_Input_Aux));
            Assert.Equal(200, Mixer.GetHPFilterAmount(MIXER_INPUT.Mixer_Input_Line));
            Assert.Equal(-10, Mixer.GetCompressorThreshold(MIXER_INPUT.Mixer_Input_Mic));
        }

        [Fact]
        public void LoadOfAnUnreadableFileShowsItsError()
        {
            string File = Path.Combine(NewFolder(), "unreadable.xml");
            System.IO.File.WriteAllText(File, "not a settings file");
            string Shown = null;
            using (TestMainForm Form = TestMixer.NewForm(Unplugged: true))
            {
                TestMixer.AnswerDialogs(TestMixer.ChooseFile(File), Message =>
                {
                    Shown = TestMixer.MessageText(Message);
                    Message.Close();
                });
                TestMixer.Call(Form, "LoadButton_Click", Form, EventArgs.Empty);
            }

            Assert.Contains("Error reading settings file: " + File, Shown);
        }

        [Fact]
        public void RestoreLeavesMixerAndFormOnTheDefaults()
        {
            Mixer Mixer = TestMixer.OpenMixer(out _);
            using (TestMainForm Form = TestMixer.NewForm())
            {
                NumericUpDown Gain = TestMixer.Get<NumericUpDown>(Form, "MicInGainNumericUpDown");
                Equalizer LineIn = TestMixer.Get<Equalizer>(Form, "LineInEqualizer");
                Gain.Value = 30;
                LineIn.HPFFrequency = 150;
                Assert.Equal(30, Mixer.GetGain(MIXER_INPUT.Mixer_Input_Mic));

                TestMixer.AnswerDialogs(Question => Question.DialogResult = DialogResult.Yes);
                TestMixer.Call(Form, "RestoreButton_Click", Form, EventArgs.Empty);

                Assert.Equal(0, Mixer.GetGain(MIXER_INPUT.Mixer_Input_Mic));
                Assert.Equal(50, Mixer.GetHPFilterAmount(MIXER_INPUT.Mixer_Input_Line));
                Assert.Equal(0, Gain.Value);
                Assert.Equal(50, LineIn.HPFFrequency);
            }
        }

        [Fact]
        public void ClosingTheFormWritesTheParameterFile()
        {
            string Folder = NewFolder();
            using (TestMainForm Form = TestMixer.NewForm())
            {
                AppParameters.Instance.DeviceSettingsFilesDirectory = Folder;
                System.IO.File.Delete(TestMixer.ParameterFile);
                Form.Show();
                Form.Close();
            }

            string Error = string.Empty;
            AppParameters Read = TestMixer.ReadAppParameters();
            Assert.False(Read.UsingDefaultParameters(ref Error));
            Assert.Equal(Folder, Read.DeviceSettingsFilesDirectory);
        }
    }
}
