using System.Windows.Forms;

namespace DM2App
{
    /// <summary>
    /// Dialog opened from the system menu's About item; shows the mixer's firmware and bootloader
    /// versions, "N/A" until a mixer has been read.
    /// </summary>
    public class AboutBox : Form
    {
        #region Private Vars

        private System.Windows.Forms.Label FirmwareVersionLabel;
        private System.Windows.Forms.Label FirmwareVersionValueLabel;
        private System.Windows.Forms.Label BootloaderVersionLabel;
        private System.Windows.Forms.Label BootloaderVersionValueLabel;
        private System.Windows.Forms.Button OKButton;

        #endregion

        /// <summary>
        /// Set/Get the mixer's firmware version as shown
        /// </summary>
        public string FirmwareVersion
        {
            get { return FirmwareVersionValueLabel.Text; }
            set { FirmwareVersionValueLabel.Text = value; }
        }

        /// <summary>
        /// Set/Get the mixer's bootloader version as shown
        /// </summary>
        public string BootloaderVersion
        {
            get { return BootloaderVersionValueLabel.Text; }
            set { BootloaderVersionValueLabel.Text = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public AboutBox()
        {
            InitializeComponent();
        }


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
            this.FirmwareVersionLabel = new System.Windows.Forms.Label();
            this.FirmwareVersionValueLabel = new System.Windows.Forms.Label();
            this.BootloaderVersionLabel = new System.Windows.Forms.Label();
            this.BootloaderVersionValueLabel = new System.Windows.Forms.Label();
            this.OKButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // FirmwareVersionLabel
            // 
            this.FirmwareVersionLabel.AutoSize = true;
            this.FirmwareVersionLabel.Location = new System.Drawing.Point(12, 15);
            this.FirmwareVersionLabel.Name = "FirmwareVersionLabel";
            this.FirmwareVersionLabel.Size = new System.Drawing.Size(90, 13);
            this.FirmwareVersionLabel.TabIndex = 0;
            this.FirmwareVersionLabel.Text = "Firmware Version:";
            // 
            // FirmwareVersionValueLabel
            // 
            this.FirmwareVersionValueLabel.AutoSize = true;
            this.FirmwareVersionValueLabel.Location = new System.Drawing.Point(130, 15);
            this.FirmwareVersionValueLabel.Name = "FirmwareVersionValueLabel";
            this.FirmwareVersionValueLabel.Size = new System.Drawing.Size(27, 13);
            this.FirmwareVersionValueLabel.TabIndex = 1;
            this.FirmwareVersionValueLabel.Text = "N/A";
            // 
            // BootloaderVersionLabel
            // 
            this.BootloaderVersionLabel.AutoSize = true;
            this.BootloaderVersionLabel.Location = new System.Drawing.Point(12, 40);
            this.BootloaderVersionLabel.Name = "BootloaderVersionLabel";
            this.BootloaderVersionLabel.Size = new System.Drawing.Size(98, 13);
            this.BootloaderVersionLabel.TabIndex = 2;
            this.BootloaderVersionLabel.Text = "Bootloader Version:";
            // 
            // BootloaderVersionValueLabel
            // 
            this.BootloaderVersionValueLabel.AutoSize = true;
            this.BootloaderVersionValueLabel.Location = new System.Drawing.Point(130, 40);
            this.BootloaderVersionValueLabel.Name = "BootloaderVersionValueLabel";
            this.BootloaderVersionValueLabel.Size = new System.Drawing.Size(27, 13);
            this.BootloaderVersionValueLabel.TabIndex = 3;
            this.BootloaderVersionValueLabel.Text = "N/A";
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(95, 70);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 4;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            // 
            // AboutBox
            // 
            this.AcceptButton = this.OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(264, 105);
            this.Controls.Add(this.FirmwareVersionLabel);
            this.Controls.Add(this.FirmwareVersionValueLabel);
            this.Controls.Add(this.BootloaderVersionLabel);
            this.Controls.Add(this.BootloaderVersionValueLabel);
            this.Controls.Add(this.OKButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About DM2App";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #endregion
    }
}
