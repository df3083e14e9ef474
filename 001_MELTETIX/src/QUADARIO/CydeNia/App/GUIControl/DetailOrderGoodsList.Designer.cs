namespace QUADARIO.CydeNia.App.GUIControl
{
    partial class DetailOrderGoodsList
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
            this.panelBody.MaximumSize = new System.Drawing.Size(650, 256);
            this.panelBody.MinimumSize = new System.Drawing.Size(650, 256);
            this.panelBody.Name = "panelBody";
            this.panelBody.Size = new System.Drawing.Size(650, 256);
            this.panelBody.TabIndex = 0;
            this.panelBody.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.panelBody_MouseWheel);
            // 
            // verticalScrollBar
            // 
            this.verticalScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.verticalScrollBar.ButtonBackgroundColor = System.Drawing.Color.FromArgb(175, 179, 191);
            this.verticalScrollBar.ButtonForeColor = System.Drawing.Color.FromArgb(233, 236, 240);
            this.verticalScrollBar.LargeChange = 10;
            this.verticalScrollBar.Location = new System.Drawing.Point(630, 0);
            this.verticalScrollBar.Maximum = 100;
            this.verticalScrollBar.Minimum = 0;
            this.verticalScrollBar.MinimumSize = new System.Drawing.Size(60, 256);
            this.verticalScrollBar.Name = "verticalScrollBar";
            this.verticalScrollBar.Size = new System.Drawing.Size(60, 256);
            this.verticalScrollBar.SmallChange = 1;
            this.verticalScrollBar.TabIndex = 1;
            this.verticalScrollBar.TrackColor = System.Drawing.Color.FromArgb(217, 219, 227);
            this.verticalScrollBar.Value = 0;
            this.verticalScrollBar.Scroll += new System.EventHandler(this.verticalScrollBar_Scroll);
            this.verticalScrollBar.SizeChanged += new System.EventHandler(this.verticalScrollBar_SizeChanged);
            // 
            // DetailOrderGoodsList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(229, 233, 236);
            this.Controls.Add(this.verticalScrollBar);
            this.Controls.Add(this.panelBody);
            this.Font = new System.Drawing.Font("NanumBarunGothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Name = "DetailOrderGoodsList";
            this.Size = new System.Drawing.Size(690, 256);
            this.Load += new System.EventHandler(this.DetailOrderGoodsList_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelBody;
        private TRControls.VerticalScrollBar verticalScrollBar;
    }
}
