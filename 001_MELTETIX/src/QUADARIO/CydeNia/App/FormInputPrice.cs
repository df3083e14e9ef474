/*
 * A borderless dialog for entering a price for one goods item on an on-screen keypad, with an
 * order quantity that can be typed or stepped up and down. On load it shows the goods name and the
 * goods' current GOODS_AMOUNT in the money box. If a list of ordered goods was passed, the
 * quantity starts at that list's count. OK strips the thousands separators from the money box,
 * writes the price into the goods and into every goods in the list, reads the quantity into
 * mAmount and closes with DialogResult.OK. mPrice and mAmount are public so they can be read after
 * the dialog closes.
 */
using MELTETIX.ModooPos.App;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using QUADARIO.CydeNia.App.Model;

namespace QUADARIO.CydeNia.App
{
    public partial class FormInputPrice : Form
    {
        /// <summary>
        /// Set by OK to the parsed price, or to 0 when the money box is empty.
        /// </summary>
        public int mPrice = 0;
        /// <summary>
        /// Starts at the ordered list's count when a list is given, changes with the up and down
        /// buttons, and is re-read from the quantity box on OK.
        /// </summary>
        public int mAmount = 0;

        /// <summary>
        /// The goods whose GOODS_AMOUNT this dialog edits in place. Load dereferences it, so it
        /// must not be null.
        /// </summary>
        private Goods mGoods = null;
        /// <summary>
        /// Optional. When null, OK prices only mGoods and the quantity box keeps its designer value
        /// of "1".
        /// </summary>
        private List<Goods> mLstOrderdGoods = null;

        #region Released 배경 이동 관련 - 버튼, 리본 패널
        /// <summary>
        /// Sending WM_NCLBUTTONDOWN with HT_CAPTION makes Windows treat the press as a press on a
        /// title bar. This lets the window be dragged even though it has no border.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        [DllImportAttribute("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();
        #endregion Released 배경 이동 관련 - 버튼, 리본 패널

        public FormInputPrice(Goods goods, List<Goods> lstOrderdGoods = null)
        {
            InitializeComponent();
            mGoods = goods;
            mLstOrderdGoods = lstOrderdGoods;
        }

        /// <summary>
        /// The form has no border of its own, so a 6-pixel solid white frame is drawn on all four
        /// edges of the client area.
        /// </summary>
        private void FormInputPrice_Paint(object sender, PaintEventArgs e)
        {
            int border = 6;
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, Color.White, border, ButtonBorderStyle.Solid, Color.White, border, ButtonBorderStyle.Solid, Color.White, border, ButtonBorderStyle.Solid, Color.White, border, ButtonBorderStyle.Solid);
        }

        #region Released - 테두리 None 적용시 창 이동이 안됨 - 리본 패널
        /// <summary>
        /// Releasing mouse capture first lets the system's window-move loop take over the drag.
        /// Only a held left button starts a move.
        /// </summary>
        private void panelTitleBack_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }
        #endregion Released - 테두리 None 적용시 창 이동이 안됨 - 리본 패널

        private void FormInputPrice_Load(object sender, EventArgs e)
        {
            // 폼 로드 완료 후 각 컨트롤 초기화
            InitUIControls();

            // The Text assignment two steps below replaces the text left by this call.
            m_tbAmount.InputNum_TextBox(mPrice.ToString());

            lblGoods.Text = mGoods.GOODS_NAME;

            // The "#,##0" format groups thousands, so 12500 is shown as "12,500". OK removes the
            // commas before parsing.
            m_tbAmount.Text = mGoods.GOODS_AMOUNT.ToString("#,##0");
            
            if(mLstOrderdGoods != null)
            {
                mAmount = mLstOrderdGoods.Count;
                tbAmount.Text = mAmount.ToString();
            }
        }


        /// <summary>
        /// Each image path is Program.mAppPath joined with a relative path. Image.FromFile throws
        /// if a file is missing, which aborts Load.
        /// </summary>
        private void InitUIControls()
        {
            SetImageButton(ref imgBtnCancel,
                       @"./images/bu_cancel104_n.png",
                       @"./images/bu_cancel104_s.png",
                       @"./images/bu_cancel104_f.png");

            SetImageButton(ref imgBtnOK,
                       @"./images/bu_ok104_n.png",
                       @"./images/bu_ok104_s.png",
                       @"./images/bu_ok104_f.png");

            BackColor = Color.FromArgb(79, 100, 131);
            panelTitleBack.BackColor = Color.FromArgb(54, 75, 106);



            picBtnNum1.Image = Image.FromFile(Program.mAppPath + @"./images/number_01_n.png");
            picBtnNum2.Image = Image.FromFile(Program.mAppPath + @"./images/number_02_n.png");
            picBtnNum3.Image = Image.FromFile(Program.mAppPath + @"./images/number_03_n.png");
            picBtnNum4.Image = Image.FromFile(Program.mAppPath + @"./images/number_04_n.png");
            picBtnNum5.Image = Image.FromFile(Program.mAppPath + @"./images/number_05_n.png");
            picBtnNum6.Image = Image.FromFile(Program.mAppPath + @"./images/number_06_n.png");
            picBtnNum7.Image = Image.FromFile(Program.mAppPath + @"./images/number_07_n.png");
            picBtnNum8.Image = Image.FromFile(Program.mAppPath + @"./images/number_08_n.png");
            picBtnNum9.Image = Image.FromFile(Program.mAppPath + @"./images/number_09_n.png");
            picBtnNum0.Image = Image.FromFile(Program.mAppPath + @"./images/number_00_n.png");
            picBtnNum00.Image = Image.FromFile(Program.mAppPath + @"./images/number_000_n.png");
            picBtnB.Image = Image.FromFile(Program.mAppPath + @"./images/number_delete_n.png");

            // A zero flat border leaves only each key's image visible.
            picBtnNum1.FlatAppearance.BorderSize = 0;
            picBtnNum2.FlatAppearance.BorderSize = 0;
            picBtnNum3.FlatAppearance.BorderSize = 0;
            picBtnNum4.FlatAppearance.BorderSize = 0;
            picBtnNum5.FlatAppearance.BorderSize = 0;
            picBtnNum6.FlatAppearance.BorderSize = 0;
            picBtnNum7.FlatAppearance.BorderSize = 0;
            picBtnNum8.FlatAppearance.BorderSize = 0;
            picBtnNum9.FlatAppearance.BorderSize = 0;
            picBtnNum0.FlatAppearance.BorderSize = 0;
            picBtnNum00.FlatAppearance.BorderSize = 0;
            picBtnB.FlatAppearance.BorderSize = 0;


            SetImageButton(ref imgBtnAmountUp,
                         @"./images/data_up_n.png",
                         @"./images/data_up_s.png",
                         @"./images/data_up_f.png");

                        SetImageButton(ref imgBtnAmountDn,
                           @"./images/data_down_n.png",
                           @"./images/data_down_s.png",
                           @"./images/data_down_f.png");
        }

        /// <summary>
        /// Only the normal image is required. The pressed and hover images are loaded only when
        /// their paths are non-empty.
        /// </summary>
        private void SetImageButton(ref QUADARIO.CydeNia.App.GUIControl.ImageButton btn, string sImagNormal, string sImagPress = "", string sImagHover = "")
        {
            btn.NormalImage = Image.FromFile(Program.mAppPath + sImagNormal);

            if (!string.IsNullOrEmpty(sImagPress))
            {
                btn.DownImage = Image.FromFile(Program.mAppPath + sImagPress);
            }

            if (!string.IsNullOrEmpty(sImagHover))
            {
                btn.HoverImage = Image.FromFile(Program.mAppPath + sImagHover);
            }
        }


        /// <summary>
        /// Maps the clicked button's Name to the text it adds to the money box, so the dispatch
        /// depends on the exact Name strings. The "00" key adds two zeros in one press. An unknown
        /// name adds nothing.
        /// </summary>
        private void picBtnNum_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Button picBtnNum = sender as Button;

            if (picBtnNum == null || string.IsNullOrEmpty(picBtnNum.Name))
            {
                return;
            }

            string _Value_Num = "";

            switch (picBtnNum.Name)
            {
                case "picBtnNum1":
                    _Value_Num = "1";
                    break;
                case "picBtnNum2":
                    _Value_Num = "2";
                    break;
                case "picBtnNum3":
                    _Value_Num = "3";
                    break;
                case "picBtnNum4":
                    _Value_Num = "4";
                    break;
                case "picBtnNum5":
                    _Value_Num = "5";
                    break;
                case "picBtnNum6":
                    _Value_Num = "6";
                    break;
                case "picBtnNum7":
                    _Value_Num = "7";
                    break;
                case "picBtnNum8":
                    _Value_Num = "8";
                    break;
                case "picBtnNum9":
                    _Value_Num = "9";
                    break;
                case "picBtnNum0":
                    _Value_Num = "0";
                    break;
                case "picBtnNum00":
                    _Value_Num = "00";
                    break;
                default:
                    return;
            }

            m_tbAmount.InputNum_TextBox(_Value_Num);
        }

        /// <summary>
        /// Clears the whole amount rather than one digit, then gives the box focus.
        /// </summary>
        private void picBtnB_Click(object sender, EventArgs e)
        {
            m_tbAmount.Text = "";
            m_tbAmount.Select();
        }


        private void imgBtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void imgBtnOK_Click(object sender, EventArgs e)
        {
            // Set before Close so that Close returns OK to the caller's ShowDialog.
            this.DialogResult = DialogResult.OK;

            if(!string.IsNullOrEmpty(m_tbAmount.Text))
            {
                string price = m_tbAmount.Text;
                // For example, "12,500" becomes "12500" and parses to 12500. The same price is
                // then given to mGoods and to each goods in the list.
                price = price.Replace(",", "");
                mPrice = Int32.Parse(price);

                mGoods.GOODS_AMOUNT = mPrice;

                if(mLstOrderdGoods != null)
                {
                    foreach(Goods g in mLstOrderdGoods)
                    {
                        g.GOODS_AMOUNT = mPrice;
                    }
                }
            }
            else
            {
                // With an empty money box, no goods price is changed.
                mPrice = 0;
            }

            // If the quantity box cannot be parsed, for example when it is empty, mAmount keeps
            // its previous value.
            try
            {
                int tmpAmount = Int32.Parse(tbAmount.Text);
                mAmount = tmpAmount;
            }
            catch (Exception ex)
            { }



            this.Close();
        }

        /// <summary>
        /// The up button has no upper limit. MaxLength 3 limits only typing, so 999 steps up to
        /// 1000.
        /// </summary>
        private void imgBtnAmountUp_Click(object sender, EventArgs e)
        {
            try
            {
                int tmpAmount = Int32.Parse(tbAmount.Text);
                tmpAmount++;
                mAmount = tmpAmount;
                tbAmount.Text = mAmount.ToString();
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// The quantity never goes below 0. If the box shows "0" while mAmount is 3, the decrement
        /// to -1 is rejected and the box is rewritten as "3".
        /// </summary>
        private void imgBtnAmountDn_Click(object sender, EventArgs e)
        {
            try
            {
                int tmpAmount = Int32.Parse(tbAmount.Text);
                tmpAmount--;
                if (tmpAmount >= 0)
                {
                    mAmount = tmpAmount;
                }
                tbAmount.Text = mAmount.ToString();
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Only digits and backspace, which is char 8, get through. An empty box is what the Parse
        /// catches above mostly meet.
        /// </summary>
        private void tbAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }

    }
}
