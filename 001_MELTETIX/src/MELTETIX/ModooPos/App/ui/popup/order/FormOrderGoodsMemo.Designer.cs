namespace MELTETIX.ModooPos.App.ui.popup.order
{
    partial class FormOrderGoodsMemo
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
            this.labelMemo = new System.Windows.Forms.Label();
            this.textBoxMemo = new System.Windows.Forms.TextBox();
            this.labelRegisteredMemo = new System.Windows.Forms.Label();
            this.listBoxRegisteredMemo = new System.Windows.Forms.ListBox();
            this.buttonClear = new System.Windows.Forms.Button();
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
            this.panelTitle.Size = new System.Drawing.Size(500, 48);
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
            this.labelTitle.Size = new System.Drawing.Size(500, 48);
            this.labelTitle.Text = "주문 상품 메모";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTitle.TabIndex = 1;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // labelMemo
            // 
            this.labelMemo.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelMemo.Location = new System.Drawing.Point(20, 58);
            this.labelMemo.Name = "labelMemo";
            this.labelMemo.Size = new System.Drawing.Size(460, 28);
            this.labelMemo.Text = "메모";
            this.labelMemo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelMemo.TabIndex = 2;
            // 
            // textBoxMemo
            // 
            this.textBoxMemo.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.textBoxMemo.Location = new System.Drawing.Point(20, 88);
            this.textBoxMemo.Name = "textBoxMemo";
            this.textBoxMemo.Multiline = true;
            this.textBoxMemo.Size = new System.Drawing.Size(460, 80);
            this.textBoxMemo.TabIndex = 3;
            // 
            // labelRegisteredMemo
            // 
            this.labelRegisteredMemo.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelRegisteredMemo.Location = new System.Drawing.Point(20, 176);
            this.labelRegisteredMemo.Name = "labelRegisteredMemo";
            this.labelRegisteredMemo.Size = new System.Drawing.Size(460, 28);
            this.labelRegisteredMemo.Text = "등록된 메모";
            this.labelRegisteredMemo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelRegisteredMemo.TabIndex = 4;
            // 
            // listBoxRegisteredMemo
            // 
            this.listBoxRegisteredMemo.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.listBoxRegisteredMemo.Location = new System.Drawing.Point(20, 206);
            this.listBoxRegisteredMemo.Name = "listBoxRegisteredMemo";
            this.listBoxRegisteredMemo.Size = new System.Drawing.Size(460, 170);
            this.listBoxRegisteredMemo.TabIndex = 5;
            this.listBoxRegisteredMemo.Click += new System.EventHandler(this.listBoxRegisteredMemo_Click);
            // 
            // buttonClear
            // 
            this.buttonClear.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.buttonClear.Location = new System.Drawing.Point(20, 392);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(130, 56);
            this.buttonClear.Text = "지우기";
            this.buttonClear.TabIndex = 6;
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.buttonOk.Location = new System.Drawing.Point(180, 392);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(140, 56);
            this.buttonOk.Text = "확인";
            this.buttonOk.TabIndex = 7;
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.buttonCancel.Location = new System.Drawing.Point(330, 392);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(150, 56);
            this.buttonCancel.Text = "취소";
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormOrderGoodsMemo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(500, 466);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonClear);
            this.Controls.Add(this.listBoxRegisteredMemo);
            this.Controls.Add(this.labelRegisteredMemo);
            this.Controls.Add(this.textBoxMemo);
            this.Controls.Add(this.labelMemo);
            this.Controls.Add(this.panelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormOrderGoodsMemo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "주문 상품 메모";
            this.panelTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelMemo;
        private System.Windows.Forms.TextBox textBoxMemo;
        private System.Windows.Forms.Label labelRegisteredMemo;
        private System.Windows.Forms.ListBox listBoxRegisteredMemo;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
    }
}
