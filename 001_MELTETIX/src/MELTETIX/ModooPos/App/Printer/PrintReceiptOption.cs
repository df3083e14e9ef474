/*
 * Small print-state holders: SPRINT_DATA tracks the alignment, x and y position and text height of
 * a print pass, and PrintReceiptOption says whom a receipt is for and whether details are
 * included.
 */
using Newtonsoft.Json;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.ui.popup;
using System.Drawing.Imaging;

namespace MELTETIX.ModooPos.App.Printer
{
    /// <summary>
    /// 데이터와 출력차수에 대한 정보를 가지고 있는 구조체
    /// </summary>
    internal struct SPRINT_DATA
    {
        public EPRINT_ALIGN eCurAlign;
        public int iCurX;
        public int iCurY;
        public int iTextHeight;

        /// <summary>
        /// SPRINT_DATA is a struct, so Init called on a copy, such as one read from a property,
        /// leaves the stored value unchanged.
        /// </summary>
        public void Init(EPRINT_ALIGN eA, int iX, int iY, int iHeight)
        {
            eCurAlign = eA;
            iCurX = iX;
            iCurY = iY;
            iTextHeight = iHeight;
        }

        /// <summary>
        /// 새 출력 작업을 위해 왼쪽 정렬, 처음 위치로 되돌린다.
        /// </summary>
        public void Init()
        {
            Init(EPRINT_ALIGN.LEFT, 0, 0, 0);
        }
    }

    public class PrintReceiptOption
    {
        public eRECEIPT_FOR RECEIPT_FOR { get; set; }
        public bool INC_DETAILS { get; set; }

        public PrintReceiptOption()
        {
            RECEIPT_FOR = eRECEIPT_FOR.RECEIPT_FOR_CUSTOMER;
            INC_DETAILS = true;
        }
    }
}
