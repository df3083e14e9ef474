namespace QUADARIO.CydeNia.App
{
    partial class FormMyGroupBoardnoteViewText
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
            this.buttonClose = new System.Windows.Forms.Button();
            this.textboxTitle = new System.Windows.Forms.TextBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.panelTitleBack = new System.Windows.Forms.Panel();
            this.lblBlg = new System.Windows.Forms.Label();
            this.textBoxContents = new System.Windows.Forms.TextBox();
            this.panelTitleBack.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 129);
            this.buttonClose.Location = new System.Drawing.Point(687, 616);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(85, 44);
            this.buttonClose.TabIndex = 6;
            this.buttonClose.Text = "닫기";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // textboxTitle
            // 
            this.textboxTitle.BackColor = System.Drawing.Color.White;
            this.textboxTitle.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 129);
            this.textboxTitle.Location = new System.Drawing.Point(63, 59);
            this.textboxTitle.MaxLength = 128;
            this.textboxTitle.Name = "textboxTitle";
            this.textboxTitle.ReadOnly = true;
            this.textboxTitle.Size = new System.Drawing.Size(709, 22);
            this.textboxTitle.TabIndex = 2;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 129);
            this.labelTitle.Location = new System.Drawing.Point(12, 62);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(41, 15);
            this.labelTitle.TabIndex = 1;
            this.labelTitle.Text = "제 목 :";
            // 
            // panelTitleBack
            // 
            this.panelTitleBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(129)))), ((int)(((byte)(148)))));
            this.panelTitleBack.Controls.Add(this.lblBlg);
            this.panelTitleBack.Location = new System.Drawing.Point(6, 6);
            this.panelTitleBack.Name = "panelTitleBack";
            this.panelTitleBack.Size = new System.Drawing.Size(772, 39);
            this.panelTitleBack.TabIndex = 42;
            this.panelTitleBack.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelTitleBack_MouseMove);
            // 
            // lblBlg
            // 
            this.lblBlg.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            this.lblBlg.ForeColor = System.Drawing.Color.White;
            this.lblBlg.Location = new System.Drawing.Point(348, 9);
            this.lblBlg.Name = "lblBlg";
            this.lblBlg.Size = new System.Drawing.Size(87, 21);
            this.lblBlg.TabIndex = 23;
            this.lblBlg.Text = "게시글";
            this.lblBlg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxContents
            // 
            this.textBoxContents.BackColor = System.Drawing.Color.White;
            this.textBoxContents.Location = new System.Drawing.Point(12, 87);
            this.textBoxContents.MaxLength = 1048576;
            this.textBoxContents.Multiline = true;
            this.textBoxContents.Name = "textBoxContents";
            this.textBoxContents.ReadOnly = true;
            this.textBoxContents.Size = new System.Drawing.Size(760, 523);
            this.textBoxContents.TabIndex = 43;
            this.textBoxContents.BackColorChanged += new System.EventHandler(this.textBox_BackColorChanged);
            // 
            // FormMyGroupBoardnoteViewText
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(784, 667);
            this.Controls.Add(this.textBoxContents);
            this.Controls.Add(this.panelTitleBack);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.textboxTitle);
            this.Controls.Add(this.labelTitle);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("NanumBarunGothic", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 129);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMyGroupBoardnoteViewText";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "게시물";
            this.Load += new System.EventHandler(this.FormMyGroupBoardnoteViewText_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormMyGroupBoardnoteViewText_Paint);
            this.panelTitleBack.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.TextBox textboxTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Panel panelTitleBack;
        private System.Windows.Forms.Label lblBlg;
        private System.Windows.Forms.TextBox textBoxContents;
    }
}
