using System;
using Xunit;
using static DM2App.Mixer;

namespace DM2App.Tests
{
    public class MixerTests
    {
        /// <summary>
        /// With the mixer unplugged, a call that reached it would throw UsbException instead.
        /// </summary>
        [Fact]
        public void InputsWithoutASettingThrowArgumentExceptionBeforeReachingTheMixer()
        {
            Mixer Mixer = TestMixer.OpenMixer(out _);
            Environment.SetEnvironmentVariable("DM2_STUB_UNPLUGGED", "1");

            Assert.Throws<ArgumentException>(() => Mixer.GetGain(MIXER_INPUT.Mixer_Input_Aux));
            Assert.Throws<ArgumentException>(() => Mixer.SetTrim(MIXER_INPUT.Mixer_Input_Mic, -3));
            Assert.Throws<ArgumentException>(() => Mixer.SetPhantomPowerEnable(MIXER_INPUT.Mixer_Input_Line, true));
            Assert.Throws<ArgumentException>(() => Mixer.GetCompressorType(MIXER_INPUT.Mixer_Input_Bluetooth));
            Assert.Throws<ArgumentException>(() => Mixer.SetHPFilterAmount(MIXER_INPUT.Mixer_Input_Aux, 100));
            Assert.Throws<ArgumentException>(() => Mixer.GetEqualizerBand(MIXER_INPUT.Mixer_Input_USB, Equalizer.EQ_BAND.Low));
            Assert.Throws<ArgumentException>(() => Mixer.SetDuckerEnable(MIXER_INPUT.Mixer_Input_Mic, true));
            Assert.Throws<ArgumentException>(() => Mixer.GetDuckerAttenuation(MIXER_INPUT.Mixer_Input_Line));
            Assert.Throws<ArgumentException>(() => Mixer.SetMusicInPhonesEnable(MIXER_INPUT.Mixer_Input_Mic, true));
            Assert.Equal("UsbException", Assert.ThrowsAny<ApplicationException>(() => Mixer.GetGain(MIXER_INPUT.Mixer_Input_Mic)).GetType().Name);
        }

        [Fact]
        public void FindDeviceTellsWhetherTheMixerIsPresent()
        {
            Hid Device = new Hid();
            uint VendorId = AppParameters.Instance.UsbParams.VendorId, ProductId = AppParameters.Instance.UsbParams.ProductId;
            Environment.SetEnvironmentVariable("DM2_STUB_UNPLUGGED", "0");
            Assert.True(Device.FindDevice(VendorId, ProductId));
            Assert.False(Device.FindDevice(VendorId + 1, ProductId));
            Environment.SetEnvironmentVariable("DM2_STUB_UNPLUGGED", "1");
            Assert.False(Device.FindDevice(VendorId, ProductId));

            // The open mixer answers for itself and keeps its path, which removals are matched to.
            TestMixer.OpenMixer(out Hid Open);
            string Path = Open.DevicePathName;
            Assert.True(Open.FindDevice(VendorId, ProductId));
            Assert.Equal(Path, Open.DevicePathName);
        }
    }
}
