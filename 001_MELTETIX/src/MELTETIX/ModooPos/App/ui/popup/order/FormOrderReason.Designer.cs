namespace MELTETIX.ModooPos.App.ui.popup.order
{
    partial class FormOrderReason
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

        #region Windows Form 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            this.panelTitle = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelWriter = new System.Windows.Forms.Label();
            this.textBoxWriter = new System.Windows.Forms.TextBox();
            this.labelReason = new System.Windows.Forms.Label();
            this.textBoxReason = new System.Windows.Forms.TextBox();
            this.listBoxReason = new System.Windows.Forms.ListBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.panelTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTitle
            // 
            this.panelTitle.Controls.Add(this.labelTitle);
            this.panelTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(75)))), ((int)(((byte)(106)))));
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(460, 48);
            this.panelTitle.TabIndex = 0;
            this.panelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // labelTitle
            // 
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitle.Font = new System.Drawing.Font("맑은 고딕", 13F, System.Drawing.FontStyle.Bold);
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.labelTitle.Size = new System.Drawing.Size(460, 48);
            this.labelTitle.Text = "사유 입력";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTitle.TabIndex = 1;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // labelWriter
            // 
            this.labelWriter.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelWriter.Location = new System.Drawing.Point(20, 62);
            this.labelWriter.Name = "labelWriter";
            this.labelWriter.Size = new System.Drawing.Size(100, 30);
            this.labelWriter.Text = "작성자";
            this.labelWriter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelWriter.TabIndex = 2;
            // 
            // textBoxWriter
            // 
            this.textBoxWriter.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.textBoxWriter.Location = new System.Drawing.Point(120, 62);
            this.textBoxWriter.Name = "textBoxWriter";
            this.textBoxWriter.Size = new System.Drawing.Size(320, 30);
            this.textBoxWriter.TabIndex = 3;
            // 
            // labelReason
            // 
            this.labelReason.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelReason.Location = new System.Drawing.Point(20, 100);
            this.labelReason.Name = "labelReason";
            this.labelReason.Size = new System.Drawing.Size(100, 30);
            this.labelReason.Text = "사유";
            this.labelReason.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelReason.TabIndex = 4;
            // 
            // textBoxReason
            // 
            this.textBoxReason.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.textBoxReason.Location = new System.Drawing.Point(120, 100);
            this.textBoxReason.Name = "textBoxReason";
            this.textBoxReason.Size = new System.Drawing.Size(320, 30);
            this.textBoxReason.TabIndex = 5;
            // 
            // listBoxReason
            // 
            this.listBoxReason.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.listBoxReason.Location = new System.Drawing.Point(120, 140);
            this.listBoxReason.Name = "listBoxReason";
            this.listBoxReason.Size = new System.Drawing.Size(320, 150);
            this.listBoxReason.TabIndex = 6;
            this.listBoxReason.SelectedIndexChanged += new System.EventHandler(this.listBoxReason_SelectedIndexChanged);
            // 
            // buttonOk
            // 
            this.buttonOk.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.buttonOk.Location = new System.Drawing.Point(70, 306);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(150, 56);
            this.buttonOk.Text = "확인";
            this.buttonOk.TabIndex = 7;
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.buttonCancel.Location = new System.Drawing.Point(240, 306);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(150, 56);
            this.buttonCancel.Text = "취소";
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormOrderReason
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(460, 380);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.listBoxReason);
            this.Controls.Add(this.textBoxReason);
            this.Controls.Add(this.labelReason);
            this.Controls.Add(this.textBoxWriter);
            this.Controls.Add(this.labelWriter);
            this.Controls.Add(this.panelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormOrderReason";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "사유 입력";
            this.panelTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelWriter;
        private System.Windows.Forms.TextBox textBoxWriter;
        private System.Windows.Forms.Label labelReason;
        private System.Windows.Forms.TextBox textBoxReason;
        private System.Windows.Forms.ListBox listBoxReason;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
    }
}
