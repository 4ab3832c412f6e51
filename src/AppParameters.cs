using System;
using System.IO;
using System.Xml.Serialization;

namespace DM2App
{
    /// <summary>
    /// The program's parameter file DM2App.xml beside DM2App.exe. One instance per process, read
    /// from the file on first use; when the file is missing or unreadable the defaults are taken
    /// and the reason is kept for UsingDefaultParameters.
    /// </summary>
    [Serializable]
    public class AppParameters
    {
        private static AppParameters instance = null;

        /// <summary>
        /// Full name of the parameter file
        /// </summary>
        private static string FileName
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DM2App.xml"); }
        }

        /// <summary>
        /// Why the defaults were taken, or empty when the file was read
        /// </summary>
        private string DefaultParametersReason = string.Empty;

        /// <summary>
        /// The parameters of this process
        /// </summary>
        public static AppParameters Instance
        {
            get
            {
                if (instance == null)
                    instance = Deserialize();
                return instance;
            }
        }

        /// <summary>
        /// USB ids of the mixer
        /// </summary>
        [XmlElement(ElementName = "Usb_Params")]
        public UsbParameters UsbParams { get; set; } = new UsbParameters();

        /// <summary>
        /// Folder of the last device settings file
        /// </summary>
        [XmlElement(ElementName = "Device_Settings_Files_Directory")]
        public string DeviceSettingsFilesDirectory { get; set; } = string.Empty;

        /// <summary>
        /// True, with the reason in Error, when the file could not be used and defaults were taken
        /// </summary>
        public bool UsingDefaultParameters(ref string Error)
        {
            Error = DefaultParametersReason;
            return DefaultParametersReason != string.Empty;
        }

        /// <summary>
        /// Serialize this object instance to the parameter file; throws on failure
        /// </summary>
        public void Serialize()
        {
            using (StreamWriter writer = new StreamWriter(FileName))
            {
                XmlSerializer formatter = new XmlSerializer(typeof(AppParameters));
                formatter.Serialize(writer, this);
            }
        }

        /// <summary>
        /// Reads the parameter file, or takes the defaults with the reason
        /// </summary>
        private static AppParameters Deserialize()
        {
            try
            {
                using (FileStream reader = new FileStream(FileName, FileMode.Open, FileAccess.Read))
                {
                    XmlSerializer formatter = new XmlSerializer(typeof(AppParameters));
                    return (AppParameters)formatter.Deserialize(reader);
                }
            }
            catch (Exception x)
            {
                AppParameters Defaults = new AppParameters();
                Defaults.DefaultParametersReason = string.Format("Error reading parameter file: {0}\n{1}:{2}\nUsing defaults.", FileName, x.GetType().ToString(), x.Message);
                return Defaults;
            }
        }
    }

    /// <summary>
    /// USB Vendor and Product ids of the mixer
    /// </summary>
    public class UsbParameters
    {
        /// <summary>
        /// USB Vendor Id
        /// </summary>
        [XmlElement(ElementName = "Vendor_Id")]
        public uint VendorId { get; set; } = 0;

        /// <summary>
        /// USB Product Id
        /// </summary>
        [XmlElement(ElementName = "Product_Id")]
        public uint ProductId { get; set; } = 0;
    }
}
