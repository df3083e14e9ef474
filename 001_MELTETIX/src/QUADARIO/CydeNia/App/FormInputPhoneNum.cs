/*
 * Collects a customer phone or registered card number, or a collected amount when a payment amount
 * is passed in, through an on-screen keypad or the keyboard. The caller reads the result from the
 * public mPhoneNum field after the form closes. The constructor stores the pay amount and the
 * absence-list flag. Load then styles the controls, loads images relative to the application path,
 * and chooses amount mode or phone mode depending on whether that amount is empty. Keypad and
 * backspace clicks splice text at the caret of tbPhone. OK or Enter copies the text into
 * mPhoneNum, and Cancel clears it.
 */
using System;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using QUADARIO.CydeNia.App.Utils;
using System.Drawing;

namespace QUADARIO.CydeNia.App
{
    /// <summary>
    /// 고객 전화번호 입력
    /// </summary>
    public class FormInputPhoneNum : Form
    {
        /// <summary>
        /// 입력한 핸드폰 또는 등록카드 번호
        /// </summary>
        public string mPhoneNum;

        /// <summary>
        /// Set by the constructor. Load opens the absence list beside this form only when this is
        /// true and the main form's absence collection has at least one entry.
        /// </summary>
        private bool m_bShowAbsenceDlg;

        private System.ComponentModel.IContainer components = null;
        private GUIControl.ImageButton imageButtonOK;
        private TextBox tbPhone;
        private TextBox textBox1;
        private GUIControl.ImageButton imageButtonCancel;
        private PictureBox pictureBoxBar;
        private PictureBox pictureBoxTbBg;
        private Label label1;
        private Label label2;
        private Label lblAmount;
        private Label label_PhoneNum;
        private Button picBtnNum1;
        private Button picBtnNum2;
        private Button picBtnNum3;
        private Button picBtnNum4;
        private Button picBtnNum5;
        private Button picBtnNum6;
        private Button picBtnNum7;
        private Button picBtnNum8;
        private Button picBtnNum9;
        private Button picBtnMinus;
        private Button picBtnNum0;
        private Button picBtnB;
        private Button picBtnBackSpc;
        private Button picBtnMinusN;
        private Button picBtnBN;

        /// <summary>
        /// 결제 금액 (,표기 없음)
        /// </summary>
        private string sPayAmount = string.Empty;

        #region Constructor & Load, Paint Event
        /// <summary>
        /// 입력한 전화번호 : 결제 진행 창
        /// </summary>
        /// <param name="sAmount"></param>
        /// <param name="bShowAbsenceDlg"></param>
        public FormInputPhoneNum(string sAmount, bool bShowAbsenceDlg = false)
        {
            // Must run first, because every later line in the constructor and in Load works on
            // controls it creates.
            this.InitializeComponent();
            this.mPhoneNum = string.Empty;
            this.sPayAmount = sAmount; /* ,표기 없이 전달 받음 */
            this.m_bShowAbsenceDlg = bShowAbsenceDlg;
        }
        /// <summary>
        /// Form load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormInputPhoneNum_Load(object sender, EventArgs e)
        {
	/* 현금 결제 출력 금액 표시 */
            this.BackColor = Color.FromArgb(71, 88, 114);
            // Load colours only tbPhone from code; the other controls keep the colours the
            // designer gives them.
            this.tbPhone.ForeColor = Color.White;
            this.tbPhone.BackColor = Color.FromArgb(88, 113, 144);

	/* 전화번호 입력 박스 */
            this.pictureBoxTbBg.Image = Image.FromFile(MELTETIX.ModooPos.App.Program.mAppPath + "./images/bgimg_input222.png");

            // The cancel and OK buttons get normal, pressed and hover images; their designer
            // values are null until this runs.
            SetImageButton(ref this.imageButtonCancel, "./images/order_cancel_n.png", "./images/order_cancel_s.png", "./images/order_cancel_f.png");
            SetImageButton(ref this.imageButtonOK, "./images/bu_ok104_n.png", "./images/bu_ok104_s.png", "./images/bu_ok104_f.png");

	/* 숫자 키패드 */
            this.picBtnBackSpc.Image = Image.FromFile(MELTETIX.ModooPos.App.Program.mAppPath + "./images/budelete_n.png");
            this.picBtnNum1.Image = Image.FromFile(MELTETIX.ModooPos.App.Program.mAppPath + "./images/number_01_n.png");
            this.picBtnNum2.Image = Image.FromFile(MELTETIX.ModooPos.App.Program.mAppPath + "./images/number_02_n.png");
            this.picBtnNum3.Image = Image.FromFile(MELTETIX.ModooPos.App.Program.mAppPath + "./images/number_03_n.png");
            this.picBtnNum4.Image = Image.FromFile(MELTETIX.ModooPos.App.Program.mAppPath + "./images/number_04_n.png");
            this.picBtnNum5.Image = Image.FromFile(MELTETIX.ModooPos.App.Program.mAppPath + "./images/number_05_n.png");
            this.picBtnNum6.Image = Image.FromFile(MELTETIX.ModooPos.App.Program.mAppPath + "./images/number_06_n.png");
            this.picBtnNum7.Image = Image.FromFile(MELTETIX.ModooPos.App.Program.mAppPath + "./images/number_07_n.png");
            this.picBtnNum8.Image = Image.FromFile(MELTETIX.ModooPos.App.Program.mAppPath + "./images/number_08_n.png");
            this.picBtnNum9.Image = Image.FromFile(MELTETIX.ModooPos.App.Program.mAppPath + "./images/number_09_n.png");
            this.picBtnNum0.Image = Image.FromFile(MELTETIX.ModooPos.App.Program.mAppPath + "./images/number_00_n.png");

            // With no PHONE_PAD_LEFT setting, the bottom-left key stays in place, greyed out and
            // disabled. Otherwise it is hidden, and picBtnMinusN replaces it showing the setting
            // text, which PicBtnNum_Click inserts when it is pressed.
            if (string.IsNullOrEmpty(MELTETIX.ModooPos.App.Properties.Settings.Default.PHONE_PAD_LEFT))
            {
                this.picBtnMinus.Image = Image.FromFile(MELTETIX.ModooPos.App.Program.mAppPath + "./images/number_off.png");
                this.picBtnMinus.Enabled = false;
            }
            else
            {
                /* 전화번호 입력 숫자 키패드 왼쪽 문자열 표시 */
                this.picBtnMinus.Visible = false;
                this.picBtnMinusN.Image = Image.FromFile(MELTETIX.ModooPos.App.Program.mAppPath + "./images/number_none_n.png");
                // Moves the replacement from its designer spot (20,303) onto picBtnMinus
                // (101,303), so it sits in the keypad grid.
                this.picBtnMinusN.Location = this.picBtnMinus.Location;
                this.picBtnMinusN.Text = MELTETIX.ModooPos.App.Properties.Settings.Default.PHONE_PAD_LEFT;
                this.picBtnMinusN.Visible = true;
            }

            // Mirrors the left-key logic for the bottom-right key, using PHONE_PAD_RIGHT and
            // picBtnBN. picBtnBN moves from (332,303) to (251,303).
            if (string.IsNullOrEmpty(MELTETIX.ModooPos.App.Properties.Settings.Default.PHONE_PAD_RIGHT))
            {
                this.picBtnB.Image = Image.FromFile(MELTETIX.ModooPos.App.Program.mAppPath + "./images/number_off.png");
                this.picBtnB.Enabled = false;
            }
            else
            {
                /* 전화번호 입력 숫자 키패드 오른쪽 문자열 표시 */
                this.picBtnB.Visible = false;
                this.picBtnBN.Image = Image.FromFile(MELTETIX.ModooPos.App.Program.mAppPath + "./images/number_none_n.png");
                this.picBtnBN.Location = this.picBtnB.Location;
                this.picBtnBN.Text = MELTETIX.ModooPos.App.Properties.Settings.Default.PHONE_PAD_RIGHT;
                this.picBtnBN.Visible = true;
            }

            // The designer makes every key FlatStyle.Flat with a grey border colour; a border size
            // of zero leaves only the images visible.
            this.picBtnBackSpc.FlatAppearance.BorderSize = 0;
            this.picBtnNum1.FlatAppearance.BorderSize = 0;
            this.picBtnNum2.FlatAppearance.BorderSize = 0;
            this.picBtnNum3.FlatAppearance.BorderSize = 0;
            this.picBtnNum4.FlatAppearance.BorderSize = 0;
            this.picBtnNum5.FlatAppearance.BorderSize = 0;
            this.picBtnNum6.FlatAppearance.BorderSize = 0;
            this.picBtnNum7.FlatAppearance.BorderSize = 0;
            this.picBtnNum8.FlatAppearance.BorderSize = 0;
            this.picBtnNum9.FlatAppearance.BorderSize = 0;
            this.picBtnNum0.FlatAppearance.BorderSize = 0;
            this.picBtnMinus.FlatAppearance.BorderSize = 0;
            this.picBtnB.FlatAppearance.BorderSize = 0;
            this.picBtnMinusN.FlatAppearance.BorderSize = 0;
            this.picBtnBN.FlatAppearance.BorderSize = 0;

            this.pictureBoxBar.Image = Image.FromFile(MELTETIX.ModooPos.App.Program.mAppPath + "./images/line420.png");
            this.label_PhoneNum.Visible = false;

            /* 결제 금액 표시 */
            if (!string.IsNullOrEmpty(this.sPayAmount))
            {
                this.tbPhone.TextAlign = HorizontalAlignment.Right;

                this.lblAmount.Text = this.sPayAmount;
                this.label1.Visible = this.label2.Visible = this.lblAmount.Visible = true;
            }
            else
            {
                this.tbPhone.TextAlign = HorizontalAlignment.Center;
                this.label1.Visible = this.label2.Visible = this.lblAmount.Visible = false;

                /* 전화번호 안내 문구 표시 */
                this.label_PhoneNum.Visible = true;
            }

            /* 부재중 고객 목록 표시 */
            if (this.m_bShowAbsenceDlg && GlobalValue.FormMain.m_sAbsenceTelInfo.Count > 0)
            {
                FormAbsenceTelList frmList = new FormAbsenceTelList();
                if (frmList.Create(Width - frmList.Width / 2 + 1, 0, this))
                {
                    Location = new Point(Location.X - frmList.Width / 2, Location.Y);
                    frmList.Show(this);
                }
            }
        }

        /// <summary>
        /// 포커스 잡기
        /// </summary>
        private void FormInputPhoneNum_Shown(object sender, EventArgs e)
        {
            // Focus is set here rather than in Load, because a control cannot take focus before
            // the form is visible.
            this.tbPhone.Focus();
        }
        #endregion


        #region Helper functions
        /// <summary>
        /// 이미지 버튼 이미지 설정
        /// </summary>
        /// <param name="btn"></param>
        /// <param name="sImagNormal"></param>
        /// <param name="sImagPress"></param>
        /// <param name="sImagHover"></param>
        private void SetImageButton(ref GUIControl.ImageButton btn, string sImagNormal, string sImagPress = "", string sImagHover = "")
        {
            // The normal image is always loaded. The pressed and hover images are loaded only for
            // non-empty paths, so the defaults of "" leave those images unchanged.
            btn.NormalImage = Image.FromFile(MELTETIX.ModooPos.App.Program.mAppPath + sImagNormal);

            if (!string.IsNullOrEmpty(sImagPress))
            {
                btn.DownImage = Image.FromFile(MELTETIX.ModooPos.App.Program.mAppPath + sImagPress);
            }

            if (!string.IsNullOrEmpty(sImagHover))
            {
                btn.HoverImage = Image.FromFile(MELTETIX.ModooPos.App.Program.mAppPath + sImagHover);
            }
        }
        #endregion


        #region Button Events
        /// <summary>
        /// Ok 버튼 클릭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imageButtonOK_Click(object sender, EventArgs e)
        {
            // The text is copied as displayed. In amount mode it includes thousands separators,
            // for example "12,000".
            this.mPhoneNum = this.tbPhone.Text;
            this.Close();
        }

        /// <summary>
        /// 클리어(화살표) 버튼 클릭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imgBtnBackSpc_Click(object sender, EventArgs e)
        {
            // Deletes the single character before the caret and ignores any selection length. For
            // example, with "0101" and the caret at 2, the result is "0" + "01" = "001" with the
            // caret at 1. Nothing happens when the caret is at 0 or the text is empty.
            int cursorStart = this.tbPhone.SelectionStart;
            string phone = this.tbPhone.Text;

            if (string.IsNullOrEmpty(phone) || cursorStart < 1)
            {
                return;
            }

            phone = phone.Substring(0, cursorStart - 1) + phone.Substring(cursorStart);
            this.tbPhone.Text = phone;
            // Assigning Text at the previous step raises TextChanged, which can move the caret to
            // the end in amount mode. This line then puts the caret back one place left of where
            // it was.
            this.tbPhone.SelectionStart = cursorStart - 1;
            this.tbPhone.Focus();
        }

        /// <summary>
        /// 숫자 키패드 버튼 클릭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PicBtnNum_Click(object sender, EventArgs e)
        {
            Button pic = sender as Button;
            // The key is chosen by the sender's control Name, so renaming a keypad button in the
            // designer stops its case below from matching. An unmatched name inserts nothing but
            // still rewrites the text and caret.
            if (pic == null || string.IsNullOrEmpty(pic.Name))
            {
                return;
            }

            int cursorS = this.tbPhone.SelectionStart;
            string phone = this.tbPhone.Text;

            string leftStr = "";
            string rightStr = "";

            // With empty text, insertion starts at position 0 and there is no right-hand part.
            if (string.IsNullOrEmpty(phone) || cursorS < 0)
            {
                cursorS = 0;
                leftStr = phone;
            }
            else
            {
                // The text is split at the caret, and a selection is not replaced. For example,
                // with "0101", the caret at 2 and key 5 pressed, the result is "01" + "5" + "01" =
                // "01501".
                leftStr = phone.Substring(0, cursorS);
                rightStr = phone.Substring(cursorS);
            }

            switch (pic.Name)
            {
                case "picBtnNum1":
                    leftStr += "1";
                    break;
                case "picBtnNum2":
                    leftStr += "2";
                    break;
                case "picBtnNum3":
                    leftStr += "3";
                    break;
                case "picBtnNum4":
                    leftStr += "4";
                    break;
                case "picBtnNum5":
                    leftStr += "5";
                    break;
                case "picBtnNum6":
                    leftStr += "6";
                    break;
                case "picBtnNum7":
                    leftStr += "7";
                    break;
                case "picBtnNum8":
                    leftStr += "8";
                    break;
                case "picBtnNum9":
                    leftStr += "9";
                    break;
                case "picBtnNum0":
                    leftStr += "0";
                    break;
                case "picBtnMinus":
                    leftStr += "-";
                    break;
                case "picBtnB":
                    leftStr += " ";
                    break;
                case "picBtnMinusN":
                    leftStr += MELTETIX.ModooPos.App.Properties.Settings.Default.PHONE_PAD_LEFT;
                    break;
                case "picBtnBN":
                    leftStr += MELTETIX.ModooPos.App.Properties.Settings.Default.PHONE_PAD_RIGHT;
                    break;

            }

            // The caret is placed right after the inserted text (position 3 in the example above).
            // This overrides the end-of-text caret that tbPhone_TextChanged sets in amount mode.
            this.tbPhone.Text = leftStr + rightStr;
            this.tbPhone.SelectionStart = leftStr.Length;
            this.tbPhone.Focus();
        }

        /// <summary>
        /// TextBox Keydown 이벤트 - 엔터 = 확인
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbPhone_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter behaves like OK. textBox1 is also wired to this handler, but the handler
            // always reads tbPhone.
            if (e.KeyCode == Keys.Return)
            {
                this.mPhoneNum = this.tbPhone.Text;
                this.Close();
            }
        }

        /// <summary>
        /// 취소 버튼 클릭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imageButtonCancel_Click(object sender, EventArgs e)
        {
            // The designer sets this button as the form's CancelButton, so Escape ends up here as
            // well and leaves mPhoneNum empty.
            this.mPhoneNum = "";
            this.Close();
        }
        #endregion


        /// <summary>
        /// 넓은 Border 그리기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormInputPhoneNum_Paint(object sender, PaintEventArgs e)
        {
            // The form has no window border, so this 6-pixel white line drawn around the client
            // area serves as its visible frame.
            int width = 6;
            ControlPaint.DrawBorder(
                e.Graphics,
                this.ClientRectangle,
                Color.White,       //left border color
                width,
                ButtonBorderStyle.Solid, //left border style
                Color.White,        //top border color
                width,
                ButtonBorderStyle.Solid, //top border style
                Color.White,       //right border color
                width,
                ButtonBorderStyle.Solid, //right border style
                Color.White,       //bottom border color
                width,
                ButtonBorderStyle.Solid);//bottom border style
        }



        /// <summary>
        /// 전화번호 입력창 숫자 타입 전달 시 3자리마다 , 입력해서 Display
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbPhone_TextChanged(object sender, EventArgs e)
        {
            /* 결제금액이 넘어왔으면 보여줌 */
            if (string.IsNullOrEmpty(this.sPayAmount) == false)
            {
                // In amount mode, commas are stripped. If the remainder passes
                // StringUtil.IsNumber, it is re-grouped with "###,##0". For example, typing "5"
                // after "12,000" gives "12,0005", then "120005", then "120,005". Zero displays as
                // "0".
                string nums = this.tbPhone.Text.Replace(",", string.Empty);
                if (StringUtil.IsNumber(nums) == true)
                {
                    this.tbPhone.Text = int.Parse(nums).ToString("###,##0");
                    // Regrouping changes the text length, so the caret is moved to the end.
                    this.tbPhone.SelectionStart = this.tbPhone.Text.Length;
                }
            }
        }

        /// <summary>
        /// only enter number
        /// </summary>
        private void tbPhone_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Char.IsNumber also accepts non-ASCII numeric characters. Character 8 is backspace.
            // Any other key is swallowed, and an error box is shown.
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '-') // 숫자와 백스페이스와 '-' 를 제외한 나머지를 바로 처리
            {
                e.Handled = true;
                MsgBox.Error("숫자만 입력 가능합니다.", false);
                return;
            }
        }

        /// <summary>
        /// 입력 완료된 전화번호가 있으면 다시 보여줌
        /// </summary>
        /// <param name="strNum"></param>
        public void SetPhoneNum(string strNum)
        {
            // Null or empty input is ignored, and any existing text is kept.
            if (string.IsNullOrEmpty(strNum))
            {
                return;
            }

            this.tbPhone.Text = strNum;
            // Starting the selection at the text length places the caret at the end. Since Load
            // never sets tbPhone text, this may be called before the form is shown.
            this.tbPhone.Select(strNum.Length, strNum.Length);
        }


        #region Designer
        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer component container, if one exists, before the base form
            // disposes its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places every control and wires the events. Both imageButtonOK and
        /// imageButtonCancel carry DialogResult.Cancel, so a caller can tell OK from Cancel only by
        /// mPhoneNum. textBox1 sits at y = -374, above the client area, and shares tbPhone's
        /// KeyDown handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.imageButtonOK = new GUIControl.ImageButton();
            this.tbPhone = new TextBox();
            this.textBox1 = new TextBox();
            this.imageButtonCancel = new GUIControl.ImageButton();
            this.pictureBoxBar = new PictureBox();
            this.pictureBoxTbBg = new PictureBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.lblAmount = new Label();
            this.label_PhoneNum = new Label();
            this.picBtnNum1 = new Button();
            this.picBtnNum2 = new Button();
            this.picBtnNum3 = new Button();
            this.picBtnNum4 = new Button();
            this.picBtnNum5 = new Button();
            this.picBtnNum6 = new Button();
            this.picBtnNum7 = new Button();
            this.picBtnNum8 = new Button();
            this.picBtnNum9 = new Button();
            this.picBtnMinus = new Button();
            this.picBtnNum0 = new Button();
            this.picBtnB = new Button();
            this.picBtnBackSpc = new Button();
            this.picBtnMinusN = new Button();
            this.picBtnBN = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTbBg)).BeginInit();
            this.SuspendLayout();
            // 
            // imageButtonOK
            // 
            this.imageButtonOK.DialogResult = DialogResult.Cancel;
            this.imageButtonOK.DownImage = null;
            this.imageButtonOK.Font = new Font("NanumBarunGothic", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.imageButtonOK.HoverImage = null;
            this.imageButtonOK.ImageLayout = ImageLayout.None;
            this.imageButtonOK.Location = new Point(218, 401);
            this.imageButtonOK.mImageLayout = ImageLayout.None;
            this.imageButtonOK.Name = "imageButtonOK";
            this.imageButtonOK.NormalImage = null;
            this.imageButtonOK.Size = new Size(104, 65);
            this.imageButtonOK.TabIndex = 0;
            this.imageButtonOK.TabStop = false;
            this.imageButtonOK.Click += new EventHandler(this.imageButtonOK_Click);
            // 
            // tbPhone
            // 
            this.tbPhone.BorderStyle = BorderStyle.None;
            this.tbPhone.Font = new Font("NanumBarunGothic", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.tbPhone.Location = new Point(109, 62);
            this.tbPhone.MaxLength = 13;
            this.tbPhone.Name = "tbPhone";
            this.tbPhone.Size = new Size(210, 25);
            this.tbPhone.TabIndex = 0;
            this.tbPhone.TextAlign = HorizontalAlignment.Center;
            this.tbPhone.TextChanged += new EventHandler(this.tbPhone_TextChanged);
            this.tbPhone.KeyDown += new KeyEventHandler(this.tbPhone_KeyDown);
            this.tbPhone.KeyPress += new KeyPressEventHandler(this.tbPhone_KeyPress);
            // 
            // textBox1
            // 
            this.textBox1.Font = new Font("NanumBarunGothic", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.textBox1.Location = new Point(159, -374);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(235, 29);
            this.textBox1.TabIndex = 0;
            this.textBox1.KeyDown += new KeyEventHandler(this.tbPhone_KeyDown);
            // 
            // imageButtonCancel
            // 
            this.imageButtonCancel.DialogResult = DialogResult.Cancel;
            this.imageButtonCancel.DownImage = null;
            this.imageButtonCancel.Font = new Font("NanumBarunGothic", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.imageButtonCancel.HoverImage = null;
            this.imageButtonCancel.ImageLayout = ImageLayout.None;
            this.imageButtonCancel.Location = new Point(110, 401);
            this.imageButtonCancel.mImageLayout = ImageLayout.None;
            this.imageButtonCancel.Name = "imageButtonCancel";
            this.imageButtonCancel.NormalImage = null;
            this.imageButtonCancel.Size = new Size(104, 65);
            this.imageButtonCancel.TabIndex = 0;
            this.imageButtonCancel.TabStop = false;
            this.imageButtonCancel.Click += new EventHandler(this.imageButtonCancel_Click);
            // 
            // pictureBoxBar
            // 
            this.pictureBoxBar.Location = new Point(6, 382);
            this.pictureBoxBar.Name = "pictureBoxBar";
            this.pictureBoxBar.Size = new Size(423, 2);
            this.pictureBoxBar.TabIndex = 15;
            this.pictureBoxBar.TabStop = false;
            // 
            // pictureBoxTbBg
            // 
            this.pictureBoxTbBg.Location = new Point(103, 53);
            this.pictureBoxTbBg.Name = "pictureBoxTbBg";
            this.pictureBoxTbBg.Size = new Size(222, 43);
            this.pictureBoxTbBg.TabIndex = 16;
            this.pictureBoxTbBg.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.FromArgb(71, 88, 114);
            this.label1.Font = new Font("NanumBarunGothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(37, 28);
            this.label1.Name = "label1";
            this.label1.Size = new Size(60, 19);
            this.label1.TabIndex = 174;
            this.label1.Text = "결제액 :";
            this.label1.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.FromArgb(71, 88, 114);
            this.label2.Font = new Font("NanumBarunGothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(37, 66);
            this.label2.Name = "label2";
            this.label2.Size = new Size(60, 19);
            this.label2.TabIndex = 175;
            this.label2.Text = "수금액 :";
            this.label2.Visible = false;
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = true;
            this.lblAmount.Font = new Font("NanumBarunGothic", 12F);
            this.lblAmount.ForeColor = Color.FromArgb(255, 210, 52);
            this.lblAmount.Location = new Point(103, 28);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new Size(73, 19);
            this.lblAmount.TabIndex = 176;
            this.lblAmount.Text = "##,##0원";
            this.lblAmount.Visible = false;
            // 
            // label_PhoneNum
            // 
            this.label_PhoneNum.AutoSize = true;
            this.label_PhoneNum.BackColor = Color.FromArgb(71, 88, 114);
            this.label_PhoneNum.Font = new Font("NanumBarunGothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label_PhoneNum.ForeColor = Color.White;
            this.label_PhoneNum.Location = new Point(107, 28);
            this.label_PhoneNum.Name = "label_PhoneNum";
            this.label_PhoneNum.Size = new Size(218, 19);
            this.label_PhoneNum.TabIndex = 174;
            this.label_PhoneNum.Text = "고객님의 전화번호를 입력하세요.";
            this.label_PhoneNum.Visible = false;
            // 
            // picBtnNum1
            // 
            this.picBtnNum1.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            this.picBtnNum1.FlatStyle = FlatStyle.Flat;
            this.picBtnNum1.Location = new Point(101, 108);
            this.picBtnNum1.Name = "picBtnNum1";
            this.picBtnNum1.Size = new Size(75, 64);
            this.picBtnNum1.TabIndex = 2;
            this.picBtnNum1.UseVisualStyleBackColor = true;
            this.picBtnNum1.Click += new EventHandler(this.PicBtnNum_Click);
            // 
            // picBtnNum2
            // 
            this.picBtnNum2.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            this.picBtnNum2.FlatStyle = FlatStyle.Flat;
            this.picBtnNum2.Location = new Point(176, 108);
            this.picBtnNum2.Name = "picBtnNum2";
            this.picBtnNum2.Size = new Size(75, 64);
            this.picBtnNum2.TabIndex = 3;
            this.picBtnNum2.UseVisualStyleBackColor = true;
            this.picBtnNum2.Click += new EventHandler(this.PicBtnNum_Click);
            // 
            // picBtnNum3
            // 
            this.picBtnNum3.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            this.picBtnNum3.FlatStyle = FlatStyle.Flat;
            this.picBtnNum3.Location = new Point(251, 108);
            this.picBtnNum3.Name = "picBtnNum3";
            this.picBtnNum3.Size = new Size(75, 64);
            this.picBtnNum3.TabIndex = 4;
            this.picBtnNum3.UseVisualStyleBackColor = true;
            this.picBtnNum3.Click += new EventHandler(this.PicBtnNum_Click);
            // 
            // picBtnNum4
            // 
            this.picBtnNum4.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            this.picBtnNum4.FlatStyle = FlatStyle.Flat;
            this.picBtnNum4.Location = new Point(101, 173);
            this.picBtnNum4.Name = "picBtnNum4";
            this.picBtnNum4.Size = new Size(75, 64);
            this.picBtnNum4.TabIndex = 5;
            this.picBtnNum4.UseVisualStyleBackColor = true;
            this.picBtnNum4.Click += new EventHandler(this.PicBtnNum_Click);
            // 
            // picBtnNum5
            // 
            this.picBtnNum5.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            this.picBtnNum5.FlatStyle = FlatStyle.Flat;
            this.picBtnNum5.Location = new Point(176, 173);
            this.picBtnNum5.Name = "picBtnNum5";
            this.picBtnNum5.Size = new Size(75, 64);
            this.picBtnNum5.TabIndex = 6;
            this.picBtnNum5.UseVisualStyleBackColor = true;
            this.picBtnNum5.Click += new EventHandler(this.PicBtnNum_Click);
            // 
            // picBtnNum6
            // 
            this.picBtnNum6.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            this.picBtnNum6.FlatStyle = FlatStyle.Flat;
            this.picBtnNum6.Location = new Point(251, 173);
            this.picBtnNum6.Name = "picBtnNum6";
            this.picBtnNum6.Size = new Size(75, 64);
            this.picBtnNum6.TabIndex = 7;
            this.picBtnNum6.UseVisualStyleBackColor = true;
            this.picBtnNum6.Click += new EventHandler(this.PicBtnNum_Click);
            // 
            // picBtnNum7
            // 
            this.picBtnNum7.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            this.picBtnNum7.FlatStyle = FlatStyle.Flat;
            this.picBtnNum7.Location = new Point(101, 238);
            this.picBtnNum7.Name = "picBtnNum7";
            this.picBtnNum7.Size = new Size(75, 64);
            this.picBtnNum7.TabIndex = 8;
            this.picBtnNum7.UseVisualStyleBackColor = true;
            this.picBtnNum7.Click += new EventHandler(this.PicBtnNum_Click);
            // 
            // picBtnNum8
            // 
            this.picBtnNum8.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            this.picBtnNum8.FlatStyle = FlatStyle.Flat;
            this.picBtnNum8.Location = new Point(176, 238);
            this.picBtnNum8.Name = "picBtnNum8";
            this.picBtnNum8.Size = new Size(75, 64);
            this.picBtnNum8.TabIndex = 9;
            this.picBtnNum8.UseVisualStyleBackColor = true;
            this.picBtnNum8.Click += new EventHandler(this.PicBtnNum_Click);
            // 
            // picBtnNum9
            // 
            this.picBtnNum9.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            this.picBtnNum9.FlatStyle = FlatStyle.Flat;
            this.picBtnNum9.Location = new Point(251, 238);
            this.picBtnNum9.Name = "picBtnNum9";
            this.picBtnNum9.Size = new Size(75, 64);
            this.picBtnNum9.TabIndex = 10;
            this.picBtnNum9.UseVisualStyleBackColor = true;
            this.picBtnNum9.Click += new EventHandler(this.PicBtnNum_Click);
            // 
            // picBtnMinus
            // 
            this.picBtnMinus.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            this.picBtnMinus.FlatStyle = FlatStyle.Flat;
            this.picBtnMinus.Location = new Point(101, 303);
            this.picBtnMinus.Name = "picBtnMinus";
            this.picBtnMinus.Size = new Size(75, 64);
            this.picBtnMinus.TabIndex = 11;
            this.picBtnMinus.UseVisualStyleBackColor = true;
            this.picBtnMinus.Click += new EventHandler(this.PicBtnNum_Click);
            // 
            // picBtnNum0
            // 
            this.picBtnNum0.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            this.picBtnNum0.FlatStyle = FlatStyle.Flat;
            this.picBtnNum0.Location = new Point(177, 304);
            this.picBtnNum0.Name = "picBtnNum0";
            this.picBtnNum0.Size = new Size(75, 64);
            this.picBtnNum0.TabIndex = 12;
            this.picBtnNum0.UseVisualStyleBackColor = true;
            this.picBtnNum0.Click += new EventHandler(this.PicBtnNum_Click);
            // 
            // picBtnB
            // 
            this.picBtnB.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            this.picBtnB.FlatStyle = FlatStyle.Flat;
            this.picBtnB.Location = new Point(251, 303);
            this.picBtnB.Name = "picBtnB";
            this.picBtnB.Size = new Size(75, 64);
            this.picBtnB.TabIndex = 13;
            this.picBtnB.UseVisualStyleBackColor = true;
            this.picBtnB.Click += new EventHandler(this.PicBtnNum_Click);
            // 
            // picBtnBackSpc
            // 
            this.picBtnBackSpc.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            this.picBtnBackSpc.FlatStyle = FlatStyle.Flat;
            this.picBtnBackSpc.Location = new Point(331, 53);
            this.picBtnBackSpc.Name = "picBtnBackSpc";
            this.picBtnBackSpc.Size = new Size(62, 45);
            this.picBtnBackSpc.TabIndex = 1;
            this.picBtnBackSpc.UseVisualStyleBackColor = true;
            this.picBtnBackSpc.Click += new EventHandler(this.imgBtnBackSpc_Click);
            // 
            // picBtnMinusN
            // 
            this.picBtnMinusN.BackColor = Color.Transparent;
            this.picBtnMinusN.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            this.picBtnMinusN.FlatStyle = FlatStyle.Flat;
            this.picBtnMinusN.Font = new Font("NanumBarunGothic", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.picBtnMinusN.ForeColor = Color.White;
            this.picBtnMinusN.Location = new Point(20, 303);
            this.picBtnMinusN.Name = "picBtnMinusN";
            this.picBtnMinusN.Size = new Size(75, 64);
            this.picBtnMinusN.TabIndex = 11;
            this.picBtnMinusN.UseVisualStyleBackColor = true;
            this.picBtnMinusN.Visible = false;
            this.picBtnMinusN.Click += new EventHandler(this.PicBtnNum_Click);
            // 
            // picBtnBN
            // 
            this.picBtnBN.BackColor = Color.Transparent;
            this.picBtnBN.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            this.picBtnBN.FlatStyle = FlatStyle.Flat;
            this.picBtnBN.Font = new Font("NanumBarunGothic", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.picBtnBN.ForeColor = Color.White;
            this.picBtnBN.Location = new Point(332, 303);
            this.picBtnBN.Name = "picBtnBN";
            this.picBtnBN.Size = new Size(75, 64);
            this.picBtnBN.TabIndex = 11;
            this.picBtnBN.UseVisualStyleBackColor = true;
            this.picBtnBN.Visible = false;
            this.picBtnBN.Click += new EventHandler(this.PicBtnNum_Click);
            // 
            // FormInputPhoneNum
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.imageButtonCancel;
            this.ClientSize = new Size(435, 480);
            this.Controls.Add(this.picBtnB);
            this.Controls.Add(this.picBtnNum9);
            this.Controls.Add(this.picBtnNum6);
            this.Controls.Add(this.picBtnBackSpc);
            this.Controls.Add(this.picBtnNum3);
            this.Controls.Add(this.picBtnNum0);
            this.Controls.Add(this.picBtnBN);
            this.Controls.Add(this.picBtnMinusN);
            this.Controls.Add(this.picBtnMinus);
            this.Controls.Add(this.picBtnNum8);
            this.Controls.Add(this.picBtnNum7);
            this.Controls.Add(this.picBtnNum5);
            this.Controls.Add(this.picBtnNum4);
            this.Controls.Add(this.picBtnNum2);
            this.Controls.Add(this.picBtnNum1);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label_PhoneNum);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBoxBar);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.tbPhone);
            this.Controls.Add(this.imageButtonCancel);
            this.Controls.Add(this.imageButtonOK);
            this.Controls.Add(this.pictureBoxTbBg);
            this.DoubleBuffered = true;
            this.Font = new Font("NanumBarunGothic", 8.999999F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormInputPhoneNum";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "고객 전화 번호 입력";
            this.Load += new EventHandler(this.FormInputPhoneNum_Load);
            this.Shown += new EventHandler(this.FormInputPhoneNum_Shown);
            this.Paint += new PaintEventHandler(this.FormInputPhoneNum_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTbBg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
