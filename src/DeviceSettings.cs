using System;
using System.IO;
using System.Xml.Serialization;

namespace DM2App
{
    /// <summary>
    /// Root object written to and read from the XML settings file; element names come from the
    /// XmlElement attributes, so changing one makes older files load that field with its default.
    /// </summary>
    [Serializable]
    public class DeviceSettings
    {
        /// <summary>
        /// Holds the text of the last Serialize or Deserialize failure, or empty after a success;
        /// excluded from the file.
        /// </summary>
        [XmlIgnore]
        public string DeviceSettingsFileError { get; private set; } = string.Empty;

        /// <summary>
        /// Settings file version
        /// </summary>
        [XmlElement(ElementName = "Version")]
        public uint Version { get; set; } = 1;

        /// <summary>
        /// Microphone Input Gain
        /// </summary>
        [XmlElement(ElementName = "Mic_In_Gain")]
        public int MicInGain { get; set; } = 0;

        /// <summary>
        /// Microphone Input Compressor Threshold & Mode
        /// </summary>
        [XmlElement(ElementName = "Mic_In_Compressor")]
        public CompressorSettings MicInCompressorSettings { get; set; } = new CompressorSettings();

        /// <summary>
        /// Microphone Input Equalizer Band Low, Mid, High & HPF
        /// </summary>
        [XmlElement(ElementName = "Mic_In_Equalizer")]
        public EqualizerSettings MicInEqualizerSettings { get; set; } = new EqualizerSettings();

        /// <summary>
        /// Microphone Input Phantom Power
        /// </summary>
        [XmlElement(ElementName = "Mic_In_PP")]
        public bool MicInPP { get; set; } = false;

        /// <summary>
        /// Ducker Top-box microphones enable
        /// </summary>
        [XmlElement(ElementName = "Ducker_Enable")]
        public bool DuckerEnable { get; set; } = false;

        /// <summary>
        /// Line Input Gain
        /// </summary>
        [XmlElement(ElementName = "Line_In_Gain")]
        public int LineInGain { get; set; } = 0;

        /// <summary>
        /// Line Input Compressor Threshold & Mode
        /// </summary>
        [XmlElement(ElementName = "Line_In_Compressor")]
        public CompressorSettings LineInCompressorSettings { get; set; } = new CompressorSettings();

        /// <summary>
        /// Line Input Equalizer Band Low, Mid & High
        /// </summary>
        [XmlElement(ElementName = "Line_In_Equalizer")]
        public EqualizerSettings LineInEqualizerSettings { get; set; } = new EqualizerSettings();

        /// <summary>
        /// Ducker Ducking Attenuation
        /// </summary>
        [XmlElement(ElementName = "Ducker_Attenuation")]
        public int DuckerAttenuation { get; set; } = 0;

        /// <summary>
        /// Use Headphones for Music Input after Ducking
        /// </summary>
        [XmlElement(ElementName = "Music_In_Phones_Enable")]
        public bool MusicInPhonesEnable { get; set; } = false;

        /// <summary>
        /// Aux Input Input Trim
        /// </summary>
        [XmlElement(ElementName = "Aux_In_Trim")]
        public int AuxInTrim { get; set; } = 0;

        /// <summary>
        /// Aux Input Equalizer Band Low, Mid & High
        /// </summary>
        [XmlElement(ElementName = "Aux_In_Equalizer")]
        public EqualizerSettings AuxInEqualizerSettings { get; set; } = new EqualizerSettings();

        /// <summary>
        /// Bluetooth Input Trim
        /// </summary>
        [XmlElement(ElementName = "Bluetooth_In_Trim")]
        public int BluetoothInTrim { get; set; } = 0;

        /// <summary>
        /// Bluetooth Input Equalizer Band Low, Mid & High
        /// </summary>
        [XmlElement(ElementName = "Bluetooth_In_Equalizer")]
        public EqualizerSettings BluetoothInEqualizerSettings { get; set; } = new EqualizerSettings();
        /// <summary>
        /// Line Output Limiter Threshold
        /// </summary>
        [XmlElement(ElementName = "Line_Out_Limiter_Threshold")]
        public int LineOutLimiterThreshold { get; set; } = 0;

        /// <summary>
        /// Line Output Pad
        /// </summary>
        [XmlElement(ElementName = "Line_Out_Pad")]
        public bool LineOutPad { get; set; } = false;

        /// <summary>
        /// Constructor
        /// </summary>
        public DeviceSettings() { }

        /// <summary>
        /// Serialize this object instance to a file
        /// </summary>
        /// <param name="file">Full saved file name & path</param>
        public bool Serialize(string File)
        {
            // Cleared first so a previous failure is not reported after this call succeeds.
            DeviceSettingsFileError = string.Empty;
            StreamWriter writer = null;

            try
            {
                // Open file for writing
                writer = new System.IO.StreamWriter(File);

                // Serialize object
                XmlSerializer formatter = new XmlSerializer(typeof(DeviceSettings));
                // XmlSerializer writes public read-write properties, so DeviceSettingsFileError is
                // left out by both its XmlIgnore and its private setter.
                formatter.Serialize(writer, this);

                // Close file
                writer.Close();

                return true;
            }
            catch (Exception x)
            {
                // The writer may be null when the constructor itself threw, such as for a bad path
                // or denied access.
                if (writer != null)
                    writer.Close();

                // Returns false instead of throwing; the caller reads the message from
                // DeviceSettingsFileError.
                DeviceSettingsFileError = string.Format("Error writing settings file: {0}\n{1}:{2}.", File, x.GetType().ToString(), x.Message);
                return false;
            }
        }

        /// <summary>
        /// Deserialize a file to a new Settings instance
        /// </summary>
        /// <param name="file">Full saved Config file name & path</param>
        /// <param name="settings">Class instance where to set Settings properties</param>
        /// <returns>Success or Failure</returns>
        public bool Deserialize(string File, out DeviceSettings Settings)
        {
            // The instance is used only to run the call and keep the error text; loaded values go
            // to Settings, not into this object.
            DeviceSettingsFileError = string.Empty;
            FileStream reader = null;

            try
            {
                // Open file for reading
                reader = new FileStream(File, FileMode.Open, FileAccess.Read);
                XmlSerializer formatter = new XmlSerializer(typeof(DeviceSettings));
                // Elements missing from the file keep the property initializer defaults, so a
                // partial file still loads.
                Settings = formatter.Deserialize(reader) as DeviceSettings;
                reader.Close();

                return true;
            }
            catch (Exception x)
            {
                if (reader != null)
                    reader.Close();

                // An out parameter must be assigned on every path; on failure the caller gets null
                // and should fall back to defaults as the message says.
                Settings = null;
                DeviceSettingsFileError = string.Format("Error reading settings file: {0}\n{1}:{2}\nUsing defaults.", File, x.GetType().ToString(), x.Message);
                return false;
            }
        }
    }

    /// <summary>
    /// Mixer Input Compressor Settings Class
    /// </summary>
    public class CompressorSettings
    {
        /// <summary>
        /// Compressor Threshold
        /// </summary>
        [XmlElement(ElementName = "Threshold")]
        public int Threshold { get; set; } = 0;

        /// <summary>
        /// Compressor Type
        /// </summary>
        [XmlElement(ElementName = "Type")]
        public Compressor.COMPRESSOR_TYPE Type { get; set; } = Compressor.COMPRESSOR_TYPE.Off;

        /// <summary>
        /// Constructor
        /// </summary>
        public CompressorSettings() { }
    }

    /// <summary>
    /// Mixer Input Equalzer Settings Class
    /// </summary>
    public class EqualizerSettings
    {
        /// <summary>
        /// Equalizer Low Band
        /// </summary>
        [XmlElement(ElementName = "Low_Band")]
        public int Low { get; set; } = 0;

        /// <summary>
        /// Equalizer Mid Band
        /// </summary>
        [XmlElement(ElementName = "Mid_Band")]
        public int Mid { get; set; } = 0;

        /// <summary>
        /// Equalizer High Band
        /// </summary>
        [XmlElement(ElementName = "High_Band")]
        public int High { get; set; } = 0;

        /// <summary>
        /// Equalizer HPF Enable
        /// </summary>
        [XmlElement(ElementName = "HPF_Enable")]
        public bool HPFEnable { get; set; } = false;

        /// <summary>
        /// Equalizer HPF Frequency Threshold
        /// </summary>
        [XmlElement(ElementName = "HPF_Frequency_Threshold")]
        public int HPFFrequency { get; set; } = 50;

        /// <summary>
        /// Constructor
        /// </summary>
        public EqualizerSettings() { }
    }
}
