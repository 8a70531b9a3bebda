/*
 * Wizard page that edits the automatic collection interval, in minutes. On load the spinner shows
 * SetupParameters.SelleZoAutoCollectInterval when it is above zero, and otherwise the default from
 * the settings. BtnNext_Click writes the spinner value back to SetupParameters. It advances the
 * wizard with OnMoveLevel(true) only when the event came from a Button, so other callers can save
 * the value without moving.
 */
using System;
using System.ComponentModel;
using ZENMEFEN.WebSetup.Definitions;
using ZENMEFEN.WebSetup.Properties;


namespace ZENMEFEN.WebSetup.UC
{
    public class UcSelleZoSetting : UcBase
    {
        public UcSelleZoSetting()
        {
            InitializeComponent();
        }
        private void BtnNext_Click(object sender, EventArgs e)
        {
            // The spinner is limited to 1 through 10080, and both ends fit under the ushort limit
            // of 65535, so the cast never truncates.
            SetupParameters.SelleZoAutoCollectInterval = (ushort)nudAutoCollectInterval.Value;
            if (sender is System.Windows.Forms.Button)
            {
                OnMoveLevel(true);
            }

        }

        private void UCSelectIPPort_Load(object sender, EventArgs e)
        {
            nudAutoCollectInterval.Value = SetupParameters.SelleZoAutoCollectInterval > 0 ? SetupParameters.SelleZoAutoCollectInterval : SelleZoSetupSettings.Default.DefaultAutoCollectInterval;
        }


        private System.Windows.Forms.Label lblAutoCollectInterval;
        private System.Windows.Forms.NumericUpDown nudAutoCollectInterval;
        private System.Windows.Forms.Label lblError;
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblAutoCollectInterval = new System.Windows.Forms.Label();
            this.nudAutoCollectInterval = new System.Windows.Forms.NumericUpDown();
            this.lblError = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudAutoCollectInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(244, 16);
            this.lblTitle.Size = new System.Drawing.Size(212, 14);
            this.lblTitle.Text = "تنظیمات سرویس جمع آوری خودکار";
            // 
            // lblTitleHeader
            // 
            this.lblTitleHeader.Location = new System.Drawing.Point(154, 39);
            this.lblTitleHeader.Size = new System.Drawing.Size(289, 13);
            this.lblTitleHeader.Text = "لطفا تنظیمات مربوط به سرویس جمع آوری خودکار را وارد نمایید";
            // 
            // BtnNext
            // 
            this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // lblAutoCollectInterval
            // 
            this.lblAutoCollectInterval.AutoSize = true;
            this.lblAutoCollectInterval.Location = new System.Drawing.Point(264, 122);
            this.lblAutoCollectInterval.Name = "lblAutoCollectInterval";
            this.lblAutoCollectInterval.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblAutoCollectInterval.Size = new System.Drawing.Size(123, 13);
            this.lblAutoCollectInterval.TabIndex = 64;
            this.lblAutoCollectInterval.Text = "بازه جمع آوری (به دقیقه):";
            // 
            // nudAutoCollectInterval
            // 
            this.nudAutoCollectInterval.Location = new System.Drawing.Point(133, 118);
            this.nudAutoCollectInterval.Maximum = new decimal(new int[] {
            10080,
            0,
            0,
            0});
            this.nudAutoCollectInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAutoCollectInterval.Name = "nudAutoCollectInterval";
            this.nudAutoCollectInterval.Size = new System.Drawing.Size(120, 21);
            this.nudAutoCollectInterval.TabIndex = 66;
            this.nudAutoCollectInterval.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            // 
            // lblError
            // 
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(22, 237);
            this.lblError.Name = "lblError";
            this.lblError.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblError.Size = new System.Drawing.Size(428, 20);
            this.lblError.TabIndex = 73;
            // 
            // UcSelleZoSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.nudAutoCollectInterval);
            this.Controls.Add(this.lblAutoCollectInterval);
            this.Name = "UcSelleZoSetting";
            this.Size = new System.Drawing.Size(466, 372);
            this.Load += new System.EventHandler(this.UCSelectIPPort_Load);
            this.Controls.SetChildIndex(this.lblAutoCollectInterval, 0);
            this.Controls.SetChildIndex(this.nudAutoCollectInterval, 0);
            this.Controls.SetChildIndex(this.lblError, 0);
            ((System.ComponentModel.ISupportInitialize)(this.nudAutoCollectInterval)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
