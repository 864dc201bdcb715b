namespace ElmeLix.GUI
{
    partial class FrmAutoFinder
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.lblImgPath = new System.Windows.Forms.Label();
            this.lvCapImg = new System.Windows.Forms.ListView();
            this.colFile = new System.Windows.Forms.ColumnHeader();
            this.colTime = new System.Windows.Forms.ColumnHeader();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbExit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(384, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbExit
            // 
            this.tsbExit.Image = global::ElmeLix.Properties.Resources.ico_exit;
            this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new System.Drawing.Size(61, 22);
            this.tsbExit.Text = "창닫기";
            this.tsbExit.Click += new System.EventHandler(this.tsbExit_Click);
            // 
            // lblImgPath
            // 
            this.lblImgPath.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblImgPath.Location = new System.Drawing.Point(0, 25);
            this.lblImgPath.Name = "lblImgPath";
            this.lblImgPath.Size = new System.Drawing.Size(384, 20);
            this.lblImgPath.TabIndex = 1;
            this.lblImgPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lvCapImg
            // 
            this.lvCapImg.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colFile,
            this.colTime});
            this.lvCapImg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvCapImg.FullRowSelect = true;
            this.lvCapImg.GridLines = true;
            this.lvCapImg.Location = new System.Drawing.Point(0, 45);
            this.lvCapImg.Name = "lvCapImg";
            this.lvCapImg.Size = new System.Drawing.Size(384, 417);
            this.lvCapImg.TabIndex = 2;
            this.lvCapImg.UseCompatibleStateImageBehavior = false;
            this.lvCapImg.View = System.Windows.Forms.View.Details;
            // 
            // colFile
            // 
            this.colFile.Text = ElmeLix.Common.ResStrTxt.ImgFile;
            this.colFile.Width = 260;
            // 
            // colTime
            // 
            this.colTime.Text = "시간";
            this.colTime.Width = 100;
            // 
            // FrmAutoFinder
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(384, 462);
            this.Controls.Add(this.lvCapImg);
            this.Controls.Add(this.lblImgPath);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Name = "FrmAutoFinder";
            this.Text = "오토파인더";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmAutoFinder_FormClosed);
            this.Load += new System.EventHandler(this.FrmAutoFinder_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.Label lblImgPath;
        private System.Windows.Forms.ListView lvCapImg;
        private System.Windows.Forms.ColumnHeader colFile;
        private System.Windows.Forms.ColumnHeader colTime;
    }
}
