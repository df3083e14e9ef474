namespace QUADARIO.CydeNia.App
{
    partial class Form_KFTCOCX
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_KFTCOCX));
            this.axKFTC_AsyncforPOS1 = new AxKFTC_ASYNCFORPOSLib.AxKFTC_AsyncforPOS();
            ((System.ComponentModel.ISupportInitialize)(this.axKFTC_AsyncforPOS1)).BeginInit();
            this.SuspendLayout();
            // 
            // axKFTC_AsyncforPOS1
            // 
            this.axKFTC_AsyncforPOS1.Enabled = true;
            this.axKFTC_AsyncforPOS1.Location = new System.Drawing.Point(12, 12);
            this.axKFTC_AsyncforPOS1.Name = "axKFTC_AsyncforPOS1";
            this.axKFTC_AsyncforPOS1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axKFTC_AsyncforPOS1.OcxState")));
            this.axKFTC_AsyncforPOS1.Size = new System.Drawing.Size(349, 50);
            this.axKFTC_AsyncforPOS1.TabIndex = 0;
            // 
            // Form_KFTCOCX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(373, 62);
            this.Controls.Add(this.axKFTC_AsyncforPOS1);
            this.Font = new System.Drawing.Font("NanumBarunGothic", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Name = "Form_KFTCOCX";
            this.Text = "Form_KFTCOCX";
            ((System.ComponentModel.ISupportInitialize)(this.axKFTC_AsyncforPOS1)).EndInit();
            this.ResumeLayout(false);

        }

        private AxKFTC_ASYNCFORPOSLib.AxKFTC_AsyncforPOS axKFTC_AsyncforPOS1;
    }
}
