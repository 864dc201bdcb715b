namespace ElmeLix.GUI
{
    partial class FrmBizDetails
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
            this.lblBizCode = new System.Windows.Forms.Label();
            this.txtBizCode = new System.Windows.Forms.TextBox();
            this.lblBizName = new System.Windows.Forms.Label();
            this.txtBizName = new System.Windows.Forms.TextBox();
            this.lblCustomer = new System.Windows.Forms.Label();
            this.cboCustomer = new System.Windows.Forms.ComboBox();
            this.lblStart = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.lblEnd = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblBizCode
            // 
            this.lblBizCode.Location = new System.Drawing.Point(12, 16);
            this.lblBizCode.Name = "lblBizCode";
            this.lblBizCode.Size = new System.Drawing.Size(80, 21);
            this.lblBizCode.TabIndex = 0;
            this.lblBizCode.Text = "사업코드";
            this.lblBizCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBizCode
            // 
            this.txtBizCode.MaxLength = ElmeLix.Common.ResStrLen.Len사업코드;
            this.txtBizCode.Location = new System.Drawing.Point(100, 16);
            this.txtBizCode.Name = "txtBizCode";
            this.txtBizCode.Size = new System.Drawing.Size(200, 21);
            this.txtBizCode.TabIndex = 1;
            // 
            // lblBizName
            // 
            this.lblBizName.Location = new System.Drawing.Point(12, 46);
            this.lblBizName.Name = "lblBizName";
            this.lblBizName.Size = new System.Drawing.Size(80, 21);
            this.lblBizName.TabIndex = 2;
            this.lblBizName.Text = "사업명";
            this.lblBizName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBizName
            // 
            this.txtBizName.MaxLength = ElmeLix.Common.ResStrLen.Len사업명;
            this.txtBizName.Location = new System.Drawing.Point(100, 46);
            this.txtBizName.Name = "txtBizName";
            this.txtBizName.Size = new System.Drawing.Size(200, 21);
            this.txtBizName.TabIndex = 3;
            // 
            // lblCustomer
            // 
            this.lblCustomer.Location = new System.Drawing.Point(12, 76);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(80, 21);
            this.lblCustomer.TabIndex = 4;
            this.lblCustomer.Text = "발주처";
            this.lblCustomer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboCustomer
            // 
            this.cboCustomer.MaxLength = ElmeLix.Common.ResStrLen.Len발주처;
            this.cboCustomer.Location = new System.Drawing.Point(100, 76);
            this.cboCustomer.Name = "cboCustomer";
            this.cboCustomer.Size = new System.Drawing.Size(200, 21);
            this.cboCustomer.TabIndex = 5;
            // 
            // lblStart
            // 
            this.lblStart.Location = new System.Drawing.Point(12, 106);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(80, 21);
            this.lblStart.TabIndex = 6;
            this.lblStart.Text = "사업시작일";
            this.lblStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpStart
            // 
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpStart.Location = new System.Drawing.Point(100, 106);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(200, 21);
            this.dtpStart.TabIndex = 7;
            // 
            // lblEnd
            // 
            this.lblEnd.Location = new System.Drawing.Point(12, 136);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(80, 21);
            this.lblEnd.TabIndex = 8;
            this.lblEnd.Text = "사업완료일";
            this.lblEnd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpEnd
            // 
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEnd.Location = new System.Drawing.Point(100, 136);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(200, 21);
            this.dtpEnd.TabIndex = 9;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(144, 170);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = ElmeLix.Common.ResStrMsg.OK;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(225, 170);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = ElmeLix.Common.ResStrMsg.Cancel;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmBizDetails
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(320, 208);
            this.Controls.Add(this.lblBizCode);
            this.Controls.Add(this.txtBizCode);
            this.Controls.Add(this.lblBizName);
            this.Controls.Add(this.txtBizName);
            this.Controls.Add(this.lblCustomer);
            this.Controls.Add(this.cboCustomer);
            this.Controls.Add(this.lblStart);
            this.Controls.Add(this.dtpStart);
            this.Controls.Add(this.lblEnd);
            this.Controls.Add(this.dtpEnd);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBizDetails";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "사업정보";
            this.Load += new System.EventHandler(this.FrmBizDetails_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblBizCode;
        private System.Windows.Forms.TextBox txtBizCode;
        private System.Windows.Forms.Label lblBizName;
        private System.Windows.Forms.TextBox txtBizName;
        private System.Windows.Forms.Label lblCustomer;
        private System.Windows.Forms.ComboBox cboCustomer;
        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.Label lblEnd;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
