/*
 * Models sales-closing totals. SalesClose holds the amounts and counts for each payment method for
 * one close date and converts them into a SalesStatus, reading the date as a year, month or day
 * from its length. SalesClosePos adds cancel, discount and channel totals, and
 * SalesCloseDeliverMan adds the employee. SalesCloseEx gathers closing figures for takeout and
 * delivery apps, totals its list of SalesCloseDeliveryAppInfo and pads a print header to the
 * widest app name.
 */
using System;
using System.Globalization;
using System.Linq;

namespace QUADARIO.CydeNia.App.Model
{
    // 결제수단별 합계 - Master
    public class SalesClose
    {
        // 월/일 설정
        public int DAY_MONTH { get; set; }

        // 매출마감 날짜
        public string SALES_CLOSE_DATE { get; set; }

        // 매출 합계금액
        public int SALES_AMOUNT { get; set; }

        // 매출 합계건수
        public int SALES_COUNT { get; set; }

        // 매출 현금
        public int SALES_CASH_AMOUNT { get; set; }

        // 매출 현금건수
        public int SALES_CASH_COUNT { get; set; }

        // 매출 카드
        public int SALES_CARD_AMOUNT { get; set; }

        // 매출 카드건수
        public int SALES_CARD_COUNT { get; set; }

        // 매출 핀테크
        public int SALES_FINTECH_AMOUNT { get; set; }

        // 매출 핀테크건수
        public int SALES_FINTECH_COUNT { get; set; }

        // 매출 선불/포인트
        public int SALES_PREPAID_AMOUNT { get; set; }

        // 매출 선불/포인트건수
        public int SALES_PREPAID_COUNT { get; set; }

        // 매출 미수금
        public int SALES_UNPAID_AMOUNT { get; set; }

        // 매출 미수금건수
        public int SALES_UNPAID_COUNT { get; set; }

        // 생성일자
        public DateTime CREATE_DATE { get; set; }

        // 수정일자
        public DateTime UPDATE_DATE { get; set; }

        /// <summary>
        /// SCREATE_DATE and SUPDATE_DATE are kept as strings beside the DateTime fields; nothing
        /// here converts between them.
        /// </summary>
        public string SCREATE_DATE { get; set; }

        public string SUPDATE_DATE { get; set; }

        /// <summary>
        /// Only the overall SALES_COUNT is copied; the per-method counts have no target field in
        /// SalesStatus. A null SALES_CLOSE_DATE throws NullReferenceException at Trim.
        /// </summary>
        public SalesStatus ConvertToSalesStatus()
        {
            SalesStatus retVal = new SalesStatus();

            // The trimmed length selects the period. For example, a 6-character value in yyyyMM
            // form parses to the first day of that month and is shown as yyyy-MM.
            switch (SALES_CLOSE_DATE.Trim().Length)
            {
                case 4:
                    retVal.STATUE_DT = this.getDateTime(SALES_CLOSE_DATE, "yyyy");
                    retVal.SSTATUE_DT = retVal.STATUE_DT.ToString("yyyy");
                    break;
                case 6:
                    retVal.STATUE_DT = this.getDateTime(SALES_CLOSE_DATE, "yyyyMM");
                    retVal.SSTATUE_DT = retVal.STATUE_DT.ToString("yyyy-MM");
                    break;
                case 8:
                    retVal.STATUE_DT = this.getDateTime(SALES_CLOSE_DATE, "yyyyMMdd");
                    retVal.SSTATUE_DT = retVal.STATUE_DT.ToString("yyyy-MM-dd");
                    break;
                // Any other length falls back to the current time and leaves SSTATUE_DT null, so a
                // display that reads it must handle the missing text.
                default:
                    retVal.STATUE_DT = DateTime.Now;
                    break;
            }

            // The amounts widen from int to long on the way across, and SALES_UNPAID_AMOUNT
            // becomes RECEIVABLES.
            retVal.DAY_MONTH = DAY_MONTH;
            retVal.SALES_CNT = SALES_COUNT;
            retVal.AMOUNT_CARD = SALES_CARD_AMOUNT;
            retVal.AMOUNT_CASH = SALES_CASH_AMOUNT;
            retVal.AMOUNT_FINTECH = SALES_FINTECH_AMOUNT;
            retVal.AMOUNT_PREPAID = SALES_PREPAID_AMOUNT;
            retVal.RECEIVABLES = SALES_UNPAID_AMOUNT;
            retVal.TOTAL = SALES_AMOUNT;

            return retVal;
        }

        /// <summary>
        /// Parses with the invariant culture, so local regional settings do not change the result.
        /// </summary>
        private DateTime getDateTime(string dateString, string dateFormat)
        {
            DateTime time;

            // The TryParseExact result is ignored. Text of the right length that fails to parse
            // leaves time at DateTime.MinValue instead of raising an error.
            DateTime.TryParseExact(dateString.Trim(), dateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out time);

            return time;
        }
    }

    /// <summary>
    /// Carries the same closing totals, tagged with the employee they belong to.
    /// </summary>
    public class SalesCloseDeliverMan : SalesClose
    {
        public string EMPLOYEE_NO { get; set; }
        public string EMPLOYEE_NAME { get; set; }
    }

    /// <summary>
    /// PC/POS 매출합계정보 - Master
    /// </summary>
    public class SalesClosePos: SalesClose
    {
        // 매출금액(결제)
        public int TOTAL_AMOUNT { get; set; }

        // 매출 건수
        public int TOTAL_COUNT { get; set; }

        // 순매출 금액
        public int SALES_TOTAL_AMOUNT { get; set; }

        // 순매출 건수
        public int SALES_TOTAL_COUNT { get; set; }

        // 매출 취소(결제) 금액
        public int SALES_CANCEL_AMOUNT { get; set; }

        // 매출 취소 건수
        public int SALES_CANCEL_COUNT { get; set; }

        // 매출 할인금액
        public int SALES_DISCOUNT_AMOUNT { get; set; }

        // 매출 할인금액 건수
        public int SALES_DISCOUNT_COUNT { get; set; }



        // 매출 현금
        public int SALES_CASH_CANCEL_AMOUNT { get; set; }

        // 매출 현금건수
        public int SALES_CASH_CANCEL_COUNT { get; set; }

        // 매출 카드
        public int SALES_CARD_CANCEL_AMOUNT { get; set; }

        // 매출 카드건수
        public int SALES_CARD_CANCEL_COUNT { get; set; }

        // 매출 핀테크
        public int SALES_FINTECH_CANCEL_AMOUNT { get; set; }

        // 매출 핀테크건수
        public int SALES_FINTECH_CANCEL_COUNT { get; set; }

        // 매출 선불/포인트
        public int SALES_PREPAID_CANCEL_AMOUNT { get; set; }

        // 매출 선불/포인트건수
        public int SALES_PREPAID_CANCEL_COUNT { get; set; }

        // 매출 미수금
        public int SALES_UNPAID_CANCEL_AMOUNT { get; set; }

        // 매출 미수금건수
        public int SALES_UNPAID_CANCEL_COUNT { get; set; }

        // 매장 매출
        public int SALES_SHOP_AMOUNT { get; set; }

        // 매장 매출건수
        public int SALES_SHOP_COUNT { get; set; }

        // 배달 매출
        public int SALES_DELIVERY_AMOUNT { get; set; }

        // 배달 매출건수
        public int SALES_DELIVERY_COUNT { get; set; }

        // 포장 매출
        public int SALES_TOGO_AMOUNT { get; set; }

        // 포장 매출건수
        public int SALES_TOGO_COUNT { get; set; }

        // 할인금액 취소
        public int SALES_DISCOUNT_CANCEL_AMOUNT { get; set; }

        // 할인금액 취소건수
        public int SALES_DISCOUNT_CANCEL_COUNT { get; set; }
    }

    /// <summary>
    /// 포장/배달앱 간편매출 마감정보 
    /// </summary>
    public class SalesCloseEx
    {
        // 가장 최근 영업시작일시
        public string LAST_CREATE_DATE { get; set; }

        // 그 전의 영업시작일시
        public string PREV_CREATE_DATE { get; set; }

        // 가장 최근 영업종료일시
        public string LAST_SALES_CLOSE_DATE { get; set; }

        // 그 전의 영업종료일시
        public string PREV_SALES_CLOSE_DATE { get; set; }

        // 총매출건수
        public int TOTAL_COUNT { get; set; }

        // 총매출금액
        public int TOTAL_SALES { get; set; }

        // 현금건수
        public int PAYMENT_CASH_COUNT { get; set; }

        // 현금금액
        public int PAYMENT_CASH { get; set; }

        // 카드건수
        public int PAYMENT_CARD_COUNT { get; set; }

        // 카드금액
        public int PAYMENT_CARD { get; set; }

        // 핀테크건수
        public int PAYMENT_FINTECH_COUNT { get; set; }

        // 핀테크금액
        public int PAYMENT_FINTECH { get; set; }

        // 선불금건수
        public int PAYMENT_PRE_COUNT { get; set; }

        // 선불금액
        public int PAYMENT_PRE { get; set; }

        // 미수금건수
        public int PAYMENT_UNPAID_COUNT { get; set; }

        // 미수금액
        public int PAYMENT_UNPAID { get; set; }

        // 배달건수
        public int DELIVERY_COUNT { get; set; }

        // 배달현금
        public int DELIVERY_CASH { get; set; }

        // 배달카드
        public int DELIVERY_CARD { get; set; }

        // 배달핀테크
        public int DELIVERY_FINTECH { get; set; }

        // 배달선불금
        public int DELIVERY_PRE { get; set; }

        // 배달미수금
        public int DELIVERY_UNPAID { get; set; }

        // 포장건수
        public int SHOP_COUNT { get; set; }

        // 포장현금
        public int SHOP_CASH { get; set; }

        // 포장카드
        public int SHOP_CARD { get; set; }

        // 포장핀테크
        public int SHOP_FINTECH { get; set; }

        // 포장선불금
        public int SHOP_PRE { get; set; }

        // 포장미수금
        public int SHOP_UNPAID { get; set; }

        // 외주리스트
        public System.Collections.Generic.List<SalesCloseDeliveryAppInfo> DELIVERY_APP_INFO_LIST;

        // 요약정보 종합매출 건수
        public int TOTAL_SALES_CLOSE_COUNT { get; set; }

        // 매출건수 중복체크
        public bool CHECK_COUNT { get; set; }




        public int ROW_ID { get; set; }

        /// <summary>
        /// AMOUNT, DISCOUNT and USED_POINT each have a total plus _SHOP and _DELIVERY parts;
        /// nothing here checks that the parts add up to the total.
        /// </summary>
        public int AMOUNT { get; set; }

        public int AMOUNT_SHOP { get; set; }

        public int AMOUNT_DELIVERY { get; set; }

        public int DISCOUNT { get; set; }

        public int DISCOUNT_SHOP { get; set; }

        public int DISCOUNT_DELIVERY { get; set; }

        public int USED_POINT { get; set; }

        public int USED_POINT_SHOP { get; set; }

        public int USED_POINT_DELIVERY { get; set; }

        /// <summary>
        /// Adds APP_ORDER_COUNT across all apps. A null list or an empty list gives 0.
        /// Enumerable.Sum over int is checked, so a total past int.MaxValue throws
        /// OverflowException.
        /// </summary>
        public int getTotalCount_CloseDeliveryAppInfo()
        {
            if (DELIVERY_APP_INFO_LIST == null)
            {
                return 0;
            }

            return DELIVERY_APP_INFO_LIST.Sum(item => item.APP_ORDER_COUNT);
        }

        /// <summary>
        /// Same as the count total, applied to APP_AMOUNT.
        /// </summary>
        public int getTotalAmount_CloseDeliveryAppInfo()
        {
            if (DELIVERY_APP_INFO_LIST == null)
            {
                return 0;
            }

            return DELIVERY_APP_INFO_LIST.Sum(item => item.APP_AMOUNT);
        }

        /// <summary>
        /// Pads strHeader with trailing spaces so its printed width matches the widest APP_COMPANY.
        /// Width counts each non-space character as two columns and each space as one. For example,
        /// header "AB" is 4 wide and app "ABC D" is 10 - 1 = 9 wide, so five spaces are appended
        /// and the header becomes 9 wide.
        /// </summary>
        public string getHeaderString_CloseDeliveryAppInfo(string strHeader)
        {
            string strResult = strHeader;

            // This check must come before Max, which throws on an empty sequence. A null
            // APP_COMPANY in the list still throws NullReferenceException at Length.
            if (DELIVERY_APP_INFO_LIST == null || DELIVERY_APP_INFO_LIST.Count == 0)
            {
                return strResult;
            }


            int Max_Length = DELIVERY_APP_INFO_LIST.Max(item => item.APP_COMPANY.Length * 2 - item.APP_COMPANY.Count(f => f == ' '));

            int strHeaderLength = (strHeader.Length * 2) - strHeader.Count(f => f == ' ');

            // A header already as wide as the widest name, or wider, is returned unchanged and
            // never truncated.
            if (strHeaderLength < Max_Length)
            {
                string strResize = new string(' ', Max_Length - strHeaderLength);
                strResult += strResize;
            }


            return strResult;
        }
    }

    /// <summary>
    /// 포장/배달앱 매출마감정보
    /// </summary>
    public class SalesCloseDeliveryAppInfo
    {
        /// <summary>
        /// 배달앱 이름
        /// </summary>
        public string APP_COMPANY { get; set; }

        /// <summary>
        /// 포장&배달앱 매출 카운트
        /// </summary>
        public int APP_ORDER_COUNT { get; set; }

        /// <summary>
        /// 포장&배달앱 매출금액
        /// </summary>
        public int APP_AMOUNT { get; set; }
    }

    /// <summary>
    /// Pairs a row id with a creation timestamp and a close-date string for a sales close.
    /// </summary>
    public class SalesCloseMark
    {
        public int rowid { get; set; }

        public DateTime CREATE_DATE { get; set; }

        public string SALES_CLOSE_DATE { get; set; }
    }
}
