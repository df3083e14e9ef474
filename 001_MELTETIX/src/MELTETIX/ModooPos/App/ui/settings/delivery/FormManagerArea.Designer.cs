namespace MELTETIX.ModooPos.App.ui.settings.delivery
{
    partial class FormManagerArea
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
            this.labelAreaTitle = new System.Windows.Forms.Label();
            this.listViewArea = new System.Windows.Forms.ListView();
            this.columnHeaderAreaGubun = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderAreaTitle = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderAreaDisplay = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderAreaAddress = new System.Windows.Forms.ColumnHeader();
            this.labelAreaGubun = new System.Windows.Forms.Label();
            this.comboBoxAreaGubun = new System.Windows.Forms.ComboBox();
            this.labelAreaName = new System.Windows.Forms.Label();
            this.textBoxAreaTitle = new System.Windows.Forms.TextBox();
            this.labelAreaDisplay = new System.Windows.Forms.Label();
            this.textBoxAreaDisplay = new System.Windows.Forms.TextBox();
            this.labelAreaAddress = new System.Windows.Forms.Label();
            this.textBoxAreaAddress = new System.Windows.Forms.TextBox();
            this.buttonAreaAdd = new System.Windows.Forms.Button();
            this.buttonAreaUpdate = new System.Windows.Forms.Button();
            this.buttonAreaDelete = new System.Windows.Forms.Button();
            this.labelBuildingTitle = new System.Windows.Forms.Label();
            this.listViewBuilding = new System.Windows.Forms.ListView();
            this.columnHeaderBuildingType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderBuildingName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderBuildingAlias = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderBuildingAddress = new System.Windows.Forms.ColumnHeader();
            this.labelBuildingType = new System.Windows.Forms.Label();
            this.comboBoxBuildingType = new System.Windows.Forms.ComboBox();
            this.labelBuildingName = new System.Windows.Forms.Label();
            this.textBoxBuildingName = new System.Windows.Forms.TextBox();
            this.labelBuildingAlias = new System.Windows.Forms.Label();
            this.textBoxBuildingAlias = new System.Windows.Forms.TextBox();
            this.labelBuildingAddress = new System.Windows.Forms.Label();
            this.textBoxBuildingAddress = new System.Windows.Forms.TextBox();
            this.buttonBuildingAdd = new System.Windows.Forms.Button();
            this.buttonBuildingDelete = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelAreaTitle
            // 
            this.labelAreaTitle.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.labelAreaTitle.Location = new System.Drawing.Point(10, 8);
            this.labelAreaTitle.Name = "labelAreaTitle";
            this.labelAreaTitle.Size = new System.Drawing.Size(480, 32);
            this.labelAreaTitle.TabIndex = 0;
            this.labelAreaTitle.Text = "배달 지역 (동)";
            this.labelAreaTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listViewArea
            // 
            this.listViewArea.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderAreaGubun,
            this.columnHeaderAreaTitle,
            this.columnHeaderAreaDisplay,
            this.columnHeaderAreaAddress});
            this.listViewArea.Font = new System.Drawing.Font("맑은 고딕", 10F);
            this.listViewArea.FullRowSelect = true;
            this.listViewArea.GridLines = true;
            this.listViewArea.HideSelection = false;
            this.listViewArea.MultiSelect = false;
            this.listViewArea.Location = new System.Drawing.Point(10, 44);
            this.listViewArea.Name = "listViewArea";
            this.listViewArea.Size = new System.Drawing.Size(480, 350);
            this.listViewArea.TabIndex = 1;
            this.listViewArea.UseCompatibleStateImageBehavior = false;
            this.listViewArea.View = System.Windows.Forms.View.Details;
            this.listViewArea.SelectedIndexChanged += new System.EventHandler(this.listViewArea_SelectedIndexChanged);
            // 
            // labelAreaGubun
            // 
            this.labelAreaGubun.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelAreaGubun.Location = new System.Drawing.Point(10, 404);
            this.labelAreaGubun.Name = "labelAreaGubun";
            this.labelAreaGubun.Size = new System.Drawing.Size(100, 30);
            this.labelAreaGubun.TabIndex = 2;
            this.labelAreaGubun.Text = "구분";
            this.labelAreaGubun.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxAreaGubun
            // 
            this.comboBoxAreaGubun.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.comboBoxAreaGubun.Location = new System.Drawing.Point(110, 404);
            this.comboBoxAreaGubun.Name = "comboBoxAreaGubun";
            this.comboBoxAreaGubun.Size = new System.Drawing.Size(150, 28);
            this.comboBoxAreaGubun.TabIndex = 3;
            this.comboBoxAreaGubun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // labelAreaName
            // 
            this.labelAreaName.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelAreaName.Location = new System.Drawing.Point(10, 440);
            this.labelAreaName.Name = "labelAreaName";
            this.labelAreaName.Size = new System.Drawing.Size(100, 30);
            this.labelAreaName.TabIndex = 4;
            this.labelAreaName.Text = "지역명";
            this.labelAreaName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxAreaTitle
            // 
            this.textBoxAreaTitle.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.textBoxAreaTitle.Location = new System.Drawing.Point(110, 440);
            this.textBoxAreaTitle.Name = "textBoxAreaTitle";
            this.textBoxAreaTitle.Size = new System.Drawing.Size(380, 27);
            this.textBoxAreaTitle.TabIndex = 5;
            // 
            // labelAreaDisplay
            // 
            this.labelAreaDisplay.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelAreaDisplay.Location = new System.Drawing.Point(10, 476);
            this.labelAreaDisplay.Name = "labelAreaDisplay";
            this.labelAreaDisplay.Size = new System.Drawing.Size(100, 30);
            this.labelAreaDisplay.TabIndex = 6;
            this.labelAreaDisplay.Text = "표시주소";
            this.labelAreaDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxAreaDisplay
            // 
            this.textBoxAreaDisplay.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.textBoxAreaDisplay.Location = new System.Drawing.Point(110, 476);
            this.textBoxAreaDisplay.Name = "textBoxAreaDisplay";
            this.textBoxAreaDisplay.Size = new System.Drawing.Size(380, 27);
            this.textBoxAreaDisplay.TabIndex = 7;
            // 
            // labelAreaAddress
            // 
            this.labelAreaAddress.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelAreaAddress.Location = new System.Drawing.Point(10, 512);
            this.labelAreaAddress.Name = "labelAreaAddress";
            this.labelAreaAddress.Size = new System.Drawing.Size(100, 30);
            this.labelAreaAddress.TabIndex = 8;
            this.labelAreaAddress.Text = "주소";
            this.labelAreaAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxAreaAddress
            // 
            this.textBoxAreaAddress.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.textBoxAreaAddress.Location = new System.Drawing.Point(110, 512);
            this.textBoxAreaAddress.Name = "textBoxAreaAddress";
            this.textBoxAreaAddress.Size = new System.Drawing.Size(380, 27);
            this.textBoxAreaAddress.TabIndex = 9;
            // 
            // buttonAreaAdd
            // 
            this.buttonAreaAdd.Font = new System.Drawing.Font("맑은 고딕", 11F, System.Drawing.FontStyle.Bold);
            this.buttonAreaAdd.Location = new System.Drawing.Point(110, 552);
            this.buttonAreaAdd.Name = "buttonAreaAdd";
            this.buttonAreaAdd.Size = new System.Drawing.Size(120, 52);
            this.buttonAreaAdd.TabIndex = 10;
            this.buttonAreaAdd.Text = "추가";
            this.buttonAreaAdd.UseVisualStyleBackColor = true;
            this.buttonAreaAdd.Click += new System.EventHandler(this.buttonAreaAdd_Click);
            // 
            // buttonAreaUpdate
            // 
            this.buttonAreaUpdate.Font = new System.Drawing.Font("맑은 고딕", 11F, System.Drawing.FontStyle.Bold);
            this.buttonAreaUpdate.Location = new System.Drawing.Point(240, 552);
            this.buttonAreaUpdate.Name = "buttonAreaUpdate";
            this.buttonAreaUpdate.Size = new System.Drawing.Size(120, 52);
            this.buttonAreaUpdate.TabIndex = 11;
            this.buttonAreaUpdate.Text = "수정";
            this.buttonAreaUpdate.UseVisualStyleBackColor = true;
            this.buttonAreaUpdate.Click += new System.EventHandler(this.buttonAreaUpdate_Click);
            // 
            // buttonAreaDelete
            // 
            this.buttonAreaDelete.Font = new System.Drawing.Font("맑은 고딕", 11F, System.Drawing.FontStyle.Bold);
            this.buttonAreaDelete.Location = new System.Drawing.Point(370, 552);
            this.buttonAreaDelete.Name = "buttonAreaDelete";
            this.buttonAreaDelete.Size = new System.Drawing.Size(120, 52);
            this.buttonAreaDelete.TabIndex = 12;
            this.buttonAreaDelete.Text = "삭제";
            this.buttonAreaDelete.UseVisualStyleBackColor = true;
            this.buttonAreaDelete.Click += new System.EventHandler(this.buttonAreaDelete_Click);
            // 
            // labelBuildingTitle
            // 
            this.labelBuildingTitle.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.labelBuildingTitle.Location = new System.Drawing.Point(510, 8);
            this.labelBuildingTitle.Name = "labelBuildingTitle";
            this.labelBuildingTitle.Size = new System.Drawing.Size(480, 32);
            this.labelBuildingTitle.TabIndex = 13;
            this.labelBuildingTitle.Text = "배달 건물 (아파트 / 빌딩)";
            this.labelBuildingTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listViewBuilding
            // 
            this.listViewBuilding.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderBuildingType,
            this.columnHeaderBuildingName,
            this.columnHeaderBuildingAlias,
            this.columnHeaderBuildingAddress});
            this.listViewBuilding.Font = new System.Drawing.Font("맑은 고딕", 10F);
            this.listViewBuilding.FullRowSelect = true;
            this.listViewBuilding.GridLines = true;
            this.listViewBuilding.HideSelection = false;
            this.listViewBuilding.MultiSelect = false;
            this.listViewBuilding.Location = new System.Drawing.Point(510, 44);
            this.listViewBuilding.Name = "listViewBuilding";
            this.listViewBuilding.Size = new System.Drawing.Size(480, 350);
            this.listViewBuilding.TabIndex = 14;
            this.listViewBuilding.UseCompatibleStateImageBehavior = false;
            this.listViewBuilding.View = System.Windows.Forms.View.Details;
            this.listViewBuilding.SelectedIndexChanged += new System.EventHandler(this.listViewBuilding_SelectedIndexChanged);
            // 
            // labelBuildingType
            // 
            this.labelBuildingType.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelBuildingType.Location = new System.Drawing.Point(510, 404);
            this.labelBuildingType.Name = "labelBuildingType";
            this.labelBuildingType.Size = new System.Drawing.Size(100, 30);
            this.labelBuildingType.TabIndex = 15;
            this.labelBuildingType.Text = "종류";
            this.labelBuildingType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxBuildingType
            // 
            this.comboBoxBuildingType.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.comboBoxBuildingType.Location = new System.Drawing.Point(610, 404);
            this.comboBoxBuildingType.Name = "comboBoxBuildingType";
            this.comboBoxBuildingType.Size = new System.Drawing.Size(150, 28);
            this.comboBoxBuildingType.TabIndex = 16;
            this.comboBoxBuildingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // labelBuildingName
            // 
            this.labelBuildingName.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelBuildingName.Location = new System.Drawing.Point(510, 440);
            this.labelBuildingName.Name = "labelBuildingName";
            this.labelBuildingName.Size = new System.Drawing.Size(100, 30);
            this.labelBuildingName.TabIndex = 17;
            this.labelBuildingName.Text = "건물명";
            this.labelBuildingName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxBuildingName
            // 
            this.textBoxBuildingName.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.textBoxBuildingName.Location = new System.Drawing.Point(610, 440);
            this.textBoxBuildingName.Name = "textBoxBuildingName";
            this.textBoxBuildingName.Size = new System.Drawing.Size(380, 27);
            this.textBoxBuildingName.TabIndex = 18;
            // 
            // labelBuildingAlias
            // 
            this.labelBuildingAlias.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelBuildingAlias.Location = new System.Drawing.Point(510, 476);
            this.labelBuildingAlias.Name = "labelBuildingAlias";
            this.labelBuildingAlias.Size = new System.Drawing.Size(100, 30);
            this.labelBuildingAlias.TabIndex = 19;
            this.labelBuildingAlias.Text = "별칭";
            this.labelBuildingAlias.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxBuildingAlias
            // 
            this.textBoxBuildingAlias.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.textBoxBuildingAlias.Location = new System.Drawing.Point(610, 476);
            this.textBoxBuildingAlias.Name = "textBoxBuildingAlias";
            this.textBoxBuildingAlias.Size = new System.Drawing.Size(380, 27);
            this.textBoxBuildingAlias.TabIndex = 20;
            // 
            // labelBuildingAddress
            // 
            this.labelBuildingAddress.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelBuildingAddress.Location = new System.Drawing.Point(510, 512);
            this.labelBuildingAddress.Name = "labelBuildingAddress";
            this.labelBuildingAddress.Size = new System.Drawing.Size(100, 30);
            this.labelBuildingAddress.TabIndex = 21;
            this.labelBuildingAddress.Text = "주소(동)";
            this.labelBuildingAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxBuildingAddress
            // 
            this.textBoxBuildingAddress.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.textBoxBuildingAddress.Location = new System.Drawing.Point(610, 512);
            this.textBoxBuildingAddress.Name = "textBoxBuildingAddress";
            this.textBoxBuildingAddress.Size = new System.Drawing.Size(380, 27);
            this.textBoxBuildingAddress.TabIndex = 22;
            // 
            // buttonBuildingAdd
            // 
            this.buttonBuildingAdd.Font = new System.Drawing.Font("맑은 고딕", 11F, System.Drawing.FontStyle.Bold);
            this.buttonBuildingAdd.Location = new System.Drawing.Point(610, 552);
            this.buttonBuildingAdd.Name = "buttonBuildingAdd";
            this.buttonBuildingAdd.Size = new System.Drawing.Size(120, 52);
            this.buttonBuildingAdd.TabIndex = 23;
            this.buttonBuildingAdd.Text = "추가";
            this.buttonBuildingAdd.UseVisualStyleBackColor = true;
            this.buttonBuildingAdd.Click += new System.EventHandler(this.buttonBuildingAdd_Click);
            // 
            // buttonBuildingDelete
            // 
            this.buttonBuildingDelete.Font = new System.Drawing.Font("맑은 고딕", 11F, System.Drawing.FontStyle.Bold);
            this.buttonBuildingDelete.Location = new System.Drawing.Point(740, 552);
            this.buttonBuildingDelete.Name = "buttonBuildingDelete";
            this.buttonBuildingDelete.Size = new System.Drawing.Size(120, 52);
            this.buttonBuildingDelete.TabIndex = 24;
            this.buttonBuildingDelete.Text = "삭제";
            this.buttonBuildingDelete.UseVisualStyleBackColor = true;
            this.buttonBuildingDelete.Click += new System.EventHandler(this.buttonBuildingDelete_Click);
            // 
            // columnHeaderAreaGubun
            // 
            this.columnHeaderAreaGubun.Text = "구분";
            this.columnHeaderAreaGubun.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderAreaGubun.Width = 60;
            // 
            // columnHeaderAreaTitle
            // 
            this.columnHeaderAreaTitle.Text = "지역명";
            this.columnHeaderAreaTitle.Width = 110;
            // 
            // columnHeaderAreaDisplay
            // 
            this.columnHeaderAreaDisplay.Text = "표시주소";
            this.columnHeaderAreaDisplay.Width = 120;
            // 
            // columnHeaderAreaAddress
            // 
            this.columnHeaderAreaAddress.Text = "주소";
            this.columnHeaderAreaAddress.Width = 180;
            // 
            // columnHeaderBuildingType
            // 
            this.columnHeaderBuildingType.Text = "종류";
            this.columnHeaderBuildingType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderBuildingType.Width = 60;
            // 
            // columnHeaderBuildingName
            // 
            this.columnHeaderBuildingName.Text = "건물명";
            this.columnHeaderBuildingName.Width = 130;
            // 
            // columnHeaderBuildingAlias
            // 
            this.columnHeaderBuildingAlias.Text = "별칭";
            this.columnHeaderBuildingAlias.Width = 110;
            // 
            // columnHeaderBuildingAddress
            // 
            this.columnHeaderBuildingAddress.Text = "주소(동)";
            this.columnHeaderBuildingAddress.Width = 170;
            // 
            // FormManagerArea
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1000, 620);
            this.Controls.Add(this.buttonBuildingDelete);
            this.Controls.Add(this.buttonBuildingAdd);
            this.Controls.Add(this.textBoxBuildingAddress);
            this.Controls.Add(this.labelBuildingAddress);
            this.Controls.Add(this.textBoxBuildingAlias);
            this.Controls.Add(this.labelBuildingAlias);
            this.Controls.Add(this.textBoxBuildingName);
            this.Controls.Add(this.labelBuildingName);
            this.Controls.Add(this.comboBoxBuildingType);
            this.Controls.Add(this.labelBuildingType);
            this.Controls.Add(this.listViewBuilding);
            this.Controls.Add(this.labelBuildingTitle);
            this.Controls.Add(this.buttonAreaDelete);
            this.Controls.Add(this.buttonAreaUpdate);
            this.Controls.Add(this.buttonAreaAdd);
            this.Controls.Add(this.textBoxAreaAddress);
            this.Controls.Add(this.labelAreaAddress);
            this.Controls.Add(this.textBoxAreaDisplay);
            this.Controls.Add(this.labelAreaDisplay);
            this.Controls.Add(this.textBoxAreaTitle);
            this.Controls.Add(this.labelAreaName);
            this.Controls.Add(this.comboBoxAreaGubun);
            this.Controls.Add(this.labelAreaGubun);
            this.Controls.Add(this.listViewArea);
            this.Controls.Add(this.labelAreaTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormManagerArea";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "배달 지역 설정";
            this.Load += new System.EventHandler(this.FormManagerArea_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelAreaTitle;
        private System.Windows.Forms.ListView listViewArea;
        private System.Windows.Forms.ColumnHeader columnHeaderAreaGubun;
        private System.Windows.Forms.ColumnHeader columnHeaderAreaTitle;
        private System.Windows.Forms.ColumnHeader columnHeaderAreaDisplay;
        private System.Windows.Forms.ColumnHeader columnHeaderAreaAddress;
        private System.Windows.Forms.Label labelAreaGubun;
        private System.Windows.Forms.ComboBox comboBoxAreaGubun;
        private System.Windows.Forms.Label labelAreaName;
        private System.Windows.Forms.TextBox textBoxAreaTitle;
        private System.Windows.Forms.Label labelAreaDisplay;
        private System.Windows.Forms.TextBox textBoxAreaDisplay;
        private System.Windows.Forms.Label labelAreaAddress;
        private System.Windows.Forms.TextBox textBoxAreaAddress;
        private System.Windows.Forms.Button buttonAreaAdd;
        private System.Windows.Forms.Button buttonAreaUpdate;
        private System.Windows.Forms.Button buttonAreaDelete;
        private System.Windows.Forms.Label labelBuildingTitle;
        private System.Windows.Forms.ListView listViewBuilding;
        private System.Windows.Forms.ColumnHeader columnHeaderBuildingType;
        private System.Windows.Forms.ColumnHeader columnHeaderBuildingName;
        private System.Windows.Forms.ColumnHeader columnHeaderBuildingAlias;
        private System.Windows.Forms.ColumnHeader columnHeaderBuildingAddress;
        private System.Windows.Forms.Label labelBuildingType;
        private System.Windows.Forms.ComboBox comboBoxBuildingType;
        private System.Windows.Forms.Label labelBuildingName;
        private System.Windows.Forms.TextBox textBoxBuildingName;
        private System.Windows.Forms.Label labelBuildingAlias;
        private System.Windows.Forms.TextBox textBoxBuildingAlias;
        private System.Windows.Forms.Label labelBuildingAddress;
        private System.Windows.Forms.TextBox textBoxBuildingAddress;
        private System.Windows.Forms.Button buttonBuildingAdd;
        private System.Windows.Forms.Button buttonBuildingDelete;
    }
}
