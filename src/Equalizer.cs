/*
 * Presents one mixer input's three-band equalizer and optional high-pass filter as a user control.
 * The Low, Mid, High, HPFEnable and HPFFrequency properties read and write the spinners and check
 * box directly, so the controls hold the state. Each user edit goes from its event handler to the
 * parent form's Mixer with Input attached. Band changes go through SetEqualizerBand with an
 * EQ_BAND selector, and filter changes go through SetHPFilterEnable or SetHPFilterAmount. Nothing
 * is sent while the parent reports DeviceConnectInit, so values can be loaded through the
 * properties without being sent to the device.
 */
using System;
using System.Windows.Forms;
using static DM2App.Mixer;

namespace DM2App
{
    public class Equalizer : UserControl
    {
        #region Private Vars

        private System.Windows.Forms.GroupBox EqualizerGroupBox;
        private System.Windows.Forms.NumericUpDown HighNumericUpDown;
        private System.Windows.Forms.NumericUpDown MidNumericUpDown;
        private System.Windows.Forms.NumericUpDown LowNumericUpDown;
        private System.Windows.Forms.Label MidLabel;
        private System.Windows.Forms.Label LowLabel;
        private System.Windows.Forms.Label HighLabel;
        private System.Windows.Forms.Label LowDecibelLabel;
        private System.Windows.Forms.Label HighDecibelLabel;
        private System.Windows.Forms.Label MidDecibelLabel;
        private System.Windows.Forms.NumericUpDown HPFNumericUpDown;
        private System.Windows.Forms.CheckBox HPFCheckBox;
        private System.Windows.Forms.Label HPFHertzLabel;

        #endregion

        /// <summary>
        /// Tells SetEqualizerBand which spinner changed. Low, Mid and High match the spinners
        /// labelled 120Hz Low Shelf, 1.5KHz PEQ and 8KHz High Shelf.
        /// </summary>
        public enum EQ_BAND
        {
            Low = 0,
            Mid = 1,
            High = 2,
        }

        /// <summary>
        /// Reference to PSM MainForm
        /// </summary>
        public MainForm MyParent { get; set; }

        /// <summary>
        /// Set/Get Mixer Input
        /// </summary>
        public MIXER_INPUT Input { get; set; }

        /// <summary>
        /// Set/Get Low Band, -12 .. 12
        /// </summary>
        public int Low
        {
            get { return (int)LowNumericUpDown.Value; }
            // The designer limits every band spinner to -12 through 12, and assigning outside that
            // range throws ArgumentOutOfRangeException. A changed value raises ValueChanged, which
            // sends the band to the mixer; Mid and High behave the same way.
            set { LowNumericUpDown.Value = value; }
        }

        /// <summary>
        /// Set/Get Mid Band, -12 .. 12
        /// </summary>
        public int Mid
        {
            get { return (int)MidNumericUpDown.Value; }
            set { MidNumericUpDown.Value = value; }
        }

        /// <summary>
        /// Set/Get High Band, -12 .. 12
        /// </summary>
        public int High
        {
            get { return (int)HighNumericUpDown.Value; }
            set { HighNumericUpDown.Value = value; }
        }

        /// <summary>
        /// Set/Get High Pass Filter Controls availability
        /// </summary>
        public bool HPFSupported
        {
            get
            {
                // Control.Visible reads back whether a control is actually shown. This therefore
                // reports false while the equalizer or any parent is hidden, even after
                // HPFSupported was set to true.
                return HPFCheckBox.Visible && HPFNumericUpDown.Visible && HPFHertzLabel.Visible;
            }

            set
            {
                // Hiding the filter controls only removes them from view. Their values and event
                // handlers stay in place, so assigning HPFEnable or HPFFrequency still reaches the
                // mixer when the filter is unsupported.
                if (value)
                {
                    HPFCheckBox.Visible = true;
                    HPFNumericUpDown.Visible = true;
                    HPFHertzLabel.Visible = true;
                }
                else
                {
                    HPFCheckBox.Visible = false;
                    HPFNumericUpDown.Visible = false;
                    HPFHertzLabel.Visible = false;
                }
            }
        }

        /// <summary>
        /// Set/Get High Pass Filter Enable
        /// </summary>
        public bool HPFEnable
        {
            get { return HPFCheckBox.Checked; }
            set { HPFCheckBox.Checked = value; }
        }

        /// <summary>
        /// Set/Get High Pass Filter Frequency Threshold, 50 .. 250, 25 step
        /// </summary>
        public int HPFFrequency
        {
            get { return (int) HPFNumericUpDown.Value; }
            // The designer sets a range of 50 through 250 with a step of 25. The step only governs
            // the spin arrows, so an assigned value such as 60 is kept unchanged. Values outside
            // the range throw ArgumentOutOfRangeException.
            set { HPFNumericUpDown.Value = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public Equalizer()
        {
            // Builds and wires the controls. The bands start at 0 and the filter starts unchecked
            // at 50 Hz, which match the EqualizerSettings defaults.
            InitializeComponent();
        }


        #region GUI Events

        /// <summary>
        /// Event handler, User change Low Band
        ///     Save LOW to setting var and queue control msg to change EQ Band setting
        /// </summary>
        private void LowNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Skipped when there is no mixer or while DeviceConnectInit is true. Otherwise the new
            // Low value is sent with Input and EQ_BAND.Low.
            if (MyParent.Mixer != null && !MyParent.DeviceConnectInit)
            {
                MyParent.Mixer.SetEqualizerBand(Input, EQ_BAND.Low, (int) LowNumericUpDown.Value);
            }
        }

        /// <summary>
        /// Event handler, User change Mid.Band
        ///     Save MID to setting var and queue control msg to change EQ Band setting
        /// </summary>
        private void MidNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (MyParent.Mixer != null && !MyParent.DeviceConnectInit)
            {
                MyParent.Mixer.SetEqualizerBand(Input, EQ_BAND.Mid, (int) MidNumericUpDown.Value);
            }
        }

        /// <summary>
        /// Event handler, User change High Band
        ///     Save HiGH to setting var and queue control msg to change EQ Band setting
        /// </summary>
        private void HighNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (MyParent.Mixer != null && !MyParent.DeviceConnectInit)
            {
                MyParent.Mixer.SetEqualizerBand(Input, EQ_BAND.High, (int)HighNumericUpDown.Value);
            }
        }

        /// <summary>
        /// Event handler, User click HPF Enable
        ///     Save HPF state to setting var and queue control msg to change HPF
        /// </summary>
        private void HPFCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (MyParent.Mixer != null && !MyParent.DeviceConnectInit)
            {
                // Sends only the new checked state. The frequency is sent separately by the
                // spinner's handler, so enabling the filter does not resend it.
                MyParent.Mixer.SetHPFilterEnable(Input, HPFCheckBox.Checked);
            }
        }

        /// <summary>
        /// Event handler, User change HPF Frequency Threshold
        ///     Save HPF to setting var and queue control msg to change HPF setting
        /// </summary>
        private void HPFNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (MyParent.Mixer != null && !MyParent.DeviceConnectInit)
            {
                MyParent.Mixer.SetHPFilterAmount(Input, (int)HPFNumericUpDown.Value);
            }
        }

        #endregion


        #region Designer Section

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
            // The designer container is disposed only on explicit disposal. base.Dispose then
            // disposes the group box and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.EqualizerGroupBox = new System.Windows.Forms.GroupBox();
            this.HPFHertzLabel = new System.Windows.Forms.Label();
            this.HPFNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.HPFCheckBox = new System.Windows.Forms.CheckBox();
            this.HighDecibelLabel = new System.Windows.Forms.Label();
            this.MidDecibelLabel = new System.Windows.Forms.Label();
            this.LowDecibelLabel = new System.Windows.Forms.Label();
            this.HighLabel = new System.Windows.Forms.Label();
            this.MidLabel = new System.Windows.Forms.Label();
            this.LowLabel = new System.Windows.Forms.Label();
            this.HighNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.MidNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.LowNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.EqualizerGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HPFNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HighNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MidNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LowNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // EqualizerGroupBox
            // 
            this.EqualizerGroupBox.Controls.Add(this.HPFHertzLabel);
            this.EqualizerGroupBox.Controls.Add(this.HPFNumericUpDown);
            this.EqualizerGroupBox.Controls.Add(this.HPFCheckBox);
            this.EqualizerGroupBox.Controls.Add(this.HighDecibelLabel);
            this.EqualizerGroupBox.Controls.Add(this.MidDecibelLabel);
            this.EqualizerGroupBox.Controls.Add(this.LowDecibelLabel);
            this.EqualizerGroupBox.Controls.Add(this.HighLabel);
            this.EqualizerGroupBox.Controls.Add(this.MidLabel);
            this.EqualizerGroupBox.Controls.Add(this.LowLabel);
            this.EqualizerGroupBox.Controls.Add(this.HighNumericUpDown);
            this.EqualizerGroupBox.Controls.Add(this.MidNumericUpDown);
            this.EqualizerGroupBox.Controls.Add(this.LowNumericUpDown);
            this.EqualizerGroupBox.Location = new System.Drawing.Point(7, 7);
            this.EqualizerGroupBox.Name = "EqualizerGroupBox";
            this.EqualizerGroupBox.Size = new System.Drawing.Size(176, 175);
            this.EqualizerGroupBox.TabIndex = 0;
            this.EqualizerGroupBox.TabStop = false;
            this.EqualizerGroupBox.Text = "Equalizer";
            // 
            // HPFHertzLabel
            // 
            this.HPFHertzLabel.AutoSize = true;
            this.HPFHertzLabel.Location = new System.Drawing.Point(152, 130);
            this.HPFHertzLabel.Name = "HPFHertzLabel";
            this.HPFHertzLabel.Size = new System.Drawing.Size(20, 13);
            this.HPFHertzLabel.TabIndex = 11;
            this.HPFHertzLabel.Text = "Hz";
            // 
            // HPFNumericUpDown
            // 
            this.HPFNumericUpDown.Increment = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.HPFNumericUpDown.Location = new System.Drawing.Point(97, 128);
            this.HPFNumericUpDown.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.HPFNumericUpDown.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.HPFNumericUpDown.Name = "HPFNumericUpDown";
            this.HPFNumericUpDown.Size = new System.Drawing.Size(50, 20);
            this.HPFNumericUpDown.TabIndex = 10;
            this.HPFNumericUpDown.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.HPFNumericUpDown.ValueChanged += new System.EventHandler(this.HPFNumericUpDown_ValueChanged);
            // 
            // HPFCheckBox
            // 
            this.HPFCheckBox.AutoSize = true;
            this.HPFCheckBox.Location = new System.Drawing.Point(24, 129);
            this.HPFCheckBox.Name = "HPFCheckBox";
            this.HPFCheckBox.Size = new System.Drawing.Size(47, 17);
            this.HPFCheckBox.TabIndex = 9;
            this.HPFCheckBox.Text = "HPF";
            this.HPFCheckBox.UseVisualStyleBackColor = true;
            this.HPFCheckBox.CheckedChanged += new System.EventHandler(this.HPFCheckBox_CheckedChanged);
            // 
            // HighDecibelLabel
            // 
            this.HighDecibelLabel.AutoSize = true;
            this.HighDecibelLabel.Location = new System.Drawing.Point(152, 89);
            this.HighDecibelLabel.Name = "HighDecibelLabel";
            this.HighDecibelLabel.Size = new System.Drawing.Size(20, 13);
            this.HighDecibelLabel.TabIndex = 8;
            this.HighDecibelLabel.Text = "dB";
            // 
            // MidDecibelLabel
            // 
            this.MidDecibelLabel.AutoSize = true;
            this.MidDecibelLabel.Location = new System.Drawing.Point(152, 61);
            this.MidDecibelLabel.Name = "MidDecibelLabel";
            this.MidDecibelLabel.Size = new System.Drawing.Size(20, 13);
            this.MidDecibelLabel.TabIndex = 7;
            this.MidDecibelLabel.Text = "dB";
            // 
            // LowDecibelLabel
            // 
            this.LowDecibelLabel.AutoSize = true;
            this.LowDecibelLabel.Location = new System.Drawing.Point(152, 33);
            this.LowDecibelLabel.Name = "LowDecibelLabel";
            this.LowDecibelLabel.Size = new System.Drawing.Size(20, 13);
            this.LowDecibelLabel.TabIndex = 6;
            this.LowDecibelLabel.Text = "dB";
            // 
            // HighLabel
            // 
            this.HighLabel.AutoSize = true;
            this.HighLabel.Location = new System.Drawing.Point(6, 89);
            this.HighLabel.Name = "HighLabel";
            this.HighLabel.Size = new System.Drawing.Size(85, 13);
            this.HighLabel.TabIndex = 5;
            this.HighLabel.Text = "8KHz High Shelf";
            // 
            // MidLabel
            // 
            this.MidLabel.AutoSize = true;
            this.MidLabel.Location = new System.Drawing.Point(6, 61);
            this.MidLabel.Name = "MidLabel";
            this.MidLabel.Size = new System.Drawing.Size(67, 13);
            this.MidLabel.TabIndex = 4;
            this.MidLabel.Text = "1.5KHz PEQ";
            // 
            // LowLabel
            // 
            this.LowLabel.AutoSize = true;
            this.LowLabel.Location = new System.Drawing.Point(6, 33);
            this.LowLabel.Name = "LowLabel";
            this.LowLabel.Size = new System.Drawing.Size(88, 13);
            this.LowLabel.TabIndex = 3;
            this.LowLabel.Text = "120Hz Low Shelf";
            // 
            // HighNumericUpDown
            // 
            this.HighNumericUpDown.Location = new System.Drawing.Point(97, 87);
            this.HighNumericUpDown.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.HighNumericUpDown.Minimum = new decimal(new int[] {
            12,
            0,
            0,
            -2147483648});
            this.HighNumericUpDown.Name = "HighNumericUpDown";
            this.HighNumericUpDown.Size = new System.Drawing.Size(50, 20);
            this.HighNumericUpDown.TabIndex = 2;
            this.HighNumericUpDown.ValueChanged += new System.EventHandler(this.HighNumericUpDown_ValueChanged);
            // 
            // MidNumericUpDown
            // 
            this.MidNumericUpDown.Location = new System.Drawing.Point(97, 59);
            this.MidNumericUpDown.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.MidNumericUpDown.Minimum = new decimal(new int[] {
            12,
            0,
            0,
            -2147483648});
            this.MidNumericUpDown.Name = "MidNumericUpDown";
            this.MidNumericUpDown.Size = new System.Drawing.Size(50, 20);
            this.MidNumericUpDown.TabIndex = 1;
            this.MidNumericUpDown.ValueChanged += new System.EventHandler(this.MidNumericUpDown_ValueChanged);
            // 
            // LowNumericUpDown
            // 
            this.LowNumericUpDown.Location = new System.Drawing.Point(97, 31);
            this.LowNumericUpDown.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.LowNumericUpDown.Minimum = new decimal(new int[] {
            12,
            0,
            0,
            -2147483648});
            this.LowNumericUpDown.Name = "LowNumericUpDown";
            this.LowNumericUpDown.Size = new System.Drawing.Size(50, 20);
            this.LowNumericUpDown.TabIndex = 0;
            this.LowNumericUpDown.ValueChanged += new System.EventHandler(this.LowNumericUpDown_ValueChanged);
            // 
            // Equalizer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.EqualizerGroupBox);
            this.Name = "Equalizer";
            this.Size = new System.Drawing.Size(190, 190);
            this.EqualizerGroupBox.ResumeLayout(false);
            this.EqualizerGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HPFNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HighNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MidNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LowNumericUpDown)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #endregion
    }
}
