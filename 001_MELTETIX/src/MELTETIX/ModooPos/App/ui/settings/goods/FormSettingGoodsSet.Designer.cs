namespace MELTETIX.ModooPos.App.ui.settings.goods
{
    partial class FormSettingGoodsSet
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
            this.listViewGoodsSet = new System.Windows.Forms.ListView();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDescription = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderUpdate = new System.Windows.Forms.ColumnHeader();
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.labelReadOnly = new System.Windows.Forms.Label();
            this.buttonNew = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonDelete = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonSave = new MELTETIX.Library.UIControls.control.ColorButton();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("NanumBarunGothic", 16F, System.Drawing.FontStyle.Bold);
            this.labelTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(62)))), ((int)(((byte)(80)))));
            this.labelTitle.Location = new System.Drawing.Point(20, 10);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(600, 40);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "상품 세트";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listViewGoodsSet
            // 
            this.listViewGoodsSet.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderName,
            this.columnHeaderType,
            this.columnHeaderDescription,
            this.columnHeaderUpdate});
            this.listViewGoodsSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.listViewGoodsSet.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.listViewGoodsSet.FullRowSelect = true;
            this.listViewGoodsSet.GridLines = true;
            this.listViewGoodsSet.HideSelection = false;
            this.listViewGoodsSet.Location = new System.Drawing.Point(20, 60);
            this.listViewGoodsSet.MultiSelect = false;
            this.listViewGoodsSet.Name = "listViewGoodsSet";
            this.listViewGoodsSet.Size = new System.Drawing.Size(600, 520);
            this.listViewGoodsSet.TabIndex = 1;
            this.listViewGoodsSet.View = System.Windows.Forms.View.Details;
            this.listViewGoodsSet.SelectedIndexChanged += new System.EventHandler(this.listViewGoodsSet_SelectedIndexChanged);
            // 
            // columnHeaderName
            // 
            this.columnHeaderName.Text = "이름";
            this.columnHeaderName.Width = 170;
            // 
            // columnHeaderType
            // 
            this.columnHeaderType.Text = "유형";
            this.columnHeaderType.Width = 150;
            // 
            // columnHeaderDescription
            // 
            this.columnHeaderDescription.Text = "설명";
            this.columnHeaderDescription.Width = 150;
            // 
            // columnHeaderUpdate
            // 
            this.columnHeaderUpdate.Text = "수정일";
            this.columnHeaderUpdate.Width = 110;
            // 
            // labelName
            // 
            this.labelName.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.labelName.Location = new System.Drawing.Point(650, 60);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(320, 28);
            this.labelName.TabIndex = 2;
            this.labelName.Text = "세트 이름";
            this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxName
            // 
            this.textBoxName.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.textBoxName.Location = new System.Drawing.Point(650, 90);
            this.textBoxName.MaxLength = 50;
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(320, 30);
            this.textBoxName.TabIndex = 3;
            // 
            // labelDescription
            // 
            this.labelDescription.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.labelDescription.Location = new System.Drawing.Point(650, 130);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(320, 28);
            this.labelDescription.TabIndex = 4;
            this.labelDescription.Text = "설명";
            this.labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Font = new System.Drawing.Font("NanumBarunGothic", 12F);
            this.textBoxDescription.Location = new System.Drawing.Point(650, 160);
            this.textBoxDescription.MaxLength = 200;
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new System.Drawing.Size(320, 90);
            this.textBoxDescription.TabIndex = 5;
            // 
            // labelReadOnly
            // 
            this.labelReadOnly.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.labelReadOnly.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.labelReadOnly.Location = new System.Drawing.Point(650, 256);
            this.labelReadOnly.Name = "labelReadOnly";
            this.labelReadOnly.Size = new System.Drawing.Size(320, 48);
            this.labelReadOnly.TabIndex = 6;
            this.labelReadOnly.Text = "";
            this.labelReadOnly.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // buttonNew
            // 
            this.buttonNew.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.buttonNew.Location = new System.Drawing.Point(650, 320);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonNew.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.buttonNew.Size = new System.Drawing.Size(100, 52);
            this.buttonNew.TabIndex = 7;
            this.buttonNew.Text = "새로 만들기";
            this.buttonNew.UseVisualStyleBackColor = false;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Font = new System.Drawing.Font("NanumBarunGothic", 11F);
            this.buttonDelete.Location = new System.Drawing.Point(760, 320);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDelete.NormalTextColor = System.Drawing.Color.White;
            this.buttonDelete.Size = new System.Drawing.Size(100, 52);
            this.buttonDelete.TabIndex = 8;
            this.buttonDelete.Text = "삭제";
            this.buttonDelete.UseVisualStyleBackColor = false;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Font = new System.Drawing.Font("NanumBarunGothic", 11F, System.Drawing.FontStyle.Bold);
            this.buttonSave.Location = new System.Drawing.Point(870, 320);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.buttonSave.NormalTextColor = System.Drawing.Color.White;
            this.buttonSave.Size = new System.Drawing.Size(100, 52);
            this.buttonSave.TabIndex = 9;
            this.buttonSave.Text = "저장";
            this.buttonSave.UseVisualStyleBackColor = false;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // FormSettingGoodsSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonNew);
            this.Controls.Add(this.labelReadOnly);
            this.Controls.Add(this.textBoxDescription);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.listViewGoodsSet);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormSettingGoodsSet";
            this.Text = "상품 세트";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.ListView listViewGoodsSet;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        private System.Windows.Forms.ColumnHeader columnHeaderType;
        private System.Windows.Forms.ColumnHeader columnHeaderDescription;
        private System.Windows.Forms.ColumnHeader columnHeaderUpdate;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.TextBox textBoxDescription;
        private System.Windows.Forms.Label labelReadOnly;
        private MELTETIX.Library.UIControls.control.ColorButton buttonNew;
        private MELTETIX.Library.UIControls.control.ColorButton buttonDelete;
        private MELTETIX.Library.UIControls.control.ColorButton buttonSave;
    }
}
