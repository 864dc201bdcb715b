namespace ElmeLix.GUI
{
    partial class FrmConfigAVI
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
            this.label1 = new System.Windows.Forms.Label();
            this.nmRate = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.nmBright = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nmRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmBright)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "재생속도 :";
            // 
            // nmRate
            // 
            this.nmRate.DecimalPlaces = 1;
            this.nmRate.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nmRate.Location = new System.Drawing.Point(100, 18);
            this.nmRate.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nmRate.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nmRate.Name = "nmRate";
            this.nmRate.Size = new System.Drawing.Size(80, 21);
            this.nmRate.TabIndex = 1;
            this.nmRate.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "캡쳐밝기 :";
            // 
            // nmBright
            // 
            this.nmBright.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nmBright.Location = new System.Drawing.Point(100, 50);
            this.nmBright.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.nmBright.Minimum = new decimal(new int[] {
            250,
            0,
            0,
            -2147483648});
            this.nmBright.Name = "nmBright";
            this.nmBright.Size = new System.Drawing.Size(80, 21);
            this.nmBright.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(22, 90);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = ElmeLix.Common.ResStrMsg.OK;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(105, 90);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = ElmeLix.Common.ResStrMsg.Cancel;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmConfigAVI
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(204, 128);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.nmBright);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nmRate);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmConfigAVI";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "영상제어설정";
            this.Load += new System.EventHandler(this.FrmConfigAVI_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nmRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmBright)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nmRate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nmBright;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
