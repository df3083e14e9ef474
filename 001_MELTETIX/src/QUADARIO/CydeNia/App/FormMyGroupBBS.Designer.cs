namespace QUADARIO.CydeNia.App
{
    partial class FormMyGroupBBS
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
            this.labelBoardName = new System.Windows.Forms.Label();
            this.labelBoardDesc = new System.Windows.Forms.Label();
            this.listViewNote = new System.Windows.Forms.ListView();
            this.columnHeaderNo = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderTitle = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderWriter = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDate = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderReadCount = new System.Windows.Forms.ColumnHeader();
            this.buttonPrev = new System.Windows.Forms.Button();
            this.labelPage = new System.Windows.Forms.Label();
            this.buttonNext = new System.Windows.Forms.Button();
            this.buttonView = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelBoardName
            // 
            this.labelBoardName.Font = new System.Drawing.Font("맑은 고딕", 14F, System.Drawing.FontStyle.Bold);
            this.labelBoardName.Location = new System.Drawing.Point(10, 8);
            this.labelBoardName.Name = "labelBoardName";
            this.labelBoardName.Size = new System.Drawing.Size(300, 34);
            this.labelBoardName.TabIndex = 0;
            this.labelBoardName.Text = "";
            this.labelBoardName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelBoardDesc
            // 
            this.labelBoardDesc.Font = new System.Drawing.Font("맑은 고딕", 10F);
            this.labelBoardDesc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.labelBoardDesc.Location = new System.Drawing.Point(310, 8);
            this.labelBoardDesc.Name = "labelBoardDesc";
            this.labelBoardDesc.Size = new System.Drawing.Size(580, 34);
            this.labelBoardDesc.TabIndex = 1;
            this.labelBoardDesc.Text = "";
            this.labelBoardDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listViewNote
            // 
            this.listViewNote.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderNo,
            this.columnHeaderTitle,
            this.columnHeaderWriter,
            this.columnHeaderDate,
            this.columnHeaderReadCount});
            this.listViewNote.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.listViewNote.FullRowSelect = true;
            this.listViewNote.GridLines = true;
            this.listViewNote.HideSelection = false;
            this.listViewNote.MultiSelect = false;
            this.listViewNote.Location = new System.Drawing.Point(10, 48);
            this.listViewNote.Name = "listViewNote";
            this.listViewNote.Size = new System.Drawing.Size(880, 440);
            this.listViewNote.TabIndex = 2;
            this.listViewNote.UseCompatibleStateImageBehavior = false;
            this.listViewNote.View = System.Windows.Forms.View.Details;
            this.listViewNote.DoubleClick += new System.EventHandler(this.listViewNote_DoubleClick);
            // 
            // buttonPrev
            // 
            this.buttonPrev.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.buttonPrev.Location = new System.Drawing.Point(10, 498);
            this.buttonPrev.Name = "buttonPrev";
            this.buttonPrev.Size = new System.Drawing.Size(120, 50);
            this.buttonPrev.TabIndex = 3;
            this.buttonPrev.Text = "이전";
            this.buttonPrev.UseVisualStyleBackColor = true;
            this.buttonPrev.Click += new System.EventHandler(this.buttonPrev_Click);
            // 
            // labelPage
            // 
            this.labelPage.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelPage.Location = new System.Drawing.Point(130, 498);
            this.labelPage.Name = "labelPage";
            this.labelPage.Size = new System.Drawing.Size(120, 50);
            this.labelPage.TabIndex = 4;
            this.labelPage.Text = "";
            this.labelPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonNext
            // 
            this.buttonNext.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.buttonNext.Location = new System.Drawing.Point(250, 498);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(120, 50);
            this.buttonNext.TabIndex = 5;
            this.buttonNext.Text = "다음";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // buttonView
            // 
            this.buttonView.Font = new System.Drawing.Font("맑은 고딕", 11F, System.Drawing.FontStyle.Bold);
            this.buttonView.Location = new System.Drawing.Point(770, 498);
            this.buttonView.Name = "buttonView";
            this.buttonView.Size = new System.Drawing.Size(120, 50);
            this.buttonView.TabIndex = 6;
            this.buttonView.Text = "보기";
            this.buttonView.UseVisualStyleBackColor = true;
            this.buttonView.Click += new System.EventHandler(this.buttonView_Click);
            // 
            // columnHeaderNo
            // 
            this.columnHeaderNo.Text = "번호";
            this.columnHeaderNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderNo.Width = 70;
            // 
            // columnHeaderTitle
            // 
            this.columnHeaderTitle.Text = "제목";
            this.columnHeaderTitle.Width = 470;
            // 
            // columnHeaderWriter
            // 
            this.columnHeaderWriter.Text = "작성자";
            this.columnHeaderWriter.Width = 130;
            // 
            // columnHeaderDate
            // 
            this.columnHeaderDate.Text = "작성일";
            this.columnHeaderDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderDate.Width = 120;
            // 
            // columnHeaderReadCount
            // 
            this.columnHeaderReadCount.Text = "조회";
            this.columnHeaderReadCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeaderReadCount.Width = 70;
            // 
            // FormMyGroupBBS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.buttonView);
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.labelPage);
            this.Controls.Add(this.buttonPrev);
            this.Controls.Add(this.listViewNote);
            this.Controls.Add(this.labelBoardDesc);
            this.Controls.Add(this.labelBoardName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormMyGroupBBS";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "게시판";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelBoardName;
        private System.Windows.Forms.Label labelBoardDesc;
        private System.Windows.Forms.ListView listViewNote;
        private System.Windows.Forms.ColumnHeader columnHeaderNo;
        private System.Windows.Forms.ColumnHeader columnHeaderTitle;
        private System.Windows.Forms.ColumnHeader columnHeaderWriter;
        private System.Windows.Forms.ColumnHeader columnHeaderDate;
        private System.Windows.Forms.ColumnHeader columnHeaderReadCount;
        private System.Windows.Forms.Button buttonPrev;
        private System.Windows.Forms.Label labelPage;
        private System.Windows.Forms.Button buttonNext;
        private System.Windows.Forms.Button buttonView;
    }
}
