/*
 * Main window that mirrors a USB HID mixer's settings in its controls and writes user changes back
 * to the device. The constructor wires the composite controls to this form, opens the device by
 * vendor and product ID, and registers for device-change messages. WndProc routes those messages
 * to OnDeviceChange, which attaches or removes the device. Attaching creates a Mixer, then either
 * fills the form at once through UpdateForm or disables the form and polls the ready state on a
 * timer until it can. Each control's change handler sends its value to the Mixer unless no device
 * is attached or DeviceConnectInit is set while UpdateForm fills the controls. Settings files are
 * loaded into the controls, which pushes changed values on to the device, and are saved from the
 * controls' current values.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace DM2App
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Command ID given to the "About" item added to the system menu; WndProc matches the
        /// WM_SYSCOMMAND wParam against it.
        /// </summary>
        public const int IDM_ABOUT = 1000;

        /// <summary>
        /// A single dialog instance is reused, so the firmware and bootloader version strings
        /// written into it stay until the next attach or removal.
        /// </summary>
        AboutBox AboutBoxDialog = new AboutBox();
        /// <summary>
        /// Created once in the constructor and reused for every later OpenDevice attempt when a
        /// device arrives.
        /// </summary>
        Hid HidDevice;
        /// <summary>
        /// Filled by RegisterDeviceNotification; zero there means registration failed.
        /// </summary>
        IntPtr DeviceNotificationHandle;
        /// <summary>
        /// Guards OnDeviceChange: arrivals are ignored while a device is attached, and removals are
        /// ignored while none is.
        /// </summary>
        bool DeviceConnected = false;

        /// <summary>
        /// Null whenever no device is attached; every change handler tests this before talking to
        /// the device.
        /// </summary>
        public Mixer Mixer { get; private set; } = null;
        /// <summary>
        /// True only while UpdateForm copies device values into the controls, so the change
        /// handlers those assignments fire do not write the same values back to the device.
        /// </summary>
        public bool DeviceConnectInit { get; private set; } = false;
        public string Model { get; private set; } = "DM2";

        public MainForm()
        {
            // The designer leaves MyParent null and sets every composite control's input to Mic,
            // so the assignments below must come after this call.
            InitializeComponent();

            MicInCompressor.MyParent = this;
            MicInCompressor.Input = Mixer.MIXER_INPUT.Mixer_Input_Mic;
            MicInEqualizer.MyParent = this;
            MicInEqualizer.Input = Mixer.MIXER_INPUT.Mixer_Input_Mic;

            LineInCompressor.MyParent = this;
            LineInCompressor.Input = Mixer.MIXER_INPUT.Mixer_Input_Line;
            LineInEqualizer.MyParent = this;
            LineInEqualizer.Input = Mixer.MIXER_INPUT.Mixer_Input_Line;

            AuxInEqualizer.MyParent = this;
            AuxInEqualizer.Input = Mixer.MIXER_INPUT.Mixer_Input_Aux;
            // The Aux and Bluetooth equalizers get HPFSupported false; their high-pass fields are
            // neither read from the device nor saved to settings files.
            AuxInEqualizer.HPFSupported = false;

            BluetoothInEqualizer.MyParent = this;
            BluetoothInEqualizer.Input = Mixer.MIXER_INPUT.Mixer_Input_Bluetooth;
            BluetoothInEqualizer.HPFSupported = false;

            string Error = string.Empty;
            // When this returns true, Error holds the text to show, and the defaults are written
            // out so that a parameter file exists for the next start.
            if (AppParameters.Instance.UsingDefaultParameters(ref Error))
            {
                MessageBox.Show(this, Error);
                try
                {
                    AppParameters.Instance.Serialize();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, string.Format("Error saving parameter file: {0}\n{1}:{2}\n.", "DM2App.xml", ex.GetType().ToString(), ex.Message));
                }
            }

            HidDevice = new Hid();
            // At startup the device is looked for once; if it is absent, it can still be picked up
            // later through DBT_DEVICEARRIVAL in OnDeviceChange.
            bool Found = HidDevice.OpenDevice(AppParameters.Instance.UsbParams.VendorId, AppParameters.Instance.UsbParams.ProductId);
            if (Found)
            {
                DeviceAttached();
            }

            // Reading Handle inside RegisterDeviceNotification creates the window handle if it
            // does not exist yet, so device-change messages can reach WndProc from here on.
            RegisterDeviceNotification(ref DeviceNotificationHandle);
        }

        private void MainForm_Load(object sender, System.EventArgs e)
        {
            // Inserts a separator at menu position 5 and an "About" item at position 6, both by
            // position; choosing the item sends WM_SYSCOMMAND with IDM_ABOUT.
            IntPtr SystemMenu = Api.GetSystemMenu(Handle, false);
            Api.InsertMenu(SystemMenu, 5, Api.MF_BYPOSITION | Api.MF_SEPARATOR, 0, string.Empty);
            Api.InsertMenu(SystemMenu, 6, Api.MF_BYPOSITION | Api.MF_STRING, IDM_ABOUT, "About");
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Persists the application parameters on every close, including the settings-file
            // directory remembered by SaveButton_Click.
            AppParameters.Instance.Serialize();
        }

        protected override void WndProc(ref Message m)
        {
            // The About command is handled here, but base.WndProc still runs afterwards for every
            // message, including this one.
            if (m.Msg == Api.WM_SYSCOMMAND)
            {
                int wParam = m.WParam.ToInt32();

                switch (wParam)
                {
                    case IDM_ABOUT:
                    {
                        AboutBoxDialog.ShowDialog();
                        break;
                    }
                }
            }
            else if (m.Msg == Api.WM_DEVICECHANGE)
            {
                OnDeviceChange(m);
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Any exception here goes only to debug output, so a failed attach or removal inside
        /// message handling leaves the form as it was.
        /// </summary>
        private void OnDeviceChange(Message m)
        {
            Debug.WriteLine("WM_DEVICECHANGE");
            try
            {
                // An arrival of any device interface of the registered class causes a fresh open
                // attempt by vendor and product ID, because the arrival message is not matched
                // against the target device.
                if (m.WParam.ToInt32() == Api.DBT_DEVICEARRIVAL)
                {
                    Debug.WriteLine("A device has been attached.");
                    if (!DeviceConnected)
                    {
                        bool Found = HidDevice.OpenDevice(AppParameters.Instance.UsbParams.VendorId, AppParameters.Instance.UsbParams.ProductId);
                        if (Found)
                        {
                            DeviceAttached();
                        }
                    }
                }else if (m.WParam.ToInt32() == Api.DBT_DEVICEREMOVECOMPLETE)
                {
                    Debug.WriteLine("A device has been removed.");
                    if (DeviceConnected)
                    {
                        // Removal is acted on only when the removed interface's path matches the
                        // path of the opened device, so unplugging some other HID device leaves
                        // the connection alone.
                        if (DeviceNameMatch(m, HidDevice.DevicePathName))
                            DeviceRemoved();
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(MethodBase.GetCurrentMethod() + ": " + ex.ToString());
            }
        }

        /// <summary>
        /// Registers this window for arrival and removal messages of device interfaces in the HID
        /// class; returns false if the call yields a zero handle or throws.
        /// </summary>
        private bool RegisterDeviceNotification(ref IntPtr deviceNotificationHandle)
        {
            bool Result = true;

            try
            {
                Api.DEV_BROADCAST_DEVICEINTERFACE deviceBroadcastHeader = new Api.DEV_BROADCAST_DEVICEINTERFACE();
                // dbcc_size must hold the marshalled size of the structure, and the same size is
                // used for the unmanaged buffer allocated below.
                deviceBroadcastHeader.dbcc_size = (uint)Marshal.SizeOf(deviceBroadcastHeader);
                deviceBroadcastHeader.dbcc_devicetype = Api.DBT_DEVTYP_DEVICEINTERFACE;
                deviceBroadcastHeader.dbcc_reserved = 0;
                deviceBroadcastHeader.dbcc_classguid = HidDevice.HidClassGuid;
                // The filter structure is copied into unmanaged memory because the native call
                // takes a pointer; the buffer is freed right after registration returns.
                IntPtr devBroadcastDeviceInterfaceBuffer = Marshal.AllocHGlobal((int)(deviceBroadcastHeader.dbcc_size));
                Marshal.StructureToPtr(deviceBroadcastHeader, devBroadcastDeviceInterfaceBuffer, true);
                deviceNotificationHandle = Api.RegisterDeviceNotification(Handle, devBroadcastDeviceInterfaceBuffer, Api.DEVICE_NOTIFY_WINDOW_HANDLE);
                Marshal.PtrToStructure(devBroadcastDeviceInterfaceBuffer, deviceBroadcastHeader);
                Marshal.FreeHGlobal(devBroadcastDeviceInterfaceBuffer);
                if (deviceNotificationHandle.ToInt64() == IntPtr.Zero.ToInt64())
                {
                    Debug.WriteLine("RegisterDeviceNotification error");
                    Result = false;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(MethodBase.GetCurrentMethod() + ": " + ex.ToString());
                Result = false;
            }
            return Result;
        }

        /// <summary>
        /// Reads the broadcast header at LParam and, only for a device-interface broadcast,
        /// extracts the interface name and compares it case-insensitively with the opened device's
        /// path.
        /// </summary>
        private bool DeviceNameMatch(Message m, string sHidDevicePathName)
        {
            bool Result = false;
            try
            {
                Api.DEV_BROADCAST_DEVICEINTERFACE_1 devBroadcastDeviceInterface = new Api.DEV_BROADCAST_DEVICEINTERFACE_1();
                Api.DEV_BROADCAST_HDR devBroadcastHeader = new Api.DEV_BROADCAST_HDR();
                Marshal.PtrToStructure(m.LParam, devBroadcastHeader);

                if (devBroadcastHeader.dbch_devicetype == Api.DBT_DEVTYP_DEVICEINTERFACE)
                {
                    Api.DEV_BROADCAST_DEVICEINTERFACE devBroadcastDeviceInterface1 = new Api.DEV_BROADCAST_DEVICEINTERFACE();
                    int Size = Marshal.SizeOf(devBroadcastDeviceInterface1);
                    // dbch_size covers the fixed structure plus the trailing name, and each name
                    // character takes two bytes. For example, if dbch_size is Size + 200, then
                    // nSize is 100 characters.
                    int nSize = Convert.ToInt32(devBroadcastHeader.dbch_size - Size) / 2;
                    // One extra slot is allocated, but only nSize characters are turned into the
                    // string below.
                    devBroadcastDeviceInterface.dbcc_name = new char[nSize + 1];
                    Marshal.PtrToStructure(m.LParam, devBroadcastDeviceInterface);
                    string sDevBroadcastDeviceInterfaceName = new string(devBroadcastDeviceInterface.dbcc_name, 0, nSize);
                    Debug.WriteLine("Device Name (from connect/disconnect message) = " + sDevBroadcastDeviceInterfaceName);
                    if (String.Compare(sDevBroadcastDeviceInterfaceName, sHidDevicePathName, true) == 0)
                        Result = true;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(MethodBase.GetCurrentMethod() + ": " + ex.ToString());
            }
            return Result;
        }

        /// <summary>
        /// DeviceConnected and Mixer are set before any device I/O, so that DeviceRemoved can tear
        /// them down if the ready check throws.
        /// </summary>
        private void DeviceAttached()
        {
            DeviceConnected = true;
            Mixer = new Mixer(HidDevice);
            RestoreButton.Enabled = true;
            try
            {
                bool Ready = Mixer.GetReadyState();
                if (Ready)
                {
                    DeviceStatusRoundButton.BackColor = Color.Green;
                    UpdateForm();
                }
                else
                {
                    // Setting Enabled to false on the form disables all of its child controls
                    // until the timer sees the device ready; yellow marks this waiting state.
                    DeviceStatusRoundButton.BackColor = Color.Yellow;
                    Enabled = false;
                    // The timer interval is set in the designer to 1000 ms, so the ready state is
                    // polled about once a second.
                    ReadDeviceSettingsTimer.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, string.Format("Device [VID: {0} PID: {1}] Communication Error:\n\n{2}\n{3}\n.", AppParameters.Instance.UsbParams.VendorId, AppParameters.Instance.UsbParams.ProductId, ex.GetType().ToString(), ex.Message));
                DeviceRemoved();
            }
        }

        /// <summary>
        /// Undoes DeviceAttached and also stops a pending ready poll and re-enables the form. The
        /// controls keep their last values, but the handlers stop writing because Mixer is null.
        /// </summary>
        private void DeviceRemoved()
        {
            DeviceConnected = false;
            ReadDeviceSettingsTimer.Enabled = false;
            Enabled = true;
            Mixer.Removed();
            Mixer = null;
            DeviceStatusRoundButton.BackColor = Color.White;
            AboutBoxDialog.FirmwareVersion = "N/A";
            AboutBoxDialog.BootloaderVersion = "N/A";
            RestoreButton.Enabled = false;
        }

        private void ReadDeviceSettingsTimer_Tick(object sender, System.EventArgs e)
        {
            try
            {
                // Polls until the device reports ready; a not-ready result leaves the timer
                // running for the next tick.
                bool Ready = Mixer.GetReadyState();
                if (Ready)
                {
                    ReadDeviceSettingsTimer.Enabled = false;
                    Enabled = true;
                    DeviceStatusRoundButton.BackColor = Color.Green;
                    Invoke((MethodInvoker)UpdateForm);
                }
            }
            catch (Exception ex)
            {
                // Stopped before the message, whose modal loop would run the timer again.
                ReadDeviceSettingsTimer.Enabled = false;
                MessageBox.Show(this, string.Format("Device [VID: {0} PID: {1}] Communication Error:\n\n{2}\n{3}\n.", AppParameters.Instance.UsbParams.VendorId, AppParameters.Instance.UsbParams.ProductId, ex.GetType().ToString(), ex.Message));
                DeviceRemoved();
            }
        }

        /// <summary>
        /// Pulls every setting from the device into the controls. Any exception, including a device
        /// value outside a NumericUpDown's Minimum or Maximum, is reported as a communication error
        /// and treated as a removal.
        /// </summary>
        private void UpdateForm()
        {
            try
            {
                // Raised before the first control assignment, because each assignment that changes
                // a value fires that control's change handler.
                DeviceConnectInit = true;

                string Version = Mixer.GetFirmwareVersion();
                if (Version != null)
                    AboutBoxDialog.FirmwareVersion = Version;
                else
                    AboutBoxDialog.FirmwareVersion = "Error";

                Version = Mixer.GetBootloaderVersion();
                if (Version != null)
                    AboutBoxDialog.BootloaderVersion = Version;
                else
                    AboutBoxDialog.BootloaderVersion = "Error";

                // The designer limits this control to the range 0 to 69, so a gain outside that
                // range throws ArgumentOutOfRangeException and ends up in the catch below.
                MicInGainNumericUpDown.Value = Mixer.GetGain(Mixer.MIXER_INPUT.Mixer_Input_Mic);
                MicInCompressor.Threshold = Mixer.GetCompressorThreshold(Mixer.MIXER_INPUT.Mixer_Input_Mic);
                MicInCompressor.Type = Mixer.GetCompressorType(Mixer.MIXER_INPUT.Mixer_Input_Mic);
                MicInEqualizer.Low = Mixer.GetEqualizerBand(Mixer.MIXER_INPUT.Mixer_Input_Mic, Equalizer.EQ_BAND.Low);
                MicInEqualizer.Mid = Mixer.GetEqualizerBand(Mixer.MIXER_INPUT.Mixer_Input_Mic, Equalizer.EQ_BAND.Mid);
                MicInEqualizer.High = Mixer.GetEqualizerBand(Mixer.MIXER_INPUT.Mixer_Input_Mic, Equalizer.EQ_BAND.High);
                MicInEqualizer.HPFEnable = Mixer.GetHPFilterEnable(Mixer.MIXER_INPUT.Mixer_Input_Mic);
                MicInEqualizer.HPFFrequency = Mixer.GetHPFilterAmount(Mixer.MIXER_INPUT.Mixer_Input_Mic);
                MicInPPCheckBox.Checked = Mixer.GetPhantomPowerEnable(Mixer.MIXER_INPUT.Mixer_Input_Mic);
                bool Bluetooth = Mixer.GetDuckerEnable(Mixer.MIXER_INPUT.Mixer_Input_Bluetooth);
                bool Aux = Mixer.GetDuckerEnable(Mixer.MIXER_INPUT.Mixer_Input_Aux);
                bool USB = Mixer.GetDuckerEnable(Mixer.MIXER_INPUT.Mixer_Input_USB);
                // The single checkbox shows enabled only when ducking is on for all three inputs:
                // Bluetooth, Aux and USB. A mixed state, such as Aux on and USB off, shows as
                // unchecked.
                DuckerEnableCheckBox.Checked = Bluetooth && Aux && USB;

                LineInGainNumericUpDown.Value = Mixer.GetGain(Mixer.MIXER_INPUT.Mixer_Input_Line);
                LineInCompressor.Threshold = Mixer.GetCompressorThreshold(Mixer.MIXER_INPUT.Mixer_Input_Line);
                LineInCompressor.Type = Mixer.GetCompressorType(Mixer.MIXER_INPUT.Mixer_Input_Line);
                LineInEqualizer.Low = Mixer.GetEqualizerBand(Mixer.MIXER_INPUT.Mixer_Input_Line, Equalizer.EQ_BAND.Low);
                LineInEqualizer.Mid = Mixer.GetEqualizerBand(Mixer.MIXER_INPUT.Mixer_Input_Line, Equalizer.EQ_BAND.Mid);
                LineInEqualizer.High = Mixer.GetEqualizerBand(Mixer.MIXER_INPUT.Mixer_Input_Line, Equalizer.EQ_BAND.High);
                LineInEqualizer.HPFEnable = Mixer.GetHPFilterEnable(Mixer.MIXER_INPUT.Mixer_Input_Line);
                LineInEqualizer.HPFFrequency = Mixer.GetHPFilterAmount(Mixer.MIXER_INPUT.Mixer_Input_Line);

                // The attenuation control accepts values from -60 to 0, and the device value is
                // read for the Mic input only.
                DuckerAttenuationNumericUpDown.Value = Mixer.GetDuckerAttenuation(Mixer.MIXER_INPUT.Mixer_Input_Mic);
                MusicInPhonesEnableCheckBox.Checked = Mixer.GetMusicInPhonesEnable(Mixer.MIXER_INPUT.Mixer_Input_Bluetooth);

                // Both trim controls accept values from -18 to 0.
                AuxInTrimNumericUpDown.Value = Mixer.GetTrim(Mixer.MIXER_INPUT.Mixer_Input_Aux);
                AuxInEqualizer.Low = Mixer.GetEqualizerBand(Mixer.MIXER_INPUT.Mixer_Input_Aux, Equalizer.EQ_BAND.Low);
                AuxInEqualizer.Mid = Mixer.GetEqualizerBand(Mixer.MIXER_INPUT.Mixer_Input_Aux, Equalizer.EQ_BAND.Mid);
                AuxInEqualizer.High = Mixer.GetEqualizerBand(Mixer.MIXER_INPUT.Mixer_Input_Aux, Equalizer.EQ_BAND.High);

                BluetoothInTrimNumericUpDown.Value = Mixer.GetTrim(Mixer.MIXER_INPUT.Mixer_Input_Bluetooth);
                BluetoothInEqualizer.Low = Mixer.GetEqualizerBand(Mixer.MIXER_INPUT.Mixer_Input_Bluetooth, Equalizer.EQ_BAND.Low);
                BluetoothInEqualizer.Mid = Mixer.GetEqualizerBand(Mixer.MIXER_INPUT.Mixer_Input_Bluetooth, Equalizer.EQ_BAND.Mid);
                BluetoothInEqualizer.High = Mixer.GetEqualizerBand(Mixer.MIXER_INPUT.Mixer_Input_Bluetooth, Equalizer.EQ_BAND.High);

                // The limiter threshold control accepts values from -40 to 0.
                LineOutLimiterThresholdNumericUpDown.Value = Mixer.GetLimiterThreshold(Mixer.MIXER_OUTPUT.Mixer_Output_Line);
                LineOutPadCheckBox.Checked = Mixer.GetPadEnable(Mixer.MIXER_OUTPUT.Mixer_Output_Line);

                // Cleared only after all controls are filled, so user edits from now on reach the
                // device.
                DeviceConnectInit = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, string.Format("Device [VID: {0} PID: {1}] Communication Error:\n\n{2}\n{3}\n.", AppParameters.Instance.UsbParams.VendorId, AppParameters.Instance.UsbParams.ProductId, ex.GetType().ToString(), ex.Message));
                DeviceRemoved();
            }
        }

        /// <summary>
        /// Each handler below sends one control's value to the device. NumericUpDown values are
        /// cast to int, which is exact here because none of these controls is given decimal places.
        /// </summary>
        private void MicInGainNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (Mixer != null && !DeviceConnectInit)
            {
                Mixer.SetGain(Mixer.MIXER_INPUT.Mixer_Input_Mic, (int)MicInGainNumericUpDown.Value);
            }
        }

        private void MicInPPCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (Mixer != null && !DeviceConnectInit)
            {
                Mixer.SetPhantomPowerEnable(Mixer.MIXER_INPUT.Mixer_Input_Mic, MicInPPCheckBox.Checked);
            }
        }

        private void DuckerEnableCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (Mixer != null && !DeviceConnectInit)
            {
                // One checkbox drives ducking on three inputs, matching the all-three test in
                // UpdateForm. Checking it turns all three on, and unchecking it turns all three
                // off.
                Mixer.SetDuckerEnable(Mixer.MIXER_INPUT.Mixer_Input_Bluetooth, DuckerEnableCheckBox.Checked);
                Mixer.SetDuckerEnable(Mixer.MIXER_INPUT.Mixer_Input_Aux, DuckerEnableCheckBox.Checked);
                Mixer.SetDuckerEnable(Mixer.MIXER_INPUT.Mixer_Input_USB, DuckerEnableCheckBox.Checked);
            }
        }

        private void LineInGainNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (Mixer != null && !DeviceConnectInit)
            {
                Mixer.SetGain(Mixer.MIXER_INPUT.Mixer_Input_Line, (int)LineInGainNumericUpDown.Value);
            }
        }

        private void DuckerAttenuationNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (Mixer != null && !DeviceConnectInit)
            {
                Mixer.SetDuckerAttenuation(Mixer.MIXER_INPUT.Mixer_Input_Mic, (int)DuckerAttenuationNumericUpDown.Value);
            }
        }

        private void MusicInPhonesEnableCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (Mixer != null && !DeviceConnectInit)
            {
                Mixer.SetMusicInPhonesEnable(Mixer.MIXER_INPUT.Mixer_Input_Bluetooth, MusicInPhonesEnableCheckBox.Checked);
            }
        }

        private void AuxInTrimNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (Mixer != null && !DeviceConnectInit)
            {
                Mixer.SetTrim(Mixer.MIXER_INPUT.Mixer_Input_Aux, (int)AuxInTrimNumericUpDown.Value);
            }
        }

        private void BluetoothInTrimNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (Mixer != null && !DeviceConnectInit)
            {
                Mixer.SetTrim(Mixer.MIXER_INPUT.Mixer_Input_Bluetooth, (int)BluetoothInTrimNumericUpDown.Value);
            }
        }

        private void LineOutLimiterThresholdNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (Mixer != null && !DeviceConnectInit)
            {
                Mixer.SetLimiterThreshold(Mixer.MIXER_OUTPUT.Mixer_Output_Line, (int)LineOutLimiterThresholdNumericUpDown.Value);
            }
        }

        private void LineOutPadCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (Mixer != null && !DeviceConnectInit)
            {
                Mixer.SetPadEnable(Mixer.MIXER_OUTPUT.Mixer_Output_Line, LineOutPadCheckBox.Checked);
            }
        }

        /// <summary>
        /// Loading writes the file's values into the controls. If a device is attached, each
        /// control whose value actually changes fires its handler and sends that value to the
        /// device; values that already match are not resent.
        /// </summary>
        private void LoadButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog OpenFile = new OpenFileDialog();
            OpenFile.DefaultExt = "xml";
            OpenFile.Filter = "Device settings file (*.xml)|*.xml|All files (*.*)|*.*";
            OpenFile.InitialDirectory = Directory.Exists(AppParameters.Instance.DeviceSettingsFilesDirectory) ? AppParameters.Instance.DeviceSettingsFilesDirectory : "C:\\";

            DialogResult Result = OpenFile.ShowDialog();
            if (Result == DialogResult.OK && OpenFile.CheckFileExists)
            {
                Debug.WriteLine(string.Format("Loading device settings from: {0}", OpenFile.FileName));
                try
                {
                    DeviceSettings NewSettings = new DeviceSettings();
                    // Deserialize reports failure through its return value and
                    // DeviceSettingsFileError, while other failures reach the catch below; in both
                    // cases the controls stay as they were.
                    if (NewSettings.Deserialize(OpenFile.FileName, out DeviceSettings LoadedSettings))
                    {
                        SetDeviceSettings(LoadedSettings);
                    }
                    else
                    {
                        MessageBox.Show(string.Format("Error loading settings file\r\n\n {0}", NewSettings.DeviceSettingsFileError), "Application Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("Error loading settings file\r\n\n {0}", ex.Message), "Application Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }       

        /// <summary>
        /// The saved file is built from the controls' current values, not read from the device, so
        /// it matches what the form shows.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            SaveFileDialog SaveFile = new SaveFileDialog();

            SaveFile.DefaultExt = "xml";
            SaveFile.Filter = "Device settings file (*.xml)|*.xml|All files (*.*)|*.*";
            SaveFile.InitialDirectory = Directory.Exists(AppParameters.Instance.DeviceSettingsFilesDirectory) ? AppParameters.Instance.DeviceSettingsFilesDirectory : "C:\\";

            DialogResult Result = SaveFile.ShowDialog();
            if (Result == DialogResult.OK && SaveFile.CheckPathExists)
            {
                Debug.WriteLine(string.Format("Saving device settings to: {0}", SaveFile.FileName));
                string Path = System.IO.Path.GetDirectoryName(SaveFile.FileName);
                // The chosen folder is kept in the application parameters, which are written to
                // disk when the form closes.
                AppParameters.Instance.DeviceSettingsFilesDirectory = Path;

                try
                {
                    DeviceSettings Settings = new DeviceSettings();
                    GetDeviceSettings(Settings);
                    // Serialize returning false is reported with DeviceSettingsFileError, and
                    // thrown exceptions are reported by the catch below.
                    if (!Settings.Serialize(SaveFile.FileName))
                    {
                        MessageBox.Show(string.Format("Error saving settings file\r\n\n {0}", Settings.DeviceSettingsFileError), "Application Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("Error saving settings file\r\n\n {0}", ex.Message), "Application Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2);
                }
            }
        }

        /// <summary>
        /// The Restore button is enabled only between DeviceAttached and DeviceRemoved, so Mixer is
        /// non-null whenever this handler can run.
        /// </summary>
        private void RestoreButton_Click(object sender, EventArgs e)
        {
            DialogResult Result = MessageBox.Show("Restores the device's default settings, overwriting the current settings.\n\r\rContinue?", "Settings", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (Result == DialogResult.Yes)
            {
                // The device is reset, then its values are read back into the form.
                Mixer.RestoreSettings();
                UpdateForm();
            }
        }

        /// <summary>
        /// Copies each control value into the settings object, mirroring SetDeviceSettings field
        /// for field. Aux and Bluetooth contribute only a trim and three equalizer bands.
        /// </summary>
        private void GetDeviceSettings(DeviceSettings Settings)
        {
            Settings.MicInGain = (int)MicInGainNumericUpDown.Value;
            Settings.MicInCompressorSettings.Threshold = MicInCompressor.Threshold;
            Settings.MicInCompressorSettings.Type = MicInCompressor.Type;
            Settings.MicInEqualizerSettings.Low = MicInEqualizer.Low;
            Settings.MicInEqualizerSettings.Mid = MicInEqualizer.Mid;
            Settings.MicInEqualizerSettings.High = MicInEqualizer.High;
            Settings.MicInEqualizerSettings.HPFEnable = MicInEqualizer.HPFEnable;
            Settings.MicInEqualizerSettings.HPFFrequency = MicInEqualizer.HPFFrequency;
            Settings.MicInPP = MicInPPCheckBox.Checked;
            Settings.DuckerEnable = DuckerEnableCheckBox.Checked;

            Settings.LineInGain = (int)LineInGainNumericUpDown.Value;
            Settings.LineInCompressorSettings.Threshold = LineInCompressor.Threshold;
            Settings.LineInCompressorSettings.Type = LineInCompressor.Type;
            Settings.LineInEqualizerSettings.Low = LineInEqualizer.Low;
            Settings.LineInEqualizerSettings.Mid = LineInEqualizer.Mid;
            Settings.LineInEqualizerSettings.High = LineInEqualizer.High;
            Settings.LineInEqualizerSettings.HPFEnable = LineInEqualizer.HPFEnable;
            Settings.LineInEqualizerSettings.HPFFrequency = LineInEqualizer.HPFFrequency;

            Settings.DuckerAttenuation = (int)DuckerAttenuationNumericUpDown.Value;

            Settings.MusicInPhonesEnable = MusicInPhonesEnableCheckBox.Checked;

            Settings.AuxInTrim = (int)AuxInTrimNumericUpDown.Value;
            Settings.AuxInEqualizerSettings.Low = AuxInEqualizer.Low;
            Settings.AuxInEqualizerSettings.Mid = AuxInEqualizer.Mid;
            Settings.AuxInEqualizerSettings.High = AuxInEqualizer.High;

            Settings.BluetoothInTrim = (int)BluetoothInTrimNumericUpDown.Value;
            Settings.BluetoothInEqualizerSettings.Low = BluetoothInEqualizer.Low;
            Settings.BluetoothInEqualizerSettings.Mid = BluetoothInEqualizer.Mid;
            Settings.BluetoothInEqualizerSettings.High = BluetoothInEqualizer.High;

            Settings.LineOutLimiterThreshold = (int)LineOutLimiterThresholdNumericUpDown.Value;
            Settings.LineOutPad = LineOutPadCheckBox.Checked;
        }

        /// <summary>
        /// The fields are assigned in the same order that GetDeviceSettings reads them. Because
        /// DeviceConnectInit is false here, any changed value is forwarded to the device by the
        /// control's handler.
        /// </summary>
        private void SetDeviceSettings(DeviceSettings Settings)
        {
            MicInGainNumericUpDown.Value = Settings.MicInGain;
            MicInCompressor.Threshold = Settings.MicInCompressorSettings.Threshold;
            MicInCompressor.Type = Settings.MicInCompressorSettings.Type;
            MicInEqualizer.Low = Settings.MicInEqualizerSettings.Low;
            MicInEqualizer.Mid = Settings.MicInEqualizerSettings.Mid;
            MicInEqualizer.High = Settings.MicInEqualizerSettings.High;
            MicInEqualizer.HPFEnable = Settings.MicInEqualizerSettings.HPFEnable;
            MicInEqualizer.HPFFrequency = Settings.MicInEqualizerSettings.HPFFrequency;
            MicInPPCheckBox.Checked = Settings.MicInPP;
            // Writing this checkbox, when its state changes, sets ducking on all three inputs at
            // once.
            DuckerEnableCheckBox.Checked = Settings.DuckerEnable;

            LineInGainNumericUpDown.Value = Settings.LineInGain;
            LineInCompressor.Threshold = Settings.LineInCompressorSettings.Threshold;
            LineInCompressor.Type = Settings.LineInCompressorSettings.Type;
            LineInEqualizer.Low = Settings.LineInEqualizerSettings.Low;
            LineInEqualizer.Mid = Settings.LineInEqualizerSettings.Mid;
            LineInEqualizer.High = Settings.LineInEqualizerSettings.High;
            LineInEqualizer.HPFEnable = Settings.LineInEqualizerSettings.HPFEnable;
            LineInEqualizer.HPFFrequency = Settings.LineInEqualizerSettings.HPFFrequency;

            DuckerAttenuationNumericUpDown.Value = Settings.DuckerAttenuation;

            MusicInPhonesEnableCheckBox.Checked = Settings.MusicInPhonesEnable;

            AuxInTrimNumericUpDown.Value = Settings.AuxInTrim;
            AuxInEqualizer.Low = Settings.AuxInEqualizerSettings.Low;
            AuxInEqualizer.Mid = Settings.AuxInEqualizerSettings.Mid;
            AuxInEqualizer.High = Settings.AuxInEqualizerSettings.High;

            BluetoothInTrimNumericUpDown.Value = Settings.BluetoothInTrim;
            BluetoothInEqualizer.Low = Settings.BluetoothInEqualizerSettings.Low;
            BluetoothInEqualizer.Mid = Settings.BluetoothInEqualizerSettings.Mid;
            BluetoothInEqualizer.High = Settings.BluetoothInEqualizerSettings.High;

            LineOutLimiterThresholdNumericUpDown.Value = Settings.LineOutLimiterThreshold;
            LineOutPadCheckBox.Checked = Settings.LineOutPad;
        }

        /// <summary>
        /// Draws the group box frame by hand as a gray dashed border instead of the default
        /// outline, and leaves a gap in the top edge where the caption is drawn.
        /// </summary>
        private void DuckerGroupBox_Paint(object sender, PaintEventArgs e)
        {
            // Clearing first wipes the default group box drawing, so only the caption and the
            // dashed lines drawn below remain.
            e.Graphics.Clear(BackColor);
            e.Graphics.DrawString(DuckerGroupBox.Text, DuckerGroupBox.Font, Brushes.Black, DuckerGroupBox.Padding.Left, 0);

            using (Pen p = new Pen(Color.Gray))
            {
                p.DashStyle = DashStyle.Dash;

                // The top edge is moved down by half the font height so that it passes through the
                // middle of the caption. For example, a 13-pixel font gives 13 / 2 = 6 in integer
                // division. One pixel is taken off the width and height so that the right and
                // bottom lines stay inside the client area.
                Rectangle borderRect = new Rectangle(DuckerGroupBox.ClientRectangle.X, DuckerGroupBox.ClientRectangle.Y + (DuckerGroupBox.Font.Height / 2), DuckerGroupBox.ClientRectangle.Width - 1, DuckerGroupBox.ClientRectangle.Height - (DuckerGroupBox.Font.Height / 2) - 1);

                e.Graphics.DrawLine(p, borderRect.Location, new Point(borderRect.X, borderRect.Y + borderRect.Height));
                e.Graphics.DrawLine(p, new Point(borderRect.X + borderRect.Width, borderRect.Y), new Point(borderRect.X + borderRect.Width, borderRect.Y + borderRect.Height));
                e.Graphics.DrawLine(p, new Point(borderRect.X, borderRect.Y + borderRect.Height), new Point(borderRect.X + borderRect.Width, borderRect.Y + borderRect.Height));
                // The top edge is drawn as two segments: this one runs from the left corner to the
                // caption's start at Padding.Left.
                e.Graphics.DrawLine(p, new Point(borderRect.X, borderRect.Y), new Point(borderRect.X + DuckerGroupBox.Padding.Left, borderRect.Y));
                // The second top segment starts after the caption's measured width and runs to the
                // right corner, so the line does not cross the caption.
                e.Graphics.DrawLine(p, new Point(borderRect.X + DuckerGroupBox.Padding.Left + (int)e.Graphics.MeasureString(DuckerGroupBox.Text, DuckerGroupBox.Font).Width, borderRect.Y), new Point(borderRect.X + borderRect.Width, borderRect.Y));
            }
        }
    }
}
