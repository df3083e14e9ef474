namespace QUADARIO.CydeNia.App.GUIControl
{
    partial class OrderSheetProcessCardList
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing"> 관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다. </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelBody = new System.Windows.Forms.Panel();
            this.verticalScrollBar = new TRControls.VerticalScrollBar();
            this.SuspendLayout();
            // 
            // panelBody
            // 
            this.panelBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBody.AutoScroll = true;
            this.panelBody.Location = new System.Drawing.Point(0, 0);
            this.panelBody.Name = "panelBody";
            this.panelBody.Size = new System.Drawing.Size(460, 240);
            this.panelBody.TabIndex = 2;
            this.panelBody.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.panelBody_MouseWheel);
            // 
            // verticalScrollBar
            // 
            this.verticalScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.verticalScrollBar.ButtonBackgroundColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.verticalScrollBar.ButtonForeColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.verticalScrollBar.LargeChange = 10;
            this.verticalScrollBar.Location = new System.Drawing.Point(440, 0);
            this.verticalScrollBar.Maximum = 100;
            this.verticalScrollBar.Minimum = 0;
            this.verticalScrollBar.MinimumSize = new System.Drawing.Size(60, 240);
            this.verticalScrollBar.Name = "verticalScrollBar";
            this.verticalScrollBar.Size = new System.Drawing.Size(60, 240);
            this.verticalScrollBar.SmallChange = 1;
            this.verticalScrollBar.TabIndex = 3;
            this.verticalScrollBar.TrackColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.verticalScrollBar.Value = 0;
            this.verticalScrollBar.Scroll += new System.EventHandler(this.verticalScrollBar_Scroll);
            this.verticalScrollBar.SizeChanged += new System.EventHandler(this.verticalScrollBar_SizeChanged);
            // 
            // OrderSheetProcessCardList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.verticalScrollBar);
            this.Controls.Add(this.panelBody);
            this.Name = "OrderSheetProcessCardList";
            this.Size = new System.Drawing.Size(500, 240);
            this.ResumeLayout(false);

        }

        #endregion

        private TRControls.VerticalScrollBar verticalScrollBar;
        private System.Windows.Forms.Panel panelBody;
    }
}
