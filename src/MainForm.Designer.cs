namespace DM2App
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.MixerStatusLabel = new System.Windows.Forms.Label();
            this.MicInGroupBox = new System.Windows.Forms.GroupBox();
            this.MicInCompressor = new DM2App.Compressor();
            this.DuckerEnableCheckBox = new System.Windows.Forms.CheckBox();
            this.MicInPPCheckBox = new System.Windows.Forms.CheckBox();
            this.MicInEqualizer = new DM2App.Equalizer();
            this.MicInGainLabel = new System.Windows.Forms.Label();
            this.MicInGainDecibelLabel = new System.Windows.Forms.Label();
            this.MicInGainNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.LineInGroupBox = new System.Windows.Forms.GroupBox();
            this.LineInCompressor = new DM2App.Compressor();
            this.LineInEqualizer = new DM2App.Equalizer();
            this.LineInGainLabel = new System.Windows.Forms.Label();
            this.LineInGainDecibelLabel = new System.Windows.Forms.Label();
            this.LineInGainNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.DuckerGroupBox = new System.Windows.Forms.GroupBox();
            this.BluetoothInEqualizer = new DM2App.Equalizer();
            this.AuxInEqualizer = new DM2App.Equalizer();
            this.DuckerAttenuaionLabel = new System.Windows.Forms.Label();
            this.DuckerAttenuaionDecibelLabel = new System.Windows.Forms.Label();
            this.DuckerAttenuationNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.DeviceStatusRoundButton = new DM2App.RoundButton();
            this.ReadDeviceSettingsTimer = new System.Windows.Forms.Timer(this.components);
            this.MusicInPhonesEnableCheckBox = new System.Windows.Forms.CheckBox();
            this.AuxInGroupBox = new System.Windows.Forms.GroupBox();
            this.AuxInTrimLabel = new System.Windows.Forms.Label();
            this.AuxInTrimDecibelLabel = new System.Windows.Forms.Label();
            this.AuxInTrimNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.BluetoothGroupBox = new System.Windows.Forms.GroupBox();
            this.BluetoothInTrimLabel = new System.Windows.Forms.Label();
            this.BluetoothInTrimDecibelLabel = new System.Windows.Forms.Label();
            this.BluetoothInTrimNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.LineOutGroupBox = new System.Windows.Forms.GroupBox();
            this.LineOutPadCheckBox = new System.Windows.Forms.CheckBox();
            this.LineOutLimiterThresholdLabel = new System.Windows.Forms.Label();
            this.LineOutLimiterThresholdDecibelLabel = new System.Windows.Forms.Label();
            this.LineOutLimiterThresholdNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.LoadButton = new System.Windows.Forms.Button();
            this.SaveButton = new System.Windows.Forms.Button();
            this.RestoreButton = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.MicInGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MicInGainNumericUpDown)).BeginInit();
            this.LineInGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LineInGainNumericUpDown)).BeginInit();
            this.DuckerGroupBox.SuspendLayout();
            this.AuxInGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AuxInTrimNumericUpDown)).BeginInit();
            this.BluetoothGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BluetoothInTrimNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DuckerAttenuationNumericUpDown)).BeginInit();
            this.LineOutGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LineOutLimiterThresholdNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // MixerStatusLabel
            // 
            this.MixerStatusLabel.AutoSize = true;
            this.MixerStatusLabel.Location = new System.Drawing.Point(23, 24);
            this.MixerStatusLabel.Name = "MixerStatusLabel";
            this.MixerStatusLabel.Size = new System.Drawing.Size(116, 13);
            this.MixerStatusLabel.TabIndex = 0;
            this.MixerStatusLabel.Text = "Mixer Status (via USB):";
            // 
            // MicInGroupBox
            // 
            this.MicInGroupBox.Controls.Add(this.MicInCompressor);
            this.MicInGroupBox.Controls.Add(this.DuckerEnableCheckBox);
            this.MicInGroupBox.Controls.Add(this.MicInPPCheckBox);
            this.MicInGroupBox.Controls.Add(this.MicInEqualizer);
            this.MicInGroupBox.Controls.Add(this.MicInGainLabel);
            this.MicInGroupBox.Controls.Add(this.MicInGainDecibelLabel);
            this.MicInGroupBox.Controls.Add(this.MicInGainNumericUpDown);
            this.MicInGroupBox.Location = new System.Drawing.Point(26, 61);
            this.MicInGroupBox.Name = "MicInGroupBox";
            this.MicInGroupBox.Size = new System.Drawing.Size(377, 279);
            this.MicInGroupBox.TabIndex = 2;
            this.MicInGroupBox.TabStop = false;
            this.MicInGroupBox.Text = "Mic In";
            // 
            // MicInCompressor
            // 
            this.MicInCompressor.Input = DM2App.Mixer.MIXER_INPUT.Mixer_Input_Mic;
            this.MicInCompressor.Location = new System.Drawing.Point(16, 45);
            this.MicInCompressor.MyParent = null;
            this.MicInCompressor.Name = "MicInCompressor";
            this.MicInCompressor.Size = new System.Drawing.Size(170, 190);
            this.MicInCompressor.TabIndex = 7;
            this.MicInCompressor.Threshold = 0;
            this.MicInCompressor.Type = DM2App.Compressor.COMPRESSOR_TYPE.Off;
            // 
            // DuckerEnableCheckBox
            // 
            this.DuckerEnableCheckBox.AutoSize = true;
            this.DuckerEnableCheckBox.Location = new System.Drawing.Point(237, 241);
            this.DuckerEnableCheckBox.Name = "DuckerEnableCheckBox";
            this.DuckerEnableCheckBox.Size = new System.Drawing.Size(97, 17);
            this.DuckerEnableCheckBox.TabIndex = 6;
            this.DuckerEnableCheckBox.Text = "Ducker Enable";
            this.DuckerEnableCheckBox.UseVisualStyleBackColor = true;
            this.DuckerEnableCheckBox.CheckedChanged += new System.EventHandler(this.DuckerEnableCheckBox_CheckedChanged);
            // 
            // MicInPPCheckBox
            // 
            this.MicInPPCheckBox.AutoSize = true;
            this.MicInPPCheckBox.Location = new System.Drawing.Point(46, 241);
            this.MicInPPCheckBox.Name = "MicInPPCheckBox";
            this.MicInPPCheckBox.Size = new System.Drawing.Size(101, 17);
            this.MicInPPCheckBox.TabIndex = 5;
            this.MicInPPCheckBox.Text = "Phantom Power";
            this.MicInPPCheckBox.UseVisualStyleBackColor = true;
            this.MicInPPCheckBox.CheckedChanged += new System.EventHandler(this.MicInPPCheckBox_CheckedChanged);
            // 
            // MicInEqualizer
            // 
            this.MicInEqualizer.High = 0;
            this.MicInEqualizer.HPFEnable = false;
            this.MicInEqualizer.HPFFrequency = 50;
            this.MicInEqualizer.HPFSupported = true;
            this.MicInEqualizer.Input = DM2App.Mixer.MIXER_INPUT.Mixer_Input_Mic;
            this.MicInEqualizer.Location = new System.Drawing.Point(182, 45);
            this.MicInEqualizer.Low = 0;
            this.MicInEqualizer.Mid = 0;
            this.MicInEqualizer.MyParent = null;
            this.MicInEqualizer.Name = "MicInEqualizer";
            this.MicInEqualizer.Size = new System.Drawing.Size(190, 190);
            this.MicInEqualizer.TabIndex = 4;
            // 
            // MicInGainLabel
            // 
            this.MicInGainLabel.AutoSize = true;
            this.MicInGainLabel.Location = new System.Drawing.Point(134, 21);
            this.MicInGainLabel.Name = "MicInGainLabel";
            this.MicInGainLabel.Size = new System.Drawing.Size(29, 13);
            this.MicInGainLabel.TabIndex = 2;
            this.MicInGainLabel.Text = "Gain";
            // 
            // MicInGainDecibelLabel
            // 
            this.MicInGainDecibelLabel.AutoSize = true;
            this.MicInGainDecibelLabel.Location = new System.Drawing.Point(223, 21);
            this.MicInGainDecibelLabel.Name = "MicInGainDecibelLabel";
            this.MicInGainDecibelLabel.Size = new System.Drawing.Size(20, 13);
            this.MicInGainDecibelLabel.TabIndex = 1;
            this.MicInGainDecibelLabel.Text = "dB";
            // 
            // MicInGainNumericUpDown
            // 
            this.MicInGainNumericUpDown.Increment = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.MicInGainNumericUpDown.Location = new System.Drawing.Point(169, 19);
            this.MicInGainNumericUpDown.Maximum = new decimal(new int[] {
            69,
            0,
            0,
            0});
            this.MicInGainNumericUpDown.Name = "MicInGainNumericUpDown";
            this.MicInGainNumericUpDown.Size = new System.Drawing.Size(50, 20);
            this.MicInGainNumericUpDown.TabIndex = 0;
            this.MicInGainNumericUpDown.ValueChanged += new System.EventHandler(this.MicInGainNumericUpDown_ValueChanged);
            // 
            // LineInGroupBox
            // 
            this.LineInGroupBox.Controls.Add(this.LineInCompressor);
            this.LineInGroupBox.Controls.Add(this.LineInEqualizer);
            this.LineInGroupBox.Controls.Add(this.LineInGainLabel);
            this.LineInGroupBox.Controls.Add(this.LineInGainDecibelLabel);
            this.LineInGroupBox.Controls.Add(this.LineInGainNumericUpDown);
            this.LineInGroupBox.Location = new System.Drawing.Point(436, 61);
            this.LineInGroupBox.Name = "LineInGroupBox";
            this.LineInGroupBox.Size = new System.Drawing.Size(377, 279);
            this.LineInGroupBox.TabIndex = 8;
            this.LineInGroupBox.TabStop = false;
            this.LineInGroupBox.Text = "Line In";
            // 
            // LineInCompressor
            // 
            this.LineInCompressor.Input = DM2App.Mixer.MIXER_INPUT.Mixer_Input_Mic;
            this.LineInCompressor.Location = new System.Drawing.Point(16, 45);
            this.LineInCompressor.MyParent = null;
            this.LineInCompressor.Name = "LineInCompressor";
            this.LineInCompressor.Size = new System.Drawing.Size(170, 190);
            this.LineInCompressor.TabIndex = 7;
            this.LineInCompressor.Threshold = 0;
            this.LineInCompressor.Type = DM2App.Compressor.COMPRESSOR_TYPE.Off;
            // 
            // LineInEqualizer
            // 
            this.LineInEqualizer.High = 0;
            this.LineInEqualizer.HPFEnable = false;
            this.LineInEqualizer.HPFFrequency = 50;
            this.LineInEqualizer.HPFSupported = true;
            this.LineInEqualizer.Input = DM2App.Mixer.MIXER_INPUT.Mixer_Input_Mic;
            this.LineInEqualizer.Location = new System.Drawing.Point(182, 45);
            this.LineInEqualizer.Low = 0;
            this.LineInEqualizer.Mid = 0;
            this.LineInEqualizer.MyParent = null;
            this.LineInEqualizer.Name = "LineInEqualizer";
            this.LineInEqualizer.Size = new System.Drawing.Size(190, 190);
            this.LineInEqualizer.TabIndex = 4;
            // 
            // LineInGainLabel
            // 
            this.LineInGainLabel.AutoSize = true;
            this.LineInGainLabel.Location = new System.Drawing.Point(134, 21);
            this.LineInGainLabel.Name = "LineInGainLabel";
            this.LineInGainLabel.Size = new System.Drawing.Size(29, 13);
            this.LineInGainLabel.TabIndex = 2;
            this.LineInGainLabel.Text = "Gain";
            // 
            // LineInGainDecibelLabel
            // 
            this.LineInGainDecibelLabel.AutoSize = true;
            this.LineInGainDecibelLabel.Location = new System.Drawing.Point(223, 21);
            this.LineInGainDecibelLabel.Name = "LineInGainDecibelLabel";
            this.LineInGainDecibelLabel.Size = new System.Drawing.Size(20, 13);
            this.LineInGainDecibelLabel.TabIndex = 1;
            this.LineInGainDecibelLabel.Text = "dB";
            // 
            // LineInGainNumericUpDown
            // 
            this.LineInGainNumericUpDown.Increment = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.LineInGainNumericUpDown.Location = new System.Drawing.Point(169, 19);
            this.LineInGainNumericUpDown.Maximum = new decimal(new int[] {
            69,
            0,
            0,
            0});
            this.LineInGainNumericUpDown.Name = "LineInGainNumericUpDown";
            this.LineInGainNumericUpDown.Size = new System.Drawing.Size(50, 20);
            this.LineInGainNumericUpDown.TabIndex = 0;
            this.LineInGainNumericUpDown.ValueChanged += new System.EventHandler(this.LineInGainNumericUpDown_ValueChanged);
            // 
            // DuckerGroupBox
            // 
            this.DuckerGroupBox.Controls.Add(this.MusicInPhonesEnableCheckBox);
            this.DuckerGroupBox.Controls.Add(this.BluetoothGroupBox);
            this.DuckerGroupBox.Controls.Add(this.AuxInGroupBox);
            this.DuckerGroupBox.Controls.Add(this.DuckerAttenuaionLabel);
            this.DuckerGroupBox.Controls.Add(this.DuckerAttenuaionDecibelLabel);
            this.DuckerGroupBox.Controls.Add(this.DuckerAttenuationNumericUpDown);
            this.DuckerGroupBox.Location = new System.Drawing.Point(26, 346);
            this.DuckerGroupBox.Name = "DuckerGroupBox";
            this.DuckerGroupBox.Size = new System.Drawing.Size(596, 283);
            this.DuckerGroupBox.TabIndex = 9;
            this.DuckerGroupBox.TabStop = false;
            this.DuckerGroupBox.Paint += new System.Windows.Forms.PaintEventHandler(this.DuckerGroupBox_Paint);
            // 
            // BluetoothInEqualizer
            // 
            this.BluetoothInEqualizer.High = 0;
            this.BluetoothInEqualizer.HPFEnable = false;
            this.BluetoothInEqualizer.HPFFrequency = 50;
            this.BluetoothInEqualizer.HPFSupported = true;
            this.BluetoothInEqualizer.Input = DM2App.Mixer.MIXER_INPUT.Mixer_Input_Mic;
            this.BluetoothInEqualizer.Location = new System.Drawing.Point(5, 51);
            this.BluetoothInEqualizer.Low = 0;
            this.BluetoothInEqualizer.Mid = 0;
            this.BluetoothInEqualizer.MyParent = null;
            this.BluetoothInEqualizer.Name = "BluetoothInEqualizer";
            this.BluetoothInEqualizer.Size = new System.Drawing.Size(190, 190);
            this.BluetoothInEqualizer.TabIndex = 9;
            // 
            // AuxInEqualizer
            // 
            this.AuxInEqualizer.High = 0;
            this.AuxInEqualizer.HPFEnable = false;
            this.AuxInEqualizer.HPFFrequency = 50;
            this.AuxInEqualizer.HPFSupported = true;
            this.AuxInEqualizer.Input = DM2App.Mixer.MIXER_INPUT.Mixer_Input_Mic;
            this.AuxInEqualizer.Location = new System.Drawing.Point(5, 51);
            this.AuxInEqualizer.Low = 0;
            this.AuxInEqualizer.Mid = 0;
            this.AuxInEqualizer.MyParent = null;
            this.AuxInEqualizer.Name = "AuxInEqualizer";
            this.AuxInEqualizer.Size = new System.Drawing.Size(190, 190);
            this.AuxInEqualizer.TabIndex = 5;
            // 
            // DuckerAttenuaionLabel
            // 
            this.DuckerAttenuaionLabel.AutoSize = true;
            this.DuckerAttenuaionLabel.Location = new System.Drawing.Point(13, 61);
            this.DuckerAttenuaionLabel.Name = "DuckerAttenuaionLabel";
            this.DuckerAttenuaionLabel.Size = new System.Drawing.Size(99, 13);
            this.DuckerAttenuaionLabel.TabIndex = 5;
            this.DuckerAttenuaionLabel.Text = "Ducker Attenuation";
            // 
            // DuckerAttenuaionDecibelLabel
            // 
            this.DuckerAttenuaionDecibelLabel.AutoSize = true;
            this.DuckerAttenuaionDecibelLabel.Location = new System.Drawing.Point(81, 85);
            this.DuckerAttenuaionDecibelLabel.Name = "DuckerAttenuaionDecibelLabel";
            this.DuckerAttenuaionDecibelLabel.Size = new System.Drawing.Size(20, 13);
            this.DuckerAttenuaionDecibelLabel.TabIndex = 4;
            this.DuckerAttenuaionDecibelLabel.Text = "dB";
            // 
            // DuckerAttenuationNumericUpDown
            // 
            this.DuckerAttenuationNumericUpDown.Location = new System.Drawing.Point(27, 83);
            this.DuckerAttenuationNumericUpDown.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.DuckerAttenuationNumericUpDown.Minimum = new decimal(new int[] {
            60,
            0,
            0,
            -2147483648});
            this.DuckerAttenuationNumericUpDown.Name = "DuckerAttenuationNumericUpDown";
            this.DuckerAttenuationNumericUpDown.Size = new System.Drawing.Size(50, 20);
            this.DuckerAttenuationNumericUpDown.TabIndex = 3;
            this.DuckerAttenuationNumericUpDown.ValueChanged += new System.EventHandler(this.DuckerAttenuationNumericUpDown_ValueChanged);
            // 
            // DeviceStatusRoundButton
            // 
            this.DeviceStatusRoundButton.BackColor = System.Drawing.Color.White;
            this.DeviceStatusRoundButton.FlatAppearance.BorderSize = 0;
            this.DeviceStatusRoundButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DeviceStatusRoundButton.Location = new System.Drawing.Point(140, 19);
            this.DeviceStatusRoundButton.Name = "DeviceStatusRoundButton";
            this.DeviceStatusRoundButton.Size = new System.Drawing.Size(25, 25);
            this.DeviceStatusRoundButton.TabIndex = 1;
            this.DeviceStatusRoundButton.UseVisualStyleBackColor = false;
            // 
            // ReadDeviceSettingsTimer
            // 
            this.ReadDeviceSettingsTimer.Interval = 1000;
            this.ReadDeviceSettingsTimer.Tick += new System.EventHandler(this.ReadDeviceSettingsTimer_Tick);
            // 
            // MusicInPhonesEnableCheckBox
            // 
            this.MusicInPhonesEnableCheckBox.AutoSize = true;
            this.MusicInPhonesEnableCheckBox.Location = new System.Drawing.Point(16, 157);
            this.MusicInPhonesEnableCheckBox.Name = "MusicInPhonesEnableCheckBox";
            this.MusicInPhonesEnableCheckBox.Size = new System.Drawing.Size(105, 17);
            this.MusicInPhonesEnableCheckBox.TabIndex = 8;
            this.MusicInPhonesEnableCheckBox.Text = "Music In Phones";
            this.MusicInPhonesEnableCheckBox.UseVisualStyleBackColor = true;
            this.MusicInPhonesEnableCheckBox.CheckedChanged += new System.EventHandler(this.MusicInPhonesEnableCheckBox_CheckedChanged);
            // 
            // AuxInGroupBox
            // 
            this.AuxInGroupBox.Controls.Add(this.AuxInTrimLabel);
            this.AuxInGroupBox.Controls.Add(this.AuxInTrimDecibelLabel);
            this.AuxInGroupBox.Controls.Add(this.AuxInTrimNumericUpDown);
            this.AuxInGroupBox.Controls.Add(this.AuxInEqualizer);
            this.AuxInGroupBox.Location = new System.Drawing.Point(140, 19);
            this.AuxInGroupBox.Name = "AuxInGroupBox";
            this.AuxInGroupBox.Size = new System.Drawing.Size(200, 246);
            this.AuxInGroupBox.TabIndex = 6;
            this.AuxInGroupBox.TabStop = false;
            this.AuxInGroupBox.Text = "Aux In";
            // 
            // AuxInTrimLabel
            // 
            this.AuxInTrimLabel.AutoSize = true;
            this.AuxInTrimLabel.Location = new System.Drawing.Point(46, 24);
            this.AuxInTrimLabel.Name = "AuxInTrimLabel";
            this.AuxInTrimLabel.Size = new System.Drawing.Size(27, 13);
            this.AuxInTrimLabel.TabIndex = 8;
            this.AuxInTrimLabel.Text = "Trim";
            // 
            // AuxInTrimDecibelLabel
            // 
            this.AuxInTrimDecibelLabel.AutoSize = true;
            this.AuxInTrimDecibelLabel.Location = new System.Drawing.Point(135, 24);
            this.AuxInTrimDecibelLabel.Name = "AuxInTrimDecibelLabel";
            this.AuxInTrimDecibelLabel.Size = new System.Drawing.Size(20, 13);
            this.AuxInTrimDecibelLabel.TabIndex = 7;
            this.AuxInTrimDecibelLabel.Text = "dB";
            // 
            // AuxInTrimNumericUpDown
            // 
            this.AuxInTrimNumericUpDown.Location = new System.Drawing.Point(81, 22);
            this.AuxInTrimNumericUpDown.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.AuxInTrimNumericUpDown.Minimum = new decimal(new int[] {
            18,
            0,
            0,
            -2147483648});
            this.AuxInTrimNumericUpDown.Name = "AuxInTrimNumericUpDown";
            this.AuxInTrimNumericUpDown.Size = new System.Drawing.Size(50, 20);
            this.AuxInTrimNumericUpDown.TabIndex = 6;
            this.AuxInTrimNumericUpDown.ValueChanged += new System.EventHandler(this.AuxInTrimNumericUpDown_ValueChanged);
            // 
            // BluetoothGroupBox
            // 
            this.BluetoothGroupBox.Controls.Add(this.BluetoothInTrimLabel);
            this.BluetoothGroupBox.Controls.Add(this.BluetoothInTrimDecibelLabel);
            this.BluetoothGroupBox.Controls.Add(this.BluetoothInTrimNumericUpDown);
            this.BluetoothGroupBox.Controls.Add(this.BluetoothInEqualizer);
            this.BluetoothGroupBox.Location = new System.Drawing.Point(356, 19);
            this.BluetoothGroupBox.Name = "BluetoothGroupBox";
            this.BluetoothGroupBox.Size = new System.Drawing.Size(200, 246);
            this.BluetoothGroupBox.TabIndex = 7;
            this.BluetoothGroupBox.TabStop = false;
            this.BluetoothGroupBox.Text = "Bluetooth In";
            // 
            // BluetoothInTrimLabel
            // 
            this.BluetoothInTrimLabel.AutoSize = true;
            this.BluetoothInTrimLabel.Location = new System.Drawing.Point(46, 24);
            this.BluetoothInTrimLabel.Name = "BluetoothInTrimLabel";
            this.BluetoothInTrimLabel.Size = new System.Drawing.Size(27, 13);
            this.BluetoothInTrimLabel.TabIndex = 12;
            this.BluetoothInTrimLabel.Text = "Trim";
            // 
            // BluetoothInTrimDecibelLabel
            // 
            this.BluetoothInTrimDecibelLabel.AutoSize = true;
            this.BluetoothInTrimDecibelLabel.Location = new System.Drawing.Point(135, 24);
            this.BluetoothInTrimDecibelLabel.Name = "BluetoothInTrimDecibelLabel";
            this.BluetoothInTrimDecibelLabel.Size = new System.Drawing.Size(20, 13);
            this.BluetoothInTrimDecibelLabel.TabIndex = 11;
            this.BluetoothInTrimDecibelLabel.Text = "dB";
            // 
            // BluetoothInTrimNumericUpDown
            // 
            this.BluetoothInTrimNumericUpDown.Location = new System.Drawing.Point(81, 22);
            this.BluetoothInTrimNumericUpDown.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.BluetoothInTrimNumericUpDown.Minimum = new decimal(new int[] {
            18,
            0,
            0,
            -2147483648});
            this.BluetoothInTrimNumericUpDown.Name = "BluetoothInTrimNumericUpDown";
            this.BluetoothInTrimNumericUpDown.Size = new System.Drawing.Size(50, 20);
            this.BluetoothInTrimNumericUpDown.TabIndex = 10;
            this.BluetoothInTrimNumericUpDown.ValueChanged += new System.EventHandler(this.BluetoothInTrimNumericUpDown_ValueChanged);
            // 
            // LineOutGroupBox
            // 
            this.LineOutGroupBox.Controls.Add(this.checkBox1);
            this.LineOutGroupBox.Controls.Add(this.LineOutPadCheckBox);
            this.LineOutGroupBox.Controls.Add(this.LineOutLimiterThresholdLabel);
            this.LineOutGroupBox.Controls.Add(this.LineOutLimiterThresholdDecibelLabel);
            this.LineOutGroupBox.Controls.Add(this.LineOutLimiterThresholdNumericUpDown);
            this.LineOutGroupBox.Location = new System.Drawing.Point(632, 346);
            this.LineOutGroupBox.Name = "LineOutGroupBox";
            this.LineOutGroupBox.Size = new System.Drawing.Size(181, 136);
            this.LineOutGroupBox.TabIndex = 10;
            this.LineOutGroupBox.TabStop = false;
            this.LineOutGroupBox.Text = "Line Out";
            // 
            // LineOutPadCheckBox
            // 
            this.LineOutPadCheckBox.AutoSize = true;
            this.LineOutPadCheckBox.Location = new System.Drawing.Point(54, 100);
            this.LineOutPadCheckBox.Name = "LineOutPadCheckBox";
            this.LineOutPadCheckBox.Size = new System.Drawing.Size(79, 17);
            this.LineOutPadCheckBox.TabIndex = 6;
            this.LineOutPadCheckBox.Text = "-20dB PAD";
            this.LineOutPadCheckBox.UseVisualStyleBackColor = true;
            this.LineOutPadCheckBox.CheckedChanged += new System.EventHandler(this.LineOutPadCheckBox_CheckedChanged);
            // 
            // LineOutLimiterThresholdLabel
            // 
            this.LineOutLimiterThresholdLabel.AutoSize = true;
            this.LineOutLimiterThresholdLabel.Location = new System.Drawing.Point(8, 60);
            this.LineOutLimiterThresholdLabel.Name = "LineOutLimiterThresholdLabel";
            this.LineOutLimiterThresholdLabel.Size = new System.Drawing.Size(87, 13);
            this.LineOutLimiterThresholdLabel.TabIndex = 5;
            this.LineOutLimiterThresholdLabel.Text = "Limiter Threshold";
            // 
            // LineOutLimiterThresholdDecibelLabel
            // 
            this.LineOutLimiterThresholdDecibelLabel.AutoSize = true;
            this.LineOutLimiterThresholdDecibelLabel.Location = new System.Drawing.Point(153, 60);
            this.LineOutLimiterThresholdDecibelLabel.Name = "LineOutLimiterThresholdDecibelLabel";
            this.LineOutLimiterThresholdDecibelLabel.Size = new System.Drawing.Size(20, 13);
            this.LineOutLimiterThresholdDecibelLabel.TabIndex = 4;
            this.LineOutLimiterThresholdDecibelLabel.Text = "dB";
            // 
            // LineOutLimiterThresholdNumericUpDown
            // 
            this.LineOutLimiterThresholdNumericUpDown.Location = new System.Drawing.Point(99, 58);
            this.LineOutLimiterThresholdNumericUpDown.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.LineOutLimiterThresholdNumericUpDown.Minimum = new decimal(new int[] {
            40,
            0,
            0,
            -2147483648});
            this.LineOutLimiterThresholdNumericUpDown.Name = "LineOutLimiterThresholdNumericUpDown";
            this.LineOutLimiterThresholdNumericUpDown.Size = new System.Drawing.Size(50, 20);
            this.LineOutLimiterThresholdNumericUpDown.TabIndex = 3;
            this.LineOutLimiterThresholdNumericUpDown.ValueChanged += new System.EventHandler(this.LineOutLimiterThresholdNumericUpDown_ValueChanged);
            // 
            // LoadButton
            // 
            this.LoadButton.Location = new System.Drawing.Point(686, 511);
            this.LoadButton.Name = "LoadButton";
            this.LoadButton.Size = new System.Drawing.Size(78, 28);
            this.LoadButton.TabIndex = 11;
            this.LoadButton.Text = "Load";
            this.LoadButton.UseVisualStyleBackColor = true;
            this.LoadButton.Click += new System.EventHandler(this.LoadButton_Click);
            // 
            // SaveButton
            // 
            this.SaveButton.Location = new System.Drawing.Point(686, 554);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(78, 28);
            this.SaveButton.TabIndex = 12;
            this.SaveButton.Text = "Save";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // RestoreButton
            // 
            this.RestoreButton.Enabled = false;
            this.RestoreButton.Location = new System.Drawing.Point(686, 598);
            this.RestoreButton.Name = "RestoreButton";
            this.RestoreButton.Size = new System.Drawing.Size(78, 28);
            this.RestoreButton.TabIndex = 13;
            this.RestoreButton.Text = "Restore";
            this.RestoreButton.UseVisualStyleBackColor = true;
            this.RestoreButton.Click += new System.EventHandler(this.RestoreButton_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(686, 100);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(79, 17);
            this.checkBox1.TabIndex = 6;
            this.checkBox1.Text = "-20dB PAD";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(843, 643);
            this.Controls.Add(this.RestoreButton);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.LoadButton);
            this.Controls.Add(this.LineOutGroupBox);
            this.Controls.Add(this.DuckerGroupBox);
            this.Controls.Add(this.LineInGroupBox);
            this.Controls.Add(this.MicInGroupBox);
            this.Controls.Add(this.DeviceStatusRoundButton);
            this.Controls.Add(this.MixerStatusLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.Text = "Privifen DM2App v1.0.0.9 (use at least DM2 FWU v1.21.0)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.MicInGroupBox.ResumeLayout(false);
            this.MicInGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MicInGainNumericUpDown)).EndInit();
            this.LineInGroupBox.ResumeLayout(false);
            this.LineInGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LineInGainNumericUpDown)).EndInit();
            this.DuckerGroupBox.ResumeLayout(false);
            this.DuckerGroupBox.PerformLayout();
            this.AuxInGroupBox.ResumeLayout(false);
            this.AuxInGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AuxInTrimNumericUpDown)).EndInit();
            this.BluetoothGroupBox.ResumeLayout(false);
            this.BluetoothGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BluetoothInTrimNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DuckerAttenuationNumericUpDown)).EndInit();
            this.LineOutGroupBox.ResumeLayout(false);
            this.LineOutGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LineOutLimiterThresholdNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label MixerStatusLabel;
        private RoundButton DeviceStatusRoundButton;
        private System.Windows.Forms.GroupBox MicInGroupBox;
        private System.Windows.Forms.NumericUpDown MicInGainNumericUpDown;
        private System.Windows.Forms.Label MicInGainLabel;
        private System.Windows.Forms.Label MicInGainDecibelLabel;
        private System.Windows.Forms.CheckBox DuckerEnableCheckBox;
        private System.Windows.Forms.CheckBox MicInPPCheckBox;
        private Equalizer MicInEqualizer;
        private Compressor MicInCompressor;
        private System.Windows.Forms.GroupBox LineInGroupBox;
        private Compressor LineInCompressor;
        private Equalizer LineInEqualizer;
        private System.Windows.Forms.Label LineInGainLabel;
        private System.Windows.Forms.Label LineInGainDecibelLabel;
        private System.Windows.Forms.NumericUpDown LineInGainNumericUpDown;
        private System.Windows.Forms.GroupBox DuckerGroupBox;
        private System.Windows.Forms.Label DuckerAttenuaionLabel;
        private System.Windows.Forms.Label DuckerAttenuaionDecibelLabel;
        private System.Windows.Forms.NumericUpDown DuckerAttenuationNumericUpDown;
        private System.Windows.Forms.GroupBox BluetoothGroupBox;
        private System.Windows.Forms.GroupBox AuxInGroupBox;
        private System.Windows.Forms.GroupBox LineOutGroupBox;
        private System.Windows.Forms.Label LineOutLimiterThresholdLabel;
        private System.Windows.Forms.Label LineOutLimiterThresholdDecibelLabel;
        private System.Windows.Forms.NumericUpDown LineOutLimiterThresholdNumericUpDown;
        private Equalizer AuxInEqualizer;
        private System.Windows.Forms.Label AuxInTrimLabel;
        private System.Windows.Forms.Label AuxInTrimDecibelLabel;
        private System.Windows.Forms.NumericUpDown AuxInTrimNumericUpDown;
        private System.Windows.Forms.Label BluetoothInTrimLabel;
        private System.Windows.Forms.Label BluetoothInTrimDecibelLabel;
        private System.Windows.Forms.NumericUpDown BluetoothInTrimNumericUpDown;
        private Equalizer BluetoothInEqualizer;
        private System.Windows.Forms.Button LoadButton;
        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.CheckBox MusicInPhonesEnableCheckBox;
        private System.Windows.Forms.Button RestoreButton;
        private System.Windows.Forms.Timer ReadDeviceSettingsTimer;
        private System.Windows.Forms.CheckBox LineOutPadCheckBox;
        private System.Windows.Forms.CheckBox checkBox1;
    }
}
