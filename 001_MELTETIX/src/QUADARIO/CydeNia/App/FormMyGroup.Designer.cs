namespace QUADARIO.CydeNia.App
{
    partial class FormMyGroup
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
            this.panelHeaderbar = new System.Windows.Forms.Panel();
            this.tabControlMyGroup = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabControlMyGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHeaderbar
            // 
            this.panelHeaderbar.Location = new System.Drawing.Point(0, 0);
            this.panelHeaderbar.Name = "panelHeaderbar";
            this.panelHeaderbar.Size = new System.Drawing.Size(1024, 6);
            this.panelHeaderbar.TabIndex = 126;
            // 
            // tabControlMyGroup
            // 
            this.tabControlMyGroup.Controls.Add(this.tabPage1);
            this.tabControlMyGroup.Controls.Add(this.tabPage2);
            this.tabControlMyGroup.Controls.Add(this.tabPage3);
            this.tabControlMyGroup.Controls.Add(this.tabPage4);
            this.tabControlMyGroup.Location = new System.Drawing.Point(12, 12);
            this.tabControlMyGroup.Name = "tabControlMyGroup";
            this.tabControlMyGroup.SelectedIndex = 0;
            this.tabControlMyGroup.Size = new System.Drawing.Size(984, 649);
            this.tabControlMyGroup.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControlMyGroup.TabIndex = 127;
            this.tabControlMyGroup.SelectedIndexChanged += new System.EventHandler(this.tabControlMyGroup_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(976, 622);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(976, 622);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(4, 23);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(976, 622);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Location = new System.Drawing.Point(4, 23);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(976, 622);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // FormMyGroup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(74, 108, 142);
            this.ClientSize = new System.Drawing.Size(1008, 673);
            this.Controls.Add(this.tabControlMyGroup);
            this.Controls.Add(this.panelHeaderbar);
            this.Font = new System.Drawing.Font("NanumBarunGothic", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormMyGroup";
            this.Text = "FormMyGroup";
            this.Load += new System.EventHandler(this.FormMyGroup_Load);
            this.tabControlMyGroup.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelHeaderbar;
        private System.Windows.Forms.TabControl tabControlMyGroup;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
    }
}
