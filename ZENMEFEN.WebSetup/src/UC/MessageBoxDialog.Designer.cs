using System.Windows.Forms;

namespace ZENMEFEN.WebSetup.UC
{
    partial class MessageBoxDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private PictureBox Img_Main;
        private Label Lbl_Message;
        private Button Btn_OK;
        private Button Btn_Cancel;
        private Button Btn_Yes;
        private Button Btn_No;
        private Button Btn_Abort;
        private Button Btn_Ignore;
        private Button Btn_Retry;
        private GroupBox uiGroupBox1;
        private GroupBox Pan_Buttons;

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
            this.Lbl_Message = new System.Windows.Forms.Label();
            this.Btn_OK = new System.Windows.Forms.Button();
            this.Btn_Yes = new System.Windows.Forms.Button();
            this.Btn_No = new System.Windows.Forms.Button();
            this.Btn_Abort = new System.Windows.Forms.Button();
            this.Btn_Ignore = new System.Windows.Forms.Button();
            this.Btn_Retry = new System.Windows.Forms.Button();
            this.uiGroupBox1 = new System.Windows.Forms.GroupBox();
            this.Img_Main = new System.Windows.Forms.PictureBox();
            this.Pan_Buttons = new System.Windows.Forms.GroupBox();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Img_Main)).BeginInit();
            this.Pan_Buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // Lbl_Message
            // 
            this.Lbl_Message.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Lbl_Message.AutoEllipsis = true;
            this.Lbl_Message.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_Message.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(200)));
            this.Lbl_Message.Location = new System.Drawing.Point(5, 12);
            this.Lbl_Message.Name = "Lbl_Message";
            this.Lbl_Message.Size = new System.Drawing.Size(315, 78);
            this.Lbl_Message.TabIndex = 0;
            this.Lbl_Message.Text = "متن پیغام\r\nمتن پیام شماره دوم\r\nمتن پیام شماره سوم\r\nمتن پیام شماره سوم\r\nمتن پیام شم" +
    "اره سوم\r\nمتن پیام شماره سوم";
            this.Lbl_Message.UseCompatibleTextRendering = true;
            this.Lbl_Message.UseMnemonic = false;
            // 
            // Btn_OK
            // 
            this.Btn_OK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.Btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Btn_OK.Location = new System.Drawing.Point(276, 11);
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(71, 23);
            this.Btn_OK.TabIndex = 2;
            this.Btn_OK.Text = "&تایید";
            // 
            // Btn_Yes
            // 
            this.Btn_Yes.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.Btn_Yes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.Btn_Yes.Location = new System.Drawing.Point(66, 13);
            this.Btn_Yes.Name = "Btn_Yes";
            this.Btn_Yes.Size = new System.Drawing.Size(71, 23);
            this.Btn_Yes.TabIndex = 4;
            this.Btn_Yes.Text = "&بله";
            // 
            // Btn_No
            // 
            this.Btn_No.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.Btn_No.DialogResult = System.Windows.Forms.DialogResult.No;
            this.Btn_No.Location = new System.Drawing.Point(4, 13);
            this.Btn_No.Name = "Btn_No";
            this.Btn_No.Size = new System.Drawing.Size(71, 23);
            this.Btn_No.TabIndex = 5;
            this.Btn_No.Text = "&خیر";
            // 
            // Btn_Abort
            // 
            this.Btn_Abort.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.Btn_Abort.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.Btn_Abort.Location = new System.Drawing.Point(184, 13);
            this.Btn_Abort.Name = "Btn_Abort";
            this.Btn_Abort.Size = new System.Drawing.Size(71, 23);
            this.Btn_Abort.TabIndex = 6;
            this.Btn_Abort.Text = "&بی نتیجه";
            // 
            // Btn_Ignore
            // 
            this.Btn_Ignore.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.Btn_Ignore.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.Btn_Ignore.Location = new System.Drawing.Point(107, 14);
            this.Btn_Ignore.Name = "Btn_Ignore";
            this.Btn_Ignore.Size = new System.Drawing.Size(71, 23);
            this.Btn_Ignore.TabIndex = 7;
            this.Btn_Ignore.Text = "&رد کردن";
            // 
            // Btn_Retry
            // 
            this.Btn_Retry.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.Btn_Retry.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.Btn_Retry.Location = new System.Drawing.Point(29, 13);
            this.Btn_Retry.Name = "Btn_Retry";
            this.Btn_Retry.Size = new System.Drawing.Size(82, 23);
            this.Btn_Retry.TabIndex = 8;
            this.Btn_Retry.Text = "&تلاش دوباره";
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.Lbl_Message);
            this.uiGroupBox1.Controls.Add(this.Img_Main);
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(359, 133);
            this.uiGroupBox1.TabIndex = 0;
            this.uiGroupBox1.TabStop = false;
            // 
            // Img_Main
            // 
            this.Img_Main.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Img_Main.BackColor = System.Drawing.Color.Transparent;
            this.Img_Main.Location = new System.Drawing.Point(322, 25);
            this.Img_Main.Name = "Img_Main";
            this.Img_Main.Size = new System.Drawing.Size(32, 32);
            this.Img_Main.TabIndex = 0;
            this.Img_Main.TabStop = false;
            // 
            // Pan_Buttons
            // 
            this.Pan_Buttons.Controls.Add(this.Btn_Retry);
            this.Pan_Buttons.Controls.Add(this.Btn_Abort);
            this.Pan_Buttons.Controls.Add(this.Btn_OK);
            this.Pan_Buttons.Controls.Add(this.Btn_No);
            this.Pan_Buttons.Controls.Add(this.Btn_Yes);
            this.Pan_Buttons.Controls.Add(this.Btn_Cancel);
            this.Pan_Buttons.Controls.Add(this.Btn_Ignore);
            this.Pan_Buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Pan_Buttons.Location = new System.Drawing.Point(0, 93);
            this.Pan_Buttons.Name = "Pan_Buttons";
            this.Pan_Buttons.Size = new System.Drawing.Size(359, 40);
            this.Pan_Buttons.TabIndex = 10;
            this.Pan_Buttons.TabStop = false;
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.Btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Cancel.Location = new System.Drawing.Point(147, 14);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(71, 23);
            this.Btn_Cancel.TabIndex = 3;
            this.Btn_Cancel.Text = "&انصراف";
            // 
            // MessageBoxDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(359, 133);
            this.Controls.Add(this.Pan_Buttons);
            this.Controls.Add(this.uiGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageBoxDialog";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "عنوان";
            this.TopMost = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TMessageBoxDialog_KeyDown);
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Img_Main)).EndInit();
            this.Pan_Buttons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
