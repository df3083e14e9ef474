namespace QUADARIO.CydeNia.App
{
    partial class FormDataManage_CloudRestore
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.m_lblLastInfo = new System.Windows.Forms.Label();
            this.m_pbarDownload = new System.Windows.Forms.ProgressBar();
            this.m_btnStartRestore = new System.Windows.Forms.Button();
            this.m_lblDownloadInfo = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.m_btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_lblLastInfo
            // 
            this.m_lblLastInfo.AutoSize = false;
            this.m_lblLastInfo.Location = new System.Drawing.Point(12, 13);
            this.m_lblLastInfo.Name = "m_lblLastInfo";
            this.m_lblLastInfo.Size = new System.Drawing.Size(378, 15);
            this.m_lblLastInfo.TabIndex = 0;
            this.m_lblLastInfo.Text = "";
            // 
            // m_pbarDownload
            // 
            this.m_pbarDownload.Location = new System.Drawing.Point(12, 41);
            this.m_pbarDownload.Name = "m_pbarDownload";
            this.m_pbarDownload.Size = new System.Drawing.Size(354, 33);
            this.m_pbarDownload.TabIndex = 1;
            // 
            // m_btnStartRestore
            // 
            this.m_btnStartRestore.Location = new System.Drawing.Point(396, 41);
            this.m_btnStartRestore.Name = "m_btnStartRestore";
            this.m_btnStartRestore.Size = new System.Drawing.Size(139, 57);
            this.m_btnStartRestore.TabIndex = 2;
            this.m_btnStartRestore.Text = "클라우드 복구 시작";
            this.m_btnStartRestore.UseVisualStyleBackColor = true;
            this.m_btnStartRestore.Click += new System.EventHandler(this.m_btnStartRestore_Click);
            // 
            // m_lblDownloadInfo
            // 
            this.m_lblDownloadInfo.Location = new System.Drawing.Point(12, 77);
            this.m_lblDownloadInfo.Name = "m_lblDownloadInfo";
            this.m_lblDownloadInfo.Size = new System.Drawing.Size(354, 21);
            this.m_lblDownloadInfo.TabIndex = 3;
            this.m_lblDownloadInfo.Text = "";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(9, 114);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(526, 36);
            this.label1.TabIndex = 4;
            this.label1.Text = "※ 복구하면 지금의 데이터는 백업 데이터로 바뀌고 프로그램이 종료 됩니다.\r\n   복구 시간은 인터넷 속도에 따라 몇분에서 몇십분 정도 걸립니다.";
            // 
            // m_btnClose
            // 
            this.m_btnClose.Location = new System.Drawing.Point(220, 161);
            this.m_btnClose.Name = "m_btnClose";
            this.m_btnClose.Size = new System.Drawing.Size(108, 33);
            this.m_btnClose.TabIndex = 5;
            this.m_btnClose.Text = "닫기";
            this.m_btnClose.UseVisualStyleBackColor = true;
            this.m_btnClose.Click += new System.EventHandler(this.m_btnClose_Click);
            // 
            // FormDataManage_CloudRestore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(547, 206);
            this.Controls.Add(this.m_btnClose);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_lblDownloadInfo);
            this.Controls.Add(this.m_btnStartRestore);
            this.Controls.Add(this.m_pbarDownload);
            this.Controls.Add(this.m_lblLastInfo);
            this.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDataManage_CloudRestore";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "클라우드 복구";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDataManage_CloudRestore_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label m_lblLastInfo;
        private System.Windows.Forms.ProgressBar m_pbarDownload;
        private System.Windows.Forms.Button m_btnStartRestore;
        private System.Windows.Forms.Label m_lblDownloadInfo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button m_btnClose;
    }
}
