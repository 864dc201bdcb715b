namespace ElmeLix.GUI
{
    partial class FrmPrgExcel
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
            this.lblMsg = new System.Windows.Forms.Label();
            this.prgExcel = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lblMsg
            // 
            this.lblMsg.Location = new System.Drawing.Point(12, 12);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(320, 16);
            this.lblMsg.TabIndex = 0;
            this.lblMsg.Text = ElmeLix.Common.ResStrTxt.PrgMsgExcel0;
            // 
            // prgExcel
            // 
            this.prgExcel.Location = new System.Drawing.Point(12, 34);
            this.prgExcel.Name = "prgExcel";
            this.prgExcel.Size = new System.Drawing.Size(320, 20);
            this.prgExcel.Style = System.Windows.Forms.ProgressBarStyle.Blocks;
            this.prgExcel.TabIndex = 1;
            // 
            // FrmPrgExcel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(344, 66);
            this.ControlBox = false;
            this.Controls.Add(this.prgExcel);
            this.Controls.Add(this.lblMsg);
            this.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmPrgExcel";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = ElmeLix.Common.ResStrTxt.Excel;
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.ProgressBar prgExcel;
    }
}
