namespace MELTETIX.ModooPos.App.ui.settings.goods
{
    partial class FormSettingDisplayMenu
    {
        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelMenuName09 = new System.Windows.Forms.Label();
            this.labelMenuPrice10 = new System.Windows.Forms.Label();
            this.labelMenuName10 = new System.Windows.Forms.Label();
            this.labelMenuPrice11 = new System.Windows.Forms.Label();
            this.labelMenuName11 = new System.Windows.Forms.Label();
            this.labelMenuPrice12 = new System.Windows.Forms.Label();
            this.labelMenuName12 = new System.Windows.Forms.Label();
            this.labelMenuPrice09 = new System.Windows.Forms.Label();
            this.labelMenuPrice13 = new System.Windows.Forms.Label();
            this.labelMenuName13 = new System.Windows.Forms.Label();
            this.labelMenuPrice14 = new System.Windows.Forms.Label();
            this.labelMenuName14 = new System.Windows.Forms.Label();
            this.panelMenu18 = new System.Windows.Forms.Panel();
            this.labelMenuPrice18 = new System.Windows.Forms.Label();
            this.labelMenuName18 = new System.Windows.Forms.Label();
            this.labelMenuName15 = new System.Windows.Forms.Label();
            this.panelMenu17 = new System.Windows.Forms.Panel();
            this.labelMenuPrice17 = new System.Windows.Forms.Label();
            this.labelMenuName17 = new System.Windows.Forms.Label();
            this.labelMenuPrice15 = new System.Windows.Forms.Label();
            this.panelMenu15 = new System.Windows.Forms.Panel();
            this.labelMenuName16 = new System.Windows.Forms.Label();
            this.labelMenuPrice00 = new System.Windows.Forms.Label();
            this.labelMenuName00 = new System.Windows.Forms.Label();
            this.labelMenuPrice01 = new System.Windows.Forms.Label();
            this.labelMenuName01 = new System.Windows.Forms.Label();
            this.labelMenuPrice02 = new System.Windows.Forms.Label();
            this.labelMenuName02 = new System.Windows.Forms.Label();
            this.labelMenuName03 = new System.Windows.Forms.Label();
            this.labelMenuPrice04 = new System.Windows.Forms.Label();
            this.labelMenuPrice03 = new System.Windows.Forms.Label();
            this.labelMenuName04 = new System.Windows.Forms.Label();
            this.panelMenu16 = new System.Windows.Forms.Panel();
            this.labelMenuPrice16 = new System.Windows.Forms.Label();
            this.labelMenuPrice05 = new System.Windows.Forms.Label();
            this.labelMenuName05 = new System.Windows.Forms.Label();
            this.labelMenuPrice06 = new System.Windows.Forms.Label();
            this.labelMenuName06 = new System.Windows.Forms.Label();
            this.labelMenuPrice07 = new System.Windows.Forms.Label();
            this.labelMenuName07 = new System.Windows.Forms.Label();
            this.labelMenuName08 = new System.Windows.Forms.Label();
            this.labelMenuPrice08 = new System.Windows.Forms.Label();
            this.panelMenu14 = new System.Windows.Forms.Panel();
            this.panelMenu06 = new System.Windows.Forms.Panel();
            this.panelCategory02 = new System.Windows.Forms.Panel();
            this.panelMenu05 = new System.Windows.Forms.Panel();
            this.panelCategory06 = new System.Windows.Forms.Panel();
            this.panelMenu04 = new System.Windows.Forms.Panel();
            this.panelCategory03 = new System.Windows.Forms.Panel();
            this.panelMenu03 = new System.Windows.Forms.Panel();
            this.buttonPageNext = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonPagePrev = new MELTETIX.Library.UIControls.control.ColorButton();
            this.panelCategory07 = new System.Windows.Forms.Panel();
            this.panelCategory05 = new System.Windows.Forms.Panel();
            this.panelCategory01 = new System.Windows.Forms.Panel();
            this.panelCategory04 = new System.Windows.Forms.Panel();
            this.panelCategory00 = new System.Windows.Forms.Panel();
            this.panelMenu01 = new System.Windows.Forms.Panel();
            this.panelMenu02 = new System.Windows.Forms.Panel();
            this.panelMenu00 = new System.Windows.Forms.Panel();
            this.panelMenu13 = new System.Windows.Forms.Panel();
            this.panelMenu12 = new System.Windows.Forms.Panel();
            this.panelMenu11 = new System.Windows.Forms.Panel();
            this.panelMenu10 = new System.Windows.Forms.Panel();
            this.panelMenu09 = new System.Windows.Forms.Panel();
            this.panelMenu08 = new System.Windows.Forms.Panel();
            this.panelMenu07 = new System.Windows.Forms.Panel();
            this.buttonCatPageNext = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonCatPagePrev = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonMenuCategory00 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonMenuCategory02 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonMenuCategory06 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonMenuCategory03 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonMenuCategory07 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonMenuCategory05 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonMenuCategory01 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonMenuCategory04 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonOutOfStock00 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonOutOfStock18 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonOutOfStock17 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonOutOfStock15 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonOutOfStock16 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonOutOfStock14 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonOutOfStock06 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonOutOfStock05 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonOutOfStock04 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonOutOfStock03 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonOutOfStock01 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonOutOfStock02 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonOutOfStock13 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonOutOfStock12 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonOutOfStock11 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonOutOfStock10 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonOutOfStock09 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonOutOfStock08 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonOutOfStock07 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.panelGoodsCategory = new System.Windows.Forms.Panel();
            this.panelGoods = new System.Windows.Forms.Panel();
            this.labelCategoryName02 = new System.Windows.Forms.Label();
            this.labelCategoryName06 = new System.Windows.Forms.Label();
            this.labelCategoryName03 = new System.Windows.Forms.Label();
            this.labelCategoryName01 = new System.Windows.Forms.Label();
            this.labelCategoryName00 = new System.Windows.Forms.Label();
            this.labelCategoryName07 = new System.Windows.Forms.Label();
            this.labelCategoryName05 = new System.Windows.Forms.Label();
            this.labelCategoryName04 = new System.Windows.Forms.Label();
            this.panelCategory08 = new System.Windows.Forms.Panel();
            this.labelCategoryName08 = new System.Windows.Forms.Label();
            this.buttonMenuCategory08 = new MELTETIX.Library.UIControls.control.ColorButton();
            this.labelCategoryName = new System.Windows.Forms.Label();
            this.buttonAutoArrangeGoods = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonDisplayMenuAutoArrange = new MELTETIX.Library.UIControls.control.ColorButton();
            this.buttonApplyOrderScreen = new MELTETIX.Library.UIControls.control.ColorButton();
            this.labelPageGoodsCategory = new System.Windows.Forms.Label();
            this.labelPageGoods = new System.Windows.Forms.Label();
            this.panelMenu18.SuspendLayout();
            this.panelMenu17.SuspendLayout();
            this.panelMenu15.SuspendLayout();
            this.panelMenu16.SuspendLayout();
            this.panelMenu14.SuspendLayout();
            this.panelMenu06.SuspendLayout();
            this.panelCategory02.SuspendLayout();
            this.panelMenu05.SuspendLayout();
            this.panelCategory06.SuspendLayout();
            this.panelMenu04.SuspendLayout();
            this.panelCategory03.SuspendLayout();
            this.panelMenu03.SuspendLayout();
            this.panelCategory07.SuspendLayout();
            this.panelCategory05.SuspendLayout();
            this.panelCategory01.SuspendLayout();
            this.panelCategory04.SuspendLayout();
            this.panelCategory00.SuspendLayout();
            this.panelMenu01.SuspendLayout();
            this.panelMenu02.SuspendLayout();
            this.panelMenu00.SuspendLayout();
            this.panelMenu13.SuspendLayout();
            this.panelMenu12.SuspendLayout();
            this.panelMenu11.SuspendLayout();
            this.panelMenu10.SuspendLayout();
            this.panelMenu09.SuspendLayout();
            this.panelMenu08.SuspendLayout();
            this.panelMenu07.SuspendLayout();
            this.panelGoodsCategory.SuspendLayout();
            this.panelGoods.SuspendLayout();
            this.panelCategory08.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelMenuName09
            // 
            this.labelMenuName09.Location = new System.Drawing.Point(4, 4);
            this.labelMenuName09.Name = "labelMenuName09";
            this.labelMenuName09.Size = new System.Drawing.Size(176, 24);
            this.labelMenuName09.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMenuPrice10
            // 
            this.labelMenuPrice10.Location = new System.Drawing.Point(4, 30);
            this.labelMenuPrice10.Name = "labelMenuPrice10";
            this.labelMenuPrice10.Size = new System.Drawing.Size(176, 24);
            this.labelMenuPrice10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMenuName10
            // 
            this.labelMenuName10.Location = new System.Drawing.Point(4, 4);
            this.labelMenuName10.Name = "labelMenuName10";
            this.labelMenuName10.Size = new System.Drawing.Size(176, 24);
            this.labelMenuName10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMenuPrice11
            // 
            this.labelMenuPrice11.Location = new System.Drawing.Point(4, 30);
            this.labelMenuPrice11.Name = "labelMenuPrice11";
            this.labelMenuPrice11.Size = new System.Drawing.Size(176, 24);
            this.labelMenuPrice11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMenuName11
            // 
            this.labelMenuName11.Location = new System.Drawing.Point(4, 4);
            this.labelMenuName11.Name = "labelMenuName11";
            this.labelMenuName11.Size = new System.Drawing.Size(176, 24);
            this.labelMenuName11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMenuPrice12
            // 
            this.labelMenuPrice12.Location = new System.Drawing.Point(4, 30);
            this.labelMenuPrice12.Name = "labelMenuPrice12";
            this.labelMenuPrice12.Size = new System.Drawing.Size(176, 24);
            this.labelMenuPrice12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMenuName12
            // 
            this.labelMenuName12.Location = new System.Drawing.Point(4, 4);
            this.labelMenuName12.Name = "labelMenuName12";
            this.labelMenuName12.Size = new System.Drawing.Size(176, 24);
            this.labelMenuName12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMenuPrice09
            // 
            this.labelMenuPrice09.Location = new System.Drawing.Point(4, 30);
            this.labelMenuPrice09.Name = "labelMenuPrice09";
            this.labelMenuPrice09.Size = new System.Drawing.Size(176, 24);
            this.labelMenuPrice09.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMenuPrice13
            // 
            this.labelMenuPrice13.Location = new System.Drawing.Point(4, 30);
            this.labelMenuPrice13.Name = "labelMenuPrice13";
            this.labelMenuPrice13.Size = new System.Drawing.Size(176, 24);
            this.labelMenuPrice13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMenuName13
            // 
            this.labelMenuName13.Location = new System.Drawing.Point(4, 4);
            this.labelMenuName13.Name = "labelMenuName13";
            this.labelMenuName13.Size = new System.Drawing.Size(176, 24);
            this.labelMenuName13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMenuPrice14
            // 
            this.labelMenuPrice14.Location = new System.Drawing.Point(4, 30);
            this.labelMenuPrice14.Name = "labelMenuPrice14";
            this.labelMenuPrice14.Size = new System.Drawing.Size(176, 24);
            this.labelMenuPrice14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMenuName14
            // 
            this.labelMenuName14.Location = new System.Drawing.Point(4, 4);
            this.labelMenuName14.Name = "labelMenuName14";
            this.labelMenuName14.Size = new System.Drawing.Size(176, 24);
            this.labelMenuName14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelMenu18
            // 
            this.panelMenu18.Controls.Add(this.labelMenuPrice18);
            this.panelMenu18.Controls.Add(this.labelMenuName18);
            this.panelMenu18.Controls.Add(this.buttonOutOfStock18);
            this.panelMenu18.Location = new System.Drawing.Point(381, 373);
            this.panelMenu18.Name = "panelMenu18";
            this.panelMenu18.Size = new System.Drawing.Size(184, 88);
            // 
            // labelMenuPrice18
            // 
            this.labelMenuPrice18.Location = new System.Drawing.Point(4, 30);
            this.labelMenuPrice18.Name = "labelMenuPrice18";
            this.labelMenuPrice18.Size = new System.Drawing.Size(176, 24);
            this.labelMenuPrice18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMenuName18
            // 
            this.labelMenuName18.Location = new System.Drawing.Point(4, 4);
            this.labelMenuName18.Name = "labelMenuName18";
            this.labelMenuName18.Size = new System.Drawing.Size(176, 24);
            this.labelMenuName18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMenuName15
            // 
            this.labelMenuName15.Location = new System.Drawing.Point(4, 4);
            this.labelMenuName15.Name = "labelMenuName15";
            this.labelMenuName15.Size = new System.Drawing.Size(176, 24);
            this.labelMenuName15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelMenu17
            // 
            this.panelMenu17.Controls.Add(this.labelMenuPrice17);
            this.panelMenu17.Controls.Add(this.labelMenuName17);
            this.panelMenu17.Controls.Add(this.buttonOutOfStock17);
            this.panelMenu17.Location = new System.Drawing.Point(193, 373);
            this.panelMenu17.Name = "panelMenu17";
            this.panelMenu17.Size = new System.Drawing.Size(184, 88);
            // 
            // labelMenuPrice17
            // 
            this.labelMenuPrice17.Location = new System.Drawing.Point(4, 30);
            this.labelMenuPrice17.Name = "labelMenuPrice17";
            this.labelMenuPrice17.Size = new System.Drawing.Size(176, 24);
            this.labelMenuPrice17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMenuName17
            // 
            this.labelMenuName17.Location = new System.Drawing.Point(4, 4);
            this.labelMenuName17.Name = "labelMenuName17";
            this.labelMenuName17.Size = new System.Drawing.Size(176, 24);
            this.labelMenuName17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMenuPrice15
            // 
            this.labelMenuPrice15.Location = new System.Drawing.Point(4, 30);
            this.labelMenuPrice15.Name = "labelMenuPrice15";
            this.labelMenuPrice15.Size = new System.Drawing.Size(176, 24);
            this.labelMenuPrice15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelMenu15
            // 
            this.panelMenu15.Controls.Add(this.labelMenuName15);
            this.panelMenu15.Controls.Add(this.labelMenuPrice15);
            this.panelMenu15.Controls.Add(this.buttonOutOfStock15);
            this.panelMenu15.Location = new System.Drawing.Point(569, 281);
            this.panelMenu15.Name = "panelMenu15";
            this.panelMenu15.Size = new System.Drawing.Size(184, 88);
            // 
            // labelMenuName16
            // 
            this.labelMenuName16.Location = new System.Drawing.Point(4, 4);
            this.labelMenuName16.Name = "labelMenuName16";
            this.labelMenuName16.Size = new System.Drawing.Size(176, 24);
            this.labelMenuName16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMenuPrice00
            // 
            this.labelMenuPrice00.Location = new System.Drawing.Point(4, 30);
            this.labelMenuPrice00.Name = "labelMenuPrice00";
            this.labelMenuPrice00.Size = new System.Drawing.Size(176, 24);
            this.labelMenuPrice00.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMenuName00
            // 
            this.labelMenuName00.Location = new System.Drawing.Point(4, 4);
            this.labelMenuName00.Name = "labelMenuName00";
            this.labelMenuName00.Size = new System.Drawing.Size(176, 24);
            this.labelMenuName00.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMenuPrice01
            // 
            this.labelMenuPrice01.Location = new System.Drawing.Point(4, 30);
            this.labelMenuPrice01.Name = "labelMenuPrice01";
            this.labelMenuPrice01.Size = new System.Drawing.Size(176, 24);
            this.labelMenuPrice01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMenuName01
            // 
            this.labelMenuName01.Location = new System.Drawing.Point(4, 4);
            this.labelMenuName01.Name = "labelMenuName01";
            this.labelMenuName01.Size = new System.Drawing.Size(176, 24);
            this.labelMenuName01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMenuPrice02
            // 
            this.labelMenuPrice02.Location = new System.Drawing.Point(4, 30);
            this.labelMenuPrice02.Name = "labelMenuPrice02";
            this.labelMenuPrice02.Size = new System.Drawing.Size(176, 24);
            this.labelMenuPrice02.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMenuName02
            // 
            this.labelMenuName02.Location = new System.Drawing.Point(4, 4);
            this.labelMenuName02.Name = "labelMenuName02";
            this.labelMenuName02.Size = new System.Drawing.Size(176, 24);
            this.labelMenuName02.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMenuName03
            // 
            this.labelMenuName03.Location = new System.Drawing.Point(4, 4);
            this.labelMenuName03.Name = "labelMenuName03";
            this.labelMenuName03.Size = new System.Drawing.Size(176, 24);
            this.labelMenuName03.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMenuPrice04
            // 
            this.labelMenuPrice04.Location = new System.Drawing.Point(4, 30);
            this.labelMenuPrice04.Name = "labelMenuPrice04";
            this.labelMenuPrice04.Size = new System.Drawing.Size(176, 24);
            this.labelMenuPrice04.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMenuPrice03
            // 
            this.labelMenuPrice03.Location = new System.Drawing.Point(4, 30);
            this.labelMenuPrice03.Name = "labelMenuPrice03";
            this.labelMenuPrice03.Size = new System.Drawing.Size(176, 24);
            this.labelMenuPrice03.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMenuName04
            // 
            this.labelMenuName04.Location = new System.Drawing.Point(4, 4);
            this.labelMenuName04.Name = "labelMenuName04";
            this.labelMenuName04.Size = new System.Drawing.Size(176, 24);
            this.labelMenuName04.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelMenu16
            // 
            this.panelMenu16.Controls.Add(this.labelMenuName16);
            this.panelMenu16.Controls.Add(this.labelMenuPrice16);
            this.panelMenu16.Controls.Add(this.buttonOutOfStock16);
            this.panelMenu16.Location = new System.Drawing.Point(5, 373);
            this.panelMenu16.Name = "panelMenu16";
            this.panelMenu16.Size = new System.Drawing.Size(184, 88);
            // 
            // labelMenuPrice16
            // 
            this.labelMenuPrice16.Location = new System.Drawing.Point(4, 30);
            this.labelMenuPrice16.Name = "labelMenuPrice16";
            this.labelMenuPrice16.Size = new System.Drawing.Size(176, 24);
            this.labelMenuPrice16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMenuPrice05
            // 
            this.labelMenuPrice05.Location = new System.Drawing.Point(4, 30);
            this.labelMenuPrice05.Name = "labelMenuPrice05";
            this.labelMenuPrice05.Size = new System.Drawing.Size(176, 24);
            this.labelMenuPrice05.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMenuName05
            // 
            this.labelMenuName05.Location = new System.Drawing.Point(4, 4);
            this.labelMenuName05.Name = "labelMenuName05";
            this.labelMenuName05.Size = new System.Drawing.Size(176, 24);
            this.labelMenuName05.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMenuPrice06
            // 
            this.labelMenuPrice06.Location = new System.Drawing.Point(4, 30);
            this.labelMenuPrice06.Name = "labelMenuPrice06";
            this.labelMenuPrice06.Size = new System.Drawing.Size(176, 24);
            this.labelMenuPrice06.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMenuName06
            // 
            this.labelMenuName06.Location = new System.Drawing.Point(4, 4);
            this.labelMenuName06.Name = "labelMenuName06";
            this.labelMenuName06.Size = new System.Drawing.Size(176, 24);
            this.labelMenuName06.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMenuPrice07
            // 
            this.labelMenuPrice07.Location = new System.Drawing.Point(4, 30);
            this.labelMenuPrice07.Name = "labelMenuPrice07";
            this.labelMenuPrice07.Size = new System.Drawing.Size(176, 24);
            this.labelMenuPrice07.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMenuName07
            // 
            this.labelMenuName07.Location = new System.Drawing.Point(4, 4);
            this.labelMenuName07.Name = "labelMenuName07";
            this.labelMenuName07.Size = new System.Drawing.Size(176, 24);
            this.labelMenuName07.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMenuName08
            // 
            this.labelMenuName08.Location = new System.Drawing.Point(4, 4);
            this.labelMenuName08.Name = "labelMenuName08";
            this.labelMenuName08.Size = new System.Drawing.Size(176, 24);
            this.labelMenuName08.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMenuPrice08
            // 
            this.labelMenuPrice08.Location = new System.Drawing.Point(4, 30);
            this.labelMenuPrice08.Name = "labelMenuPrice08";
            this.labelMenuPrice08.Size = new System.Drawing.Size(176, 24);
            this.labelMenuPrice08.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelMenu14
            // 
            this.panelMenu14.Controls.Add(this.labelMenuPrice14);
            this.panelMenu14.Controls.Add(this.labelMenuName14);
            this.panelMenu14.Controls.Add(this.buttonOutOfStock14);
            this.panelMenu14.Location = new System.Drawing.Point(381, 281);
            this.panelMenu14.Name = "panelMenu14";
            this.panelMenu14.Size = new System.Drawing.Size(184, 88);
            // 
            // panelMenu06
            // 
            this.panelMenu06.Controls.Add(this.labelMenuPrice06);
            this.panelMenu06.Controls.Add(this.labelMenuName06);
            this.panelMenu06.Controls.Add(this.buttonOutOfStock06);
            this.panelMenu06.Location = new System.Drawing.Point(381, 97);
            this.panelMenu06.Name = "panelMenu06";
            this.panelMenu06.Size = new System.Drawing.Size(184, 88);
            // 
            // panelCategory02
            // 
            this.panelCategory02.Controls.Add(this.buttonMenuCategory02);
            this.panelCategory02.Controls.Add(this.labelCategoryName02);
            this.panelCategory02.Location = new System.Drawing.Point(5, 105);
            this.panelCategory02.Name = "panelCategory02";
            this.panelCategory02.Size = new System.Drawing.Size(210, 46);
            // 
            // panelMenu05
            // 
            this.panelMenu05.Controls.Add(this.labelMenuPrice05);
            this.panelMenu05.Controls.Add(this.labelMenuName05);
            this.panelMenu05.Controls.Add(this.buttonOutOfStock05);
            this.panelMenu05.Location = new System.Drawing.Point(193, 97);
            this.panelMenu05.Name = "panelMenu05";
            this.panelMenu05.Size = new System.Drawing.Size(184, 88);
            // 
            // panelCategory06
            // 
            this.panelCategory06.Controls.Add(this.buttonMenuCategory06);
            this.panelCategory06.Controls.Add(this.labelCategoryName06);
            this.panelCategory06.Location = new System.Drawing.Point(5, 305);
            this.panelCategory06.Name = "panelCategory06";
            this.panelCategory06.Size = new System.Drawing.Size(210, 46);
            // 
            // panelMenu04
            // 
            this.panelMenu04.Controls.Add(this.labelMenuPrice04);
            this.panelMenu04.Controls.Add(this.labelMenuName04);
            this.panelMenu04.Controls.Add(this.buttonOutOfStock04);
            this.panelMenu04.Location = new System.Drawing.Point(5, 97);
            this.panelMenu04.Name = "panelMenu04";
            this.panelMenu04.Size = new System.Drawing.Size(184, 88);
            // 
            // panelCategory03
            // 
            this.panelCategory03.Controls.Add(this.buttonMenuCategory03);
            this.panelCategory03.Controls.Add(this.labelCategoryName03);
            this.panelCategory03.Location = new System.Drawing.Point(5, 155);
            this.panelCategory03.Name = "panelCategory03";
            this.panelCategory03.Size = new System.Drawing.Size(210, 46);
            // 
            // panelMenu03
            // 
            this.panelMenu03.Controls.Add(this.labelMenuName03);
            this.panelMenu03.Controls.Add(this.labelMenuPrice03);
            this.panelMenu03.Controls.Add(this.buttonOutOfStock03);
            this.panelMenu03.Location = new System.Drawing.Point(569, 5);
            this.panelMenu03.Name = "panelMenu03";
            this.panelMenu03.Size = new System.Drawing.Size(184, 88);
            // 
            // buttonPageNext
            // 
            this.buttonPageNext.Location = new System.Drawing.Point(392, 516);
            this.buttonPageNext.Name = "buttonPageNext";
            this.buttonPageNext.Size = new System.Drawing.Size(80, 36);
            this.buttonPageNext.Text = "다음";
            this.buttonPageNext.TabIndex = 0;
            this.buttonPageNext.UseVisualStyleBackColor = true;
            this.buttonPageNext.Click += new System.EventHandler(this.buttonPageNext_Click);
            // 
            // buttonPagePrev
            // 
            this.buttonPagePrev.Location = new System.Drawing.Point(240, 516);
            this.buttonPagePrev.Name = "buttonPagePrev";
            this.buttonPagePrev.Size = new System.Drawing.Size(80, 36);
            this.buttonPagePrev.Text = "이전";
            this.buttonPagePrev.TabIndex = 1;
            this.buttonPagePrev.UseVisualStyleBackColor = true;
            this.buttonPagePrev.Click += new System.EventHandler(this.buttonPagePrev_Click);
            // 
            // panelCategory07
            // 
            this.panelCategory07.Controls.Add(this.buttonMenuCategory07);
            this.panelCategory07.Controls.Add(this.labelCategoryName07);
            this.panelCategory07.Location = new System.Drawing.Point(5, 355);
            this.panelCategory07.Name = "panelCategory07";
            this.panelCategory07.Size = new System.Drawing.Size(210, 46);
            // 
            // panelCategory05
            // 
            this.panelCategory05.Controls.Add(this.buttonMenuCategory05);
            this.panelCategory05.Controls.Add(this.labelCategoryName05);
            this.panelCategory05.Location = new System.Drawing.Point(5, 255);
            this.panelCategory05.Name = "panelCategory05";
            this.panelCategory05.Size = new System.Drawing.Size(210, 46);
            // 
            // panelCategory01
            // 
            this.panelCategory01.Controls.Add(this.buttonMenuCategory01);
            this.panelCategory01.Controls.Add(this.labelCategoryName01);
            this.panelCategory01.Location = new System.Drawing.Point(5, 55);
            this.panelCategory01.Name = "panelCategory01";
            this.panelCategory01.Size = new System.Drawing.Size(210, 46);
            // 
            // panelCategory04
            // 
            this.panelCategory04.Controls.Add(this.buttonMenuCategory04);
            this.panelCategory04.Controls.Add(this.labelCategoryName04);
            this.panelCategory04.Location = new System.Drawing.Point(5, 205);
            this.panelCategory04.Name = "panelCategory04";
            this.panelCategory04.Size = new System.Drawing.Size(210, 46);
            // 
            // panelCategory00
            // 
            this.panelCategory00.Controls.Add(this.buttonMenuCategory00);
            this.panelCategory00.Controls.Add(this.labelCategoryName00);
            this.panelCategory00.Location = new System.Drawing.Point(5, 5);
            this.panelCategory00.Name = "panelCategory00";
            this.panelCategory00.Size = new System.Drawing.Size(210, 46);
            // 
            // panelMenu01
            // 
            this.panelMenu01.Controls.Add(this.labelMenuPrice01);
            this.panelMenu01.Controls.Add(this.labelMenuName01);
            this.panelMenu01.Controls.Add(this.buttonOutOfStock01);
            this.panelMenu01.Location = new System.Drawing.Point(193, 5);
            this.panelMenu01.Name = "panelMenu01";
            this.panelMenu01.Size = new System.Drawing.Size(184, 88);
            // 
            // panelMenu02
            // 
            this.panelMenu02.Controls.Add(this.labelMenuPrice02);
            this.panelMenu02.Controls.Add(this.labelMenuName02);
            this.panelMenu02.Controls.Add(this.buttonOutOfStock02);
            this.panelMenu02.Location = new System.Drawing.Point(381, 5);
            this.panelMenu02.Name = "panelMenu02";
            this.panelMenu02.Size = new System.Drawing.Size(184, 88);
            // 
            // panelMenu00
            // 
            this.panelMenu00.Controls.Add(this.labelMenuPrice00);
            this.panelMenu00.Controls.Add(this.labelMenuName00);
            this.panelMenu00.Controls.Add(this.buttonOutOfStock00);
            this.panelMenu00.Location = new System.Drawing.Point(5, 5);
            this.panelMenu00.Name = "panelMenu00";
            this.panelMenu00.Size = new System.Drawing.Size(184, 88);
            // 
            // panelMenu13
            // 
            this.panelMenu13.Controls.Add(this.labelMenuPrice13);
            this.panelMenu13.Controls.Add(this.labelMenuName13);
            this.panelMenu13.Controls.Add(this.buttonOutOfStock13);
            this.panelMenu13.Location = new System.Drawing.Point(193, 281);
            this.panelMenu13.Name = "panelMenu13";
            this.panelMenu13.Size = new System.Drawing.Size(184, 88);
            // 
            // panelMenu12
            // 
            this.panelMenu12.Controls.Add(this.labelMenuPrice12);
            this.panelMenu12.Controls.Add(this.labelMenuName12);
            this.panelMenu12.Controls.Add(this.buttonOutOfStock12);
            this.panelMenu12.Location = new System.Drawing.Point(5, 281);
            this.panelMenu12.Name = "panelMenu12";
            this.panelMenu12.Size = new System.Drawing.Size(184, 88);
            // 
            // panelMenu11
            // 
            this.panelMenu11.Controls.Add(this.labelMenuPrice11);
            this.panelMenu11.Controls.Add(this.labelMenuName11);
            this.panelMenu11.Controls.Add(this.buttonOutOfStock11);
            this.panelMenu11.Location = new System.Drawing.Point(569, 189);
            this.panelMenu11.Name = "panelMenu11";
            this.panelMenu11.Size = new System.Drawing.Size(184, 88);
            // 
            // panelMenu10
            // 
            this.panelMenu10.Controls.Add(this.labelMenuPrice10);
            this.panelMenu10.Controls.Add(this.labelMenuName10);
            this.panelMenu10.Controls.Add(this.buttonOutOfStock10);
            this.panelMenu10.Location = new System.Drawing.Point(381, 189);
            this.panelMenu10.Name = "panelMenu10";
            this.panelMenu10.Size = new System.Drawing.Size(184, 88);
            // 
            // panelMenu09
            // 
            this.panelMenu09.Controls.Add(this.labelMenuName09);
            this.panelMenu09.Controls.Add(this.labelMenuPrice09);
            this.panelMenu09.Controls.Add(this.buttonOutOfStock09);
            this.panelMenu09.Location = new System.Drawing.Point(193, 189);
            this.panelMenu09.Name = "panelMenu09";
            this.panelMenu09.Size = new System.Drawing.Size(184, 88);
            // 
            // panelMenu08
            // 
            this.panelMenu08.Controls.Add(this.labelMenuName08);
            this.panelMenu08.Controls.Add(this.labelMenuPrice08);
            this.panelMenu08.Controls.Add(this.buttonOutOfStock08);
            this.panelMenu08.Location = new System.Drawing.Point(5, 189);
            this.panelMenu08.Name = "panelMenu08";
            this.panelMenu08.Size = new System.Drawing.Size(184, 88);
            // 
            // panelMenu07
            // 
            this.panelMenu07.Controls.Add(this.labelMenuPrice07);
            this.panelMenu07.Controls.Add(this.labelMenuName07);
            this.panelMenu07.Controls.Add(this.buttonOutOfStock07);
            this.panelMenu07.Location = new System.Drawing.Point(569, 97);
            this.panelMenu07.Name = "panelMenu07";
            this.panelMenu07.Size = new System.Drawing.Size(184, 88);
            // 
            // buttonCatPageNext
            // 
            this.buttonCatPageNext.Location = new System.Drawing.Point(150, 510);
            this.buttonCatPageNext.Name = "buttonCatPageNext";
            this.buttonCatPageNext.Size = new System.Drawing.Size(70, 36);
            this.buttonCatPageNext.Text = "다음";
            this.buttonCatPageNext.TabIndex = 2;
            this.buttonCatPageNext.UseVisualStyleBackColor = true;
            this.buttonCatPageNext.Click += new System.EventHandler(this.buttonCatPageNext_Click);
            // 
            // buttonCatPagePrev
            // 
            this.buttonCatPagePrev.Location = new System.Drawing.Point(10, 510);
            this.buttonCatPagePrev.Name = "buttonCatPagePrev";
            this.buttonCatPagePrev.Size = new System.Drawing.Size(70, 36);
            this.buttonCatPagePrev.Text = "이전";
            this.buttonCatPagePrev.TabIndex = 3;
            this.buttonCatPagePrev.UseVisualStyleBackColor = true;
            this.buttonCatPagePrev.Click += new System.EventHandler(this.buttonCatPagePrev_Click);
            // 
            // buttonMenuCategory00
            // 
            this.buttonMenuCategory00.Location = new System.Drawing.Point(138, 6);
            this.buttonMenuCategory00.Name = "buttonMenuCategory00";
            this.buttonMenuCategory00.Size = new System.Drawing.Size(66, 34);
            this.buttonMenuCategory00.Text = "선택";
            this.buttonMenuCategory00.TabIndex = 4;
            this.buttonMenuCategory00.UseVisualStyleBackColor = true;
            this.buttonMenuCategory00.Click += new System.EventHandler(this.buttonMenuCategory_Click);
            // 
            // buttonMenuCategory02
            // 
            this.buttonMenuCategory02.Location = new System.Drawing.Point(138, 6);
            this.buttonMenuCategory02.Name = "buttonMenuCategory02";
            this.buttonMenuCategory02.Size = new System.Drawing.Size(66, 34);
            this.buttonMenuCategory02.Text = "선택";
            this.buttonMenuCategory02.TabIndex = 5;
            this.buttonMenuCategory02.UseVisualStyleBackColor = true;
            this.buttonMenuCategory02.Click += new System.EventHandler(this.buttonMenuCategory_Click);
            // 
            // buttonMenuCategory06
            // 
            this.buttonMenuCategory06.Location = new System.Drawing.Point(138, 6);
            this.buttonMenuCategory06.Name = "buttonMenuCategory06";
            this.buttonMenuCategory06.Size = new System.Drawing.Size(66, 34);
            this.buttonMenuCategory06.Text = "선택";
            this.buttonMenuCategory06.TabIndex = 6;
            this.buttonMenuCategory06.UseVisualStyleBackColor = true;
            this.buttonMenuCategory06.Click += new System.EventHandler(this.buttonMenuCategory_Click);
            // 
            // buttonMenuCategory03
            // 
            this.buttonMenuCategory03.Location = new System.Drawing.Point(138, 6);
            this.buttonMenuCategory03.Name = "buttonMenuCategory03";
            this.buttonMenuCategory03.Size = new System.Drawing.Size(66, 34);
            this.buttonMenuCategory03.Text = "선택";
            this.buttonMenuCategory03.TabIndex = 7;
            this.buttonMenuCategory03.UseVisualStyleBackColor = true;
            this.buttonMenuCategory03.Click += new System.EventHandler(this.buttonMenuCategory_Click);
            // 
            // buttonMenuCategory07
            // 
            this.buttonMenuCategory07.Location = new System.Drawing.Point(138, 6);
            this.buttonMenuCategory07.Name = "buttonMenuCategory07";
            this.buttonMenuCategory07.Size = new System.Drawing.Size(66, 34);
            this.buttonMenuCategory07.Text = "선택";
            this.buttonMenuCategory07.TabIndex = 8;
            this.buttonMenuCategory07.UseVisualStyleBackColor = true;
            this.buttonMenuCategory07.Click += new System.EventHandler(this.buttonMenuCategory_Click);
            // 
            // buttonMenuCategory05
            // 
            this.buttonMenuCategory05.Location = new System.Drawing.Point(138, 6);
            this.buttonMenuCategory05.Name = "buttonMenuCategory05";
            this.buttonMenuCategory05.Size = new System.Drawing.Size(66, 34);
            this.buttonMenuCategory05.Text = "선택";
            this.buttonMenuCategory05.TabIndex = 9;
            this.buttonMenuCategory05.UseVisualStyleBackColor = true;
            this.buttonMenuCategory05.Click += new System.EventHandler(this.buttonMenuCategory_Click);
            // 
            // buttonMenuCategory01
            // 
            this.buttonMenuCategory01.Location = new System.Drawing.Point(138, 6);
            this.buttonMenuCategory01.Name = "buttonMenuCategory01";
            this.buttonMenuCategory01.Size = new System.Drawing.Size(66, 34);
            this.buttonMenuCategory01.Text = "선택";
            this.buttonMenuCategory01.TabIndex = 10;
            this.buttonMenuCategory01.UseVisualStyleBackColor = true;
            this.buttonMenuCategory01.Click += new System.EventHandler(this.buttonMenuCategory_Click);
            // 
            // buttonMenuCategory04
            // 
            this.buttonMenuCategory04.Location = new System.Drawing.Point(138, 6);
            this.buttonMenuCategory04.Name = "buttonMenuCategory04";
            this.buttonMenuCategory04.Size = new System.Drawing.Size(66, 34);
            this.buttonMenuCategory04.Text = "선택";
            this.buttonMenuCategory04.TabIndex = 11;
            this.buttonMenuCategory04.UseVisualStyleBackColor = true;
            this.buttonMenuCategory04.Click += new System.EventHandler(this.buttonMenuCategory_Click);
            // 
            // buttonOutOfStock00
            // 
            this.buttonOutOfStock00.Location = new System.Drawing.Point(4, 56);
            this.buttonOutOfStock00.Name = "buttonOutOfStock00";
            this.buttonOutOfStock00.Size = new System.Drawing.Size(80, 28);
            this.buttonOutOfStock00.Text = "판매";
            this.buttonOutOfStock00.TabIndex = 12;
            this.buttonOutOfStock00.UseVisualStyleBackColor = true;
            this.buttonOutOfStock00.Click += new System.EventHandler(this.buttonOutOfStock_Click);
            // 
            // buttonOutOfStock18
            // 
            this.buttonOutOfStock18.Location = new System.Drawing.Point(4, 56);
            this.buttonOutOfStock18.Name = "buttonOutOfStock18";
            this.buttonOutOfStock18.Size = new System.Drawing.Size(80, 28);
            this.buttonOutOfStock18.Text = "판매";
            this.buttonOutOfStock18.TabIndex = 13;
            this.buttonOutOfStock18.UseVisualStyleBackColor = true;
            this.buttonOutOfStock18.Click += new System.EventHandler(this.buttonOutOfStock_Click);
            // 
            // buttonOutOfStock17
            // 
            this.buttonOutOfStock17.Location = new System.Drawing.Point(4, 56);
            this.buttonOutOfStock17.Name = "buttonOutOfStock17";
            this.buttonOutOfStock17.Size = new System.Drawing.Size(80, 28);
            this.buttonOutOfStock17.Text = "판매";
            this.buttonOutOfStock17.TabIndex = 14;
            this.buttonOutOfStock17.UseVisualStyleBackColor = true;
            this.buttonOutOfStock17.Click += new System.EventHandler(this.buttonOutOfStock_Click);
            // 
            // buttonOutOfStock15
            // 
            this.buttonOutOfStock15.Location = new System.Drawing.Point(4, 56);
            this.buttonOutOfStock15.Name = "buttonOutOfStock15";
            this.buttonOutOfStock15.Size = new System.Drawing.Size(80, 28);
            this.buttonOutOfStock15.Text = "판매";
            this.buttonOutOfStock15.TabIndex = 15;
            this.buttonOutOfStock15.UseVisualStyleBackColor = true;
            this.buttonOutOfStock15.Click += new System.EventHandler(this.buttonOutOfStock_Click);
            // 
            // buttonOutOfStock16
            // 
            this.buttonOutOfStock16.Location = new System.Drawing.Point(4, 56);
            this.buttonOutOfStock16.Name = "buttonOutOfStock16";
            this.buttonOutOfStock16.Size = new System.Drawing.Size(80, 28);
            this.buttonOutOfStock16.Text = "판매";
            this.buttonOutOfStock16.TabIndex = 16;
            this.buttonOutOfStock16.UseVisualStyleBackColor = true;
            this.buttonOutOfStock16.Click += new System.EventHandler(this.buttonOutOfStock_Click);
            // 
            // buttonOutOfStock14
            // 
            this.buttonOutOfStock14.Location = new System.Drawing.Point(4, 56);
            this.buttonOutOfStock14.Name = "buttonOutOfStock14";
            this.buttonOutOfStock14.Size = new System.Drawing.Size(80, 28);
            this.buttonOutOfStock14.Text = "판매";
            this.buttonOutOfStock14.TabIndex = 17;
            this.buttonOutOfStock14.UseVisualStyleBackColor = true;
            this.buttonOutOfStock14.Click += new System.EventHandler(this.buttonOutOfStock_Click);
            // 
            // buttonOutOfStock06
            // 
            this.buttonOutOfStock06.Location = new System.Drawing.Point(4, 56);
            this.buttonOutOfStock06.Name = "buttonOutOfStock06";
            this.buttonOutOfStock06.Size = new System.Drawing.Size(80, 28);
            this.buttonOutOfStock06.Text = "판매";
            this.buttonOutOfStock06.TabIndex = 18;
            this.buttonOutOfStock06.UseVisualStyleBackColor = true;
            this.buttonOutOfStock06.Click += new System.EventHandler(this.buttonOutOfStock_Click);
            // 
            // buttonOutOfStock05
            // 
            this.buttonOutOfStock05.Location = new System.Drawing.Point(4, 56);
            this.buttonOutOfStock05.Name = "buttonOutOfStock05";
            this.buttonOutOfStock05.Size = new System.Drawing.Size(80, 28);
            this.buttonOutOfStock05.Text = "판매";
            this.buttonOutOfStock05.TabIndex = 19;
            this.buttonOutOfStock05.UseVisualStyleBackColor = true;
            this.buttonOutOfStock05.Click += new System.EventHandler(this.buttonOutOfStock_Click);
            // 
            // buttonOutOfStock04
            // 
            this.buttonOutOfStock04.Location = new System.Drawing.Point(4, 56);
            this.buttonOutOfStock04.Name = "buttonOutOfStock04";
            this.buttonOutOfStock04.Size = new System.Drawing.Size(80, 28);
            this.buttonOutOfStock04.Text = "판매";
            this.buttonOutOfStock04.TabIndex = 20;
            this.buttonOutOfStock04.UseVisualStyleBackColor = true;
            this.buttonOutOfStock04.Click += new System.EventHandler(this.buttonOutOfStock_Click);
            // 
            // buttonOutOfStock03
            // 
            this.buttonOutOfStock03.Location = new System.Drawing.Point(4, 56);
            this.buttonOutOfStock03.Name = "buttonOutOfStock03";
            this.buttonOutOfStock03.Size = new System.Drawing.Size(80, 28);
            this.buttonOutOfStock03.Text = "판매";
            this.buttonOutOfStock03.TabIndex = 21;
            this.buttonOutOfStock03.UseVisualStyleBackColor = true;
            this.buttonOutOfStock03.Click += new System.EventHandler(this.buttonOutOfStock_Click);
            // 
            // buttonOutOfStock01
            // 
            this.buttonOutOfStock01.Location = new System.Drawing.Point(4, 56);
            this.buttonOutOfStock01.Name = "buttonOutOfStock01";
            this.buttonOutOfStock01.Size = new System.Drawing.Size(80, 28);
            this.buttonOutOfStock01.Text = "판매";
            this.buttonOutOfStock01.TabIndex = 22;
            this.buttonOutOfStock01.UseVisualStyleBackColor = true;
            this.buttonOutOfStock01.Click += new System.EventHandler(this.buttonOutOfStock_Click);
            // 
            // buttonOutOfStock02
            // 
            this.buttonOutOfStock02.Location = new System.Drawing.Point(4, 56);
            this.buttonOutOfStock02.Name = "buttonOutOfStock02";
            this.buttonOutOfStock02.Size = new System.Drawing.Size(80, 28);
            this.buttonOutOfStock02.Text = "판매";
            this.buttonOutOfStock02.TabIndex = 23;
            this.buttonOutOfStock02.UseVisualStyleBackColor = true;
            this.buttonOutOfStock02.Click += new System.EventHandler(this.buttonOutOfStock_Click);
            // 
            // buttonOutOfStock13
            // 
            this.buttonOutOfStock13.Location = new System.Drawing.Point(4, 56);
            this.buttonOutOfStock13.Name = "buttonOutOfStock13";
            this.buttonOutOfStock13.Size = new System.Drawing.Size(80, 28);
            this.buttonOutOfStock13.Text = "판매";
            this.buttonOutOfStock13.TabIndex = 24;
            this.buttonOutOfStock13.UseVisualStyleBackColor = true;
            this.buttonOutOfStock13.Click += new System.EventHandler(this.buttonOutOfStock_Click);
            // 
            // buttonOutOfStock12
            // 
            this.buttonOutOfStock12.Location = new System.Drawing.Point(4, 56);
            this.buttonOutOfStock12.Name = "buttonOutOfStock12";
            this.buttonOutOfStock12.Size = new System.Drawing.Size(80, 28);
            this.buttonOutOfStock12.Text = "판매";
            this.buttonOutOfStock12.TabIndex = 25;
            this.buttonOutOfStock12.UseVisualStyleBackColor = true;
            this.buttonOutOfStock12.Click += new System.EventHandler(this.buttonOutOfStock_Click);
            // 
            // buttonOutOfStock11
            // 
            this.buttonOutOfStock11.Location = new System.Drawing.Point(4, 56);
            this.buttonOutOfStock11.Name = "buttonOutOfStock11";
            this.buttonOutOfStock11.Size = new System.Drawing.Size(80, 28);
            this.buttonOutOfStock11.Text = "판매";
            this.buttonOutOfStock11.TabIndex = 26;
            this.buttonOutOfStock11.UseVisualStyleBackColor = true;
            this.buttonOutOfStock11.Click += new System.EventHandler(this.buttonOutOfStock_Click);
            // 
            // buttonOutOfStock10
            // 
            this.buttonOutOfStock10.Location = new System.Drawing.Point(4, 56);
            this.buttonOutOfStock10.Name = "buttonOutOfStock10";
            this.buttonOutOfStock10.Size = new System.Drawing.Size(80, 28);
            this.buttonOutOfStock10.Text = "판매";
            this.buttonOutOfStock10.TabIndex = 27;
            this.buttonOutOfStock10.UseVisualStyleBackColor = true;
            this.buttonOutOfStock10.Click += new System.EventHandler(this.buttonOutOfStock_Click);
            // 
            // buttonOutOfStock09
            // 
            this.buttonOutOfStock09.Location = new System.Drawing.Point(4, 56);
            this.buttonOutOfStock09.Name = "buttonOutOfStock09";
            this.buttonOutOfStock09.Size = new System.Drawing.Size(80, 28);
            this.buttonOutOfStock09.Text = "판매";
            this.buttonOutOfStock09.TabIndex = 28;
            this.buttonOutOfStock09.UseVisualStyleBackColor = true;
            this.buttonOutOfStock09.Click += new System.EventHandler(this.buttonOutOfStock_Click);
            // 
            // buttonOutOfStock08
            // 
            this.buttonOutOfStock08.Location = new System.Drawing.Point(4, 56);
            this.buttonOutOfStock08.Name = "buttonOutOfStock08";
            this.buttonOutOfStock08.Size = new System.Drawing.Size(80, 28);
            this.buttonOutOfStock08.Text = "판매";
            this.buttonOutOfStock08.TabIndex = 29;
            this.buttonOutOfStock08.UseVisualStyleBackColor = true;
            this.buttonOutOfStock08.Click += new System.EventHandler(this.buttonOutOfStock_Click);
            // 
            // buttonOutOfStock07
            // 
            this.buttonOutOfStock07.Location = new System.Drawing.Point(4, 56);
            this.buttonOutOfStock07.Name = "buttonOutOfStock07";
            this.buttonOutOfStock07.Size = new System.Drawing.Size(80, 28);
            this.buttonOutOfStock07.Text = "판매";
            this.buttonOutOfStock07.TabIndex = 30;
            this.buttonOutOfStock07.UseVisualStyleBackColor = true;
            this.buttonOutOfStock07.Click += new System.EventHandler(this.buttonOutOfStock_Click);
            // 
            // panelGoodsCategory
            // 
            this.panelGoodsCategory.Controls.Add(this.panelCategory02);
            this.panelGoodsCategory.Controls.Add(this.panelCategory06);
            this.panelGoodsCategory.Controls.Add(this.panelCategory03);
            this.panelGoodsCategory.Controls.Add(this.panelCategory07);
            this.panelGoodsCategory.Controls.Add(this.panelCategory05);
            this.panelGoodsCategory.Controls.Add(this.panelCategory01);
            this.panelGoodsCategory.Controls.Add(this.panelCategory04);
            this.panelGoodsCategory.Controls.Add(this.panelCategory00);
            this.panelGoodsCategory.Controls.Add(this.panelCategory08);
            this.panelGoodsCategory.Location = new System.Drawing.Point(10, 44);
            this.panelGoodsCategory.Name = "panelGoodsCategory";
            this.panelGoodsCategory.Size = new System.Drawing.Size(220, 460);
            // 
            // panelGoods
            // 
            this.panelGoods.Controls.Add(this.panelMenu18);
            this.panelGoods.Controls.Add(this.panelMenu17);
            this.panelGoods.Controls.Add(this.panelMenu15);
            this.panelGoods.Controls.Add(this.panelMenu16);
            this.panelGoods.Controls.Add(this.panelMenu14);
            this.panelGoods.Controls.Add(this.panelMenu06);
            this.panelGoods.Controls.Add(this.panelMenu05);
            this.panelGoods.Controls.Add(this.panelMenu04);
            this.panelGoods.Controls.Add(this.panelMenu03);
            this.panelGoods.Controls.Add(this.panelMenu01);
            this.panelGoods.Controls.Add(this.panelMenu02);
            this.panelGoods.Controls.Add(this.panelMenu00);
            this.panelGoods.Controls.Add(this.panelMenu13);
            this.panelGoods.Controls.Add(this.panelMenu12);
            this.panelGoods.Controls.Add(this.panelMenu11);
            this.panelGoods.Controls.Add(this.panelMenu10);
            this.panelGoods.Controls.Add(this.panelMenu09);
            this.panelGoods.Controls.Add(this.panelMenu08);
            this.panelGoods.Controls.Add(this.panelMenu07);
            this.panelGoods.Location = new System.Drawing.Point(240, 44);
            this.panelGoods.Name = "panelGoods";
            this.panelGoods.Size = new System.Drawing.Size(760, 470);
            // 
            // labelCategoryName02
            // 
            this.labelCategoryName02.Location = new System.Drawing.Point(4, 10);
            this.labelCategoryName02.Name = "labelCategoryName02";
            this.labelCategoryName02.Size = new System.Drawing.Size(130, 24);
            this.labelCategoryName02.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCategoryName06
            // 
            this.labelCategoryName06.Location = new System.Drawing.Point(4, 10);
            this.labelCategoryName06.Name = "labelCategoryName06";
            this.labelCategoryName06.Size = new System.Drawing.Size(130, 24);
            this.labelCategoryName06.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCategoryName03
            // 
            this.labelCategoryName03.Location = new System.Drawing.Point(4, 10);
            this.labelCategoryName03.Name = "labelCategoryName03";
            this.labelCategoryName03.Size = new System.Drawing.Size(130, 24);
            this.labelCategoryName03.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCategoryName01
            // 
            this.labelCategoryName01.Location = new System.Drawing.Point(4, 10);
            this.labelCategoryName01.Name = "labelCategoryName01";
            this.labelCategoryName01.Size = new System.Drawing.Size(130, 24);
            this.labelCategoryName01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCategoryName00
            // 
            this.labelCategoryName00.Location = new System.Drawing.Point(4, 10);
            this.labelCategoryName00.Name = "labelCategoryName00";
            this.labelCategoryName00.Size = new System.Drawing.Size(130, 24);
            this.labelCategoryName00.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCategoryName07
            // 
            this.labelCategoryName07.Location = new System.Drawing.Point(4, 10);
            this.labelCategoryName07.Name = "labelCategoryName07";
            this.labelCategoryName07.Size = new System.Drawing.Size(130, 24);
            this.labelCategoryName07.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCategoryName05
            // 
            this.labelCategoryName05.Location = new System.Drawing.Point(4, 10);
            this.labelCategoryName05.Name = "labelCategoryName05";
            this.labelCategoryName05.Size = new System.Drawing.Size(130, 24);
            this.labelCategoryName05.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCategoryName04
            // 
            this.labelCategoryName04.Location = new System.Drawing.Point(4, 10);
            this.labelCategoryName04.Name = "labelCategoryName04";
            this.labelCategoryName04.Size = new System.Drawing.Size(130, 24);
            this.labelCategoryName04.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelCategory08
            // 
            this.panelCategory08.Controls.Add(this.labelCategoryName08);
            this.panelCategory08.Controls.Add(this.buttonMenuCategory08);
            this.panelCategory08.Location = new System.Drawing.Point(5, 405);
            this.panelCategory08.Name = "panelCategory08";
            this.panelCategory08.Size = new System.Drawing.Size(210, 46);
            // 
            // labelCategoryName08
            // 
            this.labelCategoryName08.Location = new System.Drawing.Point(4, 10);
            this.labelCategoryName08.Name = "labelCategoryName08";
            this.labelCategoryName08.Size = new System.Drawing.Size(130, 24);
            this.labelCategoryName08.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonMenuCategory08
            // 
            this.buttonMenuCategory08.Location = new System.Drawing.Point(138, 6);
            this.buttonMenuCategory08.Name = "buttonMenuCategory08";
            this.buttonMenuCategory08.Size = new System.Drawing.Size(66, 34);
            this.buttonMenuCategory08.Text = "선택";
            this.buttonMenuCategory08.TabIndex = 31;
            this.buttonMenuCategory08.UseVisualStyleBackColor = true;
            this.buttonMenuCategory08.Click += new System.EventHandler(this.buttonMenuCategory_Click);
            // 
            // labelCategoryName
            // 
            this.labelCategoryName.Location = new System.Drawing.Point(10, 10);
            this.labelCategoryName.Name = "labelCategoryName";
            this.labelCategoryName.Size = new System.Drawing.Size(300, 28);
            this.labelCategoryName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonAutoArrangeGoods
            // 
            this.buttonAutoArrangeGoods.Location = new System.Drawing.Point(560, 516);
            this.buttonAutoArrangeGoods.Name = "buttonAutoArrangeGoods";
            this.buttonAutoArrangeGoods.Size = new System.Drawing.Size(140, 36);
            this.buttonAutoArrangeGoods.Text = "자동 정렬";
            this.buttonAutoArrangeGoods.TabIndex = 32;
            this.buttonAutoArrangeGoods.UseVisualStyleBackColor = true;
            this.buttonAutoArrangeGoods.Click += new System.EventHandler(this.buttonAutoArrangeGoods_Click);
            // 
            // buttonDisplayMenuAutoArrange
            // 
            this.buttonDisplayMenuAutoArrange.Location = new System.Drawing.Point(710, 516);
            this.buttonDisplayMenuAutoArrange.Name = "buttonDisplayMenuAutoArrange";
            this.buttonDisplayMenuAutoArrange.Size = new System.Drawing.Size(140, 36);
            this.buttonDisplayMenuAutoArrange.Text = "전체 자동 배치";
            this.buttonDisplayMenuAutoArrange.TabIndex = 33;
            this.buttonDisplayMenuAutoArrange.UseVisualStyleBackColor = true;
            this.buttonDisplayMenuAutoArrange.Click += new System.EventHandler(this.buttonDisplayMenuAutoArrange_Click);
            // 
            // buttonApplyOrderScreen
            // 
            this.buttonApplyOrderScreen.Location = new System.Drawing.Point(860, 516);
            this.buttonApplyOrderScreen.Name = "buttonApplyOrderScreen";
            this.buttonApplyOrderScreen.Size = new System.Drawing.Size(140, 36);
            this.buttonApplyOrderScreen.Text = "주문 화면 적용";
            this.buttonApplyOrderScreen.TabIndex = 34;
            this.buttonApplyOrderScreen.UseVisualStyleBackColor = true;
            this.buttonApplyOrderScreen.Click += new System.EventHandler(this.buttonApplyOrderScreen_Click);
            // 
            // labelPageGoodsCategory
            // 
            this.labelPageGoodsCategory.Location = new System.Drawing.Point(84, 516);
            this.labelPageGoodsCategory.Name = "labelPageGoodsCategory";
            this.labelPageGoodsCategory.Size = new System.Drawing.Size(60, 24);
            this.labelPageGoodsCategory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPageGoods
            // 
            this.labelPageGoods.Location = new System.Drawing.Point(326, 522);
            this.labelPageGoods.Name = "labelPageGoods";
            this.labelPageGoods.Size = new System.Drawing.Size(60, 24);
            this.labelPageGoods.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormSettingDisplayMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1010, 560);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Text = "상품 진열";
            this.Controls.Add(this.buttonPageNext);
            this.Controls.Add(this.buttonPagePrev);
            this.Controls.Add(this.buttonCatPageNext);
            this.Controls.Add(this.buttonCatPagePrev);
            this.Controls.Add(this.panelGoodsCategory);
            this.Controls.Add(this.panelGoods);
            this.Controls.Add(this.labelCategoryName);
            this.Controls.Add(this.buttonAutoArrangeGoods);
            this.Controls.Add(this.buttonDisplayMenuAutoArrange);
            this.Controls.Add(this.buttonApplyOrderScreen);
            this.Controls.Add(this.labelPageGoodsCategory);
            this.Controls.Add(this.labelPageGoods);
            this.Name = "FormSettingDisplayMenu";
            this.Load += new System.EventHandler(this.FormManagerGoods_Load);
            this.panelCategory08.ResumeLayout(false);
            this.panelGoods.ResumeLayout(false);
            this.panelGoodsCategory.ResumeLayout(false);
            this.panelMenu07.ResumeLayout(false);
            this.panelMenu08.ResumeLayout(false);
            this.panelMenu09.ResumeLayout(false);
            this.panelMenu10.ResumeLayout(false);
            this.panelMenu11.ResumeLayout(false);
            this.panelMenu12.ResumeLayout(false);
            this.panelMenu13.ResumeLayout(false);
            this.panelMenu00.ResumeLayout(false);
            this.panelMenu02.ResumeLayout(false);
            this.panelMenu01.ResumeLayout(false);
            this.panelCategory00.ResumeLayout(false);
            this.panelCategory04.ResumeLayout(false);
            this.panelCategory01.ResumeLayout(false);
            this.panelCategory05.ResumeLayout(false);
            this.panelCategory07.ResumeLayout(false);
            this.panelMenu03.ResumeLayout(false);
            this.panelCategory03.ResumeLayout(false);
            this.panelMenu04.ResumeLayout(false);
            this.panelCategory06.ResumeLayout(false);
            this.panelMenu05.ResumeLayout(false);
            this.panelCategory02.ResumeLayout(false);
            this.panelMenu06.ResumeLayout(false);
            this.panelMenu14.ResumeLayout(false);
            this.panelMenu16.ResumeLayout(false);
            this.panelMenu15.ResumeLayout(false);
            this.panelMenu17.ResumeLayout(false);
            this.panelMenu18.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
