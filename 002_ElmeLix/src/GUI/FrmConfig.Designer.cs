namespace ElmeLix.GUI
{
    partial class FrmConfig
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            this.lblServerIP = new System.Windows.Forms.Label();
            this.txtServerIP = new System.Windows.Forms.TextBox();
            this.lblDBServerIP = new System.Windows.Forms.Label();
            this.txtDBServerIP = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblServerIP
            // 
            this.lblServerIP.Location = new System.Drawing.Point(12, 16);
            this.lblServerIP.Name = "lblServerIP";
            this.lblServerIP.Size = new System.Drawing.Size(100, 21);
            this.lblServerIP.TabIndex = 0;
            this.lblServerIP.Text = ElmeLix.Common.ResStrTxt.serverip;
            this.lblServerIP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtServerIP
            // 
            this.txtServerIP.Location = new System.Drawing.Point(120, 16);
            this.txtServerIP.Name = "txtServerIP";
            this.txtServerIP.Size = new System.Drawing.Size(160, 21);
            this.txtServerIP.TabIndex = 1;
            // 
            // lblDBServerIP
            // 
            this.lblDBServerIP.Location = new System.Drawing.Point(12, 46);
            this.lblDBServerIP.Name = "lblDBServerIP";
            this.lblDBServerIP.Size = new System.Drawing.Size(100, 21);
            this.lblDBServerIP.TabIndex = 2;
            this.lblDBServerIP.Text = "DB서버 아이피";
            this.lblDBServerIP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDBServerIP
            // 
            this.txtDBServerIP.Location = new System.Drawing.Point(120, 46);
            this.txtDBServerIP.Name = "txtDBServerIP";
            this.txtDBServerIP.Size = new System.Drawing.Size(160, 21);
            this.txtDBServerIP.TabIndex = 3;
            // 
            // btnSave
            // 
            this.btnSave.Image = global::ElmeLix.Properties.Resources.ico_savedata;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(124, 84);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = ElmeLix.Common.ResStrTxt.Save;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(205, 84);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "창닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmConfig
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(300, 122);
            this.Controls.Add(this.lblServerIP);
            this.Controls.Add(this.txtServerIP);
            this.Controls.Add(this.lblDBServerIP);
            this.Controls.Add(this.txtDBServerIP);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmConfig";
            this.Text = "환경설정";
            this.Load += new System.EventHandler(this.FrmConfig_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblServerIP;
        private System.Windows.Forms.TextBox txtServerIP;
        private System.Windows.Forms.Label lblDBServerIP;
        private System.Windows.Forms.TextBox txtDBServerIP;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
