namespace QUADARIO.CydeNia.App
{
    partial class Form_KIS_POS_AGENT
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_KIS_POS_AGENT));
            this.axKisPosAgent1 = new AxKisPosAgentLib.AxKisPosAgent();
            ((System.ComponentModel.ISupportInitialize)(this.axKisPosAgent1)).BeginInit();
            this.SuspendLayout();
            // 
            // axKisPosAgent1
            // 
            this.axKisPosAgent1.Enabled = true;
            this.axKisPosAgent1.Location = new System.Drawing.Point(186, 31);
            this.axKisPosAgent1.Name = "axKisPosAgent1";
            this.axKisPosAgent1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axKisPosAgent1.OcxState")));
            this.axKisPosAgent1.Size = new System.Drawing.Size(100, 50);
            this.axKisPosAgent1.TabIndex = 0;
            // 
            // Form_KIS_POS_AGENT
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(437, 97);
            this.Controls.Add(this.axKisPosAgent1);
            this.Font = new System.Drawing.Font("NanumGothic", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Name = "Form_KIS_POS_AGENT";
            this.Text = "Form_KIS_POS_AGENT";
            ((System.ComponentModel.ISupportInitialize)(this.axKisPosAgent1)).EndInit();
            this.ResumeLayout(false);

        }

        private AxKisPosAgentLib.AxKisPosAgent axKisPosAgent1;
    }
}
