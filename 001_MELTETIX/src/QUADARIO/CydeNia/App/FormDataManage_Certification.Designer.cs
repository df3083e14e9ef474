namespace QUADARIO.CydeNia.App
{
    partial class FormDataManage_Certification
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

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDataManage_Certification));
            this.m_ctrlCloseBtn = new System.Windows.Forms.Button();
            this.m_ctrlCerNo = new System.Windows.Forms.TextBox();
            this.m_ReqCertificationBtn = new System.Windows.Forms.Button();
            this.m_ctrlCheckCertificationBtn = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_ctrlWarningTimeLbl = new System.Windows.Forms.Label();
            this.m_Timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // m_ctrlCloseBtn
            // 
            this.m_ctrlCloseBtn.Location = new System.Drawing.Point(132, 203);
            this.m_ctrlCloseBtn.Name = "m_ctrlCloseBtn";
            this.m_ctrlCloseBtn.Size = new System.Drawing.Size(118, 36);
            this.m_ctrlCloseBtn.TabIndex = 0;
            this.m_ctrlCloseBtn.Text = "닫기";
            this.m_ctrlCloseBtn.UseVisualStyleBackColor = true;
            this.m_ctrlCloseBtn.Click += new System.EventHandler(this.m_ctrlCloseBtn_Click);
            // 
            // m_ctrlCerNo
            // 
            this.m_ctrlCerNo.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.m_ctrlCerNo.Location = new System.Drawing.Point(35, 127);
            this.m_ctrlCerNo.MaxLength = 6;
            this.m_ctrlCerNo.Name = "m_ctrlCerNo";
            this.m_ctrlCerNo.Size = new System.Drawing.Size(158, 29);
            this.m_ctrlCerNo.TabIndex = 1;
            this.m_ctrlCerNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_ctrlCerNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_ctrlCerNo_KeyPress);
            // 
            // m_ReqCertificationBtn
            // 
            this.m_ReqCertificationBtn.Location = new System.Drawing.Point(33, 37);
            this.m_ReqCertificationBtn.Name = "m_ReqCertificationBtn";
            this.m_ReqCertificationBtn.Size = new System.Drawing.Size(158, 29);
            this.m_ReqCertificationBtn.TabIndex = 2;
            this.m_ReqCertificationBtn.Text = "문자 인증 번호 요청";
            this.m_ReqCertificationBtn.UseVisualStyleBackColor = true;
            this.m_ReqCertificationBtn.Click += new System.EventHandler(this.m_ReqCertificationBtn_Click);
            // 
            // m_ctrlCheckCertificationBtn
            // 
            this.m_ctrlCheckCertificationBtn.Enabled = false;
            this.m_ctrlCheckCertificationBtn.Location = new System.Drawing.Point(224, 127);
            this.m_ctrlCheckCertificationBtn.Name = "m_ctrlCheckCertificationBtn";
            this.m_ctrlCheckCertificationBtn.Size = new System.Drawing.Size(109, 29);
            this.m_ctrlCheckCertificationBtn.TabIndex = 3;
            this.m_ctrlCheckCertificationBtn.Text = "인증 번호 확인";
            this.m_ctrlCheckCertificationBtn.UseVisualStyleBackColor = true;
            this.m_ctrlCheckCertificationBtn.Click += new System.EventHandler(this.m_ctrlCheckCertificationBtn_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(170, 15);
            this.label1.TabIndex = 4;
            this.label1.Text = "① 인증 번호를 요청 해 주세요.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 95);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(344, 15);
            this.label2.TabIndex = 5;
            this.label2.Text = "② 받은 인증 번호를 입력 후 인증 번호 확인 버튼을 눌러 주세요.";
            // 
            // m_ctrlWarningTimeLbl
            // 
            this.m_ctrlWarningTimeLbl.AutoSize = true;
            this.m_ctrlWarningTimeLbl.Location = new System.Drawing.Point(32, 160);
            this.m_ctrlWarningTimeLbl.Name = "m_ctrlWarningTimeLbl";
            this.m_ctrlWarningTimeLbl.Size = new System.Drawing.Size(191, 15);
            this.m_ctrlWarningTimeLbl.TabIndex = 6;
            this.m_ctrlWarningTimeLbl.Text = "인증 번호는 시간 제한이 있습니다.";
            // 
            // m_Timer
            // 
            this.m_Timer.Interval = 1000;
            this.m_Timer.Tick += new System.EventHandler(this.m_Timer_Tick);
            // 
            // FormDataManage_Certification
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(376, 251);
            this.Controls.Add(this.m_ctrlWarningTimeLbl);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_ctrlCheckCertificationBtn);
            this.Controls.Add(this.m_ReqCertificationBtn);
            this.Controls.Add(this.m_ctrlCerNo);
            this.Controls.Add(this.m_ctrlCloseBtn);
            this.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDataManage_Certification";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "클라우드 복원 인증";
            this.Load += new System.EventHandler(this.FormDataManage_Certification_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button m_ctrlCloseBtn;
        private System.Windows.Forms.TextBox m_ctrlCerNo;
        private System.Windows.Forms.Button m_ReqCertificationBtn;
        private System.Windows.Forms.Button m_ctrlCheckCertificationBtn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label m_ctrlWarningTimeLbl;
        private System.Windows.Forms.Timer m_Timer;
    }
}
