namespace MELTETIX.ModooPos.App.ui.callStaff
{
    partial class FormCallStaffList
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
            this.listViewCallStaff = new System.Windows.Forms.ListView();
            this.columnHeaderDateTime = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderTable = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMessage = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderRead = new System.Windows.Forms.ColumnHeader();
            this.buttonPrint = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonReadAll = new MELTETIX.Library.UIControls.control.ColorButton();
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
            this.labelTitle.Size = new System.Drawing.Size(640, 56);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "직원 호출 내역";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // listViewCallStaff
            // 
            this.listViewCallStaff.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderDateTime,
            this.columnHeaderTable,
            this.columnHeaderMessage,
            this.columnHeaderRead});
            this.listViewCallStaff.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.listViewCallStaff.FullRowSelect = true;
            this.listViewCallStaff.GridLines = true;
            this.listViewCallStaff.HideSelection = false;
            this.listViewCallStaff.Location = new System.Drawing.Point(20, 72);
            this.listViewCallStaff.MultiSelect = false;
            this.listViewCallStaff.Name = "listViewCallStaff";
            this.listViewCallStaff.Size = new System.Drawing.Size(600, 372);
            this.listViewCallStaff.TabIndex = 1;
            this.listViewCallStaff.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderDateTime
            // 
            this.columnHeaderDateTime.Text = "호출 시각";
            this.columnHeaderDateTime.Width = 120;
            // 
            // columnHeaderTable
            // 
            this.columnHeaderTable.Text = "테이블";
            this.columnHeaderTable.Width = 150;
            // 
            // columnHeaderMessage
            // 
            this.columnHeaderMessage.Text = "내용";
            this.columnHeaderMessage.Width = 250;
            // 
            // columnHeaderRead
            // 
            this.columnHeaderRead.Text = "확인";
            this.columnHeaderRead.Width = 70;
            // 
            // buttonPrint
            // 
            this.buttonPrint.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.buttonPrint.Location = new System.Drawing.Point(20, 464);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonPrint.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.buttonPrint.Size = new System.Drawing.Size(140, 56);
            this.buttonPrint.TabIndex = 2;
            this.buttonPrint.Text = "인쇄";
            this.buttonPrint.UseVisualStyleBackColor = false;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // buttonReadAll
            // 
            this.buttonReadAll.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold);
            this.buttonReadAll.Location = new System.Drawing.Point(300, 464);
            this.buttonReadAll.Name = "buttonReadAll";
            this.buttonReadAll.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.buttonReadAll.NormalTextColor = System.Drawing.Color.White;
            this.buttonReadAll.Size = new System.Drawing.Size(160, 56);
            this.buttonReadAll.TabIndex = 3;
            this.buttonReadAll.Text = "모두 확인";
            this.buttonReadAll.UseVisualStyleBackColor = false;
            this.buttonReadAll.Click += new System.EventHandler(this.buttonReadAll_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.buttonClose.Location = new System.Drawing.Point(472, 464);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonClose.NormalTextColor = System.Drawing.Color.White;
            this.buttonClose.Size = new System.Drawing.Size(148, 56);
            this.buttonClose.TabIndex = 4;
            this.buttonClose.Text = "닫기";
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormCallStaffList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(640, 540);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonReadAll);
            this.Controls.Add(this.buttonPrint);
            this.Controls.Add(this.listViewCallStaff);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormCallStaffList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "직원 호출 내역";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.ListView listViewCallStaff;
        private System.Windows.Forms.ColumnHeader columnHeaderDateTime;
        private System.Windows.Forms.ColumnHeader columnHeaderTable;
        private System.Windows.Forms.ColumnHeader columnHeaderMessage;
        private System.Windows.Forms.ColumnHeader columnHeaderRead;
        private MELTETIX.Library.UIControls.control.ColorButton buttonPrint;
        private MELTETIX.Library.UIControls.control.ColorButton buttonReadAll;
        private MELTETIX.Library.UIControls.control.ColorButton buttonClose;
    }
}
