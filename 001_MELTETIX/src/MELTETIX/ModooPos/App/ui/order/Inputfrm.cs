/*
 * Exposes the customer input boxes as string properties so other code can read and fill them
 * without touching the controls. Every text setter turns null into an empty string. The jibun and
 * road addresses each have two lines, and there are two separate zip code boxes that are set and
 * read independently. The apartment/building checkbox is carried as a "Y"/"N" string, and the
 * prepaid company code is the raw text of its box.
 */
using MELTETIX.Library.UIControls.form;

namespace MELTETIX.ModooPos.App.ui.order
{
    /// <summary>
    /// 주문 화면의 고객 입력 항목(이름, 전화번호, 지번/도로명 주소, 우편번호, 주문 메모, 아파트/건물 여부, 선불 회사).
    /// 주문 화면이 값을 채우고 읽으며, 주소 검색 창에 넘겨 현재 주소를 보여준다.
    /// </summary>
    public partial class Inputfrm : FormBase
    {
        /// <summary>
        /// The properties below read and write controls, so they work only after this constructor's
        /// InitializeComponent call has run.
        /// </summary>
        public Inputfrm()
        {
            InitializeComponent();
        }

        public string tbName
        {
            get { return textBoxName.Text; }
            // A null value is stored as "", so a later read gives an empty string rather than
            // null. Every text property here follows the same rule.
            set { textBoxName.Text = value ?? string.Empty; }
        }

        public string tbPhoneNo
        {
            get { return textBoxPhoneNo.Text; }
            set { textBoxPhoneNo.Text = value ?? string.Empty; }
        }

        public string tbZipcode
        {
            get { return textBoxZipcode.Text; }
            set { textBoxZipcode.Text = value ?? string.Empty; }
        }

        public string tbJibunAddr1
        {
            get { return textBoxJibunAddr1.Text; }
            set { textBoxJibunAddr1.Text = value ?? string.Empty; }
        }

        public string tbJibunAddr2
        {
            get { return textBoxJibunAddr2.Text; }
            set { textBoxJibunAddr2.Text = value ?? string.Empty; }
        }

        /// <summary>
        /// This box is separate from tbZipcode, so setting one leaves the other as it was.
        /// </summary>
        public string tbNewZipcode
        {
            get { return textBoxNewZipcode.Text; }
            set { textBoxNewZipcode.Text = value ?? string.Empty; }
        }

        public string tbRoadAddr1
        {
            get { return textBoxRoadAddr1.Text; }
            set { textBoxRoadAddr1.Text = value ?? string.Empty; }
        }

        public string tbRoadAddr2
        {
            get { return textBoxRoadAddr2.Text; }
            set { textBoxRoadAddr2.Text = value ?? string.Empty; }
        }

        public string tbOrderMemo
        {
            get { return textBoxOrderMemo.Text; }
            set { textBoxOrderMemo.Text = value ?? string.Empty; }
        }

        /// <summary>
        /// 아파트/건물 주소 여부 ("Y" / "N")
        /// </summary>
        public string isPickAptBlg
        {
            get { return checkBoxAptBlg.Checked ? "Y" : "N"; }
            // Only the exact string "Y" checks the box. "y", "N", null or "" all uncheck it, so a
            // later read returns "N" for any of them.
            set { checkBoxAptBlg.Checked = value == "Y"; }
        }

        /// <summary>
        /// 선불 결제 회사 코드
        /// </summary>
        public string PREPAIDCMPCODE
        {
            // Returned as typed, with no trimming or validation.
            get { return textBoxPrepaidCompany.Text; }
            set { textBoxPrepaidCompany.Text = value ?? string.Empty; }
        }
    }
}
