namespace MELTETIX.Library.UIControls.control
{
    partial class CalendarDay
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.labelText = new System.Windows.Forms.Label();
            this.panelDay = new RoundPanel();
            this.labelDay = new System.Windows.Forms.Label();
            this.panelDay.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelText
            // 
            this.labelText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelText.Location = new System.Drawing.Point(0, 25);
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(140, 73);
            this.labelText.TabIndex = 1;
            this.labelText.Text = "";
            this.labelText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelText.Click += new System.EventHandler(this.CalendarDay_Click);
            this.labelText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CalendarDay_MouseDown);
            this.labelText.MouseLeave += new System.EventHandler(this.CalendarDay_MouseLeave);
            this.labelText.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CalendarDay_MouseMove);
            this.labelText.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CalendarDay_MouseUp);
            // 
            // panelDay
            // 
            this.panelDay.Controls.Add(this.labelDay);
            this.panelDay.DisabledFillColor = System.Drawing.Color.White;
            this.panelDay.DisabledRoundColor = System.Drawing.Color.White;
            this.panelDay.FillColor = System.Drawing.Color.White;
            this.panelDay.Location = new System.Drawing.Point(0, 2);
            this.panelDay.Name = "panelDay";
            this.panelDay.RoundBorderWidth = 1;
            this.panelDay.RoundColor = System.Drawing.Color.White;
            this.panelDay.RoundRadius = 12;
            this.panelDay.Size = new System.Drawing.Size(24, 24);
            this.panelDay.TabIndex = 2;
            this.panelDay.Click += new System.EventHandler(this.CalendarDay_Click);
            this.panelDay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CalendarDay_MouseDown);
            this.panelDay.MouseLeave += new System.EventHandler(this.CalendarDay_MouseLeave);
            this.panelDay.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CalendarDay_MouseMove);
            this.panelDay.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CalendarDay_MouseUp);
            // 
            // labelDay
            // 
            this.labelDay.BackColor = System.Drawing.Color.Transparent;
            this.labelDay.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelDay.Location = new System.Drawing.Point(1, 3);
            this.labelDay.Name = "labelDay";
            this.labelDay.Size = new System.Drawing.Size(23, 20);
            this.labelDay.TabIndex = 0;
            this.labelDay.Text = "99";
            this.labelDay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelDay.Click += new System.EventHandler(this.CalendarDay_Click);
            this.labelDay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CalendarDay_MouseDown);
            this.labelDay.MouseLeave += new System.EventHandler(this.CalendarDay_MouseLeave);
            this.labelDay.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CalendarDay_MouseMove);
            this.labelDay.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CalendarDay_MouseUp);
            // 
            // CalendarDay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelDay);
            this.Controls.Add(this.labelText);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.Name = "CalendarDay";
            this.Size = new System.Drawing.Size(140, 100);
            this.Click += new System.EventHandler(this.CalendarDay_Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CalendarDay_MouseDown);
            this.MouseLeave += new System.EventHandler(this.CalendarDay_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CalendarDay_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CalendarDay_MouseUp);
            this.panelDay.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelDay;
        private System.Windows.Forms.Label labelText;
        private RoundPanel panelDay;
    }
}
