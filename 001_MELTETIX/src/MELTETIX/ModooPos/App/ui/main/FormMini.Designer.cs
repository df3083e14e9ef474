namespace MELTETIX.ModooPos.App.ui.main
{
    partial class FormMini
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
            this.labelRestore = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelRestore
            // 
            this.labelRestore.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(62)))), ((int)(((byte)(80)))));
            this.labelRestore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelRestore.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold);
            this.labelRestore.ForeColor = System.Drawing.Color.White;
            this.labelRestore.Location = new System.Drawing.Point(0, 0);
            this.labelRestore.Name = "labelRestore";
            this.labelRestore.Size = new System.Drawing.Size(180, 64);
            this.labelRestore.TabIndex = 0;
            this.labelRestore.Text = "모두의포스\r\n열기";
            this.labelRestore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelRestore.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelRestore_MouseDown);
            this.labelRestore.MouseMove += new System.Windows.Forms.MouseEventHandler(this.labelRestore_MouseMove);
            this.labelRestore.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelRestore_MouseUp);
            // 
            // FormMini
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(180, 64);
            this.Controls.Add(this.labelRestore);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormMini";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "모두의포스";
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelRestore;
    }
}
