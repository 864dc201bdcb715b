namespace ElmeLix.Control
{
    partial class FrmPreview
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

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPreview));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnReturn = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnThickness = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSelColor = new System.Windows.Forms.Button();
            this.btnDecreBright = new System.Windows.Forms.Button();
            this.btnDrawText = new System.Windows.Forms.Button();
            this.btnDrawRectangle = new System.Windows.Forms.Button();
            this.btnDrawFreeLine = new System.Windows.Forms.Button();
            this.btnDrawCircle = new System.Windows.Forms.Button();
            this.btnDrawLine = new System.Windows.Forms.Button();
            this.btnIncreBright = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.pbxImage = new System.Windows.Forms.PictureBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxImage)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.btnReturn);
            this.splitContainer1.Panel1.Controls.Add(this.btnSave);
            this.splitContainer1.Panel1.Controls.Add(this.btnThickness);
            this.splitContainer1.Panel1.Controls.Add(this.btnCancel);
            this.splitContainer1.Panel1.Controls.Add(this.btnSelColor);
            this.splitContainer1.Panel1.Controls.Add(this.btnDecreBright);
            this.splitContainer1.Panel1.Controls.Add(this.btnDrawText);
            this.splitContainer1.Panel1.Controls.Add(this.btnDrawRectangle);
            this.splitContainer1.Panel1.Controls.Add(this.btnDrawFreeLine);
            this.splitContainer1.Panel1.Controls.Add(this.btnDrawCircle);
            this.splitContainer1.Panel1.Controls.Add(this.btnDrawLine);
            this.splitContainer1.Panel1.Controls.Add(this.btnIncreBright);
            this.splitContainer1.Panel1.Controls.Add(this.btnOK);
            this.splitContainer1.Panel1.Controls.Add(this.btnLoad);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.Controls.Add(this.pbxImage);
            this.splitContainer1.Size = new System.Drawing.Size(642, 398);
            this.splitContainer1.SplitterDistance = 34;
            this.splitContainer1.SplitterWidth = 2;
            this.splitContainer1.TabIndex = 83;
            // 
            // btnReturn
            // 
            this.btnReturn.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnReturn.Image = global::ElmeLix.Properties.Resources.ico_drawreturn;
            this.btnReturn.Location = new System.Drawing.Point(238, 6);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(24, 22);
            this.btnReturn.TabIndex = 96;
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(390, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(102, 24);
            this.btnSave.TabIndex = 86;
            this.btnSave.Text = "이미지 내보내기";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnThickness
            // 
            this.btnThickness.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnThickness.Image = global::ElmeLix.Properties.Resources.ico_drawthick;
            this.btnThickness.Location = new System.Drawing.Point(212, 6);
            this.btnThickness.Name = "btnThickness";
            this.btnThickness.Size = new System.Drawing.Size(24, 22);
            this.btnThickness.TabIndex = 95;
            this.btnThickness.UseVisualStyleBackColor = true;
            this.btnThickness.Click += new System.EventHandler(this.btnThickness_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(570, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(65, 24);
            this.btnCancel.TabIndex = 85;
            this.btnCancel.Text = "취 소";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSelColor
            // 
            this.btnSelColor.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnSelColor.Image = global::ElmeLix.Properties.Resources.ico_drawcolor;
            this.btnSelColor.Location = new System.Drawing.Point(186, 6);
            this.btnSelColor.Name = "btnSelColor";
            this.btnSelColor.Size = new System.Drawing.Size(24, 22);
            this.btnSelColor.TabIndex = 94;
            this.btnSelColor.UseVisualStyleBackColor = true;
            this.btnSelColor.Click += new System.EventHandler(this.btnSelColor_Click);
            // 
            // btnDecreBright
            // 
            this.btnDecreBright.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnDecreBright.Image = global::ElmeLix.Properties.Resources.ico_decrebright;
            this.btnDecreBright.Location = new System.Drawing.Point(31, 6);
            this.btnDecreBright.Name = "btnDecreBright";
            this.btnDecreBright.Size = new System.Drawing.Size(24, 22);
            this.btnDecreBright.TabIndex = 87;
            this.btnDecreBright.UseVisualStyleBackColor = true;
            this.btnDecreBright.Click += new System.EventHandler(this.btnDecreBright_Click);
            // 
            // btnDrawText
            // 
            this.btnDrawText.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnDrawText.Image = global::ElmeLix.Properties.Resources.ico_drawtext;
            this.btnDrawText.Location = new System.Drawing.Point(160, 6);
            this.btnDrawText.Name = "btnDrawText";
            this.btnDrawText.Size = new System.Drawing.Size(24, 22);
            this.btnDrawText.TabIndex = 93;
            this.btnDrawText.UseVisualStyleBackColor = true;
            this.btnDrawText.Click += new System.EventHandler(this.btnDrawText_Click);
            // 
            // btnDrawRectangle
            // 
            this.btnDrawRectangle.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnDrawRectangle.Image = global::ElmeLix.Properties.Resources.ico_drawrectangle;
            this.btnDrawRectangle.Location = new System.Drawing.Point(82, 6);
            this.btnDrawRectangle.Name = "btnDrawRectangle";
            this.btnDrawRectangle.Size = new System.Drawing.Size(24, 22);
            this.btnDrawRectangle.TabIndex = 90;
            this.btnDrawRectangle.UseVisualStyleBackColor = true;
            this.btnDrawRectangle.Click += new System.EventHandler(this.btnDrawRectangle_Click);
            // 
            // btnDrawFreeLine
            // 
            this.btnDrawFreeLine.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnDrawFreeLine.Image = global::ElmeLix.Properties.Resources.ico_drawfreeline;
            this.btnDrawFreeLine.Location = new System.Drawing.Point(134, 6);
            this.btnDrawFreeLine.Name = "btnDrawFreeLine";
            this.btnDrawFreeLine.Size = new System.Drawing.Size(24, 22);
            this.btnDrawFreeLine.TabIndex = 92;
            this.btnDrawFreeLine.UseVisualStyleBackColor = true;
            this.btnDrawFreeLine.Click += new System.EventHandler(this.btnDrawFreeLine_Click);
            // 
            // btnDrawCircle
            // 
            this.btnDrawCircle.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnDrawCircle.Image = global::ElmeLix.Properties.Resources.ico_drawcircle;
            this.btnDrawCircle.Location = new System.Drawing.Point(107, 6);
            this.btnDrawCircle.Name = "btnDrawCircle";
            this.btnDrawCircle.Size = new System.Drawing.Size(24, 22);
            this.btnDrawCircle.TabIndex = 91;
            this.btnDrawCircle.UseVisualStyleBackColor = true;
            this.btnDrawCircle.Click += new System.EventHandler(this.btnDrawCircle_Click);
            // 
            // btnDrawLine
            // 
            this.btnDrawLine.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnDrawLine.Image = global::ElmeLix.Properties.Resources.ico_drawline;
            this.btnDrawLine.Location = new System.Drawing.Point(56, 6);
            this.btnDrawLine.Name = "btnDrawLine";
            this.btnDrawLine.Size = new System.Drawing.Size(24, 22);
            this.btnDrawLine.TabIndex = 89;
            this.btnDrawLine.UseVisualStyleBackColor = true;
            this.btnDrawLine.Click += new System.EventHandler(this.btnDrawLine_Click);
            // 
            // btnIncreBright
            // 
            this.btnIncreBright.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnIncreBright.Image = global::ElmeLix.Properties.Resources.ico_increbright;
            this.btnIncreBright.Location = new System.Drawing.Point(6, 6);
            this.btnIncreBright.Name = "btnIncreBright";
            this.btnIncreBright.Size = new System.Drawing.Size(24, 22);
            this.btnIncreBright.TabIndex = 88;
            this.btnIncreBright.Text = "1";
            this.btnIncreBright.UseVisualStyleBackColor = true;
            this.btnIncreBright.Click += new System.EventHandler(this.btnIncreBright_Click);
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnOK.Location = new System.Drawing.Point(503, 5);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(65, 24);
            this.btnOK.TabIndex = 84;
            this.btnOK.Text = "확 인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.BackColor = System.Drawing.SystemColors.Control;
            this.btnLoad.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnLoad.ForeColor = System.Drawing.Color.Firebrick;
            this.btnLoad.Location = new System.Drawing.Point(274, 5);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(114, 24);
            this.btnLoad.TabIndex = 83;
            this.btnLoad.Text = "외부이미지 삽입";
            this.btnLoad.UseVisualStyleBackColor = false;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // pbxImage
            // 
            this.pbxImage.BackColor = System.Drawing.Color.White;
            this.pbxImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxImage.Cursor = System.Windows.Forms.Cursors.Cross;
            this.pbxImage.Location = new System.Drawing.Point(0, 0);
            this.pbxImage.Name = "pbxImage";
            this.pbxImage.Size = new System.Drawing.Size(640, 360);
            this.pbxImage.TabIndex = 2;
            this.pbxImage.TabStop = false;
            this.pbxImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbxImage_MouseMove);
            this.pbxImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxImage_MouseDown);
            this.pbxImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbxImage_MouseUp);
            // 
            // FrmPreview
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(642, 398);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmPreview";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "이미지 보기/편집";
            this.Load += new System.EventHandler(this.FrmPreview_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPreview_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button btnReturn;
        private System.Windows.Forms.Button btnThickness;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnSelColor;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnDrawText;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnDrawFreeLine;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnDrawCircle;
        private System.Windows.Forms.Button btnDrawRectangle;
        private System.Windows.Forms.Button btnDecreBright;
        private System.Windows.Forms.Button btnDrawLine;
        private System.Windows.Forms.Button btnIncreBright;
        private System.Windows.Forms.PictureBox pbxImage;
    }
}
