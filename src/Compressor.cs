/*
 * Presents one mixer input's compressor as a user control, with a threshold spinner and four mode
 * buttons of which only one can be selected. The Threshold and Type properties read and write the
 * controls directly, so the controls themselves hold the state. A user edit goes from a WinForms
 * event handler to the parent form's Mixer, tagged with Input. Nothing is sent while the parent
 * reports DeviceConnectInit, so values can be loaded through the properties without being sent
 * back. MyParent must be assigned before any control value changes, because every handler reads
 * it.
 */
using System;
using System.Windows.Forms;
using static DM2App.Mixer;

namespace DM2App
{
    public class Compressor : UserControl
    {
        #region Private Vars

        private System.Windows.Forms.GroupBox CompressorGroupBox;
        private System.Windows.Forms.NumericUpDown ThresholdNumericUpDown;
        private System.Windows.Forms.Label ThresholdLabel;
        private System.Windows.Forms.Label ThresholdDecibelLabel;
        private System.Windows.Forms.RadioButton CompressorLowRadioButton;
        private System.Windows.Forms.RadioButton CompressorOffRadioButton;
        private System.Windows.Forms.RadioButton CompressorHeavyRadioButton;
        private System.Windows.Forms.RadioButton CompressorMediumRadioButton;

        #endregion

        /// <summary>
        /// The members have explicit numbers, so reordering them does not change the value each one
        /// carries.
        /// </summary>
        public enum COMPRESSOR_TYPE
        {
            Off = 0,
            Low = 1,
            Medium = 2,
            Heavy = 3,
        }

        /// <summary>
        /// Reference to PSM MainForm
        /// </summary>
        public MainForm MyParent { get; set; }

        /// <summary>
        /// Names the mixer input this control drives. Every mixer call passes it along, so it must
        /// be set before the user can edit anything.
        /// </summary>
        public MIXER_INPUT Input { get; set; }

        /// <summary>
        /// Set/Get Threshold, -40 .. 0
        /// </summary>
        public int Threshold
        {
            get { return (int)ThresholdNumericUpDown.Value; }
            // The designer limits the spinner to -40 through 0, and assigning a value outside that
            // range throws ArgumentOutOfRangeException. A changed value raises ValueChanged, which
            // forwards it to the mixer.
            set { ThresholdNumericUpDown.Value = value; }
        }

        /// <summary>
        /// Set/Get Compressor mode
        /// </summary>
        public COMPRESSOR_TYPE Type
        {
            get
            {
                // The buttons are tested in order and Heavy is the fallthrough, so Heavy is also
                // reported if no button is checked.
                if (CompressorOffRadioButton.Checked)
                    return COMPRESSOR_TYPE.Off;
                else if (CompressorLowRadioButton.Checked)
                    return COMPRESSOR_TYPE.Low;
                else if (CompressorMediumRadioButton.Checked)
                    return COMPRESSOR_TYPE.Medium;
                else
                    return COMPRESSOR_TYPE.Heavy;
            }
            set 
            {
                // Checking one button clears the others in the same group box. A value outside the
                // four members matches no case and leaves the selection unchanged.
                switch (value)
                {
                    case COMPRESSOR_TYPE.Off:
                        CompressorOffRadioButton.Checked = true;
                        break;
                    case COMPRESSOR_TYPE.Low:
                        CompressorLowRadioButton.Checked = true;
                        break;
                    case COMPRESSOR_TYPE.Medium:
                        CompressorMediumRadioButton.Checked = true;
                        break;
                    case COMPRESSOR_TYPE.Heavy:
                        CompressorHeavyRadioButton.Checked = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public Compressor()
        {
            // Builds and wires the controls. Off starts checked and the threshold starts at 0,
            // which match the CompressorSettings defaults.
            InitializeComponent();
        }


        #region GUI Events

        /// <summary>
        /// Event handler, User change Threshold
        ///     Save threshold to setting var and queue control msg to change threshold
        /// </summary>
        private void ThresholdNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Skipped when there is no mixer or while DeviceConnectInit is true, so a value
            // assigned through Threshold during that phase only changes the display.
            if (MyParent.Mixer != null && !MyParent.DeviceConnectInit)
            {
                MyParent.Mixer.SetCompressorThreshold(Input, (int)ThresholdNumericUpDown.Value);
            }
        }

        /// <summary>
        /// Event handler, User click Compressor Off
        ///     Save type to setting var and queue control msg to change compression type
        /// </summary>
        private void CompressorOffRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // A mode switch raises CheckedChanged on the button being cleared and on the one being
            // checked. The Checked test lets only the newly checked button send, so one switch
            // makes one SetCompressorType call. For example, going from Off to Low runs this
            // handler with Off unchecked, and it sends nothing.
            if (MyParent.Mixer != null && !MyParent.DeviceConnectInit && CompressorOffRadioButton.Checked)
            {
                MyParent.Mixer.SetCompressorType(Input, COMPRESSOR_TYPE.Off);
            }
        }

        /// <summary>
        /// Event handler, User click Compressor Low
        ///     Save type to setting var and queue control msg to change compression type
        /// </summary>
        private void CompressorLowRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Same guard as the Off handler; sends Low only when this button becomes checked.
            if (MyParent.Mixer != null && !MyParent.DeviceConnectInit && CompressorLowRadioButton.Checked)
            {
                MyParent.Mixer.SetCompressorType(Input, COMPRESSOR_TYPE.Low);
            }
        }

        /// <summary>
        /// Event handler, User click Compressor Medium
        ///     Save type to setting var and queue control msg to change compression type
        /// </summary>
        private void CompressorMediumRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Sends Medium only when this button becomes checked.
            if (MyParent.Mixer != null && !MyParent.DeviceConnectInit && CompressorMediumRadioButton.Checked)
            {
                MyParent.Mixer.SetCompressorType(Input, COMPRESSOR_TYPE.Medium);
            }
        }

        /// <summary>
        /// Event handler, User click Compressor Heavy
        ///     Save type to setting var and queue control msg to change compression type
        /// </summary>
        private void CompressorHeavyRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Sends Heavy only when this button becomes checked.
            if (MyParent.Mixer != null && !MyParent.DeviceConnectInit && CompressorHeavyRadioButton.Checked)
            {
                MyParent.Mixer.SetCompressorType(Input, COMPRESSOR_TYPE.Heavy);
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
            // The designer container is disposed only on explicit disposal, not from a finalizer.
            // base.Dispose then disposes the child controls.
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
            this.CompressorGroupBox = new System.Windows.Forms.GroupBox();
            this.CompressorHeavyRadioButton = new System.Windows.Forms.RadioButton();
            this.CompressorMediumRadioButton = new System.Windows.Forms.RadioButton();
            this.CompressorLowRadioButton = new System.Windows.Forms.RadioButton();
            this.CompressorOffRadioButton = new System.Windows.Forms.RadioButton();
            this.ThresholdDecibelLabel = new System.Windows.Forms.Label();
            this.ThresholdNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.ThresholdLabel = new System.Windows.Forms.Label();
            this.CompressorGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ThresholdNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // CompressorGroupBox
            // 
            this.CompressorGroupBox.Controls.Add(this.CompressorHeavyRadioButton);
            this.CompressorGroupBox.Controls.Add(this.CompressorMediumRadioButton);
            this.CompressorGroupBox.Controls.Add(this.CompressorLowRadioButton);
            this.CompressorGroupBox.Controls.Add(this.CompressorOffRadioButton);
            this.CompressorGroupBox.Controls.Add(this.ThresholdDecibelLabel);
            this.CompressorGroupBox.Controls.Add(this.ThresholdNumericUpDown);
            this.CompressorGroupBox.Controls.Add(this.ThresholdLabel);
            this.CompressorGroupBox.Location = new System.Drawing.Point(7, 7);
            this.CompressorGroupBox.Name = "CompressorGroupBox";
            this.CompressorGroupBox.Size = new System.Drawing.Size(156, 175);
            this.CompressorGroupBox.TabIndex = 0;
            this.CompressorGroupBox.TabStop = false;
            this.CompressorGroupBox.Text = "Compressor";
            // 
            // CompressorHeavyRadioButton
            // 
            this.CompressorHeavyRadioButton.AutoSize = true;
            this.CompressorHeavyRadioButton.Location = new System.Drawing.Point(27, 139);
            this.CompressorHeavyRadioButton.Name = "CompressorHeavyRadioButton";
            this.CompressorHeavyRadioButton.Size = new System.Drawing.Size(56, 17);
            this.CompressorHeavyRadioButton.TabIndex = 6;
            this.CompressorHeavyRadioButton.Text = "Heavy";
            this.CompressorHeavyRadioButton.UseVisualStyleBackColor = true;
            this.CompressorHeavyRadioButton.CheckedChanged += new System.EventHandler(this.CompressorHeavyRadioButton_CheckedChanged);
            // 
            // CompressorMediumRadioButton
            // 
            this.CompressorMediumRadioButton.AutoSize = true;
            this.CompressorMediumRadioButton.Location = new System.Drawing.Point(27, 116);
            this.CompressorMediumRadioButton.Name = "CompressorMediumRadioButton";
            this.CompressorMediumRadioButton.Size = new System.Drawing.Size(62, 17);
            this.CompressorMediumRadioButton.TabIndex = 5;
            this.CompressorMediumRadioButton.Text = "Medium";
            this.CompressorMediumRadioButton.UseVisualStyleBackColor = true;
            this.CompressorMediumRadioButton.CheckedChanged += new System.EventHandler(this.CompressorMediumRadioButton_CheckedChanged);
            // 
            // CompressorLowRadioButton
            // 
            this.CompressorLowRadioButton.AutoSize = true;
            this.CompressorLowRadioButton.Location = new System.Drawing.Point(27, 93);
            this.CompressorLowRadioButton.Name = "CompressorLowRadioButton";
            this.CompressorLowRadioButton.Size = new System.Drawing.Size(45, 17);
            this.CompressorLowRadioButton.TabIndex = 4;
            this.CompressorLowRadioButton.Text = "Low";
            this.CompressorLowRadioButton.UseVisualStyleBackColor = true;
            this.CompressorLowRadioButton.CheckedChanged += new System.EventHandler(this.CompressorLowRadioButton_CheckedChanged);
            // 
            // CompressorOffRadioButton
            // 
            this.CompressorOffRadioButton.AutoSize = true;
            this.CompressorOffRadioButton.Checked = true;
            this.CompressorOffRadioButton.Location = new System.Drawing.Point(27, 70);
            this.CompressorOffRadioButton.Name = "CompressorOffRadioButton";
            this.CompressorOffRadioButton.Size = new System.Drawing.Size(39, 17);
            this.CompressorOffRadioButton.TabIndex = 3;
            this.CompressorOffRadioButton.TabStop = true;
            this.CompressorOffRadioButton.Text = "Off";
            this.CompressorOffRadioButton.UseVisualStyleBackColor = true;
            this.CompressorOffRadioButton.CheckedChanged += new System.EventHandler(this.CompressorOffRadioButton_CheckedChanged);
            // 
            // ThresholdDecibelLabel
            // 
            this.ThresholdDecibelLabel.AutoSize = true;
            this.ThresholdDecibelLabel.Location = new System.Drawing.Point(120, 31);
            this.ThresholdDecibelLabel.Name = "ThresholdDecibelLabel";
            this.ThresholdDecibelLabel.Size = new System.Drawing.Size(20, 13);
            this.ThresholdDecibelLabel.TabIndex = 2;
            this.ThresholdDecibelLabel.Text = "dB";
            // 
            // ThresholdNumericUpDown
            // 
            this.ThresholdNumericUpDown.Location = new System.Drawing.Point(66, 29);
            this.ThresholdNumericUpDown.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ThresholdNumericUpDown.Minimum = new decimal(new int[] {
            40,
            0,
            0,
            -2147483648});
            this.ThresholdNumericUpDown.Name = "ThresholdNumericUpDown";
            this.ThresholdNumericUpDown.Size = new System.Drawing.Size(50, 20);
            this.ThresholdNumericUpDown.TabIndex = 1;
            this.ThresholdNumericUpDown.ValueChanged += new System.EventHandler(this.ThresholdNumericUpDown_ValueChanged);
            // 
            // ThresholdLabel
            // 
            this.ThresholdLabel.AutoSize = true;
            this.ThresholdLabel.Location = new System.Drawing.Point(6, 31);
            this.ThresholdLabel.Name = "ThresholdLabel";
            this.ThresholdLabel.Size = new System.Drawing.Size(54, 13);
            this.ThresholdLabel.TabIndex = 0;
            this.ThresholdLabel.Text = "Threshold";
            // 
            // Compressor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CompressorGroupBox);
            this.Name = "Compressor";
            this.Size = new System.Drawing.Size(170, 190);
            this.CompressorGroupBox.ResumeLayout(false);
            this.CompressorGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ThresholdNumericUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #endregion
    }
}
