/*
 * Exposes mixer settings over a HID device. Each getter or setter maps a MIXER_INPUT or
 * MIXER_OUTPUT (plus an EQ band where needed) to one feature report ID, then reads or writes a
 * single byte through the Hid object given to the constructor. Most numeric getters sign-extend
 * the byte through sbyte, and setters truncate an int to a byte, so values round-trip in the range
 * -128 to 127. Unsupported input or output choices throw ArgumentException before any device
 * traffic. A response shorter than expected throws a plain Exception. Mixer caches nothing, so
 * every getter and setter goes to the device.
 */
using System;
using System.Text;

namespace DM2App
{
    public class Mixer
    {
        #region MixerConstants
        /// <summary>
        /// Report IDs passed as the first argument to GetFeatureReport and SetFeatureReport. Each
        /// setting is its own one-byte report, and the numbering has gaps (nothing at 0x15 or 0x18,
        /// for example).
        /// </summary>
        private const byte FeatureReportVersion = 0x01;
        private const byte FeatureReportBootloaderVersion = 0x04;
        private const byte FeatureReportReadyState = 0x11;
        private const byte FeatureReportSetDefaults = 0x12;
        private const byte FeatureReportMic0CompressorType = 0x13;
        private const byte FeatureReportMic1CompressorType = 0x14;
        private const byte FeatureReportMic0CompressorThreshold = 0x16;
        private const byte FeatureReportMic1CompressorThreshold = 0x17;
        private const byte FeatureReportBTDuckerEnable = 0x19;
        private const byte FeatureReportAuxDuckerEnable = 0x1A;
        private const byte FeatureReportUSBDuckerEnable = 0x1B;
        private const byte FeatureReportMic0DuckingAmount = 0x1C;
        private const byte FeatureReportUSBHeadphoneAmount = 0x1F;
        private const byte FeatureReportBTHeadphoneAmount = 0x20;
        private const byte FeatureReportAuxHeadphoneAmount = 0x21;
        private const byte FeatureReportLineLimiterAmount = 0x22;
        private const byte FeatureReportMic0PhantomPowerEnable = 0x25;
        private const byte FeatureReportMic0HPFilterEnable = 0x28;
        private const byte FeatureReportMic0HPFilterAmount = 0x29;
        private const byte FeatureReportMic0EqualizerLow = 0x2A;
        private const byte FeatureReportMic0EqualizerMid = 0x2B;
        private const byte FeatureReportMic0EqualizerHigh = 0x2C;
        private const byte FeatureReportMic1HPFilterEnable = 0x2D;
        private const byte FeatureReportMic1HPFilterAmount = 0x2E;
        private const byte FeatureReportMic1EqualizerLow = 0x2F;
        private const byte FeatureReportMic1EqualizerMid = 0x30;
        private const byte FeatureReportMic1EqualizerHigh = 0x31;
        private const byte FeatureReportAuxEqualizerLow = 0x39;
        private const byte FeatureReportAuxEqualizerMid = 0x3A;
        private const byte FeatureReportAuxEqualizerHigh = 0x3B;
        private const byte FeatureReportBTEqualizerLow = 0x3E;
        private const byte FeatureReportBTEqualizerMid = 0x3F;
        private const byte FeatureReportBTEqualizerHigh = 0x40;
        private const byte FeatureReportMic0Gain = 0x4B;
        private const byte FeatureReportMic1Gain = 0x4C;
        private const byte FeatureReportAuxTrim = 0x4E;
        private const byte FeatureReportBTTrim = 0x4F;
        private const byte FeatureReportMusicInPhonesEnable = 0x51;
        private const byte FeatureReportLinePADEnable = 0x7D;
        #endregion

        #region ClassEnumerators
        /// <summary>
        /// Input selector for the per-input methods. Mic selects the Mic0 reports and Line selects
        /// the Mic1 reports. Each method accepts only the inputs it has reports for and throws for
        /// the rest.
        /// </summary>
        public enum MIXER_INPUT
        {
            Mixer_Input_Mic,
            Mixer_Input_Line,
            Mixer_Input_Aux,
            Mixer_Input_Bluetooth,
            Mixer_Input_USB
        }
        /// <summary>
        /// Output selector; Line is its only member, used by the limiter and pad methods.
        /// </summary>
        public enum MIXER_OUTPUT
        {
            Mixer_Output_Line
        }
        #endregion

        /// <summary>
        /// The only state: the device every report goes through. The constructor does not
        /// null-check it, so a null Device surfaces as a NullReferenceException on the first getter
        /// or setter call.
        /// </summary>
        private Hid HidDevice;

        public Mixer(Hid Device)
        {
            HidDevice = Device;
        }
        public void Removed()
        {
        }

        /// <summary>
        /// Returns true only when the ready byte is exactly 1; 0, 2 or 0xFF (read as -1) all give
        /// false. The enable getters differ: they treat any nonzero byte as true.
        /// </summary>
        public bool GetReadyState()
        {
            int Value;
            byte[] FeatureReport = HidDevice.GetFeatureReport(FeatureReportReadyState, 1);

            if (FeatureReport.Length >= 1)
                Value = (sbyte)FeatureReport[0];
            else
                throw new Exception("Communication response");

            return (Value == 1) ? true : false;
        }
        /// <summary>
        /// Formats the two version bytes as unsigned decimals joined by a dot, so bytes 0x01 and
        /// 0x0A give "1.10". A response shorter than two bytes returns an empty string instead of
        /// throwing, so "" is what callers see when the version is unavailable.
        /// </summary>
        public string GetFirmwareVersion()
        {
            StringBuilder Ver = new StringBuilder();
            byte[] FeatureReport = HidDevice.GetFeatureReport(FeatureReportVersion, 2);

            if (FeatureReport.Length >= 2)
            {
                Ver.Append(FeatureReport[0].ToString());
                Ver.Append('.');
                Ver.Append(FeatureReport[1].ToString());
            }
            return Ver.ToString();
        }
        /// <summary>
        /// Uses the same pattern with one byte: a byte of 3 gives "3", and an empty response gives
        /// "".
        /// </summary>
        public string GetBootloaderVersion()
        {
            StringBuilder Ver = new StringBuilder();
            byte[] FeatureReport = HidDevice.GetFeatureReport(FeatureReportBootloaderVersion, 1);

            if (FeatureReport.Length >= 1)
            {
                Ver.Append(FeatureReport[0].ToString());
            }
            return Ver.ToString();
        }
        /// <summary>
        /// Only Mic and Line have gain (the Mic0 and Mic1 reports); other inputs throw before
        /// touching the device. The byte is sign-extended, so 0xF6 returns -10 and 0x7F returns
        /// 127.
        /// </summary>
        public int GetGain(MIXER_INPUT Input)
        {
            int Value;
            byte[] FeatureReport;
            byte Command;

            switch(Input)
            {
                case MIXER_INPUT.Mixer_Input_Mic:
                    Command = FeatureReportMic0Gain;
                    break;
                case MIXER_INPUT.Mixer_Input_Line:
                    Command = FeatureReportMic1Gain;
                    break;
                default:
                    throw new ArgumentException("Input does not support gain", "Input");
            }
            FeatureReport = HidDevice.GetFeatureReport(Command, 1);

            // A short response is the only failure checked here. It becomes a generic Exception
            // rather than an ArgumentException, so callers can tell device errors apart from bad
            // arguments.
            if (FeatureReport.Length >= 1)
                Value = (sbyte)FeatureReport[0];
            else
                throw new Exception("Communication response");

            return Value;
        }
        /// <summary>
        /// Uses the same input mapping as GetGain. In the default unchecked context the int keeps
        /// only its low 8 bits, so -10 is sent as 0xF6 and reads back as -10, while 300 is sent as
        /// 0x2C and reads back as 44. There is no range check.
        /// </summary>
        public void SetGain(MIXER_INPUT Input, int Gain)
        {
            byte[] FeatureReport = new byte[1];
            byte Command;

            switch(Input)
            {
                case MIXER_INPUT.Mixer_Input_Mic:
                    Command = FeatureReportMic0Gain;
                    break;
                case MIXER_INPUT.Mixer_Input_Line:
                    Command = FeatureReportMic1Gain;
                    break;
                default:
                    throw new ArgumentException("Input does not support gain", "Input");
            }
            FeatureReport[0] = (byte)Gain;
            HidDevice.SetFeatureReport(Command, FeatureReport);
        }
        /// <summary>
        /// Trim exists only for Aux and Bluetooth. It is read signed like gain, giving -128 to 127.
        /// </summary>
        public int GetTrim(MIXER_INPUT Input)
        {
            int Value;            
            byte[] FeatureReport;
            byte Command;

            switch(Input)
            {
                case MIXER_INPUT.Mixer_Input_Aux:
                    Command = FeatureReportAuxTrim;
                    break;
                case MIXER_INPUT.Mixer_Input_Bluetooth:
                    Command = FeatureReportBTTrim;
                    break;
                default:
                    throw new ArgumentException("Input does not support trim", "Input");
            }
            FeatureReport = HidDevice.GetFeatureReport(Command, 1);

            if (FeatureReport.Length >= 1)
                Value = (sbyte)FeatureReport[0];
            else
                throw new Exception("Communication response");

            return Value;
        }
        /// <summary>
        /// Mirrors GetTrim; Value is truncated to a byte the same way as in SetGain.
        /// </summary>
        public void SetTrim(MIXER_INPUT Input, int Value)
        {
            byte[] FeatureReport = new byte[1];
            byte Command;

            switch(Input)
            {
                case MIXER_INPUT.Mixer_Input_Aux:
                    Command = FeatureReportAuxTrim;
                    break;
                case MIXER_INPUT.Mixer_Input_Bluetooth:
                    Command = FeatureReportBTTrim;
                    break;
                default:
                    throw new ArgumentException("Input does not support trim", "Input");
            }
            FeatureReport[0] = (byte)Value;
            HidDevice.SetFeatureReport(Command, FeatureReport);
        }
        /// <summary>
        /// Phantom power is addressable only on Mic, through the Mic0 report. Any nonzero byte
        /// counts as enabled, so 0x02 also returns true.
        /// </summary>
        public bool GetPhantomPowerEnable(MIXER_INPUT Input)
        {
            bool Value;
            byte Command;
            byte[] FeatureReport;

            switch(Input)
            {
                case MIXER_INPUT.Mixer_Input_Mic:
                    Command = FeatureReportMic0PhantomPowerEnable;
                    break;
                default:
                    throw new ArgumentException("Input does not support phantom power", "Input");
            }
            FeatureReport = HidDevice.GetFeatureReport(Command, 1);

            if (FeatureReport.Length >= 1)
                Value = (FeatureReport[0] == 0x00) ? false : true;
            else
                throw new Exception("Communication response");

            return Value;
        }
        /// <summary>
        /// Sends 0x01 or 0x00. Line and every other input throw ArgumentException without writing.
        /// </summary>
        public void SetPhantomPowerEnable(MIXER_INPUT Input, bool Enable)
        {
            byte Command;
            byte[] FeatureReport;

            switch(Input)
            {
                case MIXER_INPUT.Mixer_Input_Mic:
                    Command = FeatureReportMic0PhantomPowerEnable;
                    break;
                default:
                    throw new ArgumentException("Input does not support phantom power", "Input");
            }
            FeatureReport = new byte[1];
            FeatureReport[0] = (byte)((Enable) ? 0x01 : 0x00);
            HidDevice.SetFeatureReport(Command, FeatureReport);
        }
        /// <summary>
        /// Mic and Line each have a compressor-type report. The byte passes through sbyte before
        /// the enum cast, so 0xFF becomes enum value -1. A value with no named COMPRESSOR_TYPE
        /// member still comes back without error, because C# enum casts do not validate.
        /// </summary>
        public Compressor.COMPRESSOR_TYPE GetCompressorType(MIXER_INPUT Input)
        {
            Compressor.COMPRESSOR_TYPE Type;
            byte Command;
            byte[] FeatureReport;

            switch(Input)
            {
                case MIXER_INPUT.Mixer_Input_Mic:
                    Command = FeatureReportMic0CompressorType;
                    break;
                case MIXER_INPUT.Mixer_Input_Line:
                    Command = FeatureReportMic1CompressorType;
                    break;
                default:
                    throw new ArgumentException("Input does not support a compressor", "Input");
            }
            FeatureReport = HidDevice.GetFeatureReport(Command, 1);

            if (FeatureReport.Length >= 1)
                Type = (Compressor.COMPRESSOR_TYPE)(sbyte)FeatureReport[0];
            else
                throw new Exception("Communication response");

            return Type;
        }
        /// <summary>
        /// Writes the enum's numeric value truncated to one byte; this is the inverse of the read
        /// in GetCompressorType.
        /// </summary>
        public void SetCompressorType(MIXER_INPUT Input, Compressor.COMPRESSOR_TYPE Type)
        {
            byte Command;
            byte[] FeatureReport = new byte[1];

            switch(Input)
            {
                case MIXER_INPUT.Mixer_Input_Mic:
                    Command = FeatureReportMic0CompressorType;
                    break;
                case MIXER_INPUT.Mixer_Input_Line:
                    Command = FeatureReportMic1CompressorType;
                    break;
                default:
                    throw new ArgumentException("Input does not support a compressor", "Input");
            }
            FeatureReport[0] = (byte)Type;
            HidDevice.SetFeatureReport(Command, FeatureReport);
        }
        /// <summary>
        /// Each compressor has its own signed threshold, read like gain: 0xE2 returns -30.
        /// </summary>
        public int GetCompressorThreshold(MIXER_INPUT Input)
        {
            int Value;
            byte Command;
            byte[] FeatureReport;

            switch(Input)
            {
                case MIXER_INPUT.Mixer_Input_Mic:
                    Command = FeatureReportMic0CompressorThreshold;
                    break;
                case MIXER_INPUT.Mixer_Input_Line:
                    Command = FeatureReportMic1CompressorThreshold;
                    break;
                default:
                    throw new ArgumentException("Input does not support a compressor", "Input");
            }
            FeatureReport = HidDevice.GetFeatureReport(Command, 1);

            if (FeatureReport.Length >= 1)
                Value = (sbyte)FeatureReport[0];
            else
                throw new Exception("Communication response");

            return Value;
        }
        /// <summary>
        /// Threshold is truncated to a byte, so -30 goes out as 0xE2 and reads back as -30 through
        /// GetCompressorThreshold.
        /// </summary>
        public void SetCompressorThreshold(MIXER_INPUT Input, int Threshold)
        {
            byte Command;
            byte[] FeatureReport = new byte[1];

            switch(Input)
            {
                case MIXER_INPUT.Mixer_Input_Mic:
                    Command = FeatureReportMic0CompressorThreshold;
                    break;
                case MIXER_INPUT.Mixer_Input_Line:
                    Command = FeatureReportMic1CompressorThreshold;
                    break;
                default:
                    throw new ArgumentException("Input does not support a compressor", "Input");
            }
            FeatureReport[0] = (byte)(Threshold);
            HidDevice.SetFeatureReport(Command, FeatureReport);
        }
        /// <summary>
        /// Available on Mic and Line only; a nonzero byte means enabled.
        /// </summary>
        public bool GetHPFilterEnable(MIXER_INPUT Input)
        {
            bool Value;
            byte Command;
            byte[] FeatureReport;

            switch(Input)
            {
                case MIXER_INPUT.Mixer_Input_Mic:
                    Command = FeatureReportMic0HPFilterEnable;
                    break;
                case MIXER_INPUT.Mixer_Input_Line:
                    Command = FeatureReportMic1HPFilterEnable;
                    break;
                default:
                    throw new ArgumentException("Input does not support a high pass filter", "Input");
            }
            FeatureReport = HidDevice.GetFeatureReport(Command, 1);

            if (FeatureReport.Length >= 1)
                Value = (FeatureReport[0] == 0x00) ? false : true;
            else
                throw new Exception("Communication response");

            return Value;
        }
        /// <summary>
        /// Writes 0x01 or 0x00 to the Mic0 or Mic1 filter-enable report.
        /// </summary>
        public void SetHPFilterEnable(MIXER_INPUT Input, bool Enable)
        {
            byte Command;
            byte[] FeatureReport = new byte[1];

            switch(Input)
            {
                case MIXER_INPUT.Mixer_Input_Mic:
                    Command = FeatureReportMic0HPFilterEnable;
                    break;
                case MIXER_INPUT.Mixer_Input_Line:
                    Command = FeatureReportMic1HPFilterEnable;
                    break;
                default:
                    throw new ArgumentException("Input does not support a high pass filter", "Input");
            }
            FeatureReport[0] = (byte)((Enable) ? 0x01 : 0x00);
            HidDevice.SetFeatureReport(Command, FeatureReport);
        }
        /// <summary>
        /// Unlike the other numeric getters, this one reads the byte unsigned, so 0xF6 returns 246
        /// and results run from 0 to 255.
        /// </summary>
        public int GetHPFilterAmount(MIXER_INPUT Input)
        {
            int Value;
            byte Command;
            byte[] FeatureReport;

            switch(Input)
            {
                case MIXER_INPUT.Mixer_Input_Mic:
                    Command = FeatureReportMic0HPFilterAmount;
                    break;
                case MIXER_INPUT.Mixer_Input_Line:
                    Command = FeatureReportMic1HPFilterAmount;
                    break;
                default:
                    throw new ArgumentException("Input does not support a high pass filter", "Input");
            }
            FeatureReport = HidDevice.GetFeatureReport(Command, 1);

            if (FeatureReport.Length >= 1)
                Value = FeatureReport[0];
            else
                throw new Exception("Communication response");

            return Value;
        }
        /// <summary>
        /// The value is truncated to a byte, so 246 and -10 both send 0xF6, and GetHPFilterAmount
        /// reports 246 either way.
        /// </summary>
        public void SetHPFilterAmount(MIXER_INPUT Input, int HPFilter)
        {
            byte Command;
            byte[] FeatureReport = new byte[1];

            switch(Input)
            {
                case MIXER_INPUT.Mixer_Input_Mic:
                    Command = FeatureReportMic0HPFilterAmount;
                    break;
                case MIXER_INPUT.Mixer_Input_Line:
                    Command = FeatureReportMic1HPFilterAmount;
                    break;
                default:
                    throw new ArgumentException("Input does not support a high pass filter", "Input");
            }
            FeatureReport[0] = (byte)HPFilter;
            HidDevice.SetFeatureReport(Command, FeatureReport);
        }
        /// <summary>
        /// Chooses one of twelve report IDs by input and band: Mic, Line, Aux and Bluetooth each
        /// have Low, Mid and High. Band is compared only against Low and Mid, so any other value
        /// selects High. Of the named inputs, only USB reaches the throw. Values are read signed,
        /// as with gain.
        /// </summary>
        public int GetEqualizerBand(MIXER_INPUT Input, Equalizer.EQ_BAND Band)
        {
            int Value;
            byte Command;
            byte[] FeatureReport;

            switch(Input)
            {
                case MIXER_INPUT.Mixer_Input_Mic:
                    if (Band == Equalizer.EQ_BAND.Low)
                        Command = FeatureReportMic0EqualizerLow;
                    else if (Band == Equalizer.EQ_BAND.Mid)
                        Command = FeatureReportMic0EqualizerMid;
                    else
                        Command = FeatureReportMic0EqualizerHigh;
                    break;
                case MIXER_INPUT.Mixer_Input_Line:
                    if (Band == Equalizer.EQ_BAND.Low)
                        Command = FeatureReportMic1EqualizerLow;
                    else if (Band == Equalizer.EQ_BAND.Mid)
                        Command = FeatureReportMic1EqualizerMid;
                    else
                        Command = FeatureReportMic1EqualizerHigh;
                    break;
                case MIXER_INPUT.Mixer_Input_Aux:
                    if (Band == Equalizer.EQ_BAND.Low)
                        Command = FeatureReportAuxEqualizerLow;
                    else if (Band == Equalizer.EQ_BAND.Mid)
                        Command = FeatureReportAuxEqualizerMid;
                    else
                        Command = FeatureReportAuxEqualizerHigh;
                    break;
                case MIXER_INPUT.Mixer_Input_Bluetooth:
                    if (Band == Equalizer.EQ_BAND.Low)
                        Command = FeatureReportBTEqualizerLow;
                    else if (Band == Equalizer.EQ_BAND.Mid)
                        Command = FeatureReportBTEqualizerMid;
                    else
                        Command = FeatureReportBTEqualizerHigh;
                    break;
                default:
                    throw new ArgumentException("Input does not support equalizer band", "Input and/or Band");
            }
            FeatureReport = HidDevice.GetFeatureReport(Command, 1);

            if (FeatureReport.Length >= 1)
                Value = (sbyte)FeatureReport[0];
            else
                throw new Exception("Communication response");

            return Value;
        }
        /// <summary>
        /// Uses the same input and band mapping as GetEqualizerBand and truncates EQValue to a
        /// byte, so -6 is written as 0xFA.
        /// </summary>
        public void SetEqualizerBand(MIXER_INPUT Input, Equalizer.EQ_BAND Band, int EQValue)
        {
            byte Command;
            byte[] FeatureReport = new byte[1];

            switch(Input)
            {
                case MIXER_INPUT.Mixer_Input_Mic:
                    if (Band == Equalizer.EQ_BAND.Low)
                        Command = FeatureReportMic0EqualizerLow;
                    else if (Band == Equalizer.EQ_BAND.Mid)
                        Command = FeatureReportMic0EqualizerMid;
                    else
                        Command = FeatureReportMic0EqualizerHigh;
                    break;
                case MIXER_INPUT.Mixer_Input_Line:
                    if (Band == Equalizer.EQ_BAND.Low)
                        Command = FeatureReportMic1EqualizerLow;
                    else if (Band == Equalizer.EQ_BAND.Mid)
                        Command = FeatureReportMic1EqualizerMid;
                    else
                        Command = FeatureReportMic1EqualizerHigh;
                    break;
                case MIXER_INPUT.Mixer_Input_Aux:
                    if (Band == Equalizer.EQ_BAND.Low)
                        Command = FeatureReportAuxEqualizerLow;
                    else if (Band == Equalizer.EQ_BAND.Mid)
                        Command = FeatureReportAuxEqualizerMid;
                    else
                        Command = FeatureReportAuxEqualizerHigh;
                    break;
                case MIXER_INPUT.Mixer_Input_Bluetooth:
                    if (Band == Equalizer.EQ_BAND.Low)
                        Command = FeatureReportBTEqualizerLow;
                    else if (Band == Equalizer.EQ_BAND.Mid)
                        Command = FeatureReportBTEqualizerMid;
                    else
                        Command = FeatureReportBTEqualizerHigh;
                    break;
                default:
                    throw new ArgumentException("Input does not support equalizer band", "Input and/or Band");
            }
            FeatureReport[0] = (byte)EQValue;
            HidDevice.SetFeatureReport(Command, FeatureReport);
        }
        /// <summary>
        /// Ducker enable exists for each music source: Bluetooth, Aux and USB each have their own
        /// report, while Mic and Line throw. A nonzero byte reads as enabled.
        /// </summary>
        public bool GetDuckerEnable(MIXER_INPUT Input)
        {
            bool Value;
            byte Command;
            byte[] FeatureReport;

            switch(Input)
            {
                case MIXER_INPUT.Mixer_Input_Bluetooth:
                    Command = FeatureReportBTDuckerEnable;
                    break;
                case MIXER_INPUT.Mixer_Input_Aux:
                    Command = FeatureReportAuxDuckerEnable;
                    break;
                case MIXER_INPUT.Mixer_Input_USB:
                    Command = FeatureReportUSBDuckerEnable;
                    break;
                default:
                    throw new ArgumentException("Input does not support ducker", "Input");
            }
            FeatureReport = HidDevice.GetFeatureReport(Command, 1);

            if (FeatureReport.Length >= 1)
                Value = (FeatureReport[0] == 0x00) ? false : true;
            else
                throw new Exception("Communication response");

            return Value;
        }
        /// <summary>
        /// Writes 0x01 or 0x00 to the selected source's ducker-enable report.
        /// </summary>
        public void SetDuckerEnable(MIXER_INPUT Input, bool Enable)
        {
            byte Command;
            byte[] FeatureReport = new byte[1];

            switch(Input)
            {
                case MIXER_INPUT.Mixer_Input_Bluetooth:
                    Command = FeatureReportBTDuckerEnable;
                    break;
                case MIXER_INPUT.Mixer_Input_Aux:
                    Command = FeatureReportAuxDuckerEnable;
                    break;
                case MIXER_INPUT.Mixer_Input_USB:
                    Command = FeatureReportUSBDuckerEnable;
                    break;
                default:
                    throw new ArgumentException("Input does not support ducker", "Input");
            }
            FeatureReport[0] = (byte)((Enable) ? 0x01 : 0x00);
            HidDevice.SetFeatureReport(Command, FeatureReport);
        }
        /// <summary>
        /// Attenuation is addressable only through Mic (the Mic0 ducking report), even though the
        /// enable flags sit on Bluetooth, Aux and USB. It is read signed like gain.
        /// </summary>
        public int GetDuckerAttenuation(MIXER_INPUT Input)
        {
            int Value;
            byte Command;
            byte[] FeatureReport;

            switch(Input)
            {
                case MIXER_INPUT.Mixer_Input_Mic:
                    Command = FeatureReportMic0DuckingAmount;
                    break;
                default:
                    throw new ArgumentException("Input does not support ducker attenuation", "Input");
            }
            FeatureReport = HidDevice.GetFeatureReport(Command, 1);

            if (FeatureReport.Length >= 1)
                Value = (sbyte)FeatureReport[0];
            else
                throw new Exception("Communication response");

            return Value;
        }
        /// <summary>
        /// Truncates Attenuation to a byte; Mic is the only accepted input.
        /// </summary>
        public void SetDuckerAttenuation(MIXER_INPUT Input, int Attenuation)
        {
            byte Command;
            byte[] FeatureReport = new byte[1];

            switch(Input)
            {
                case MIXER_INPUT.Mixer_Input_Mic:
                    Command = FeatureReportMic0DuckingAmount;
                    break;
                default:
                    throw new ArgumentException("Input does not support ducker attenuation", "Input");
            }
            FeatureReport[0] = (byte)Attenuation;
            HidDevice.SetFeatureReport(Command, FeatureReport);
        }
        /// <summary>
        /// Line is the only output with a limiter. The value is read signed, so 0xF4 returns -12.
        /// </summary>
        public int GetLimiterThreshold(MIXER_OUTPUT Output)
        {
            int Value;
            byte Command;
            byte[] FeatureReport;

            switch(Output)
            {
                case MIXER_OUTPUT.Mixer_Output_Line:
                    Command = FeatureReportLineLimiterAmount;
                    break;
                default:
                    throw new ArgumentException("Output does not support a limiter", "Output");
            }
            FeatureReport = HidDevice.GetFeatureReport(Command, 1);

            if (FeatureReport.Length >= 1)
                Value = (sbyte)FeatureReport[0];
            else
                throw new Exception("Communication response");

            return Value;
        }
        /// <summary>
        /// Threshold is truncated to a byte, as in the input setters, so -12 is sent as 0xF4.
        /// </summary>
        public void SetLimiterThreshold(MIXER_OUTPUT Output, int Threshold)
        {
            byte Command;
            byte[] FeatureReport = new byte[1];

            switch(Output)
            {
                case MIXER_OUTPUT.Mixer_Output_Line:
                    Command = FeatureReportLineLimiterAmount;
                    break;
                default:
                    throw new ArgumentException("Input does not support a limiter", "Output");
            }
            FeatureReport[0] = (byte)Threshold;
            HidDevice.SetFeatureReport(Command, FeatureReport);
        }
        /// <summary>
        /// Pad enable exists for the Line output; a nonzero byte means on.
        /// </summary>
        public bool GetPadEnable(MIXER_OUTPUT Output)
        {
            bool Value;
            byte Command;
            byte[] FeatureReport;

            switch(Output)
            {
                case MIXER_OUTPUT.Mixer_Output_Line:
                    Command = FeatureReportLinePADEnable;
                    break;
                default:
                    throw new ArgumentException("Output does not support PAD", "Output");
            }
            FeatureReport = HidDevice.GetFeatureReport(Command, 1);

            if (FeatureReport.Length >= 1)
                Value = (FeatureReport[0] == 0x00) ? false : true;
            else
                throw new Exception("Communication response");

            return Value;
        }
        /// <summary>
        /// Writes 0x01 or 0x00 to the Line pad report.
        /// </summary>
        public void SetPadEnable(MIXER_OUTPUT Output, bool Enable)
        {
            byte Command;
            byte[] FeatureReport = new byte[1];

            switch(Output)
            {
                case MIXER_OUTPUT.Mixer_Output_Line:
                    Command = FeatureReportLinePADEnable;
                    break;
                default:
                    throw new ArgumentException("Output does not support PAD", "Output");
            }
            FeatureReport[0] = (byte)((Enable) ? 0x01 : 0x00);
            HidDevice.SetFeatureReport(Command, FeatureReport);
        }
        /// <summary>
        /// Bluetooth, Aux and USB each have their own headphone-amount report, while Mic and Line
        /// throw. The value is read signed.
        /// </summary>
        public int GetHeadphoneAmount(MIXER_INPUT Input)
        {
            int Value;
            byte Command;
            byte[] FeatureReport;

            switch(Input)
            {
                case MIXER_INPUT.Mixer_Input_Bluetooth:
                    Command = FeatureReportBTHeadphoneAmount;
                    break;
                case MIXER_INPUT.Mixer_Input_Aux:
                    Command = FeatureReportAuxHeadphoneAmount;
                    break;
                case MIXER_INPUT.Mixer_Input_USB:
                    Command = FeatureReportUSBHeadphoneAmount;
                    break;
                default:
                    throw new ArgumentException("Input does not support headphones", "Input");
            }
            FeatureReport = HidDevice.GetFeatureReport(Command, 1);

            if (FeatureReport.Length >= 1)
                Value = (sbyte)FeatureReport[0];
            else
                throw new Exception("Communication response");

            return Value;
        }
        /// <summary>
        /// Value is truncated to a byte, using the same mapping as GetHeadphoneAmount.
        /// </summary>
        public void SetHeadphoneAmount(MIXER_INPUT Input, int Value)
        {
            byte Command;
            byte[] FeatureReport = new byte[1];

            switch(Input)
            {
                case MIXER_INPUT.Mixer_Input_Bluetooth:
                    Command = FeatureReportBTHeadphoneAmount;
                    break;
                case MIXER_INPUT.Mixer_Input_Aux:
                    Command = FeatureReportAuxHeadphoneAmount;
                    break;
                case MIXER_INPUT.Mixer_Input_USB:
                    Command = FeatureReportUSBHeadphoneAmount;
                    break;
                default:
                    throw new ArgumentException("Input does not support headphones", "Input");
            }
            FeatureReport[0] = (byte)Value;
            HidDevice.SetFeatureReport(Command, FeatureReport);
        }
        /// <summary>
        /// Aux, Bluetooth and USB all map to the single music-in-phones report, so the flag is
        /// shared. Enabling it through USB makes this return true for Aux and Bluetooth as well.
        /// Mic and Line throw.
        /// </summary>
        public bool GetMusicInPhonesEnable(MIXER_INPUT Input)
        {
            bool Value;
            byte Command;
            byte[] FeatureReport;

            switch(Input)
            {
                case MIXER_INPUT.Mixer_Input_Aux:
                case MIXER_INPUT.Mixer_Input_Bluetooth:
                case MIXER_INPUT.Mixer_Input_USB:
                    Command = FeatureReportMusicInPhonesEnable;
                    break;
                default:
                    throw new ArgumentException("Input does not support music in phones enable/disable", "Input");
            }
            FeatureReport = HidDevice.GetFeatureReport(Command, 1);

            if (FeatureReport.Length >= 1)
                Value = (FeatureReport[0] == 0x00) ? false : true;
            else
                throw new Exception("Communication response");

            return Value;
        }
        /// <summary>
        /// Writes the shared flag. Which of the three accepted inputs is passed only matters for
        /// validation, since all reach the same report.
        /// </summary>
        public void SetMusicInPhonesEnable(MIXER_INPUT Input, bool Enable)
        {
            byte Command;
            byte[] FeatureReport = new byte[1];

            switch(Input)
            {
                case MIXER_INPUT.Mixer_Input_Aux:
                case MIXER_INPUT.Mixer_Input_Bluetooth:
                case MIXER_INPUT.Mixer_Input_USB:
                    Command = FeatureReportMusicInPhonesEnable;
                    break;
                default:
                    throw new ArgumentException("Input does not support music in phones enable/disable", "Input");
            }
            FeatureReport[0] = (byte)((Enable) ? 0x01 : 0x00);
            HidDevice.SetFeatureReport(Command, FeatureReport);
        }
        /// <summary>
        /// Writes 0x01 to the set-defaults report. Because Mixer caches nothing, current values
        /// after this call come only from calling the getters again.
        /// </summary>
        public void RestoreSettings()
        {
            byte Command = FeatureReportSetDefaults;
            byte[] FeatureReport = new byte[1];

            FeatureReport[0] = 0x01;
            HidDevice.SetFeatureReport(Command, FeatureReport);
        }
    }
}
