namespace MELTETIX.ModooPos.App.ui.waitingNumber
{
    partial class FormWaitingNumberList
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
            this.labelTitle = new System.Windows.Forms.Label();
            this.listViewWaitingNumber = new System.Windows.Forms.ListView();
            this.columnHeaderNumber = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderTime = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderPhone = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderPersons = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderStatus = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMemo = new System.Windows.Forms.ColumnHeader();
            this.buttonPrint = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonCancelWaiting = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonComplete = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonClose = new MELTETIX.Library.UIControls.control.ColorButton();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(62)))), ((int)(((byte)(80)))));
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTitle.Font = new System.Drawing.Font("NanumBarunGothic", 14F, System.Drawing.FontStyle.Bold);
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(700, 56);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "대기번호 목록";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // listViewWaitingNumber
            // 
            this.listViewWaitingNumber.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderNumber,
            this.columnHeaderTime,
            this.columnHeaderName,
            this.columnHeaderPhone,
            this.columnHeaderPersons,
            this.columnHeaderStatus,
            this.columnHeaderMemo});
            this.listViewWaitingNumber.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.listViewWaitingNumber.FullRowSelect = true;
            this.listViewWaitingNumber.GridLines = true;
            this.listViewWaitingNumber.HideSelection = false;
            this.listViewWaitingNumber.Location = new System.Drawing.Point(20, 72);
            this.listViewWaitingNumber.MultiSelect = false;
            this.listViewWaitingNumber.Name = "listViewWaitingNumber";
            this.listViewWaitingNumber.Size = new System.Drawing.Size(660, 392);
            this.listViewWaitingNumber.TabIndex = 1;
            this.listViewWaitingNumber.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderNumber
            // 
            this.columnHeaderNumber.Text = "번호";
            this.columnHeaderNumber.Width = 70;
            this.columnHeaderNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeaderTime
            // 
            this.columnHeaderTime.Text = "접수 시각";
            this.columnHeaderTime.Width = 100;
            // 
            // columnHeaderName
            // 
            this.columnHeaderName.Text = "이름";
            this.columnHeaderName.Width = 100;
            // 
            // columnHeaderPhone
            // 
            this.columnHeaderPhone.Text = "전화번호";
            this.columnHeaderPhone.Width = 140;
            // 
            // columnHeaderPersons
            // 
            this.columnHeaderPersons.Text = "인원";
            this.columnHeaderPersons.Width = 60;
            this.columnHeaderPersons.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeaderStatus
            // 
            this.columnHeaderStatus.Text = "상태";
            this.columnHeaderStatus.Width = 80;
            // 
            // columnHeaderMemo
            // 
            this.columnHeaderMemo.Text = "메모";
            this.columnHeaderMemo.Width = 106;
            // 
            // buttonPrint
            // 
            this.buttonPrint.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.buttonPrint.Location = new System.Drawing.Point(20, 484);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonPrint.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.buttonPrint.Size = new System.Drawing.Size(120, 56);
            this.buttonPrint.TabIndex = 2;
            this.buttonPrint.Text = "인쇄";
            this.buttonPrint.UseVisualStyleBackColor = false;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // buttonCancelWaiting
            // 
            this.buttonCancelWaiting.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.buttonCancelWaiting.Location = new System.Drawing.Point(152, 484);
            this.buttonCancelWaiting.Name = "buttonCancelWaiting";
            this.buttonCancelWaiting.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonCancelWaiting.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.buttonCancelWaiting.Size = new System.Drawing.Size(120, 56);
            this.buttonCancelWaiting.TabIndex = 3;
            this.buttonCancelWaiting.Text = "대기 취소";
            this.buttonCancelWaiting.UseVisualStyleBackColor = false;
            this.buttonCancelWaiting.Click += new System.EventHandler(this.buttonCancelWaiting_Click);
            // 
            // buttonComplete
            // 
            this.buttonComplete.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold);
            this.buttonComplete.Location = new System.Drawing.Point(400, 484);
            this.buttonComplete.Name = "buttonComplete";
            this.buttonComplete.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.buttonComplete.NormalTextColor = System.Drawing.Color.White;
            this.buttonComplete.Size = new System.Drawing.Size(140, 56);
            this.buttonComplete.TabIndex = 4;
            this.buttonComplete.Text = "입장 완료";
            this.buttonComplete.UseVisualStyleBackColor = false;
            this.buttonComplete.Click += new System.EventHandler(this.buttonComplete_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.buttonClose.Location = new System.Drawing.Point(552, 484);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonClose.NormalTextColor = System.Drawing.Color.White;
            this.buttonClose.Size = new System.Drawing.Size(128, 56);
            this.buttonClose.TabIndex = 5;
            this.buttonClose.Text = "닫기";
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormWaitingNumberList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(700, 560);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonComplete);
            this.Controls.Add(this.buttonCancelWaiting);
            this.Controls.Add(this.buttonPrint);
            this.Controls.Add(this.listViewWaitingNumber);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormWaitingNumberList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "대기번호 목록";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.ListView listViewWaitingNumber;
        private System.Windows.Forms.ColumnHeader columnHeaderNumber;
        private System.Windows.Forms.ColumnHeader columnHeaderTime;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        private System.Windows.Forms.ColumnHeader columnHeaderPhone;
        private System.Windows.Forms.ColumnHeader columnHeaderPersons;
        private System.Windows.Forms.ColumnHeader columnHeaderStatus;
        private System.Windows.Forms.ColumnHeader columnHeaderMemo;
        private MELTETIX.Library.UIControls.control.ColorButton buttonPrint;
        private MELTETIX.Library.UIControls.control.ColorButton buttonCancelWaiting;
        private MELTETIX.Library.UIControls.control.ColorButton buttonComplete;
        private MELTETIX.Library.UIControls.control.ColorButton buttonClose;
    }
}
