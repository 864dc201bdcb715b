namespace ElmeLix.GUI
{
    partial class FrmReportOutList
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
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
            System.Windows.Forms.Button btnLoadReportList;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmReportOutList));
            this.btnDelReportList = new System.Windows.Forms.Button();
            this.btnAddReport = new System.Windows.Forms.Button();
            this.btnDelReportListAll = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lvReportOutList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            btnLoadReportList = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnLoadReportList
            // 
            btnLoadReportList.BackColor = System.Drawing.SystemColors.Control;
            btnLoadReportList.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            btnLoadReportList.ForeColor = System.Drawing.SystemColors.ControlText;
            btnLoadReportList.Image = global::ElmeLix.Properties.Resources.ico_fileopen;
            btnLoadReportList.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnLoadReportList.Location = new System.Drawing.Point(15, 426);
            btnLoadReportList.Name = "btnLoadReportList";
            btnLoadReportList.Size = new System.Drawing.Size(257, 25);
            btnLoadReportList.TabIndex = 1;
            btnLoadReportList.Text = "   외부 보고서 불러오기 (XML파일)";
            btnLoadReportList.UseVisualStyleBackColor = false;
            btnLoadReportList.Click += new System.EventHandler(this.btnLoadReportList_Click);
            // 
            // btnDelReportList
            // 
            this.btnDelReportList.Image = global::ElmeLix.Properties.Resources.ico_deletedata;
            this.btnDelReportList.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelReportList.Location = new System.Drawing.Point(15, 457);
            this.btnDelReportList.Name = "btnDelReportList";
            this.btnDelReportList.Size = new System.Drawing.Size(178, 25);
            this.btnDelReportList.TabIndex = 2;
            this.btnDelReportList.Text = "  선택한 보고서 삭제";
            this.btnDelReportList.UseVisualStyleBackColor = true;
            this.btnDelReportList.Click += new System.EventHandler(this.btnDelReportList_Click);
            // 
            // btnAddReport
            // 
            this.btnAddReport.BackColor = System.Drawing.SystemColors.Control;
            this.btnAddReport.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnAddReport.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAddReport.Image = global::ElmeLix.Properties.Resources.ico_copydata;
            this.btnAddReport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddReport.Location = new System.Drawing.Point(278, 426);
            this.btnAddReport.Name = "btnAddReport";
            this.btnAddReport.Size = new System.Drawing.Size(257, 25);
            this.btnAddReport.TabIndex = 4;
            this.btnAddReport.Text = "  선택한 보고서를 파이프에셋에 추가";
            this.btnAddReport.UseVisualStyleBackColor = false;
            this.btnAddReport.Click += new System.EventHandler(this.btnAddReport_Click);
            // 
            // btnDelReportListAll
            // 
            this.btnDelReportListAll.Image = global::ElmeLix.Properties.Resources.ico_deletedata;
            this.btnDelReportListAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelReportListAll.Location = new System.Drawing.Point(199, 457);
            this.btnDelReportListAll.Name = "btnDelReportListAll";
            this.btnDelReportListAll.Size = new System.Drawing.Size(178, 25);
            this.btnDelReportListAll.TabIndex = 5;
            this.btnDelReportListAll.Text = "  전체 보고서 삭제";
            this.btnDelReportListAll.UseVisualStyleBackColor = true;
            this.btnDelReportListAll.Click += new System.EventHandler(this.btnDelReportListAll_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(620, 426);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(108, 56);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = " 창닫기 (취소)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lvReportOutList
            // 
            this.lvReportOutList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvReportOutList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.lvReportOutList.FullRowSelect = true;
            this.lvReportOutList.GridLines = true;
            this.lvReportOutList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvReportOutList.HideSelection = false;
            this.lvReportOutList.Location = new System.Drawing.Point(14, 14);
            this.lvReportOutList.MultiSelect = false;
            this.lvReportOutList.Name = "lvReportOutList";
            this.lvReportOutList.Size = new System.Drawing.Size(714, 400);
            this.lvReportOutList.TabIndex = 7;
            this.lvReportOutList.UseCompatibleStateImageBehavior = false;
            this.lvReportOutList.View = System.Windows.Forms.View.Details;
            this.lvReportOutList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvReportOutList_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "보고서번호";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "관로번호";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "조사자";
            this.columnHeader3.Width = 90;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "관종";
            this.columnHeader4.Width = 80;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "배수방식";
            this.columnHeader5.Width = 70;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "시/도";
            this.columnHeader6.Width = 90;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "구/군";
            this.columnHeader7.Width = 90;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "읍/동/면";
            this.columnHeader8.Width = 90;
            // 
            // FrmReportOutList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(742, 496);
            this.Controls.Add(this.lvReportOutList);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDelReportListAll);
            this.Controls.Add(this.btnAddReport);
            this.Controls.Add(this.btnDelReportList);
            this.Controls.Add(btnLoadReportList);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmReportOutList";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "외부 보고서 목록";
            this.Load += new System.EventHandler(this.FrmReportOutList_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnDelReportList;
        private System.Windows.Forms.Button btnAddReport;
        private System.Windows.Forms.Button btnDelReportListAll;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ListView lvReportOutList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
    }
}
