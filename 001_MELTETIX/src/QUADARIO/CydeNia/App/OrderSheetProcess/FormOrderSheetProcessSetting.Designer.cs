namespace QUADARIO.CydeNia.App.OrderSheetProcess
{
    partial class FormOrderSheetProcessSetting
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panelBackground = new System.Windows.Forms.Panel();
            this.panelCaption = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.panelBody = new System.Windows.Forms.Panel();
            this.orderSheetProcessCardList = new QUADARIO.CydeNia.App.GUIControl.OrderSheetProcessCardList();
            this.buttonClose = new TRControls.TRNinePatchImageButtonWithImage();
            this.label1 = new System.Windows.Forms.Label();
            this.panelBackground.SuspendLayout();
            this.panelCaption.SuspendLayout();
            this.panelBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonClose)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBackground
            // 
            this.panelBackground.BackColor = System.Drawing.Color.FromArgb(219, 222, 227);
            this.panelBackground.Controls.Add(this.panelCaption);
            this.panelBackground.Controls.Add(this.panelBody);
            this.panelBackground.Controls.Add(this.buttonClose);
            this.panelBackground.Location = new System.Drawing.Point(4, 4);
            this.panelBackground.Name = "panelBackground";
            this.panelBackground.Size = new System.Drawing.Size(508, 622);
            this.panelBackground.TabIndex = 45;
            // 
            // panelCaption
            // 
            this.panelCaption.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelCaption.BackColor = System.Drawing.Color.FromArgb(79, 123, 154);
            this.panelCaption.Controls.Add(this.labelTitle);
            this.panelCaption.Location = new System.Drawing.Point(0, 0);
            this.panelCaption.Name = "panelCaption";
            this.panelCaption.Size = new System.Drawing.Size(508, 55);
            this.panelCaption.TabIndex = 1;
            this.panelCaption.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // labelTitle
            // 
            this.labelTitle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labelTitle.Font = new System.Drawing.Font("NanumBarunGothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Location = new System.Drawing.Point(173, 1);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Padding = new System.Windows.Forms.Padding(5);
            this.labelTitle.Size = new System.Drawing.Size(162, 52);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "주문서 처리 설정";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // panelBody
            // 
            this.panelBody.BackColor = System.Drawing.Color.FromArgb(235, 238, 241);
            this.panelBody.Controls.Add(this.label1);
            this.panelBody.Controls.Add(this.orderSheetProcessCardList);
            this.panelBody.Location = new System.Drawing.Point(0, 55);
            this.panelBody.Name = "panelBody";
            this.panelBody.Size = new System.Drawing.Size(508, 504);
            this.panelBody.TabIndex = 43;
            // 
            // orderSheetProcessCardList
            // 
            this.orderSheetProcessCardList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.orderSheetProcessCardList.Location = new System.Drawing.Point(4, 24);
            this.orderSheetProcessCardList.Name = "orderSheetProcessCardList";
            this.orderSheetProcessCardList.Size = new System.Drawing.Size(500, 480);
            this.orderSheetProcessCardList.TabIndex = 0;
            this.orderSheetProcessCardList.OnItemClick += new System.EventHandler(this.orderSheetProcessCardList_OnItemClick);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonClose.Checked = false;
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonClose.DisabledImage = null;
            this.buttonClose.DownImage = null;
            this.buttonClose.ForeColor = System.Drawing.Color.White;
            this.buttonClose.HoverImage = null;
            this.buttonClose.ImageButton = null;
            this.buttonClose.ImageButtonBounds = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.buttonClose.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonClose.InitialBounds = new System.Drawing.Rectangle(500, 483, 93, 47);
            this.buttonClose.Location = new System.Drawing.Point(407, 567);
            this.buttonClose.mImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.NormalImage = null;
            this.buttonClose.Size = new System.Drawing.Size(93, 47);
            this.buttonClose.TabIndex = 40;
            this.buttonClose.TabStop = false;
            this.buttonClose.Text = "닫기";
            this.buttonClose.TextMarginX = 0;
            this.buttonClose.TextMarginY = 0;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "주문서  연동 :";
            // 
            // FormOrderSheetProcessSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(516, 630);
            this.Controls.Add(this.panelBackground);
            this.Font = new System.Drawing.Font("NanumBarunGothic", 8.999999F);
            this.ForeColor = System.Drawing.Color.FromArgb(67, 77, 93);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormOrderSheetProcessSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "추문서 처리 설정";
            this.Load += new System.EventHandler(this.onLoad);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.onPaint);
            this.panelBackground.ResumeLayout(false);
            this.panelCaption.ResumeLayout(false);
            this.panelBody.ResumeLayout(false);
            this.panelBody.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonClose)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelBackground;
        private System.Windows.Forms.Panel panelCaption;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Panel panelBody;
        private QUADARIO.CydeNia.App.GUIControl.OrderSheetProcessCardList orderSheetProcessCardList;
        private TRControls.TRNinePatchImageButtonWithImage buttonClose;
        private System.Windows.Forms.Label label1;
    }
}
