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
            this.columnHeaderUpdate = new System.Windows.Forms.ColumnHeader();
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.checkBoxUseOption = new System.Windows.Forms.CheckBox();
            this.labelReadOnly = new System.Windows.Forms.Label();
            this.buttonNew = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonDelete = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonSave = new MELTETIX.Library.UIControls.control.ColorButton();
            this.labelCategory = new System.Windows.Forms.Label();
            this.listBoxCategory = new System.Windows.Forms.ListBox();
            this.textBoxCategoryName = new System.Windows.Forms.TextBox();
            this.buttonCategoryAdd = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonCategoryDelete = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonCategorySave = new MELTETIX.Library.UIControls.control.ColorButton();
            this.labelGoods = new System.Windows.Forms.Label();
            this.listViewGoods = new System.Windows.Forms.ListView();
            this.columnHeaderGoodsName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderGoodsPrice = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderGoodsStatus = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderGoodsTaxation = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderGoodsBarcode = new System.Windows.Forms.ColumnHeader();
            this.labelGoodsName = new System.Windows.Forms.Label();
            this.textBoxGoodsName = new System.Windows.Forms.TextBox();
            this.labelGoodsPrice = new System.Windows.Forms.Label();
            this.textBoxGoodsPrice = new System.Windows.Forms.TextBox();
            this.checkBoxGoodsMarketPrice = new System.Windows.Forms.CheckBox();
            this.labelGoodsBarcode = new System.Windows.Forms.Label();
            this.textBoxGoodsBarcode = new System.Windows.Forms.TextBox();
            this.labelGoodsStatus = new System.Windows.Forms.Label();
            this.comboBoxGoodsStatus = new System.Windows.Forms.ComboBox();
            this.checkBoxGoodsTaxation = new System.Windows.Forms.CheckBox();
            this.labelGoodsOptionCategory = new System.Windows.Forms.Label();
            this.checkedListBoxGoodsOptionCategory = new System.Windows.Forms.CheckedListBox();
            this.labelGoodsPrinter = new System.Windows.Forms.Label();
            this.comboBoxGoodsPrinter = new System.Windows.Forms.ComboBox();
            this.buttonGoodsAdd = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonGoodsDelete = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonGoodsSave = new MELTETIX.Library.UIControls.control.ColorButton();
            this.labelOptionCategory = new System.Windows.Forms.Label();
            this.listViewOptionCategory = new System.Windows.Forms.ListView();
            this.columnHeaderOptionCategoryName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderOptionCategoryRequired = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderOptionCategoryMaxChoice = new System.Windows.Forms.ColumnHeader();
            this.labelOptionCategoryName = new System.Windows.Forms.Label();
            this.textBoxOptionCategoryName = new System.Windows.Forms.TextBox();
            this.checkBoxOptionCategoryRequired = new System.Windows.Forms.CheckBox();
            this.labelOptionCategoryMaxChoice = new System.Windows.Forms.Label();
            this.numericUpDownOptionCategoryMaxChoice = new System.Windows.Forms.NumericUpDown();
            this.buttonOptionCategoryAdd = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonOptionCategoryDelete = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonOptionCategorySave = new MELTETIX.Library.UIControls.control.ColorButton();
            this.labelOption = new System.Windows.Forms.Label();
            this.listViewOption = new System.Windows.Forms.ListView();
            this.columnHeaderOptionName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderOptionPrice = new System.Windows.Forms.ColumnHeader();
            this.labelOptionName = new System.Windows.Forms.Label();
            this.textBoxOptionName = new System.Windows.Forms.TextBox();
            this.labelOptionPrice = new System.Windows.Forms.Label();
            this.textBoxOptionPrice = new System.Windows.Forms.TextBox();
            this.buttonOptionAdd = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonOptionDelete = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonOptionSave = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonDownload = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonUpload = new MELTETIX.Library.UIControls.control.ColorButton();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOptionCategoryMaxChoice)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold);
            this.labelTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(62)))), ((int)(((byte)(80)))));
            this.labelTitle.Location = new System.Drawing.Point(8, 2);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(300, 26);
            this.labelTitle.Text = "상품 세트";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listViewGoodsSet
            // 
            this.listViewGoodsSet.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderName,
            this.columnHeaderType,
            this.columnHeaderUpdate});
            this.listViewGoodsSet.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.listViewGoodsSet.FullRowSelect = true;
            this.listViewGoodsSet.GridLines = true;
            this.listViewGoodsSet.HideSelection = false;
            this.listViewGoodsSet.Location = new System.Drawing.Point(8, 30);
            this.listViewGoodsSet.MultiSelect = false;
            this.listViewGoodsSet.Name = "listViewGoodsSet";
            this.listViewGoodsSet.Size = new System.Drawing.Size(300, 86);
            this.listViewGoodsSet.View = System.Windows.Forms.View.Details;
            this.listViewGoodsSet.SelectedIndexChanged += new System.EventHandler(this.listViewGoodsSet_SelectedIndexChanged);
            // 
            // columnHeaderName
            // 
            this.columnHeaderName.Text = "이름";
            this.columnHeaderName.Width = 94;
            // 
            // columnHeaderType
            // 
            this.columnHeaderType.Text = "유형";
            this.columnHeaderType.Width = 96;
            // 
            // columnHeaderUpdate
            // 
            this.columnHeaderUpdate.Text = "수정일";
            this.columnHeaderUpdate.Width = 92;
            // 
            // labelName
            // 
            this.labelName.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.labelName.Location = new System.Drawing.Point(8, 122);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(72, 26);
            this.labelName.Text = "세트 이름";
            this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxName
            // 
            this.textBoxName.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.textBoxName.Location = new System.Drawing.Point(82, 122);
            this.textBoxName.MaxLength = 50;
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(226, 26);
            // 
            // labelDescription
            // 
            this.labelDescription.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.labelDescription.Location = new System.Drawing.Point(8, 152);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(72, 26);
            this.labelDescription.Text = "설명";
            this.labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.textBoxDescription.Location = new System.Drawing.Point(82, 152);
            this.textBoxDescription.MaxLength = 200;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new System.Drawing.Size(226, 26);
            // 
            // checkBoxUseOption
            // 
            this.checkBoxUseOption.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.checkBoxUseOption.Location = new System.Drawing.Point(82, 180);
            this.checkBoxUseOption.Name = "checkBoxUseOption";
            this.checkBoxUseOption.Size = new System.Drawing.Size(120, 26);
            this.checkBoxUseOption.Text = "옵션 사용";
            this.checkBoxUseOption.UseVisualStyleBackColor = true;
            // 
            // labelReadOnly
            // 
            this.labelReadOnly.Font = new System.Drawing.Font("NanumBarunGothic", 9F);
            this.labelReadOnly.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.labelReadOnly.Location = new System.Drawing.Point(8, 206);
            this.labelReadOnly.Name = "labelReadOnly";
            this.labelReadOnly.Size = new System.Drawing.Size(300, 32);
            this.labelReadOnly.Text = "";
            this.labelReadOnly.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // buttonNew
            // 
            this.buttonNew.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.buttonNew.Location = new System.Drawing.Point(8, 240);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonNew.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.buttonNew.Size = new System.Drawing.Size(96, 34);
            this.buttonNew.Text = "새로 만들기";
            this.buttonNew.UseVisualStyleBackColor = false;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.buttonDelete.Location = new System.Drawing.Point(110, 240);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonDelete.NormalTextColor = System.Drawing.Color.White;
            this.buttonDelete.Size = new System.Drawing.Size(96, 34);
            this.buttonDelete.Text = "삭제";
            this.buttonDelete.UseVisualStyleBackColor = false;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Font = new System.Drawing.Font("NanumBarunGothic", 10F, System.Drawing.FontStyle.Bold);
            this.buttonSave.Location = new System.Drawing.Point(212, 240);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.buttonSave.NormalTextColor = System.Drawing.Color.White;
            this.buttonSave.Size = new System.Drawing.Size(96, 34);
            this.buttonSave.Text = "저장";
            this.buttonSave.UseVisualStyleBackColor = false;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // labelCategory
            // 
            this.labelCategory.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold);
            this.labelCategory.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(62)))), ((int)(((byte)(80)))));
            this.labelCategory.Location = new System.Drawing.Point(318, 2);
            this.labelCategory.Name = "labelCategory";
            this.labelCategory.Size = new System.Drawing.Size(200, 26);
            this.labelCategory.Text = "카테고리";
            this.labelCategory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listBoxCategory
            // 
            this.listBoxCategory.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.listBoxCategory.IntegralHeight = false;
            this.listBoxCategory.Location = new System.Drawing.Point(318, 30);
            this.listBoxCategory.Name = "listBoxCategory";
            this.listBoxCategory.Size = new System.Drawing.Size(200, 174);
            this.listBoxCategory.SelectedIndexChanged += new System.EventHandler(this.listBoxCategory_SelectedIndexChanged);
            // 
            // textBoxCategoryName
            // 
            this.textBoxCategoryName.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.textBoxCategoryName.Location = new System.Drawing.Point(318, 210);
            this.textBoxCategoryName.MaxLength = 50;
            this.textBoxCategoryName.Name = "textBoxCategoryName";
            this.textBoxCategoryName.Size = new System.Drawing.Size(200, 26);
            // 
            // buttonCategoryAdd
            // 
            this.buttonCategoryAdd.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.buttonCategoryAdd.Location = new System.Drawing.Point(318, 240);
            this.buttonCategoryAdd.Name = "buttonCategoryAdd";
            this.buttonCategoryAdd.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonCategoryAdd.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.buttonCategoryAdd.Size = new System.Drawing.Size(64, 34);
            this.buttonCategoryAdd.Text = "추가";
            this.buttonCategoryAdd.UseVisualStyleBackColor = false;
            this.buttonCategoryAdd.Click += new System.EventHandler(this.buttonCategoryAdd_Click);
            // 
            // buttonCategoryDelete
            // 
            this.buttonCategoryDelete.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.buttonCategoryDelete.Location = new System.Drawing.Point(386, 240);
            this.buttonCategoryDelete.Name = "buttonCategoryDelete";
            this.buttonCategoryDelete.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonCategoryDelete.NormalTextColor = System.Drawing.Color.White;
            this.buttonCategoryDelete.Size = new System.Drawing.Size(64, 34);
            this.buttonCategoryDelete.Text = "삭제";
            this.buttonCategoryDelete.UseVisualStyleBackColor = false;
            this.buttonCategoryDelete.Click += new System.EventHandler(this.buttonCategoryDelete_Click);
            // 
            // buttonCategorySave
            // 
            this.buttonCategorySave.Font = new System.Drawing.Font("NanumBarunGothic", 10F, System.Drawing.FontStyle.Bold);
            this.buttonCategorySave.Location = new System.Drawing.Point(454, 240);
            this.buttonCategorySave.Name = "buttonCategorySave";
            this.buttonCategorySave.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.buttonCategorySave.NormalTextColor = System.Drawing.Color.White;
            this.buttonCategorySave.Size = new System.Drawing.Size(64, 34);
            this.buttonCategorySave.Text = "저장";
            this.buttonCategorySave.UseVisualStyleBackColor = false;
            this.buttonCategorySave.Click += new System.EventHandler(this.buttonCategorySave_Click);
            // 
            // labelGoods
            // 
            this.labelGoods.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold);
            this.labelGoods.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(62)))), ((int)(((byte)(80)))));
            this.labelGoods.Location = new System.Drawing.Point(528, 2);
            this.labelGoods.Name = "labelGoods";
            this.labelGoods.Size = new System.Drawing.Size(474, 26);
            this.labelGoods.Text = "상품";
            this.labelGoods.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listViewGoods
            // 
            this.listViewGoods.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderGoodsName,
            this.columnHeaderGoodsPrice,
            this.columnHeaderGoodsStatus,
            this.columnHeaderGoodsTaxation,
            this.columnHeaderGoodsBarcode});
            this.listViewGoods.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.listViewGoods.FullRowSelect = true;
            this.listViewGoods.GridLines = true;
            this.listViewGoods.HideSelection = false;
            this.listViewGoods.Location = new System.Drawing.Point(528, 30);
            this.listViewGoods.MultiSelect = false;
            this.listViewGoods.Name = "listViewGoods";
            this.listViewGoods.Size = new System.Drawing.Size(474, 116);
            this.listViewGoods.View = System.Windows.Forms.View.Details;
            this.listViewGoods.SelectedIndexChanged += new System.EventHandler(this.listViewGoods_SelectedIndexChanged);
            // 
            // columnHeaderGoodsName
            // 
            this.columnHeaderGoodsName.Text = "상품명";
            this.columnHeaderGoodsName.Width = 170;
            // 
            // columnHeaderGoodsPrice
            // 
            this.columnHeaderGoodsPrice.Text = "가격";
            this.columnHeaderGoodsPrice.Width = 80;
            this.columnHeaderGoodsPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeaderGoodsStatus
            // 
            this.columnHeaderGoodsStatus.Text = "상태";
            this.columnHeaderGoodsStatus.Width = 66;
            // 
            // columnHeaderGoodsTaxation
            // 
            this.columnHeaderGoodsTaxation.Text = "과세";
            this.columnHeaderGoodsTaxation.Width = 52;
            // 
            // columnHeaderGoodsBarcode
            // 
            this.columnHeaderGoodsBarcode.Text = "바코드";
            this.columnHeaderGoodsBarcode.Width = 84;
            // 
            // labelGoodsName
            // 
            this.labelGoodsName.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.labelGoodsName.Location = new System.Drawing.Point(528, 152);
            this.labelGoodsName.Name = "labelGoodsName";
            this.labelGoodsName.Size = new System.Drawing.Size(56, 26);
            this.labelGoodsName.Text = "상품명";
            this.labelGoodsName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxGoodsName
            // 
            this.textBoxGoodsName.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.textBoxGoodsName.Location = new System.Drawing.Point(586, 152);
            this.textBoxGoodsName.MaxLength = 100;
            this.textBoxGoodsName.Name = "textBoxGoodsName";
            this.textBoxGoodsName.Size = new System.Drawing.Size(180, 26);
            // 
            // labelGoodsPrice
            // 
            this.labelGoodsPrice.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.labelGoodsPrice.Location = new System.Drawing.Point(772, 152);
            this.labelGoodsPrice.Name = "labelGoodsPrice";
            this.labelGoodsPrice.Size = new System.Drawing.Size(40, 26);
            this.labelGoodsPrice.Text = "가격";
            this.labelGoodsPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxGoodsPrice
            // 
            this.textBoxGoodsPrice.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.textBoxGoodsPrice.Location = new System.Drawing.Point(814, 152);
            this.textBoxGoodsPrice.MaxLength = 9;
            this.textBoxGoodsPrice.Name = "textBoxGoodsPrice";
            this.textBoxGoodsPrice.Size = new System.Drawing.Size(90, 26);
            // 
            // checkBoxGoodsMarketPrice
            // 
            this.checkBoxGoodsMarketPrice.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.checkBoxGoodsMarketPrice.Location = new System.Drawing.Point(912, 152);
            this.checkBoxGoodsMarketPrice.Name = "checkBoxGoodsMarketPrice";
            this.checkBoxGoodsMarketPrice.Size = new System.Drawing.Size(88, 26);
            this.checkBoxGoodsMarketPrice.Text = "시가";
            this.checkBoxGoodsMarketPrice.UseVisualStyleBackColor = true;
            // 
            // labelGoodsBarcode
            // 
            this.labelGoodsBarcode.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.labelGoodsBarcode.Location = new System.Drawing.Point(528, 182);
            this.labelGoodsBarcode.Name = "labelGoodsBarcode";
            this.labelGoodsBarcode.Size = new System.Drawing.Size(56, 26);
            this.labelGoodsBarcode.Text = "바코드";
            this.labelGoodsBarcode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxGoodsBarcode
            // 
            this.textBoxGoodsBarcode.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.textBoxGoodsBarcode.Location = new System.Drawing.Point(586, 182);
            this.textBoxGoodsBarcode.MaxLength = 50;
            this.textBoxGoodsBarcode.Name = "textBoxGoodsBarcode";
            this.textBoxGoodsBarcode.Size = new System.Drawing.Size(180, 26);
            // 
            // labelGoodsStatus
            // 
            this.labelGoodsStatus.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.labelGoodsStatus.Location = new System.Drawing.Point(772, 182);
            this.labelGoodsStatus.Name = "labelGoodsStatus";
            this.labelGoodsStatus.Size = new System.Drawing.Size(40, 26);
            this.labelGoodsStatus.Text = "상태";
            this.labelGoodsStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxGoodsStatus
            // 
            this.comboBoxGoodsStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGoodsStatus.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.comboBoxGoodsStatus.Location = new System.Drawing.Point(814, 182);
            this.comboBoxGoodsStatus.Name = "comboBoxGoodsStatus";
            this.comboBoxGoodsStatus.Size = new System.Drawing.Size(90, 26);
            // 
            // checkBoxGoodsTaxation
            // 
            this.checkBoxGoodsTaxation.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.checkBoxGoodsTaxation.Location = new System.Drawing.Point(912, 182);
            this.checkBoxGoodsTaxation.Name = "checkBoxGoodsTaxation";
            this.checkBoxGoodsTaxation.Size = new System.Drawing.Size(88, 26);
            this.checkBoxGoodsTaxation.Text = "과세";
            this.checkBoxGoodsTaxation.UseVisualStyleBackColor = true;
            // 
            // labelGoodsOptionCategory
            // 
            this.labelGoodsOptionCategory.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.labelGoodsOptionCategory.Location = new System.Drawing.Point(528, 212);
            this.labelGoodsOptionCategory.Name = "labelGoodsOptionCategory";
            this.labelGoodsOptionCategory.Size = new System.Drawing.Size(56, 26);
            this.labelGoodsOptionCategory.Text = "옵션";
            this.labelGoodsOptionCategory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkedListBoxGoodsOptionCategory
            // 
            this.checkedListBoxGoodsOptionCategory.CheckOnClick = true;
            this.checkedListBoxGoodsOptionCategory.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.checkedListBoxGoodsOptionCategory.IntegralHeight = false;
            this.checkedListBoxGoodsOptionCategory.Location = new System.Drawing.Point(586, 212);
            this.checkedListBoxGoodsOptionCategory.Name = "checkedListBoxGoodsOptionCategory";
            this.checkedListBoxGoodsOptionCategory.Size = new System.Drawing.Size(206, 62);
            // 
            // labelGoodsPrinter
            // 
            this.labelGoodsPrinter.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.labelGoodsPrinter.Location = new System.Drawing.Point(798, 212);
            this.labelGoodsPrinter.Name = "labelGoodsPrinter";
            this.labelGoodsPrinter.Size = new System.Drawing.Size(50, 26);
            this.labelGoodsPrinter.Text = "프린터";
            this.labelGoodsPrinter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxGoodsPrinter
            // 
            this.comboBoxGoodsPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGoodsPrinter.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.comboBoxGoodsPrinter.Location = new System.Drawing.Point(850, 212);
            this.comboBoxGoodsPrinter.Name = "comboBoxGoodsPrinter";
            this.comboBoxGoodsPrinter.Size = new System.Drawing.Size(152, 26);
            // 
            // buttonGoodsAdd
            // 
            this.buttonGoodsAdd.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.buttonGoodsAdd.Location = new System.Drawing.Point(798, 240);
            this.buttonGoodsAdd.Name = "buttonGoodsAdd";
            this.buttonGoodsAdd.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonGoodsAdd.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.buttonGoodsAdd.Size = new System.Drawing.Size(64, 34);
            this.buttonGoodsAdd.Text = "추가";
            this.buttonGoodsAdd.UseVisualStyleBackColor = false;
            this.buttonGoodsAdd.Click += new System.EventHandler(this.buttonGoodsAdd_Click);
            // 
            // buttonGoodsDelete
            // 
            this.buttonGoodsDelete.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.buttonGoodsDelete.Location = new System.Drawing.Point(866, 240);
            this.buttonGoodsDelete.Name = "buttonGoodsDelete";
            this.buttonGoodsDelete.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonGoodsDelete.NormalTextColor = System.Drawing.Color.White;
            this.buttonGoodsDelete.Size = new System.Drawing.Size(64, 34);
            this.buttonGoodsDelete.Text = "삭제";
            this.buttonGoodsDelete.UseVisualStyleBackColor = false;
            this.buttonGoodsDelete.Click += new System.EventHandler(this.buttonGoodsDelete_Click);
            // 
            // buttonGoodsSave
            // 
            this.buttonGoodsSave.Font = new System.Drawing.Font("NanumBarunGothic", 10F, System.Drawing.FontStyle.Bold);
            this.buttonGoodsSave.Location = new System.Drawing.Point(934, 240);
            this.buttonGoodsSave.Name = "buttonGoodsSave";
            this.buttonGoodsSave.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.buttonGoodsSave.NormalTextColor = System.Drawing.Color.White;
            this.buttonGoodsSave.Size = new System.Drawing.Size(68, 34);
            this.buttonGoodsSave.Text = "저장";
            this.buttonGoodsSave.UseVisualStyleBackColor = false;
            this.buttonGoodsSave.Click += new System.EventHandler(this.buttonGoodsSave_Click);
            // 
            // labelOptionCategory
            // 
            this.labelOptionCategory.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold);
            this.labelOptionCategory.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(62)))), ((int)(((byte)(80)))));
            this.labelOptionCategory.Location = new System.Drawing.Point(8, 282);
            this.labelOptionCategory.Name = "labelOptionCategory";
            this.labelOptionCategory.Size = new System.Drawing.Size(494, 26);
            this.labelOptionCategory.Text = "옵션 분류";
            this.labelOptionCategory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listViewOptionCategory
            // 
            this.listViewOptionCategory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderOptionCategoryName,
            this.columnHeaderOptionCategoryRequired,
            this.columnHeaderOptionCategoryMaxChoice});
            this.listViewOptionCategory.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.listViewOptionCategory.FullRowSelect = true;
            this.listViewOptionCategory.GridLines = true;
            this.listViewOptionCategory.HideSelection = false;
            this.listViewOptionCategory.Location = new System.Drawing.Point(8, 310);
            this.listViewOptionCategory.MultiSelect = false;
            this.listViewOptionCategory.Name = "listViewOptionCategory";
            this.listViewOptionCategory.Size = new System.Drawing.Size(494, 160);
            this.listViewOptionCategory.View = System.Windows.Forms.View.Details;
            this.listViewOptionCategory.SelectedIndexChanged += new System.EventHandler(this.listViewOptionCategory_SelectedIndexChanged);
            // 
            // columnHeaderOptionCategoryName
            // 
            this.columnHeaderOptionCategoryName.Text = "이름";
            this.columnHeaderOptionCategoryName.Width = 260;
            // 
            // columnHeaderOptionCategoryRequired
            // 
            this.columnHeaderOptionCategoryRequired.Text = "필수";
            this.columnHeaderOptionCategoryRequired.Width = 80;
            // 
            // columnHeaderOptionCategoryMaxChoice
            // 
            this.columnHeaderOptionCategoryMaxChoice.Text = "최대 선택";
            this.columnHeaderOptionCategoryMaxChoice.Width = 100;
            this.columnHeaderOptionCategoryMaxChoice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelOptionCategoryName
            // 
            this.labelOptionCategoryName.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.labelOptionCategoryName.Location = new System.Drawing.Point(8, 478);
            this.labelOptionCategoryName.Name = "labelOptionCategoryName";
            this.labelOptionCategoryName.Size = new System.Drawing.Size(40, 26);
            this.labelOptionCategoryName.Text = "이름";
            this.labelOptionCategoryName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxOptionCategoryName
            // 
            this.textBoxOptionCategoryName.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.textBoxOptionCategoryName.Location = new System.Drawing.Point(50, 478);
            this.textBoxOptionCategoryName.MaxLength = 50;
            this.textBoxOptionCategoryName.Name = "textBoxOptionCategoryName";
            this.textBoxOptionCategoryName.Size = new System.Drawing.Size(180, 26);
            // 
            // checkBoxOptionCategoryRequired
            // 
            this.checkBoxOptionCategoryRequired.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.checkBoxOptionCategoryRequired.Location = new System.Drawing.Point(240, 478);
            this.checkBoxOptionCategoryRequired.Name = "checkBoxOptionCategoryRequired";
            this.checkBoxOptionCategoryRequired.Size = new System.Drawing.Size(70, 26);
            this.checkBoxOptionCategoryRequired.Text = "필수";
            this.checkBoxOptionCategoryRequired.UseVisualStyleBackColor = true;
            // 
            // labelOptionCategoryMaxChoice
            // 
            this.labelOptionCategoryMaxChoice.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.labelOptionCategoryMaxChoice.Location = new System.Drawing.Point(315, 478);
            this.labelOptionCategoryMaxChoice.Name = "labelOptionCategoryMaxChoice";
            this.labelOptionCategoryMaxChoice.Size = new System.Drawing.Size(70, 26);
            this.labelOptionCategoryMaxChoice.Text = "최대 선택";
            this.labelOptionCategoryMaxChoice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDownOptionCategoryMaxChoice
            // 
            this.numericUpDownOptionCategoryMaxChoice.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.numericUpDownOptionCategoryMaxChoice.Location = new System.Drawing.Point(388, 478);
            this.numericUpDownOptionCategoryMaxChoice.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numericUpDownOptionCategoryMaxChoice.Name = "numericUpDownOptionCategoryMaxChoice";
            this.numericUpDownOptionCategoryMaxChoice.Size = new System.Drawing.Size(60, 26);
            // 
            // buttonOptionCategoryAdd
            // 
            this.buttonOptionCategoryAdd.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.buttonOptionCategoryAdd.Location = new System.Drawing.Point(8, 512);
            this.buttonOptionCategoryAdd.Name = "buttonOptionCategoryAdd";
            this.buttonOptionCategoryAdd.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonOptionCategoryAdd.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.buttonOptionCategoryAdd.Size = new System.Drawing.Size(96, 34);
            this.buttonOptionCategoryAdd.Text = "추가";
            this.buttonOptionCategoryAdd.UseVisualStyleBackColor = false;
            this.buttonOptionCategoryAdd.Click += new System.EventHandler(this.buttonOptionCategoryAdd_Click);
            // 
            // buttonOptionCategoryDelete
            // 
            this.buttonOptionCategoryDelete.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.buttonOptionCategoryDelete.Location = new System.Drawing.Point(110, 512);
            this.buttonOptionCategoryDelete.Name = "buttonOptionCategoryDelete";
            this.buttonOptionCategoryDelete.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonOptionCategoryDelete.NormalTextColor = System.Drawing.Color.White;
            this.buttonOptionCategoryDelete.Size = new System.Drawing.Size(96, 34);
            this.buttonOptionCategoryDelete.Text = "삭제";
            this.buttonOptionCategoryDelete.UseVisualStyleBackColor = false;
            this.buttonOptionCategoryDelete.Click += new System.EventHandler(this.buttonOptionCategoryDelete_Click);
            // 
            // buttonOptionCategorySave
            // 
            this.buttonOptionCategorySave.Font = new System.Drawing.Font("NanumBarunGothic", 10F, System.Drawing.FontStyle.Bold);
            this.buttonOptionCategorySave.Location = new System.Drawing.Point(212, 512);
            this.buttonOptionCategorySave.Name = "buttonOptionCategorySave";
            this.buttonOptionCategorySave.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.buttonOptionCategorySave.NormalTextColor = System.Drawing.Color.White;
            this.buttonOptionCategorySave.Size = new System.Drawing.Size(96, 34);
            this.buttonOptionCategorySave.Text = "저장";
            this.buttonOptionCategorySave.UseVisualStyleBackColor = false;
            this.buttonOptionCategorySave.Click += new System.EventHandler(this.buttonOptionCategorySave_Click);
            // 
            // labelOption
            // 
            this.labelOption.Font = new System.Drawing.Font("NanumBarunGothic", 12F, System.Drawing.FontStyle.Bold);
            this.labelOption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(62)))), ((int)(((byte)(80)))));
            this.labelOption.Location = new System.Drawing.Point(512, 282);
            this.labelOption.Name = "labelOption";
            this.labelOption.Size = new System.Drawing.Size(490, 26);
            this.labelOption.Text = "옵션";
            this.labelOption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listViewOption
            // 
            this.listViewOption.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderOptionName,
            this.columnHeaderOptionPrice});
            this.listViewOption.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.listViewOption.FullRowSelect = true;
            this.listViewOption.GridLines = true;
            this.listViewOption.HideSelection = false;
            this.listViewOption.Location = new System.Drawing.Point(512, 310);
            this.listViewOption.MultiSelect = false;
            this.listViewOption.Name = "listViewOption";
            this.listViewOption.Size = new System.Drawing.Size(490, 160);
            this.listViewOption.View = System.Windows.Forms.View.Details;
            this.listViewOption.SelectedIndexChanged += new System.EventHandler(this.listViewOption_SelectedIndexChanged);
            // 
            // columnHeaderOptionName
            // 
            this.columnHeaderOptionName.Text = "옵션명";
            this.columnHeaderOptionName.Width = 300;
            // 
            // columnHeaderOptionPrice
            // 
            this.columnHeaderOptionPrice.Text = "가격";
            this.columnHeaderOptionPrice.Width = 120;
            this.columnHeaderOptionPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelOptionName
            // 
            this.labelOptionName.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.labelOptionName.Location = new System.Drawing.Point(512, 478);
            this.labelOptionName.Name = "labelOptionName";
            this.labelOptionName.Size = new System.Drawing.Size(56, 26);
            this.labelOptionName.Text = "옵션명";
            this.labelOptionName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxOptionName
            // 
            this.textBoxOptionName.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.textBoxOptionName.Location = new System.Drawing.Point(570, 478);
            this.textBoxOptionName.MaxLength = 100;
            this.textBoxOptionName.Name = "textBoxOptionName";
            this.textBoxOptionName.Size = new System.Drawing.Size(200, 26);
            // 
            // labelOptionPrice
            // 
            this.labelOptionPrice.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.labelOptionPrice.Location = new System.Drawing.Point(780, 478);
            this.labelOptionPrice.Name = "labelOptionPrice";
            this.labelOptionPrice.Size = new System.Drawing.Size(40, 26);
            this.labelOptionPrice.Text = "가격";
            this.labelOptionPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxOptionPrice
            // 
            this.textBoxOptionPrice.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.textBoxOptionPrice.Location = new System.Drawing.Point(822, 478);
            this.textBoxOptionPrice.MaxLength = 9;
            this.textBoxOptionPrice.Name = "textBoxOptionPrice";
            this.textBoxOptionPrice.Size = new System.Drawing.Size(100, 26);
            // 
            // buttonOptionAdd
            // 
            this.buttonOptionAdd.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.buttonOptionAdd.Location = new System.Drawing.Point(512, 512);
            this.buttonOptionAdd.Name = "buttonOptionAdd";
            this.buttonOptionAdd.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonOptionAdd.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.buttonOptionAdd.Size = new System.Drawing.Size(64, 34);
            this.buttonOptionAdd.Text = "추가";
            this.buttonOptionAdd.UseVisualStyleBackColor = false;
            this.buttonOptionAdd.Click += new System.EventHandler(this.buttonOptionAdd_Click);
            // 
            // buttonOptionDelete
            // 
            this.buttonOptionDelete.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.buttonOptionDelete.Location = new System.Drawing.Point(580, 512);
            this.buttonOptionDelete.Name = "buttonOptionDelete";
            this.buttonOptionDelete.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(117)))), ((int)(((byte)(142)))));
            this.buttonOptionDelete.NormalTextColor = System.Drawing.Color.White;
            this.buttonOptionDelete.Size = new System.Drawing.Size(64, 34);
            this.buttonOptionDelete.Text = "삭제";
            this.buttonOptionDelete.UseVisualStyleBackColor = false;
            this.buttonOptionDelete.Click += new System.EventHandler(this.buttonOptionDelete_Click);
            // 
            // buttonOptionSave
            // 
            this.buttonOptionSave.Font = new System.Drawing.Font("NanumBarunGothic", 10F, System.Drawing.FontStyle.Bold);
            this.buttonOptionSave.Location = new System.Drawing.Point(648, 512);
            this.buttonOptionSave.Name = "buttonOptionSave";
            this.buttonOptionSave.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(79)))));
            this.buttonOptionSave.NormalTextColor = System.Drawing.Color.White;
            this.buttonOptionSave.Size = new System.Drawing.Size(64, 34);
            this.buttonOptionSave.Text = "저장";
            this.buttonOptionSave.UseVisualStyleBackColor = false;
            this.buttonOptionSave.Click += new System.EventHandler(this.buttonOptionSave_Click);
            // 
            // buttonDownload
            // 
            this.buttonDownload.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.buttonDownload.Location = new System.Drawing.Point(742, 512);
            this.buttonDownload.Name = "buttonDownload";
            this.buttonDownload.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.buttonDownload.NormalTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(96)))));
            this.buttonDownload.Size = new System.Drawing.Size(126, 34);
            this.buttonDownload.Text = "서버에서 가져오기";
            this.buttonDownload.UseVisualStyleBackColor = false;
            this.buttonDownload.Click += new System.EventHandler(this.buttonDownload_Click);
            // 
            // buttonUpload
            // 
            this.buttonUpload.Font = new System.Drawing.Font("NanumBarunGothic", 10F);
            this.buttonUpload.Location = new System.Drawing.Point(874, 512);
            this.buttonUpload.Name = "buttonUpload";
            this.buttonUpload.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(67)))), ((int)(((byte)(154)))));
            this.buttonUpload.NormalTextColor = System.Drawing.Color.White;
            this.buttonUpload.Size = new System.Drawing.Size(128, 34);
            this.buttonUpload.Text = "서버에 저장";
            this.buttonUpload.UseVisualStyleBackColor = false;
            this.buttonUpload.Click += new System.EventHandler(this.buttonUpload_Click);
            // 
            // FormSettingGoodsSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
            this.ClientSize = new System.Drawing.Size(1010, 560);
            this.Controls.Add(this.buttonUpload);
            this.Controls.Add(this.buttonDownload);
            this.Controls.Add(this.buttonOptionSave);
            this.Controls.Add(this.buttonOptionDelete);
            this.Controls.Add(this.buttonOptionAdd);
            this.Controls.Add(this.textBoxOptionPrice);
            this.Controls.Add(this.labelOptionPrice);
            this.Controls.Add(this.textBoxOptionName);
            this.Controls.Add(this.labelOptionName);
            this.Controls.Add(this.listViewOption);
            this.Controls.Add(this.labelOption);
            this.Controls.Add(this.buttonOptionCategorySave);
            this.Controls.Add(this.buttonOptionCategoryDelete);
            this.Controls.Add(this.buttonOptionCategoryAdd);
            this.Controls.Add(this.numericUpDownOptionCategoryMaxChoice);
            this.Controls.Add(this.labelOptionCategoryMaxChoice);
            this.Controls.Add(this.checkBoxOptionCategoryRequired);
            this.Controls.Add(this.textBoxOptionCategoryName);
            this.Controls.Add(this.labelOptionCategoryName);
            this.Controls.Add(this.listViewOptionCategory);
            this.Controls.Add(this.labelOptionCategory);
            this.Controls.Add(this.buttonGoodsSave);
            this.Controls.Add(this.buttonGoodsDelete);
            this.Controls.Add(this.buttonGoodsAdd);
            this.Controls.Add(this.comboBoxGoodsPrinter);
            this.Controls.Add(this.labelGoodsPrinter);
            this.Controls.Add(this.checkedListBoxGoodsOptionCategory);
            this.Controls.Add(this.labelGoodsOptionCategory);
            this.Controls.Add(this.checkBoxGoodsTaxation);
            this.Controls.Add(this.comboBoxGoodsStatus);
            this.Controls.Add(this.labelGoodsStatus);
            this.Controls.Add(this.textBoxGoodsBarcode);
            this.Controls.Add(this.labelGoodsBarcode);
            this.Controls.Add(this.checkBoxGoodsMarketPrice);
            this.Controls.Add(this.textBoxGoodsPrice);
            this.Controls.Add(this.labelGoodsPrice);
            this.Controls.Add(this.textBoxGoodsName);
            this.Controls.Add(this.labelGoodsName);
            this.Controls.Add(this.listViewGoods);
            this.Controls.Add(this.labelGoods);
            this.Controls.Add(this.buttonCategorySave);
            this.Controls.Add(this.buttonCategoryDelete);
            this.Controls.Add(this.buttonCategoryAdd);
            this.Controls.Add(this.textBoxCategoryName);
            this.Controls.Add(this.listBoxCategory);
            this.Controls.Add(this.labelCategory);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonNew);
            this.Controls.Add(this.labelReadOnly);
            this.Controls.Add(this.checkBoxUseOption);
            this.Controls.Add(this.textBoxDescription);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.listViewGoodsSet);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormSettingGoodsSet";
            this.Text = "상품 등록";
            this.Load += new System.EventHandler(this.FormSettingGoodsSet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOptionCategoryMaxChoice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.ListView listViewGoodsSet;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        private System.Windows.Forms.ColumnHeader columnHeaderType;
        private System.Windows.Forms.ColumnHeader columnHeaderUpdate;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.TextBox textBoxDescription;
        private System.Windows.Forms.CheckBox checkBoxUseOption;
        private System.Windows.Forms.Label labelReadOnly;
        private MELTETIX.Library.UIControls.control.ColorButton buttonNew;
        private MELTETIX.Library.UIControls.control.ColorButton buttonDelete;
        private MELTETIX.Library.UIControls.control.ColorButton buttonSave;
        private System.Windows.Forms.Label labelCategory;
        private System.Windows.Forms.ListBox listBoxCategory;
        private System.Windows.Forms.TextBox textBoxCategoryName;
        private MELTETIX.Library.UIControls.control.ColorButton buttonCategoryAdd;
        private MELTETIX.Library.UIControls.control.ColorButton buttonCategoryDelete;
        private MELTETIX.Library.UIControls.control.ColorButton buttonCategorySave;
        private System.Windows.Forms.Label labelGoods;
        private System.Windows.Forms.ListView listViewGoods;
        private System.Windows.Forms.ColumnHeader columnHeaderGoodsName;
        private System.Windows.Forms.ColumnHeader columnHeaderGoodsPrice;
        private System.Windows.Forms.ColumnHeader columnHeaderGoodsStatus;
        private System.Windows.Forms.ColumnHeader columnHeaderGoodsTaxation;
        private System.Windows.Forms.ColumnHeader columnHeaderGoodsBarcode;
        private System.Windows.Forms.Label labelGoodsName;
        private System.Windows.Forms.TextBox textBoxGoodsName;
        private System.Windows.Forms.Label labelGoodsPrice;
        private System.Windows.Forms.TextBox textBoxGoodsPrice;
        private System.Windows.Forms.CheckBox checkBoxGoodsMarketPrice;
        private System.Windows.Forms.Label labelGoodsBarcode;
        private System.Windows.Forms.TextBox textBoxGoodsBarcode;
        private System.Windows.Forms.Label labelGoodsStatus;
        private System.Windows.Forms.ComboBox comboBoxGoodsStatus;
        private System.Windows.Forms.CheckBox checkBoxGoodsTaxation;
        private System.Windows.Forms.Label labelGoodsOptionCategory;
        private System.Windows.Forms.CheckedListBox checkedListBoxGoodsOptionCategory;
        private System.Windows.Forms.Label labelGoodsPrinter;
        private System.Windows.Forms.ComboBox comboBoxGoodsPrinter;
        private MELTETIX.Library.UIControls.control.ColorButton buttonGoodsAdd;
        private MELTETIX.Library.UIControls.control.ColorButton buttonGoodsDelete;
        private MELTETIX.Library.UIControls.control.ColorButton buttonGoodsSave;
        private System.Windows.Forms.Label labelOptionCategory;
        private System.Windows.Forms.ListView listViewOptionCategory;
        private System.Windows.Forms.ColumnHeader columnHeaderOptionCategoryName;
        private System.Windows.Forms.ColumnHeader columnHeaderOptionCategoryRequired;
        private System.Windows.Forms.ColumnHeader columnHeaderOptionCategoryMaxChoice;
        private System.Windows.Forms.Label labelOptionCategoryName;
        private System.Windows.Forms.TextBox textBoxOptionCategoryName;
        private System.Windows.Forms.CheckBox checkBoxOptionCategoryRequired;
        private System.Windows.Forms.Label labelOptionCategoryMaxChoice;
        private System.Windows.Forms.NumericUpDown numericUpDownOptionCategoryMaxChoice;
        private MELTETIX.Library.UIControls.control.ColorButton buttonOptionCategoryAdd;
        private MELTETIX.Library.UIControls.control.ColorButton buttonOptionCategoryDelete;
        private MELTETIX.Library.UIControls.control.ColorButton buttonOptionCategorySave;
        private System.Windows.Forms.Label labelOption;
        private System.Windows.Forms.ListView listViewOption;
        private System.Windows.Forms.ColumnHeader columnHeaderOptionName;
        private System.Windows.Forms.ColumnHeader columnHeaderOptionPrice;
        private System.Windows.Forms.Label labelOptionName;
        private System.Windows.Forms.TextBox textBoxOptionName;
        private System.Windows.Forms.Label labelOptionPrice;
        private System.Windows.Forms.TextBox textBoxOptionPrice;
        private MELTETIX.Library.UIControls.control.ColorButton buttonOptionAdd;
        private MELTETIX.Library.UIControls.control.ColorButton buttonOptionDelete;
        private MELTETIX.Library.UIControls.control.ColorButton buttonOptionSave;
        private MELTETIX.Library.UIControls.control.ColorButton buttonDownload;
        private MELTETIX.Library.UIControls.control.ColorButton buttonUpload;
    }
}
