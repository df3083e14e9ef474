/*
 * Turns short codes into display values: a wait-state code S, D or O, matched without regard to
 * case, becomes a Korean label, with a fallback label for anything else, including null. A
 * combined unique id is cut into a 14-character order number and a trailing uid. An authtype of
 * pay or cancel becomes the status approve or cancel. Each method catches every exception and
 * answers with a fallback, null or -99 instead of throwing.
 */
using System;

namespace DeliveryAgency.TurtleTool
{
    public class CommonCode
    {
        public static string getWaitStateDisplayText(string waitstate)
        {
            try
            {
                if (string.Compare(waitstate, "S", true) == 0) return "원활";
                if (string.Compare(waitstate, "D", true) == 0) return "지연";
                if (string.Compare(waitstate, "O", true) == 0) return "폭주";
            }
            catch (Exception) { }
            return "알 수 없음";
        }

        #region 주문 데이터

        /// <summary>
        /// A 20-character id yields the first 14 characters as orderNo and the last 6 as uid, while
        /// an id of 14 or fewer characters is all orderNo. A null id throws inside the try, so the
        /// result is -99 and both outputs stay empty.
        /// </summary>
        public static int splitUniqeIdToMyBellOrder(string uniqueId, out string uid, out string orderNo)
        {
            uid = string.Empty;
            orderNo = string.Empty;

            try
            {
                if (uniqueId.Length > 14)
                {
                    orderNo = uniqueId.Substring(0, 14);
                    uid = uniqueId.Substring(14);
                }
                else orderNo = uniqueId;

                return 0;
            }
            catch (Exception) { }
            return -99;
        }

        public static string splitUniqeIdToMyBellOrderNo(string uniqueId)
        {
            try
            {
                string uid, orderNo;
                int nRtn = splitUniqeIdToMyBellOrder(uniqueId, out uid, out orderNo);
                if (nRtn == 0) return orderNo;
            }
            catch (Exception) { }
            return null;
        }

        public static string convertAuthtypeToMyBellStatus(string authtype)
        {
            try
            {
                if (string.Compare(authtype, "pay", true) == 0) return "approve";
                if (string.Compare(authtype, "cancel", true) == 0) return "cancel";
            }
            catch (Exception) { }
            return null;
        }

        #endregion
    }
}
