namespace MELTETIX.ModooPos.App.ui.popup.payment
{
    partial class FormPaymentSplit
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
            this.labelTotal = new System.Windows.Forms.Label();
            this.labelTotalValue = new System.Windows.Forms.Label();
            this.labelPaid = new System.Windows.Forms.Label();
            this.labelPaidValue = new System.Windows.Forms.Label();
            this.labelRemain = new System.Windows.Forms.Label();
            this.labelRemainValue = new System.Windows.Forms.Label();
            this.listViewSplit = new System.Windows.Forms.ListView();
            this.columnHeaderSplitNo = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSplitType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSplitAmount = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSplitStatus = new System.Windows.Forms.ColumnHeader();
            this.panelPayment = new System.Windows.Forms.Panel();
            this.labelMenu = new System.Windows.Forms.Label();
            this.listViewMenu = new System.Windows.Forms.ListView();
            this.columnHeaderMenuName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMenuAmount = new System.Windows.Forms.ColumnHeader();
            this.labelCount = new System.Windows.Forms.Label();
            this.textBoxCount = new System.Windows.Forms.TextBox();
            this.buttonOneOfN = new System.Windows.Forms.Button();
            this.labelAmount = new System.Windows.Forms.Label();
            this.textBoxAmount = new System.Windows.Forms.TextBox();
            this.buttonPay = new System.Windows.Forms.Button();
            this.buttonCancelSplit = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panelTitle.SuspendLayout();
            this.panelPayment.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTitle
            // 
            this.panelTitle.Controls.Add(this.labelTitle);
            this.panelTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(75)))), ((int)(((byte)(106)))));
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(800, 48);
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
            this.labelTitle.Size = new System.Drawing.Size(800, 48);
            this.labelTitle.Text = "분할 결제";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTitle.TabIndex = 1;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // labelTotal
            // 
            this.labelTotal.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelTotal.Location = new System.Drawing.Point(20, 60);
            this.labelTotal.Name = "labelTotal";
            this.labelTotal.Size = new System.Drawing.Size(120, 30);
            this.labelTotal.Text = "주문 금액";
            this.labelTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTotal.TabIndex = 2;
            // 
            // labelTotalValue
            // 
            this.labelTotalValue.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelTotalValue.Location = new System.Drawing.Point(140, 60);
            this.labelTotalValue.Name = "labelTotalValue";
            this.labelTotalValue.Size = new System.Drawing.Size(200, 30);
            this.labelTotalValue.Text = "";
            this.labelTotalValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelTotalValue.TabIndex = 3;
            // 
            // labelPaid
            // 
            this.labelPaid.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelPaid.Location = new System.Drawing.Point(20, 94);
            this.labelPaid.Name = "labelPaid";
            this.labelPaid.Size = new System.Drawing.Size(120, 30);
            this.labelPaid.Text = "결제 금액";
            this.labelPaid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelPaid.TabIndex = 4;
            // 
            // labelPaidValue
            // 
            this.labelPaidValue.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelPaidValue.Location = new System.Drawing.Point(140, 94);
            this.labelPaidValue.Name = "labelPaidValue";
            this.labelPaidValue.Size = new System.Drawing.Size(200, 30);
            this.labelPaidValue.Text = "";
            this.labelPaidValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelPaidValue.TabIndex = 5;
            // 
            // labelRemain
            // 
            this.labelRemain.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.labelRemain.Location = new System.Drawing.Point(20, 128);
            this.labelRemain.Name = "labelRemain";
            this.labelRemain.Size = new System.Drawing.Size(120, 30);
            this.labelRemain.Text = "남은 금액";
            this.labelRemain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelRemain.TabIndex = 6;
            // 
            // labelRemainValue
            // 
            this.labelRemainValue.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.labelRemainValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(80)))), ((int)(((byte)(60)))));
            this.labelRemainValue.Location = new System.Drawing.Point(140, 128);
            this.labelRemainValue.Name = "labelRemainValue";
            this.labelRemainValue.Size = new System.Drawing.Size(200, 30);
            this.labelRemainValue.Text = "";
            this.labelRemainValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelRemainValue.TabIndex = 7;
            // 
            // listViewSplit
            // 
            this.listViewSplit.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderSplitNo,
            this.columnHeaderSplitType,
            this.columnHeaderSplitAmount,
            this.columnHeaderSplitStatus});
            this.listViewSplit.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.listViewSplit.FullRowSelect = true;
            this.listViewSplit.GridLines = true;
            this.listViewSplit.HideSelection = false;
            this.listViewSplit.Location = new System.Drawing.Point(20, 170);
            this.listViewSplit.Name = "listViewSplit";
            this.listViewSplit.MultiSelect = false;
            this.listViewSplit.Size = new System.Drawing.Size(320, 330);
            this.listViewSplit.View = System.Windows.Forms.View.Details;
            this.listViewSplit.TabIndex = 8;
            // 
            // columnHeaderSplitNo
            // 
            this.columnHeaderSplitNo.Text = "번호";
            this.columnHeaderSplitNo.Width = 50;
            // 
            // columnHeaderSplitType
            // 
            this.columnHeaderSplitType.Text = "결제수단";
            this.columnHeaderSplitType.Width = 90;
            // 
            // columnHeaderSplitAmount
            // 
            this.columnHeaderSplitAmount.Text = "금액";
            this.columnHeaderSplitAmount.Width = 100;
            // 
            // columnHeaderSplitStatus
            // 
            this.columnHeaderSplitStatus.Text = "상태";
            this.columnHeaderSplitStatus.Width = 70;
            // 
            // panelPayment
            // 
            this.panelPayment.Controls.Add(this.labelMenu);
            this.panelPayment.Controls.Add(this.listViewMenu);
            this.panelPayment.Controls.Add(this.labelCount);
            this.panelPayment.Controls.Add(this.textBoxCount);
            this.panelPayment.Controls.Add(this.buttonOneOfN);
            this.panelPayment.Controls.Add(this.labelAmount);
            this.panelPayment.Controls.Add(this.textBoxAmount);
            this.panelPayment.Controls.Add(this.buttonPay);
            this.panelPayment.Location = new System.Drawing.Point(360, 56);
            this.panelPayment.Name = "panelPayment";
            this.panelPayment.Size = new System.Drawing.Size(420, 450);
            this.panelPayment.TabIndex = 9;
            // 
            // labelMenu
            // 
            this.labelMenu.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelMenu.Location = new System.Drawing.Point(0, 4);
            this.labelMenu.Name = "labelMenu";
            this.labelMenu.Size = new System.Drawing.Size(420, 26);
            this.labelMenu.Text = "메뉴별 분할 (선택한 메뉴 금액)";
            this.labelMenu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelMenu.TabIndex = 10;
            // 
            // listViewMenu
            // 
            this.listViewMenu.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderMenuName,
            this.columnHeaderMenuAmount});
            this.listViewMenu.CheckBoxes = true;
            this.listViewMenu.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.listViewMenu.FullRowSelect = true;
            this.listViewMenu.GridLines = true;
            this.listViewMenu.HideSelection = false;
            this.listViewMenu.Location = new System.Drawing.Point(0, 34);
            this.listViewMenu.Name = "listViewMenu";
            this.listViewMenu.MultiSelect = false;
            this.listViewMenu.Size = new System.Drawing.Size(420, 220);
            this.listViewMenu.View = System.Windows.Forms.View.Details;
            this.listViewMenu.TabIndex = 11;
            this.listViewMenu.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listViewMenu_ItemChecked);
            // 
            // columnHeaderMenuName
            // 
            this.columnHeaderMenuName.Text = "메뉴";
            this.columnHeaderMenuName.Width = 280;
            // 
            // columnHeaderMenuAmount
            // 
            this.columnHeaderMenuAmount.Text = "금액";
            this.columnHeaderMenuAmount.Width = 120;
            // 
            // labelCount
            // 
            this.labelCount.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelCount.Location = new System.Drawing.Point(0, 266);
            this.labelCount.Name = "labelCount";
            this.labelCount.Size = new System.Drawing.Size(120, 34);
            this.labelCount.Text = "N분의 1";
            this.labelCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelCount.TabIndex = 12;
            // 
            // textBoxCount
            // 
            this.textBoxCount.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.textBoxCount.Location = new System.Drawing.Point(130, 268);
            this.textBoxCount.Name = "textBoxCount";
            this.textBoxCount.Size = new System.Drawing.Size(120, 30);
            this.textBoxCount.TabIndex = 13;
            // 
            // buttonOneOfN
            // 
            this.buttonOneOfN.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.buttonOneOfN.Location = new System.Drawing.Point(260, 264);
            this.buttonOneOfN.Name = "buttonOneOfN";
            this.buttonOneOfN.Size = new System.Drawing.Size(160, 38);
            this.buttonOneOfN.Text = "나누기";
            this.buttonOneOfN.TabIndex = 14;
            this.buttonOneOfN.UseVisualStyleBackColor = true;
            this.buttonOneOfN.Click += new System.EventHandler(this.buttonOneOfN_Click);
            // 
            // labelAmount
            // 
            this.labelAmount.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelAmount.Location = new System.Drawing.Point(0, 314);
            this.labelAmount.Name = "labelAmount";
            this.labelAmount.Size = new System.Drawing.Size(120, 34);
            this.labelAmount.Text = "결제할 금액";
            this.labelAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelAmount.TabIndex = 15;
            // 
            // textBoxAmount
            // 
            this.textBoxAmount.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.textBoxAmount.Location = new System.Drawing.Point(130, 314);
            this.textBoxAmount.Name = "textBoxAmount";
            this.textBoxAmount.Size = new System.Drawing.Size(290, 34);
            this.textBoxAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxAmount.TabIndex = 16;
            // 
            // buttonPay
            // 
            this.buttonPay.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.buttonPay.Location = new System.Drawing.Point(0, 370);
            this.buttonPay.Name = "buttonPay";
            this.buttonPay.Size = new System.Drawing.Size(420, 64);
            this.buttonPay.Text = "결제";
            this.buttonPay.TabIndex = 17;
            this.buttonPay.UseVisualStyleBackColor = true;
            this.buttonPay.Click += new System.EventHandler(this.buttonPay_Click);
            // 
            // buttonCancelSplit
            // 
            this.buttonCancelSplit.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.buttonCancelSplit.Location = new System.Drawing.Point(20, 516);
            this.buttonCancelSplit.Name = "buttonCancelSplit";
            this.buttonCancelSplit.Size = new System.Drawing.Size(200, 56);
            this.buttonCancelSplit.Text = "선택 결제 취소";
            this.buttonCancelSplit.TabIndex = 18;
            this.buttonCancelSplit.UseVisualStyleBackColor = true;
            this.buttonCancelSplit.Click += new System.EventHandler(this.buttonCancelSplit_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.buttonClose.Location = new System.Drawing.Point(620, 516);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(160, 56);
            this.buttonClose.Text = "닫기";
            this.buttonClose.TabIndex = 19;
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormPaymentSplit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 590);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonCancelSplit);
            this.Controls.Add(this.panelPayment);
            this.Controls.Add(this.listViewSplit);
            this.Controls.Add(this.labelRemainValue);
            this.Controls.Add(this.labelRemain);
            this.Controls.Add(this.labelPaidValue);
            this.Controls.Add(this.labelPaid);
            this.Controls.Add(this.labelTotalValue);
            this.Controls.Add(this.labelTotal);
            this.Controls.Add(this.panelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormPaymentSplit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "분할 결제";
            this.panelTitle.ResumeLayout(false);
            this.panelPayment.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelTotal;
        private System.Windows.Forms.Label labelTotalValue;
        private System.Windows.Forms.Label labelPaid;
        private System.Windows.Forms.Label labelPaidValue;
        private System.Windows.Forms.Label labelRemain;
        private System.Windows.Forms.Label labelRemainValue;
        private System.Windows.Forms.ListView listViewSplit;
        private System.Windows.Forms.ColumnHeader columnHeaderSplitNo;
        private System.Windows.Forms.ColumnHeader columnHeaderSplitType;
        private System.Windows.Forms.ColumnHeader columnHeaderSplitAmount;
        private System.Windows.Forms.ColumnHeader columnHeaderSplitStatus;
        private System.Windows.Forms.Panel panelPayment;
        private System.Windows.Forms.Label labelMenu;
        private System.Windows.Forms.ListView listViewMenu;
        private System.Windows.Forms.ColumnHeader columnHeaderMenuName;
        private System.Windows.Forms.ColumnHeader columnHeaderMenuAmount;
        private System.Windows.Forms.Label labelCount;
        private System.Windows.Forms.TextBox textBoxCount;
        private System.Windows.Forms.Button buttonOneOfN;
        private System.Windows.Forms.Label labelAmount;
        private System.Windows.Forms.TextBox textBoxAmount;
        private System.Windows.Forms.Button buttonPay;
        private System.Windows.Forms.Button buttonCancelSplit;
        private System.Windows.Forms.Button buttonClose;
    }
}
