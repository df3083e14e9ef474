/*
 * Defines int codes for where an order came from and maps them to and from the source names used
 * elsewhere. Codes 101 to 899 count as delivery apps, and that range includes the order-sheet
 * codes starting at 200. getFrom and getFromString are near inverses for the named sources. Both
 * fall back to OrderPlatform for codes and names this class does not list itself.
 */
using System;
using QUADARIO.CydeNia.App.OrderSheetProcess;

namespace QUADARIO.CydeNia.App.Model
{
    public class OrderFrom
    {
        /// <summary>
        /// getFrom returns UNKNOWN for null, empty or unrecognized names.
        /// </summary>
        public const int UNKNOWN = -1;
        public const int TABLE = 0;
        public const int PHONE = 10;
        public const int PHONE_BIZSAY = 11;
        public const int PHONE_CID = 12;
        public const int KIOSK = 20;
        public const int ORDER_TAB = 21;
        public const int DELIVERY_APP_START = 100;
        public const int DELIVERY_APP_BAEMIN = 101;
        public const int DELIVERY_APP_YOGIYO = 102;
        public const int DELIVERY_APP_WMPO = 103;
        public const int DELIVERY_APP_COUPANGEATS = 104;
        public const int DELIVERY_APP_SPECIAL_DELIVERY = 105;
        public const int DELIVERY_APP_KAKAO = 106;
        public const int DELIVERY_APP_DDANGYO = 108;
        public const int OK_DRU = 22;           // 키오스크 매장픽업
        public const int OK_GRN = 23;           // 키오스크 TOGO주문
        public const int BC_BAC = 109;          // 입점배민 매장픽업
        public const int CE_CPN = 110;          // 입점쿠팡 매장픽업
        public const int YE_YPK = 111;          // 입점요기요 매장픽업
        /// <summary>
        /// isDeliveryApp treats both bounds as exclusive, so 100 and 900 themselves are not
        /// delivery-app codes.
        /// </summary>
        public const int DELIVERY_APP_END = 900;
        /// <summary>
        /// getFromString resolves order-sheet codes from 200 up through OrderPlatform.
        /// </summary>
        public const int ORDER_SHEET_START = 200;

        public const string NAME_KIOSK = "KIOSK";
        public const string NAME_ORDER_TAB = "ORDER_TAB";

        public const string DELIVERY_APP_WMPO_NAME = "위메프오";
        public const string DELIVERY_APP_KAKAO_NAME = "카카오";
        public const string DELIVERY_APP_FOODNET24_NAME = "동네가게";

        public static bool isDeliveryApp(int orderFrom)
        {
            // Strict range test: 101 gives true; 100, 900, KIOSK (20) and UNKNOWN (-1) give false.
            return (orderFrom > DELIVERY_APP_START && orderFrom < DELIVERY_APP_END);
        }

        public static bool isDeliveryApp(string orderFrom)
        {
            // Any name that getFrom cannot resolve becomes -1 and therefore false.
            return isDeliveryApp(getFrom(orderFrom));
        }

        public static int getFrom(string orderFrom)
        {
            try
            {
                if (string.IsNullOrEmpty(orderFrom) == false)
                {
                    // Comparisons ignore case and are tried in this order; both "order_kiosk" and
                    // the KIOSK name map to 20.
                    if (string.Compare("order_kiosk", orderFrom, true) == 0 || string.Compare(NAME_KIOSK, orderFrom, true) == 0)
                        return KIOSK;

                    if (string.Compare(NAME_ORDER_TAB, orderFrom, true) == 0)
                        return ORDER_TAB;

                    if (string.Compare(MELTETIX.Module.DeliveryAppOrderAnalysis.Baemin.BaeminOrderManager.NAME, orderFrom, true) == 0)
                        return DELIVERY_APP_BAEMIN;

                    if (string.Compare(MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo.YogiyoOrderManager.NAME, orderFrom, true) == 0)
                        return DELIVERY_APP_YOGIYO;

                    if (string.Compare(DELIVERY_APP_WMPO_NAME, orderFrom, true) == 0)
                        return DELIVERY_APP_WMPO;

                    if (string.Compare(MELTETIX.Module.DeliveryAppOrderAnalysis.CoupangEats.CoupangEatsOrderManager.NAME, orderFrom, true) == 0)
                        return DELIVERY_APP_COUPANGEATS;

                    if (string.Compare(App.SpecialDelivery.SpecialDeliveryOrderManager.NAME, orderFrom, true) == 0)
                        return DELIVERY_APP_SPECIAL_DELIVERY;

                    if (string.Compare(MELTETIX.Module.DeliveryAppOrderAnalysis.Ddangyo.DdangyoOrderManager.NAME, orderFrom, true) == 0)
                        return DELIVERY_APP_DDANGYO;

                    if (string.Compare(DELIVERY_APP_KAKAO_NAME, orderFrom, true) == 0)
                        return DELIVERY_APP_KAKAO;

                    // Names not listed above go to OrderPlatform, and a code of zero or below from
                    // it becomes UNKNOWN.
                    int from = OrderPlatform.getFromCode(orderFrom);
                    return from > 0 ? from : UNKNOWN;
                }
            }
            catch (Exception e)
            {
            }

            return UNKNOWN;
        }

        /// <summary>
        /// Maps a code back to its source name; UNKNOWN gives the empty string.
        /// </summary>
        public static string getFromString(int from)
        {
            try
            {
                // Only the codes listed as cases have names here. KIOSK maps to "order_kiosk",
                // which getFrom maps back to 20.
                switch (from)
                {
                    case KIOSK:
                        return "order_kiosk";
                    case ORDER_TAB:
                        return NAME_ORDER_TAB;
                    case DELIVERY_APP_BAEMIN:
                        return MELTETIX.Module.DeliveryAppOrderAnalysis.Baemin.BaeminOrderManager.NAME;
                    case DELIVERY_APP_YOGIYO:
                        return MELTETIX.Module.DeliveryAppOrderAnalysis.Yogiyo.YogiyoOrderManager.NAME;
                    case DELIVERY_APP_WMPO:
                        return DELIVERY_APP_WMPO_NAME;
                    case DELIVERY_APP_COUPANGEATS:
                        return MELTETIX.Module.DeliveryAppOrderAnalysis.CoupangEats.CoupangEatsOrderManager.NAME;
                    case DELIVERY_APP_SPECIAL_DELIVERY:
                        return App.SpecialDelivery.SpecialDeliveryOrderManager.NAME;
                    case DELIVERY_APP_DDANGYO:
                        return MELTETIX.Module.DeliveryAppOrderAnalysis.Ddangyo.DdangyoOrderManager.NAME;
                    case DELIVERY_APP_KAKAO:
                        return DELIVERY_APP_KAKAO_NAME;
                }

                // Unlisted codes below 200, such as TABLE, PHONE, OK_DRU or BC_BAC, fall through
                // to an empty string.
                if (from >= ORDER_SHEET_START)
                {
                    return OrderPlatform.getFromString(from);
                }
            }
            catch (Exception e)
            {
            }

            // Also returned when a name lookup throws.
            return string.Empty;
        }
    }
}
