namespace MELTETIX.ModooPos.App.ui.popup.address
{
    partial class FormAddress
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
            this.buttonModeSearch = new System.Windows.Forms.Button();
            this.buttonModeDeliveryArea = new System.Windows.Forms.Button();
            this.buttonModeDeliveryBuilding = new System.Windows.Forms.Button();
            this.buttonModeFavorite = new System.Windows.Forms.Button();
            this.buttonModeRecent = new System.Windows.Forms.Button();
            this.panelSearch = new System.Windows.Forms.Panel();
            this.textBoxKeyword = new System.Windows.Forms.TextBox();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.listViewAddress = new System.Windows.Forms.ListView();
            this.columnHeaderAddress = new System.Windows.Forms.ColumnHeader();
            this.listViewArea = new System.Windows.Forms.ListView();
            this.columnHeaderAreaTitle = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderAreaAddress = new System.Windows.Forms.ColumnHeader();
            this.labelDetail = new System.Windows.Forms.Label();
            this.textBoxDetail = new System.Windows.Forms.TextBox();
            this.buttonAddFavorite = new System.Windows.Forms.Button();
            this.buttonDeleteFavorite = new System.Windows.Forms.Button();
            this.buttonSelectRoad = new System.Windows.Forms.Button();
            this.buttonSelectJibun = new System.Windows.Forms.Button();
            this.buttonSelectArea = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panelTitle.SuspendLayout();
            this.panelSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTitle
            // 
            this.panelTitle.Controls.Add(this.labelTitle);
            this.panelTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(75)))), ((int)(((byte)(106)))));
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(820, 48);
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
            this.labelTitle.Size = new System.Drawing.Size(820, 48);
            this.labelTitle.Text = "배달 주소";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTitle.TabIndex = 1;
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onCaptionMouseMove);
            // 
            // buttonModeSearch
            // 
            this.buttonModeSearch.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.buttonModeSearch.Location = new System.Drawing.Point(20, 58);
            this.buttonModeSearch.Name = "buttonModeSearch";
            this.buttonModeSearch.Size = new System.Drawing.Size(150, 48);
            this.buttonModeSearch.Text = "주소 검색";
            this.buttonModeSearch.TabIndex = 2;
            this.buttonModeSearch.UseVisualStyleBackColor = true;
            this.buttonModeSearch.Click += new System.EventHandler(this.buttonModeSearch_Click);
            // 
            // buttonModeDeliveryArea
            // 
            this.buttonModeDeliveryArea.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.buttonModeDeliveryArea.Location = new System.Drawing.Point(176, 58);
            this.buttonModeDeliveryArea.Name = "buttonModeDeliveryArea";
            this.buttonModeDeliveryArea.Size = new System.Drawing.Size(150, 48);
            this.buttonModeDeliveryArea.Text = "배달 지역";
            this.buttonModeDeliveryArea.TabIndex = 3;
            this.buttonModeDeliveryArea.UseVisualStyleBackColor = true;
            this.buttonModeDeliveryArea.Click += new System.EventHandler(this.buttonModeDeliveryArea_Click);
            // 
            // buttonModeDeliveryBuilding
            // 
            this.buttonModeDeliveryBuilding.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.buttonModeDeliveryBuilding.Location = new System.Drawing.Point(332, 58);
            this.buttonModeDeliveryBuilding.Name = "buttonModeDeliveryBuilding";
            this.buttonModeDeliveryBuilding.Size = new System.Drawing.Size(150, 48);
            this.buttonModeDeliveryBuilding.Text = "배달 건물";
            this.buttonModeDeliveryBuilding.TabIndex = 4;
            this.buttonModeDeliveryBuilding.UseVisualStyleBackColor = true;
            this.buttonModeDeliveryBuilding.Click += new System.EventHandler(this.buttonModeDeliveryBuilding_Click);
            // 
            // buttonModeFavorite
            // 
            this.buttonModeFavorite.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.buttonModeFavorite.Location = new System.Drawing.Point(488, 58);
            this.buttonModeFavorite.Name = "buttonModeFavorite";
            this.buttonModeFavorite.Size = new System.Drawing.Size(150, 48);
            this.buttonModeFavorite.Text = "즐겨찾기";
            this.buttonModeFavorite.TabIndex = 5;
            this.buttonModeFavorite.UseVisualStyleBackColor = true;
            this.buttonModeFavorite.Click += new System.EventHandler(this.buttonModeFavorite_Click);
            // 
            // buttonModeRecent
            // 
            this.buttonModeRecent.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.buttonModeRecent.Location = new System.Drawing.Point(644, 58);
            this.buttonModeRecent.Name = "buttonModeRecent";
            this.buttonModeRecent.Size = new System.Drawing.Size(156, 48);
            this.buttonModeRecent.Text = "최근 주소";
            this.buttonModeRecent.TabIndex = 6;
            this.buttonModeRecent.UseVisualStyleBackColor = true;
            this.buttonModeRecent.Click += new System.EventHandler(this.buttonModeRecent_Click);
            // 
            // panelSearch
            // 
            this.panelSearch.Controls.Add(this.textBoxKeyword);
            this.panelSearch.Controls.Add(this.buttonSearch);
            this.panelSearch.Location = new System.Drawing.Point(20, 114);
            this.panelSearch.Name = "panelSearch";
            this.panelSearch.Size = new System.Drawing.Size(780, 40);
            this.panelSearch.TabIndex = 7;
            // 
            // textBoxKeyword
            // 
            this.textBoxKeyword.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.textBoxKeyword.Location = new System.Drawing.Point(0, 4);
            this.textBoxKeyword.Name = "textBoxKeyword";
            this.textBoxKeyword.Size = new System.Drawing.Size(640, 32);
            this.textBoxKeyword.TabIndex = 8;
            this.textBoxKeyword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxKeyword_KeyPress);
            // 
            // buttonSearch
            // 
            this.buttonSearch.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.buttonSearch.Location = new System.Drawing.Point(650, 0);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(130, 40);
            this.buttonSearch.Text = "검색";
            this.buttonSearch.TabIndex = 9;
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // listViewAddress
            // 
            this.listViewAddress.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderAddress});
            this.listViewAddress.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.listViewAddress.FullRowSelect = true;
            this.listViewAddress.GridLines = false;
            this.listViewAddress.HideSelection = false;
            this.listViewAddress.Location = new System.Drawing.Point(20, 160);
            this.listViewAddress.Name = "listViewAddress";
            this.listViewAddress.MultiSelect = false;
            this.listViewAddress.Size = new System.Drawing.Size(780, 330);
            this.listViewAddress.View = System.Windows.Forms.View.Details;
            this.listViewAddress.TabIndex = 10;
            // 
            // columnHeaderAddress
            // 
            this.columnHeaderAddress.Text = "주소";
            this.columnHeaderAddress.Width = 760;
            // 
            // listViewArea
            // 
            this.listViewArea.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderAreaTitle,
            this.columnHeaderAreaAddress});
            this.listViewArea.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.listViewArea.FullRowSelect = true;
            this.listViewArea.GridLines = true;
            this.listViewArea.HideSelection = false;
            this.listViewArea.Location = new System.Drawing.Point(20, 160);
            this.listViewArea.Name = "listViewArea";
            this.listViewArea.MultiSelect = false;
            this.listViewArea.Size = new System.Drawing.Size(780, 330);
            this.listViewArea.View = System.Windows.Forms.View.Details;
            this.listViewArea.TabIndex = 11;
            // 
            // columnHeaderAreaTitle
            // 
            this.columnHeaderAreaTitle.Text = "이름";
            this.columnHeaderAreaTitle.Width = 220;
            // 
            // columnHeaderAreaAddress
            // 
            this.columnHeaderAreaAddress.Text = "주소";
            this.columnHeaderAreaAddress.Width = 540;
            // 
            // labelDetail
            // 
            this.labelDetail.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.labelDetail.Location = new System.Drawing.Point(20, 500);
            this.labelDetail.Name = "labelDetail";
            this.labelDetail.Size = new System.Drawing.Size(120, 32);
            this.labelDetail.Text = "상세 주소";
            this.labelDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDetail.TabIndex = 12;
            // 
            // textBoxDetail
            // 
            this.textBoxDetail.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.textBoxDetail.Location = new System.Drawing.Point(140, 500);
            this.textBoxDetail.Name = "textBoxDetail";
            this.textBoxDetail.Size = new System.Drawing.Size(660, 32);
            this.textBoxDetail.TabIndex = 13;
            // 
            // buttonAddFavorite
            // 
            this.buttonAddFavorite.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.buttonAddFavorite.Location = new System.Drawing.Point(20, 546);
            this.buttonAddFavorite.Name = "buttonAddFavorite";
            this.buttonAddFavorite.Size = new System.Drawing.Size(150, 56);
            this.buttonAddFavorite.Text = "즐겨찾기 추가";
            this.buttonAddFavorite.TabIndex = 14;
            this.buttonAddFavorite.UseVisualStyleBackColor = true;
            this.buttonAddFavorite.Click += new System.EventHandler(this.buttonAddFavorite_Click);
            // 
            // buttonDeleteFavorite
            // 
            this.buttonDeleteFavorite.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.buttonDeleteFavorite.Location = new System.Drawing.Point(20, 546);
            this.buttonDeleteFavorite.Name = "buttonDeleteFavorite";
            this.buttonDeleteFavorite.Size = new System.Drawing.Size(150, 56);
            this.buttonDeleteFavorite.Text = "즐겨찾기 삭제";
            this.buttonDeleteFavorite.TabIndex = 15;
            this.buttonDeleteFavorite.UseVisualStyleBackColor = true;
            this.buttonDeleteFavorite.Click += new System.EventHandler(this.buttonDeleteFavorite_Click);
            // 
            // buttonSelectRoad
            // 
            this.buttonSelectRoad.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.buttonSelectRoad.Location = new System.Drawing.Point(300, 546);
            this.buttonSelectRoad.Name = "buttonSelectRoad";
            this.buttonSelectRoad.Size = new System.Drawing.Size(160, 56);
            this.buttonSelectRoad.Text = "도로명 선택";
            this.buttonSelectRoad.TabIndex = 16;
            this.buttonSelectRoad.UseVisualStyleBackColor = true;
            this.buttonSelectRoad.Click += new System.EventHandler(this.buttonSelectRoad_Click);
            // 
            // buttonSelectJibun
            // 
            this.buttonSelectJibun.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.buttonSelectJibun.Location = new System.Drawing.Point(470, 546);
            this.buttonSelectJibun.Name = "buttonSelectJibun";
            this.buttonSelectJibun.Size = new System.Drawing.Size(160, 56);
            this.buttonSelectJibun.Text = "지번 선택";
            this.buttonSelectJibun.TabIndex = 17;
            this.buttonSelectJibun.UseVisualStyleBackColor = true;
            this.buttonSelectJibun.Click += new System.EventHandler(this.buttonSelectJibun_Click);
            // 
            // buttonSelectArea
            // 
            this.buttonSelectArea.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.buttonSelectArea.Location = new System.Drawing.Point(470, 546);
            this.buttonSelectArea.Name = "buttonSelectArea";
            this.buttonSelectArea.Size = new System.Drawing.Size(160, 56);
            this.buttonSelectArea.Text = "선택";
            this.buttonSelectArea.TabIndex = 18;
            this.buttonSelectArea.UseVisualStyleBackColor = true;
            this.buttonSelectArea.Click += new System.EventHandler(this.buttonSelectArea_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.buttonClose.Location = new System.Drawing.Point(640, 546);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(160, 56);
            this.buttonClose.Text = "닫기";
            this.buttonClose.TabIndex = 19;
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormAddress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(820, 620);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonSelectArea);
            this.Controls.Add(this.buttonSelectJibun);
            this.Controls.Add(this.buttonSelectRoad);
            this.Controls.Add(this.buttonDeleteFavorite);
            this.Controls.Add(this.buttonAddFavorite);
            this.Controls.Add(this.textBoxDetail);
            this.Controls.Add(this.labelDetail);
            this.Controls.Add(this.listViewArea);
            this.Controls.Add(this.listViewAddress);
            this.Controls.Add(this.panelSearch);
            this.Controls.Add(this.buttonModeRecent);
            this.Controls.Add(this.buttonModeFavorite);
            this.Controls.Add(this.buttonModeDeliveryBuilding);
            this.Controls.Add(this.buttonModeDeliveryArea);
            this.Controls.Add(this.buttonModeSearch);
            this.Controls.Add(this.panelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormAddress";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "배달 주소";
            this.panelTitle.ResumeLayout(false);
            this.panelSearch.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Button buttonModeSearch;
        private System.Windows.Forms.Button buttonModeDeliveryArea;
        private System.Windows.Forms.Button buttonModeDeliveryBuilding;
        private System.Windows.Forms.Button buttonModeFavorite;
        private System.Windows.Forms.Button buttonModeRecent;
        private System.Windows.Forms.Panel panelSearch;
        private System.Windows.Forms.TextBox textBoxKeyword;
        private System.Windows.Forms.Button buttonSearch;
        private System.Windows.Forms.ListView listViewAddress;
        private System.Windows.Forms.ColumnHeader columnHeaderAddress;
        private System.Windows.Forms.ListView listViewArea;
        private System.Windows.Forms.ColumnHeader columnHeaderAreaTitle;
        private System.Windows.Forms.ColumnHeader columnHeaderAreaAddress;
        private System.Windows.Forms.Label labelDetail;
        private System.Windows.Forms.TextBox textBoxDetail;
        private System.Windows.Forms.Button buttonAddFavorite;
        private System.Windows.Forms.Button buttonDeleteFavorite;
        private System.Windows.Forms.Button buttonSelectRoad;
        private System.Windows.Forms.Button buttonSelectJibun;
        private System.Windows.Forms.Button buttonSelectArea;
        private System.Windows.Forms.Button buttonClose;
    }
}
