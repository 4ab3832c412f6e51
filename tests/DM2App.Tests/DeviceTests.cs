using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static DM2App.Mixer;

namespace DM2App.Tests
{
    public class DeviceTests
    {
        [Fact]
        public void StartWithMixerShowsTheValuesItHolds()
        {
            Mixer Mixer = TestMixer.OpenMixer(out _);
            Mixer.SetGain(MIXER_INPUT.Mixer_Input_Mic, 9);
            Mixer.SetCompressorType(MIXER_INPUT.Mixer_Input_Line, Compressor.COMPRESSOR_TYPE.Medium);
            Mixer.SetEqualizerBand(MIXER_INPUT.Mixer_Input_Bluetooth, Equalizer.EQ_BAND.High, -6);
            Mixer.SetHPFilterAmount(MIXER_INPUT.Mixer_Input_Mic, 125);
            Mixer.SetDuckerEnable(MIXER_INPUT.Mixer_Input_Bluetooth, true);
            Mixer.SetDuckerEnable(MIXER_INPUT.Mixer_Input_Aux, true);
            Mixer.SetLimiterThreshold(MIXER_OUTPUT.Mixer_Output_Line, -20);

            using (TestMainForm Form = TestMixer.NewForm())
            {
                Assert.Equal(Color.Green, TestMixer.Get<RoundButton>(Form, "DeviceStatusRoundButton").BackColor);
                Assert.True(TestMixer.Get<Button>(Form, "RestoreButton").Enabled);
                Assert.Equal(9, TestMixer.Get<NumericUpDown>(Form, "MicInGainNumericUpDown").Value);
                Assert.Equal(Compressor.COMPRESSOR_TYPE.Medium, TestMixer.Get<Compressor>(Form, "LineInCompressor").Type);
                Assert.Equal(-6, TestMixer.Get<Equalizer>(Form, "BluetoothInEqualizer").High);
                Assert.Equal(125, TestMixer.Get<Equalizer>(Form, "MicInEqualizer").HPFFrequency);
                // The ducker shows as enabled only when Bluetooth, Aux and USB all are.
                Assert.False(TestMixer.Get<CheckBox>(Form, "DuckerEnableCheckBox").Checked);
                Assert.Equal(-20, TestMixer.Get<NumericUpDown>(Form, "LineOutLimiterThresholdNumericUpDown").Value);
            }
        }

        [Fact]
        public void ChangingControlsWritesTheirReports()
        {
            Mixer Mixer = TestMixer.OpenMixer(out _);
            using (TestMainForm Form = TestMixer.NewForm())
            {
                TestMixer.Get<NumericUpDown>(Form, "MicInGainNumericUpDown").Value = 12;
                TestMixer.Get<Compressor>(Form, "MicInCompressor").Type = Compressor.COMPRESSOR_TYPE.Heavy;
                TestMixer.Get<Equalizer>(Form, "LineInEqualizer").HPFEnable = true;
                TestMixer.Get<Equalizer>(Form, "AuxInEqualizer").Low = 3;
                TestMixer.Get<CheckBox>(Form, "DuckerEnableCheckBox").Checked = true;
                TestMixer.Get<NumericUpDown>(Form, "BluetoothInTrimNumericUpDown").Value = -9;
                TestMixer.Get<CheckBox>(Form, "LineOutPadCheckBox").Checked = true;

                Assert.Equal(12, Mixer.GetGain(MIXER_INPUT.Mixer_Input_Mic));
                Assert.Equal(Compressor.COMPRESSOR_TYPE.Heavy, Mixer.GetCompressorType(MIXER_INPUT.Mixer_Input_Mic));
                Assert.True(Mixer.GetHPFilterEnable(MIXER_INPUT.Mixer_Input_Line));
                Assert.Equal(3, Mixer.GetEqualizerBand(MIXER_INPUT.Mixer_Input_Aux, Equalizer.EQ_BAND.Low));
                Assert.True(Mixer.GetDuckerEnable(MIXER_INPUT.Mixer_Input_Bluetooth));
                Assert.True(Mixer.GetDuckerEnable(MIXER_INPUT.Mixer_Input_Aux));
                Assert.True(Mixer.GetDuckerEnable(MIXER_INPUT.Mixer_Input_USB));
                Assert.Equal(-9, Mixer.GetTrim(MIXER_INPUT.Mixer_Input_Bluetooth));
                Assert.True(Mixer.GetPadEnable(MIXER_OUTPUT.Mixer_Output_Line));
            }
        }

        [Fact]
        public void MixerNotReadyDisablesFormUntilTimerFindsItReady()
        {
            Mixer Mixer = TestMixer.OpenMixer(out _);
            Mixer.SetTrim(MIXER_INPUT.Mixer_Input_Aux, -3);
            using (TestMainForm Form = TestMixer.NewForm(NotReadyReads: 2))
            {
                RoundButton Status = TestMixer.Get<RoundButton>(Form, "DeviceStatusRoundButton");
                Assert.Equal(Color.Yellow, Status.BackColor);
                Assert.False(Form.Enabled);
                Assert.Equal(0, TestMixer.Get<NumericUpDown>(Form, "AuxInTrimNumericUpDown").Value);

                TestMixer.PumpUntil(() => Form.Enabled);

                Assert.True(Form.Enabled);
                Assert.Equal(Color.Green, Status.BackColor);
                Assert.Equal(-3, TestMixer.Get<NumericUpDown>(Form, "AuxInTrimNumericUpDown").Value);
            }
        }

        [Fact]
        public void CommunicationErrorWhileWaitingForTheMixerTreatsItAsRemoved()
        {
            TestMixer.OpenMixer(out _);
            using (TestMainForm Form = TestMixer.NewForm(NotReadyReads: 1))
            {
                string Shown = null;
                TestMixer.AnswerDialogs(Message =>
                {
                    Shown = TestMixer.MessageText(Message);
                    Message.Close();
                });
                Environment.SetEnvironmentVariable("DM2_STUB_UNPLUGGED", "1");
                TestMixer.PumpUntil(() => Form.Enabled);

                Assert.Contains("Communication Error", Shown);
                Assert.Null(Form.Mixer);
                Assert.Equal(Color.White, TestMixer.Get<RoundButton>(Form, "DeviceStatusRoundButton").BackColor);
            }
        }

        [Fact]
        public void NoMixerLeavesStatusWhiteAndRestoreDisabled()
        {
            using (TestMainForm Form = TestMixer.NewForm(Unplugged: true))
            {
                Assert.Null(Form.Mixer);
                Assert.Equal(Color.White, TestMixer.Get<RoundButton>(Form, "DeviceStatusRoundButton").BackColor);
                Assert.False(TestMixer.Get<Button>(Form, "RestoreButton").Enabled);
            }
        }

        [Fact]
        public void DeviceArrivalOpensMixerAndRemovalOfItsPathClearsIt()
        {
            TestMixer.OpenMixer(out Hid Device);
            using (TestMainForm Form = TestMixer.NewForm(Unplugged: true))
            {
                RoundButton Status = TestMixer.Get<RoundButton>(Form, "DeviceStatusRoundButton");
                Environment.SetEnvironmentVariable("DM2_STUB_UNPLUGGED", "0");
                Form.Send(Api.WM_DEVICECHANGE, (IntPtr)Api.DBT_DEVICEARRIVAL, IntPtr.Zero);
                Assert.NotNull(Form.Mixer);
                Assert.Equal(Color.Green, Status.BackColor);

                // Another device's removal leaves the mixer connected.
                SendRemoval(Form, "\\\\?\\hid#another#device");
                Assert.NotNull(Form.Mixer);

                SendRemoval(Form, Device.DevicePathName.ToUpper());
                Assert.Null(Form.Mixer);
                Assert.Equal(Color.White, Status.BackColor);
                Assert.False(TestMixer.Get<Button>(Form, "RestoreButton").Enabled);
                Assert.Equal("N/A", TestMixer.Get<AboutBox>(Form, "AboutBoxDialog").FirmwareVersion);
            }
        }

        /// <summary>
        /// Delivers a device interface removal broadcast, laid out as Windows sends it but for the
        /// name: Mono reads a char array in a structure as 8-bit characters.
        /// </summary>
        static void SendRemoval(TestMainForm Form, string Path)
        {
            int Size = Marshal.SizeOf(typeof(Api.DEV_BROADCAST_DEVICEINTERFACE));
            IntPtr Broadcast = Marshal.AllocHGlobal(1024);
            try
            {
                byte[] Zero = new byte[1024];
                Marshal.Copy(Zero, 0, Broadcast, Zero.Length);
                Marshal.WriteInt32(Broadcast, 0, Size + 2 * Path.Length);
                Marshal.WriteInt32(Broadcast, 4, (int)Api.DBT_DEVTYP_DEVICEINTERFACE);
                byte[] Name = Encoding.UTF8.GetBytes(Path);
                Marshal.Copy(Name, 0, Broadcast + 28, Name.Length);
                Form.Send(Api.WM_DEVICECHANGE, (IntPtr)Api.DBT_DEVICEREMOVECOMPLETE, Broadcast);
            }
            finally
            {
                Marshal.FreeHGlobal(Broadcast);
            }
        }

        [Fact]
        public void AboutShowsTheVersionsRead()
        {
            TestMixer.OpenMixer(out _);
            using (TestMainForm Form = TestMixer.NewForm())
            {
                string Shown = null;
                TestMixer.AnswerDialogs(Dialog =>
                {
                    AboutBox About = Assert.IsType<AboutBox>(Dialog);
                    Shown = About.FirmwareVersion + " " + About.BootloaderVersion;
                    Dialog.Close();
                });
                Form.Send(Api.WM_SYSCOMMAND, (IntPtr)MainForm.IDM_ABOUT, IntPtr.Zero);

                Assert.Equal("1.21 1", Shown);
            }
        }
    }
}
