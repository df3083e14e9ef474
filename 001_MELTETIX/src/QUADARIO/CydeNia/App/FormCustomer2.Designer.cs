namespace QUADARIO.CydeNia.App
{
    partial class FormCustomer2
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
            this.panelHeaderbar = new System.Windows.Forms.Panel();
            this.btnPgLast = new System.Windows.Forms.Button();
            this.btnPg1st = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.tbPage = new System.Windows.Forms.TextBox();
            this.btnPgNxt = new System.Windows.Forms.Button();
            this.btnPgPrv = new System.Windows.Forms.Button();
            this.btnDeleteUser = new System.Windows.Forms.Button();
            this.btnModifyUser = new System.Windows.Forms.Button();
            this.btnAddUser = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbDays = new System.Windows.Forms.ComboBox();
            this.cmbFilter = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelDesc = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbSearchType = new System.Windows.Forms.ComboBox();
            this.tbSearch = new System.Windows.Forms.TextBox();
            this.btnResetSearch = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.labelCnt = new System.Windows.Forms.Label();
            this.listViewCustomer = new System.Windows.Forms.ListView();
            this.btnGroupFamily = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHeaderbar
            // 
            this.panelHeaderbar.Location = new System.Drawing.Point(0, 0);
            this.panelHeaderbar.Name = "panelHeaderbar";
            this.panelHeaderbar.Size = new System.Drawing.Size(1024, 6);
            this.panelHeaderbar.TabIndex = 122;
            // 
            // btnPgLast
            // 
            this.btnPgLast.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPgLast.BackColor = System.Drawing.SystemColors.Control;
            this.btnPgLast.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnPgLast.Font = new System.Drawing.Font("NanumBarunGothic", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnPgLast.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnPgLast.Location = new System.Drawing.Point(623, 622);
            this.btnPgLast.Name = "btnPgLast";
            this.btnPgLast.Size = new System.Drawing.Size(80, 40);
            this.btnPgLast.TabIndex = 134;
            this.btnPgLast.Text = ">>|";
            this.btnPgLast.UseVisualStyleBackColor = false;
            this.btnPgLast.Click += new System.EventHandler(this.btnPgLast_Click);
            // 
            // btnPg1st
            // 
            this.btnPg1st.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPg1st.BackColor = System.Drawing.SystemColors.Control;
            this.btnPg1st.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnPg1st.Font = new System.Drawing.Font("NanumBarunGothic", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnPg1st.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnPg1st.Location = new System.Drawing.Point(332, 622);
            this.btnPg1st.Name = "btnPg1st";
            this.btnPg1st.Size = new System.Drawing.Size(80, 40);
            this.btnPg1st.TabIndex = 130;
            this.btnPg1st.Text = "|<<";
            this.btnPg1st.UseVisualStyleBackColor = false;
            this.btnPg1st.Click += new System.EventHandler(this.btnPg1st_Click);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("NanumBarunGothic", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(886, 635);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(81, 14);
            this.label4.TabIndex = 135;
            this.label4.Text = "100 명 / Page";
            // 
            // tbPage
            // 
            this.tbPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbPage.BackColor = System.Drawing.SystemColors.Window;
            this.tbPage.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tbPage.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbPage.Location = new System.Drawing.Point(497, 629);
            this.tbPage.Name = "tbPage";
            this.tbPage.Size = new System.Drawing.Size(42, 26);
            this.tbPage.TabIndex = 132;
            this.tbPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbPage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPage_KeyPress);
            // 
            // btnPgNxt
            // 
            this.btnPgNxt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPgNxt.BackColor = System.Drawing.SystemColors.Control;
            this.btnPgNxt.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnPgNxt.Font = new System.Drawing.Font("NanumBarunGothic", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnPgNxt.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnPgNxt.Location = new System.Drawing.Point(542, 622);
            this.btnPgNxt.Name = "btnPgNxt";
            this.btnPgNxt.Size = new System.Drawing.Size(80, 40);
            this.btnPgNxt.TabIndex = 133;
            this.btnPgNxt.Text = "다음 >";
            this.btnPgNxt.UseVisualStyleBackColor = false;
            this.btnPgNxt.Click += new System.EventHandler(this.btnPgNxt_Click);
            // 
            // btnPgPrv
            // 
            this.btnPgPrv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPgPrv.BackColor = System.Drawing.SystemColors.Control;
            this.btnPgPrv.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnPgPrv.Font = new System.Drawing.Font("NanumBarunGothic", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnPgPrv.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnPgPrv.Location = new System.Drawing.Point(413, 622);
            this.btnPgPrv.Name = "btnPgPrv";
            this.btnPgPrv.Size = new System.Drawing.Size(80, 40);
            this.btnPgPrv.TabIndex = 131;
            this.btnPgPrv.Text = "< 이전";
            this.btnPgPrv.UseVisualStyleBackColor = false;
            this.btnPgPrv.Click += new System.EventHandler(this.btnPgPrv_Click);
            // 
            // btnDeleteUser
            // 
            this.btnDeleteUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeleteUser.BackColor = System.Drawing.SystemColors.Control;
            this.btnDeleteUser.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnDeleteUser.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnDeleteUser.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnDeleteUser.Location = new System.Drawing.Point(175, 622);
            this.btnDeleteUser.Name = "btnDeleteUser";
            this.btnDeleteUser.Size = new System.Drawing.Size(80, 40);
            this.btnDeleteUser.TabIndex = 129;
            this.btnDeleteUser.Text = "삭제";
            this.btnDeleteUser.UseVisualStyleBackColor = false;
            this.btnDeleteUser.Click += new System.EventHandler(this.btnDeleteUser_Click);
            // 
            // btnModifyUser
            // 
            this.btnModifyUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnModifyUser.BackColor = System.Drawing.SystemColors.Control;
            this.btnModifyUser.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnModifyUser.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnModifyUser.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnModifyUser.Location = new System.Drawing.Point(94, 622);
            this.btnModifyUser.Name = "btnModifyUser";
            this.btnModifyUser.Size = new System.Drawing.Size(80, 40);
            this.btnModifyUser.TabIndex = 128;
            this.btnModifyUser.Text = "수정...";
            this.btnModifyUser.UseVisualStyleBackColor = false;
            this.btnModifyUser.Click += new System.EventHandler(this.btnModifyUser_Click);
            // 
            // btnAddUser
            // 
            this.btnAddUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddUser.BackColor = System.Drawing.SystemColors.Control;
            this.btnAddUser.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnAddUser.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnAddUser.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnAddUser.Location = new System.Drawing.Point(13, 622);
            this.btnAddUser.Name = "btnAddUser";
            this.btnAddUser.Size = new System.Drawing.Size(80, 40);
            this.btnAddUser.TabIndex = 127;
            this.btnAddUser.Text = "추가...";
            this.btnAddUser.UseVisualStyleBackColor = false;
            this.btnAddUser.Click += new System.EventHandler(this.btnAddUser_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("NanumBarunGothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(12, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(224, 15);
            this.label3.TabIndex = 123;
            this.label3.Text = "고객정보와 목록을 관리하고 검색합니다.";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(97)))), ((int)(((byte)(127)))));
            this.panel1.Controls.Add(this.cmbDays);
            this.panel1.Controls.Add(this.cmbFilter);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.labelDesc);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cmbSearchType);
            this.panel1.Controls.Add(this.tbSearch);
            this.panel1.Controls.Add(this.btnResetSearch);
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Location = new System.Drawing.Point(12, 41);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(686, 84);
            this.panel1.TabIndex = 124;
            // 
            // cmbDays
            // 
            this.cmbDays.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDays.FormattingEnabled = true;
            this.cmbDays.Items.AddRange(new object[] {
            "일",
            "월",
            "화",
            "수",
            "목",
            "금",
            "토"});
            this.cmbDays.Location = new System.Drawing.Point(273, 37);
            this.cmbDays.Name = "cmbDays";
            this.cmbDays.Size = new System.Drawing.Size(85, 22);
            this.cmbDays.TabIndex = 136;
            this.cmbDays.Visible = false;
            this.cmbDays.SelectedIndexChanged += new System.EventHandler(this.cmbDays_SelectedIndexChanged);
            // 
            // cmbFilter
            // 
            this.cmbFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFilter.FormattingEnabled = true;
            this.cmbFilter.Items.AddRange(new object[] {
            "전체",
            "최근 1개월 내 주문한 고객",
            "최근 3개월 내 주문한 고객",
            "최근 6개월 내 주문한 고객",
            "최근 12개월 내 주문한 고객"});
            this.cmbFilter.Location = new System.Drawing.Point(57, 8);
            this.cmbFilter.Name = "cmbFilter";
            this.cmbFilter.Size = new System.Drawing.Size(210, 22);
            this.cmbFilter.TabIndex = 1;
            this.cmbFilter.SelectedIndexChanged += new System.EventHandler(this.cmbFilter_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "필터 :";
            // 
            // labelDesc
            // 
            this.labelDesc.AutoSize = true;
            this.labelDesc.ForeColor = System.Drawing.Color.White;
            this.labelDesc.Location = new System.Drawing.Point(276, 65);
            this.labelDesc.Name = "labelDesc";
            this.labelDesc.Size = new System.Drawing.Size(189, 14);
            this.labelDesc.TabIndex = 2;
            this.labelDesc.Text = "검색의 예 => 01012345678, 짜장면";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "검색 :";
            // 
            // cmbSearchType
            // 
            this.cmbSearchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearchType.FormattingEnabled = true;
            this.cmbSearchType.Items.AddRange(new object[] {
            "전화번호",
            "이용 회수 (>=)",
            "이용 누적 금액 (>=)",
            "한 번이라도 주문한 메뉴",
            "주문 요일",
            "주소",
            "이름"});
            this.cmbSearchType.Location = new System.Drawing.Point(57, 37);
            this.cmbSearchType.Name = "cmbSearchType";
            this.cmbSearchType.Size = new System.Drawing.Size(210, 22);
            this.cmbSearchType.TabIndex = 3;
            this.cmbSearchType.SelectedIndexChanged += new System.EventHandler(this.cmbSearchType_SelectedIndexChanged);
            // 
            // tbSearch
            // 
            this.tbSearch.Location = new System.Drawing.Point(273, 37);
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.Size = new System.Drawing.Size(285, 21);
            this.tbSearch.TabIndex = 4;
            this.tbSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSearch_KeyPress);
            // 
            // btnResetSearch
            // 
            this.btnResetSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(123)))), ((int)(((byte)(151)))));
            this.btnResetSearch.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(89)))), ((int)(((byte)(123)))));
            this.btnResetSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResetSearch.ForeColor = System.Drawing.Color.White;
            this.btnResetSearch.Location = new System.Drawing.Point(618, 6);
            this.btnResetSearch.Name = "btnResetSearch";
            this.btnResetSearch.Size = new System.Drawing.Size(47, 58);
            this.btnResetSearch.TabIndex = 6;
            this.btnResetSearch.Text = "전체 조회";
            this.btnResetSearch.UseVisualStyleBackColor = false;
            this.btnResetSearch.Click += new System.EventHandler(this.btnResetSearch_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(123)))), ((int)(((byte)(151)))));
            this.btnSearch.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(89)))), ((int)(((byte)(123)))));
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.Location = new System.Drawing.Point(565, 6);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(47, 58);
            this.btnSearch.TabIndex = 5;
            this.btnSearch.Text = "조회";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // labelCnt
            // 
            this.labelCnt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCnt.Font = new System.Drawing.Font("NanumBarunGothic", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelCnt.ForeColor = System.Drawing.Color.White;
            this.labelCnt.Location = new System.Drawing.Point(808, 110);
            this.labelCnt.Name = "labelCnt";
            this.labelCnt.Size = new System.Drawing.Size(188, 20);
            this.labelCnt.TabIndex = 125;
            this.labelCnt.Text = "총 : 0 명";
            this.labelCnt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // listViewCustomer
            // 
            this.listViewCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewCustomer.CheckBoxes = true;
            this.listViewCustomer.FullRowSelect = true;
            this.listViewCustomer.GridLines = true;
            this.listViewCustomer.HideSelection = false;
            this.listViewCustomer.Location = new System.Drawing.Point(12, 133);
            this.listViewCustomer.MultiSelect = false;
            this.listViewCustomer.Name = "listViewCustomer";
            this.listViewCustomer.Size = new System.Drawing.Size(984, 483);
            this.listViewCustomer.TabIndex = 126;
            this.listViewCustomer.UseCompatibleStateImageBehavior = false;
            this.listViewCustomer.View = System.Windows.Forms.View.Details;
            this.listViewCustomer.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewCustomer_ColumnClick);
            this.listViewCustomer.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewCustomer_MouseDoubleClick);
            // 
            // btnGroupFamily
            // 
            this.btnGroupFamily.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnGroupFamily.BackColor = System.Drawing.SystemColors.Control;
            this.btnGroupFamily.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnGroupFamily.Font = new System.Drawing.Font("NanumBarunGothic", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnGroupFamily.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnGroupFamily.Location = new System.Drawing.Point(739, 622);
            this.btnGroupFamily.Name = "btnGroupFamily";
            this.btnGroupFamily.Size = new System.Drawing.Size(80, 40);
            this.btnGroupFamily.TabIndex = 134;
            this.btnGroupFamily.Text = "가족 묶기";
            this.btnGroupFamily.UseVisualStyleBackColor = false;
            this.btnGroupFamily.Click += new System.EventHandler(this.btnGroupFamily_Click);
            // 
            // FormCustomer2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(108)))), ((int)(((byte)(142)))));
            this.ClientSize = new System.Drawing.Size(1008, 673);
            this.Controls.Add(this.panelHeaderbar);
            this.Controls.Add(this.btnGroupFamily);
            this.Controls.Add(this.btnPgLast);
            this.Controls.Add(this.btnPg1st);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbPage);
            this.Controls.Add(this.btnPgNxt);
            this.Controls.Add(this.btnPgPrv);
            this.Controls.Add(this.btnDeleteUser);
            this.Controls.Add(this.btnModifyUser);
            this.Controls.Add(this.btnAddUser);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.labelCnt);
            this.Controls.Add(this.listViewCustomer);
            this.Font = new System.Drawing.Font("NanumBarunGothic", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormCustomer2";
            this.Text = "FormCustomer2";
            this.Load += new System.EventHandler(this.FormCustomer2_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelHeaderbar;
        private System.Windows.Forms.Button btnPgLast;
        private System.Windows.Forms.Button btnPg1st;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbPage;
        private System.Windows.Forms.Button btnPgNxt;
        private System.Windows.Forms.Button btnPgPrv;
        private System.Windows.Forms.Button btnDeleteUser;
        private System.Windows.Forms.Button btnModifyUser;
        private System.Windows.Forms.Button btnAddUser;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cmbFilter;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbSearchType;
        private System.Windows.Forms.TextBox tbSearch;
        private System.Windows.Forms.Button btnResetSearch;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label labelCnt;
        private System.Windows.Forms.ListView listViewCustomer;
        private System.Windows.Forms.ComboBox cmbDays;
        private System.Windows.Forms.Label labelDesc;
        private System.Windows.Forms.Button btnGroupFamily;
    }
}
