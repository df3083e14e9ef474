namespace MELTETIX.ModooPos.App.ui.order
{
    partial class Inputfrm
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
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelPhoneNo = new System.Windows.Forms.Label();
            this.textBoxPhoneNo = new System.Windows.Forms.TextBox();
            this.labelZipcode = new System.Windows.Forms.Label();
            this.textBoxZipcode = new System.Windows.Forms.TextBox();
            this.labelJibunAddr1 = new System.Windows.Forms.Label();
            this.textBoxJibunAddr1 = new System.Windows.Forms.TextBox();
            this.labelJibunAddr2 = new System.Windows.Forms.Label();
            this.textBoxJibunAddr2 = new System.Windows.Forms.TextBox();
            this.labelNewZipcode = new System.Windows.Forms.Label();
            this.textBoxNewZipcode = new System.Windows.Forms.TextBox();
            this.labelRoadAddr1 = new System.Windows.Forms.Label();
            this.textBoxRoadAddr1 = new System.Windows.Forms.TextBox();
            this.labelRoadAddr2 = new System.Windows.Forms.Label();
            this.textBoxRoadAddr2 = new System.Windows.Forms.TextBox();
            this.labelOrderMemo = new System.Windows.Forms.Label();
            this.textBoxOrderMemo = new System.Windows.Forms.TextBox();
            this.labelPrepaidCompany = new System.Windows.Forms.Label();
            this.textBoxPrepaidCompany = new System.Windows.Forms.TextBox();
            this.checkBoxAptBlg = new System.Windows.Forms.CheckBox();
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
            this.panelTitle.Size = new System.Drawing.Size(520, 48);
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
            this.labelTitle.Size = new System.Drawing.Size(520, 48);
            this.labelTitle.Text = "고객 입력";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTitle.TabIndex = 1;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // labelName
            // 
            this.labelName.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelName.Location = new System.Drawing.Point(20, 60);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(120, 30);
            this.labelName.Text = "이름";
            this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelName.TabIndex = 2;
            // 
            // textBoxName
            // 
            this.textBoxName.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.textBoxName.Location = new System.Drawing.Point(140, 60);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(360, 30);
            this.textBoxName.TabIndex = 3;
            // 
            // labelPhoneNo
            // 
            this.labelPhoneNo.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelPhoneNo.Location = new System.Drawing.Point(20, 96);
            this.labelPhoneNo.Name = "labelPhoneNo";
            this.labelPhoneNo.Size = new System.Drawing.Size(120, 30);
            this.labelPhoneNo.Text = "전화번호";
            this.labelPhoneNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelPhoneNo.TabIndex = 4;
            // 
            // textBoxPhoneNo
            // 
            this.textBoxPhoneNo.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.textBoxPhoneNo.Location = new System.Drawing.Point(140, 96);
            this.textBoxPhoneNo.Name = "textBoxPhoneNo";
            this.textBoxPhoneNo.Size = new System.Drawing.Size(360, 30);
            this.textBoxPhoneNo.TabIndex = 5;
            // 
            // labelZipcode
            // 
            this.labelZipcode.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelZipcode.Location = new System.Drawing.Point(20, 132);
            this.labelZipcode.Name = "labelZipcode";
            this.labelZipcode.Size = new System.Drawing.Size(120, 30);
            this.labelZipcode.Text = "우편번호";
            this.labelZipcode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelZipcode.TabIndex = 6;
            // 
            // textBoxZipcode
            // 
            this.textBoxZipcode.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.textBoxZipcode.Location = new System.Drawing.Point(140, 132);
            this.textBoxZipcode.Name = "textBoxZipcode";
            this.textBoxZipcode.Size = new System.Drawing.Size(360, 30);
            this.textBoxZipcode.TabIndex = 7;
            // 
            // labelJibunAddr1
            // 
            this.labelJibunAddr1.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelJibunAddr1.Location = new System.Drawing.Point(20, 168);
            this.labelJibunAddr1.Name = "labelJibunAddr1";
            this.labelJibunAddr1.Size = new System.Drawing.Size(120, 30);
            this.labelJibunAddr1.Text = "지번 주소";
            this.labelJibunAddr1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelJibunAddr1.TabIndex = 8;
            // 
            // textBoxJibunAddr1
            // 
            this.textBoxJibunAddr1.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.textBoxJibunAddr1.Location = new System.Drawing.Point(140, 168);
            this.textBoxJibunAddr1.Name = "textBoxJibunAddr1";
            this.textBoxJibunAddr1.Size = new System.Drawing.Size(360, 30);
            this.textBoxJibunAddr1.TabIndex = 9;
            // 
            // labelJibunAddr2
            // 
            this.labelJibunAddr2.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelJibunAddr2.Location = new System.Drawing.Point(20, 204);
            this.labelJibunAddr2.Name = "labelJibunAddr2";
            this.labelJibunAddr2.Size = new System.Drawing.Size(120, 30);
            this.labelJibunAddr2.Text = "지번 상세";
            this.labelJibunAddr2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelJibunAddr2.TabIndex = 10;
            // 
            // textBoxJibunAddr2
            // 
            this.textBoxJibunAddr2.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.textBoxJibunAddr2.Location = new System.Drawing.Point(140, 204);
            this.textBoxJibunAddr2.Name = "textBoxJibunAddr2";
            this.textBoxJibunAddr2.Size = new System.Drawing.Size(360, 30);
            this.textBoxJibunAddr2.TabIndex = 11;
            // 
            // labelNewZipcode
            // 
            this.labelNewZipcode.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelNewZipcode.Location = new System.Drawing.Point(20, 240);
            this.labelNewZipcode.Name = "labelNewZipcode";
            this.labelNewZipcode.Size = new System.Drawing.Size(120, 30);
            this.labelNewZipcode.Text = "새 우편번호";
            this.labelNewZipcode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelNewZipcode.TabIndex = 12;
            // 
            // textBoxNewZipcode
            // 
            this.textBoxNewZipcode.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.textBoxNewZipcode.Location = new System.Drawing.Point(140, 240);
            this.textBoxNewZipcode.Name = "textBoxNewZipcode";
            this.textBoxNewZipcode.Size = new System.Drawing.Size(360, 30);
            this.textBoxNewZipcode.TabIndex = 13;
            // 
            // labelRoadAddr1
            // 
            this.labelRoadAddr1.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelRoadAddr1.Location = new System.Drawing.Point(20, 276);
            this.labelRoadAddr1.Name = "labelRoadAddr1";
            this.labelRoadAddr1.Size = new System.Drawing.Size(120, 30);
            this.labelRoadAddr1.Text = "도로명 주소";
            this.labelRoadAddr1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelRoadAddr1.TabIndex = 14;
            // 
            // textBoxRoadAddr1
            // 
            this.textBoxRoadAddr1.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.textBoxRoadAddr1.Location = new System.Drawing.Point(140, 276);
            this.textBoxRoadAddr1.Name = "textBoxRoadAddr1";
            this.textBoxRoadAddr1.Size = new System.Drawing.Size(360, 30);
            this.textBoxRoadAddr1.TabIndex = 15;
            // 
            // labelRoadAddr2
            // 
            this.labelRoadAddr2.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelRoadAddr2.Location = new System.Drawing.Point(20, 312);
            this.labelRoadAddr2.Name = "labelRoadAddr2";
            this.labelRoadAddr2.Size = new System.Drawing.Size(120, 30);
            this.labelRoadAddr2.Text = "도로명 상세";
            this.labelRoadAddr2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelRoadAddr2.TabIndex = 16;
            // 
            // textBoxRoadAddr2
            // 
            this.textBoxRoadAddr2.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.textBoxRoadAddr2.Location = new System.Drawing.Point(140, 312);
            this.textBoxRoadAddr2.Name = "textBoxRoadAddr2";
            this.textBoxRoadAddr2.Size = new System.Drawing.Size(360, 30);
            this.textBoxRoadAddr2.TabIndex = 17;
            // 
            // labelOrderMemo
            // 
            this.labelOrderMemo.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelOrderMemo.Location = new System.Drawing.Point(20, 348);
            this.labelOrderMemo.Name = "labelOrderMemo";
            this.labelOrderMemo.Size = new System.Drawing.Size(120, 30);
            this.labelOrderMemo.Text = "주문 메모";
            this.labelOrderMemo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelOrderMemo.TabIndex = 18;
            // 
            // textBoxOrderMemo
            // 
            this.textBoxOrderMemo.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.textBoxOrderMemo.Location = new System.Drawing.Point(140, 348);
            this.textBoxOrderMemo.Name = "textBoxOrderMemo";
            this.textBoxOrderMemo.Size = new System.Drawing.Size(360, 30);
            this.textBoxOrderMemo.TabIndex = 19;
            // 
            // labelPrepaidCompany
            // 
            this.labelPrepaidCompany.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelPrepaidCompany.Location = new System.Drawing.Point(20, 384);
            this.labelPrepaidCompany.Name = "labelPrepaidCompany";
            this.labelPrepaidCompany.Size = new System.Drawing.Size(120, 30);
            this.labelPrepaidCompany.Text = "선불 회사";
            this.labelPrepaidCompany.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelPrepaidCompany.TabIndex = 20;
            // 
            // textBoxPrepaidCompany
            // 
            this.textBoxPrepaidCompany.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.textBoxPrepaidCompany.Location = new System.Drawing.Point(140, 384);
            this.textBoxPrepaidCompany.Name = "textBoxPrepaidCompany";
            this.textBoxPrepaidCompany.Size = new System.Drawing.Size(360, 30);
            this.textBoxPrepaidCompany.TabIndex = 21;
            // 
            // checkBoxAptBlg
            // 
            this.checkBoxAptBlg.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.checkBoxAptBlg.Location = new System.Drawing.Point(140, 420);
            this.checkBoxAptBlg.Name = "checkBoxAptBlg";
            this.checkBoxAptBlg.Size = new System.Drawing.Size(360, 30);
            this.checkBoxAptBlg.Text = "아파트 / 건물";
            this.checkBoxAptBlg.TabIndex = 22;
            // 
            // Inputfrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(520, 470);
            this.Controls.Add(this.checkBoxAptBlg);
            this.Controls.Add(this.textBoxPrepaidCompany);
            this.Controls.Add(this.labelPrepaidCompany);
            this.Controls.Add(this.textBoxOrderMemo);
            this.Controls.Add(this.labelOrderMemo);
            this.Controls.Add(this.textBoxRoadAddr2);
            this.Controls.Add(this.labelRoadAddr2);
            this.Controls.Add(this.textBoxRoadAddr1);
            this.Controls.Add(this.labelRoadAddr1);
            this.Controls.Add(this.textBoxNewZipcode);
            this.Controls.Add(this.labelNewZipcode);
            this.Controls.Add(this.textBoxJibunAddr2);
            this.Controls.Add(this.labelJibunAddr2);
            this.Controls.Add(this.textBoxJibunAddr1);
            this.Controls.Add(this.labelJibunAddr1);
            this.Controls.Add(this.textBoxZipcode);
            this.Controls.Add(this.labelZipcode);
            this.Controls.Add(this.textBoxPhoneNo);
            this.Controls.Add(this.labelPhoneNo);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.panelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Inputfrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "고객 입력";
            this.panelTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label labelPhoneNo;
        private System.Windows.Forms.TextBox textBoxPhoneNo;
        private System.Windows.Forms.Label labelZipcode;
        private System.Windows.Forms.TextBox textBoxZipcode;
        private System.Windows.Forms.Label labelJibunAddr1;
        private System.Windows.Forms.TextBox textBoxJibunAddr1;
        private System.Windows.Forms.Label labelJibunAddr2;
        private System.Windows.Forms.TextBox textBoxJibunAddr2;
        private System.Windows.Forms.Label labelNewZipcode;
        private System.Windows.Forms.TextBox textBoxNewZipcode;
        private System.Windows.Forms.Label labelRoadAddr1;
        private System.Windows.Forms.TextBox textBoxRoadAddr1;
        private System.Windows.Forms.Label labelRoadAddr2;
        private System.Windows.Forms.TextBox textBoxRoadAddr2;
        private System.Windows.Forms.Label labelOrderMemo;
        private System.Windows.Forms.TextBox textBoxOrderMemo;
        private System.Windows.Forms.Label labelPrepaidCompany;
        private System.Windows.Forms.TextBox textBoxPrepaidCompany;
        private System.Windows.Forms.CheckBox checkBoxAptBlg;
    }
}
