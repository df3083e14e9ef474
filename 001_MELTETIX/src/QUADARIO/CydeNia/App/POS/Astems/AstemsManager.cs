/*
 * Turns this program's orders and day-close totals into the till system's JSON records, and wraps
 * product calls to Astems.OpenApi in the app's V2Goods shape. Product methods pass OpenApi a
 * TelexId and MsgCd, taken from args when given. They treat a null result or a negative result
 * code as failure and convert the reply through convertToMopo. sendSalesInformation builds one
 * SalesInformation per order, using private helpers that map order fields to code strings.
 * sendToMopoDayAdjustment builds one DayAdjustment per closing, and both serialize with
 * Newtonsoft.Json and overwrite the target file. Each public method other than the constructor
 * turns any exception into null or -99 instead of throwing.
 */
using Newtonsoft.Json;
using MELTETIX.ModooPos.App.db;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Linq;
using QUADARIO.CydeNia.App.Utils;
using QUADARIO.CydeNia.App.V2.Model;

namespace QUADARIO.CydeNia.App.POS.Astems
{
    /// <summary>
    /// Bridges orders, products and day closings to the till system: products go through
    /// Astems.OpenApi, while sales and closings are written as JSON files under c:\Garrilio.
    /// </summary>
    public class AstemsManager :IPosInterface
    {
        public const string GOODS_GUBUN_CODE_L = "001";

        /// <summary>
        /// Sales files go into a per-day subfolder of this path, while closing files go straight
        /// into PATH_ADJUSTMENT with no date folder.
        /// </summary>
        private const string PATH_SALES = @"c:\Garrilio\Sales";
        private const string PATH_ADJUSTMENT = @"c:\Garrilio\Close";
        /// <summary>
        /// The placeholders are sale date (yyyyMMdd), MS_NO, POS_NO and the bill number, joined
        /// with no separators; e.g. 2021-12-01, "001", "99" and "0123" give
        /// S20211201001990123.json.
        /// </summary>
        private const string FORMAT_FILE_SALES = "S{0}{1}{2}{3}.json";
        /// <summary>
        /// Same pattern without the bill number, so there is one closing file per date, MS_NO and
        /// POS_NO, and a later write replaces it.
        /// </summary>
        private const string FORMAT_FILE_DAY_ADJUSTMENT = "R{0}{1}{2}.json";


        public string MS_NO { get; private set; }
        public string POS_NO { get; private set; }

        /// <summary>
        /// MS_NO comes from the caller while POS_NO is fixed at "99"; both go into every file name
        /// and every JSON record this class writes.
        /// </summary>
        public AstemsManager(string MS_NO)
        {
            this.MS_NO = MS_NO;
            this.POS_NO = "99";
        }

        /// <summary>
        /// Builds a goods entry for a product just registered upstream, and returns null when the
        /// name or the code is null or empty. Each call draws a new ShortGuid, so converting the
        /// same product twice gives two different GOODS_ID values, while RELATION_CODE keeps the
        /// upstream goods code.
        /// </summary>
        private QUADARIO.CydeNia.App.V2.Model.V2Goods convertToMopo(string name, long price, string GOODS_CD)
        {
            try
            {
                if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(GOODS_CD))
                {
                    return null;
                }

                string SHOP_ID = "";
                string astems = "astems";
                // CATEGORY_ID is "astems", the same id getGoodsCategory looks up or creates;
                // SHOP_ID is left empty and the long price is cast to int.
                V2Goods goods = new V2Goods()
                {
                    GOODS_ID = ShortGuid.NewGuid().Value,
                    CATEGORY_ID = astems,
                    SHOP_ID = SHOP_ID,
                    GOODS_NAME = name.Trim(),
                    GOODS_DISCOUNT = false,
                    GOODS_PRICE = (int)price,
                    GOODS_ADD_TAXATION = "Y",
                    GOODS_MARKET_PRICE = "N",
                    GOODS_TOGO_DELIVERY = true,
                    DISPLAY_ORDER = 0,
                    RELATION_CODE = GOODS_CD.Trim(),
                    USE_YN = "Y",
                    OPTION_COUNT = 0
                };

                return goods;
            }
            catch(Exception ex)
            {

            }
            return null;
        }

        /// <summary>
        /// Returns null when the response or its details list is null, and an empty list when
        /// details is empty.
        /// </summary>
        private List<QUADARIO.CydeNia.App.V2.Model.V2Goods> convertToMopo(Astems.Model.GoodsInformationResponse goodsInformationResponse)
        {
            try
            {
                if (goodsInformationResponse == null || goodsInformationResponse.details == null)
                {
                    return null;
                }

                string SHOP_ID = "";
                string astems = "astems";

                List<QUADARIO.CydeNia.App.V2.Model.V2Goods> goodsList = new List<V2Goods>();
                foreach (var detail in goodsInformationResponse.details)
                {
                    // Each detail has its own try. A detail with a null name or code, or a
                    // salePrice that long.Parse rejects (such as "" or "1,000"), is skipped and
                    // the rest are still returned.
                    try
                    {
                        string name = detail.goodsNm.Trim();
                        long price = long.Parse(detail.salePrice);
                        string GOODS_CD = detail.goodsCd.Trim();

                        V2Goods goods = new V2Goods()
                        {
                            GOODS_ID = ShortGuid.NewGuid().Value,
                            CATEGORY_ID = astems,
                            SHOP_ID = SHOP_ID,
                            GOODS_NAME = name.Trim(),
                            GOODS_DISCOUNT = false,
                            GOODS_PRICE = (int)price,
                            GOODS_ADD_TAXATION = "Y",
                            GOODS_MARKET_PRICE = "N",
                            GOODS_TOGO_DELIVERY = true,
                            DISPLAY_ORDER = 0,
                            RELATION_CODE = GOODS_CD,
                            USE_YN = "Y",
                            OPTION_COUNT = 0
                        };
                        goodsList.Add(goods);
                    }
                    catch (Exception ex)
                    {

                    }
                }

                return goodsList;
            }
            catch (Exception ex)
            {

            }
            return null;
        }

        /// <summary>
        /// Returns args[key] cast to T, or defaultValue when args is null, the key is missing or
        /// the stored object is not a T (the cast throws and is caught). A key stored with a null
        /// value gives null for a reference type such as string, but gives the default for a value
        /// type, where the unboxing throws.
        /// </summary>
        private T getArgumentsValue<T>(Dictionary<string, object> args, string key, T defaultValue)
        {
            try
            {
                object value;
                if (args.TryGetValue(key, out value))
                {
                    return (T)value;
                }
            }
            catch(Exception ex)
            {

            }
            return defaultValue;
        }

        /// <summary>
        /// The date part is salesDate, the date of the folder sendSalesInformation puts the file in.
        /// </summary>
        private string getSalesInformaionFileName(DateTime salesDate, QUADARIO.CydeNia.App.Model.Order order)
        {
            try
            {
                string yyyyMMdd = salesDate.ToString("yyyyMMdd");
                // When getBillNo fails it gives an empty string, and the name simply ends without
                // the four bill digits.
                string BillNo = getBillNo(order);

                return string.Format(FORMAT_FILE_SALES, yyyyMMdd, MS_NO, POS_NO, BillNo);
            }
            catch (Exception ex)
            {

            }
            return null;
        }

        /// <summary>
        /// Formats the date as yyyyMMdd, which gives the same name as the SalesClosePos overload
        /// whenever SALES_CLOSE_DATE holds that text.
        /// </summary>
        private string getDayAdjustmentFileName(DateTime salesDate)
        {
            try
            {
                string yyyyMMdd = salesDate.ToString("yyyyMMdd");
                return string.Format(FORMAT_FILE_DAY_ADJUSTMENT, yyyyMMdd, MS_NO, POS_NO);
            }
            catch (Exception ex)
            {

            }
            return null;
        }

        private string getDayAdjustmentFileName(QUADARIO.CydeNia.App.Model.SalesClosePos salesClosePos)
        {
            try
            {
                // SALES_CLOSE_DATE is used verbatim, not reformatted; e.g. "20211201" with MS_NO
                // "001" gives R2021120100199.json.
                return string.Format(FORMAT_FILE_DAY_ADJUSTMENT, salesClosePos.SALES_CLOSE_DATE, MS_NO, POS_NO);
            }
            catch (Exception ex)
            {

            }
            return null;
        }


        /// <summary>
        /// Maps the order source from OrderFrom.getFrom to the slip's DeliveryType code: OK_DRU
        /// gives "0", OK_GRN "1", BC_BAC "3", CE_CPN "4" and YE_YPK "5". Any other source, or a
        /// lookup that throws, gives "9".
        /// </summary>
        private string getDeliveryType(QUADARIO.CydeNia.App.Model.Order order)
        {
            string value = "9";

            try
            {
                switch(QUADARIO.CydeNia.App.Model.OrderFrom.getFrom(order.ORDER_FROM))
                {
                    //DRU	키오스크 매장픽업(IOK)
                    case QUADARIO.CydeNia.App.Model.OrderFrom.OK_DRU:
                        {
                            value = "0";
                        }
                        break;

                    //GRN	키오스크 TOGO주문(IOK_G)
                    case QUADARIO.CydeNia.App.Model.OrderFrom.OK_GRN:
                        {
                            value = "1";
                        }
                        break;

                    //BAC           입점배민 매장픽업(Baemin Central Kitchen(Baemin Back&))
                    case QUADARIO.CydeNia.App.Model.OrderFrom.BC_BAC:
                        {
                            value = "3";
                        }
                        break;

                    //CPN           입점쿠팡 매장픽업(Coupang Central Kitchen(Coupang Packing))
                    case QUADARIO.CydeNia.App.Model.OrderFrom.CE_CPN:
                        {
                            value = "4";
                        }
                        break;

                    //YPK           입점요기요 매장픽업(Yogiyo Central Kitchen(Yogiyo PicKup))
                    case QUADARIO.CydeNia.App.Model.OrderFrom.YE_YPK:
                        {
                            value = "5";
                        }
                        break;

                    default:
                        break;
                }
            }
            catch(Exception ex)
            {

            }

            return value;
        }

        /// <summary>
        /// Takes the last four characters of ORDER_NO, e.g. "2112010123" gives "0123". A null
        /// ORDER_NO, or one shorter than four characters, makes Substring throw, and the result is
        /// then an empty string.
        /// </summary>
        private string getBillNo(QUADARIO.CydeNia.App.Model.Order order)
        {
            try
            {
               return order.ORDER_NO.Substring(order.ORDER_NO.Length - 4);
            }
            catch(Exception ex)
            {

            }

            return string.Empty;
        }

        /// <summary>
        /// Maps PAYMENT_METHOD to the slip's PayType: "C" to "1", "S" to "2", "P" to "0", "M" to
        /// "3" and "N" to "9". The match is case-sensitive, and any other value, null included,
        /// falls to default and gives an empty string.
        /// </summary>
        private string payType(QUADARIO.CydeNia.App.Model.Order order)
        {
            string payType = string.Empty;
            try
            {
                switch (order.PAYMENT_METHOD)
                {
                    case "C":
                        {
                            payType = "1";
                        }
                        break;

                    case "S":
                        {
                            payType = "2";
                        }
                        break;

                    case "P":
                        {
                            payType = "0";
                        }
                        break;

                    case "M":
                        {
                            payType = "3";
                        }
                        break;

                    case "N":
                        {
                            payType = "9";
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {

            }

            return payType;
        }

        /// <summary>
        /// Returns "" when no rule matches, e.g. an ORDER_TYPE other than "D" or "S" with a sub
        /// type other than "T"; each string.Compare here is case-sensitive.
        /// </summary>
        private string getPackFg(QUADARIO.CydeNia.App.Model.Order order)
        {
            /*
            //주문구분
            • '1' = 배달
            • ’2’ = 포장
            • '3' = 매장
            */
            try
            {
                // The sub type is checked first, so a togo order gives "2" whatever ORDER_TYPE
                // says.
                if(string.Compare("T", order.ORDER_TYPE_SUB) == 0)
                {
                    return "2";
                }
                else if(string.Compare("D", order.ORDER_TYPE) == 0)
                {
                    return "1";
                }
                else if (string.Compare("S", order.ORDER_TYPE) == 0)
                {
                    return "3";
                }
            }
            catch (Exception ex)
            {

            }

            return string.Empty;
        }

        /// <summary>
        /// ORDER_DATE, not the salesDate passed to sendSalesInformation, supplies the record's
        /// SaleDate, so an order filed under another day's folder still carries its own date.
        /// </summary>
        private string getSaleDate(QUADARIO.CydeNia.App.Model.Order order)
        {
            try
            {
                DateTime dateTime = order.ORDER_DATE;
                return dateTime.ToString("yyyyMMdd");
            }
            catch(Exception ex)
            {

            }

            return string.Empty;
        }

        /// <summary>
        /// Puts the paid amount into the deposit field that matches PAYMENT_METHOD, compared
        /// case-insensitively, and leaves the others at "0". Returns 0 on a match, -1 for any other
        /// method (such as "N") with every field at "0", and -99 if reading the order throws.
        /// </summary>
        private int getDeposit(QUADARIO.CydeNia.App.Model.Order order, 
            out string VatDeposit, out string TipDeposit, out string CashDeposit, out string CardDeposit, out string EtcDeposit, out string GiftDeposit)
        {
            /*
            • VatDeposit     	VAT
            • TipDeposit        팁
            • CashDeposit       현금
            • CardDeposit     	신용,직불
            • EtcDeposit        교통卡,쿠폰1,쿠폰2
            • GiftDeposit       상품권
            */

            VatDeposit = "0";
            TipDeposit = "0";
            CashDeposit = "0";
            CardDeposit = "0";
            EtcDeposit = "0";
            GiftDeposit = "0";

            try
            {
                if (string.Compare(order.PAYMENT_METHOD, "P", true) == 0)
                {
                    EtcDeposit = order.PAYMENT.ToString();
                    return 0;
                }
                else if(string.Compare(order.PAYMENT_METHOD, "C", true) == 0)
                {
                    CardDeposit = order.PAYMENT.ToString();
                    return 0;
                }
                else if(string.Compare(order.PAYMENT_METHOD, "S", true) == 0)
                {
                    CashDeposit = order.PAYMENT.ToString();
                    return 0;
                }
                else if (string.Compare(order.PAYMENT_METHOD, "M", true) == 0)
                {
                    // A mixed payment fills card, cash and etc. from MPAIDCARD, MPAIDCASH and
                    // MPAIDPOINT rather than from PAYMENT.
                    CardDeposit = order.MPAIDCARD.ToString();
                    CashDeposit = order.MPAIDCASH.ToString();
                    EtcDeposit = order.MPAIDPOINT.ToString();
                    return 0;
                }
            }
            catch(Exception ex)
            {
                return -99;
            }
            return -1;
        }

        /// <summary>
        /// Runs the same checks in the same order as getPackFg, so "TOGO", "DELIVERY" and "SHOP"
        /// line up with pack codes "2", "1" and "3". Unlike getPackFg it falls back to "DELIVERY"
        /// when nothing matches or the order is null.
        /// </summary>
        private string getSlipName(QUADARIO.CydeNia.App.Model.Order order)
        {
            /*
            //주문구분
            • '1' = 배달
            • ’2’ = 포장
            • '3' = 매장
            */
            try
            {
                if (string.Compare("T", order.ORDER_TYPE_SUB) == 0)
                {
                    return "TOGO";
                }
                else if (string.Compare("D", order.ORDER_TYPE) == 0)
                {
                    return "DELIVERY";
                }
                else if (string.Compare("S", order.ORDER_TYPE) == 0)
                {
                    return "SHOP";
                }
            }
            catch (Exception ex)
            {

            }

            return "DELIVERY";
        }


        /// <summary>
        /// Looks up the "astems" category for SHOP_ID and creates it if it is missing. It then
        /// reads the row back, so the caller gets the stored category. Returns null when the insert
        /// reports a negative result or any call throws.
        /// </summary>
        public V2GoodsCategory getGoodsCategory(DaoBaseCRM dao, string SHOP_ID = "", bool create = true)
        {
            try
            {
                string astemsCategoryId = "astems";
                string astemsCategoryName = "아스템즈";
                V2GoodsCategory v2Category = dao.V2GetGoodsCategory(SHOP_ID, astemsCategoryId, null);
                if (v2Category == null)
                {
                    int result = dao.V2InsertGoodsCategory(astemsCategoryId, SHOP_ID, astemsCategoryName, "N");
                    if (result < 0)
                    {
                        return null;
                    }

                    v2Category = dao.V2GetGoodsCategory(SHOP_ID, astemsCategoryId, null);
                }

                return v2Category;
            }
            catch (Exception ex)
            {

            }

            return null;
        }

        public List<V2Goods> getAllGoods(string shopId, Dictionary<string, object> args)
        {
            try
            {
                // TelexId and MsgCd default to "TR02S" and "0000" when args lacks them or holds
                // another type.
                string TelexId = getArgumentsValue(args, "TelexId", "TR02S");
                string MsgCd = getArgumentsValue(args, "MsgCd", "0000");

                Astems.Model.GoodsInformationResponse goodsInformationResponse;
                var result = Astems.OpenApi.getGoods(shopId, out goodsInformationResponse, TelexId, MsgCd);
                if (result == null)
                {
                    return null;
                }

                // goodsInformationResponse is only converted after a non-negative result code.
                if (result.result < 0)
                {
                    return null;
                }

                var goods = convertToMopo(goodsInformationResponse);
                return goods;
            }
            catch (Exception ex)
            {

            }

            return null;
        }

        /// <summary>
        /// Fetches each product's printer number and returns goods with only RELATION_CODE,
        /// GOODS_NAME and GOODS_PIDS set. refMsgCd and refMessage are copied from the reply header
        /// only after a non-negative result, so on failure they keep the caller's values. A reply
        /// whose details list is null still returns null, but the ref values have already been set
        /// by then.
        /// </summary>
        public List<V2Goods> inquiryPrinterPerGoods(string shopId,  ref string refMsgCd, ref string refMessage)
        {
            try
            {
                // A null or empty shopId returns null without calling OpenApi.
                if (string.IsNullOrEmpty(shopId))
                {
                    return null;
                }
                
                Astems.Model.InquiryPrinterPerGoodsResponse response;
                var result = Astems.OpenApi.inquiryPrinterPerGoods(shopId, out response, "TR04S", "0000");
                if (result == null)
                {
                    return null;
                }

                if (result.result < 0)
                {
                    return null;
                }

                refMsgCd = response.header.MsgCd;
                refMessage = response.header.Message;
                
                List<V2Goods> goodsList = new List<V2Goods>();
                foreach(var detail in response.details)
                {
                    V2Goods goods = new V2Goods()
                    {
                        RELATION_CODE = detail.goodsCd,
                        GOODS_NAME = detail.goodsNm,
                        GOODS_PIDS = detail.printNo
                    };

                    goodsList.Add(goods);
                }

                return goodsList;

            }
            catch (Exception ex)
            {
                
            }

            return null;
        }

        /// <summary>
        /// Registers the name and price upstream, then builds the local goods entry from the goods
        /// code in the reply; TelexId defaults to "TR03S". A null result, a negative result code or
        /// a reply without detail gives null.
        /// </summary>
        public V2Goods registerGoods(string shopId, string name, long price, Dictionary<string, object> args)
        {
            try
            {
                string TelexId = getArgumentsValue(args, "TelexId", "TR03S");
                string MsgCd = getArgumentsValue(args, "MsgCd", "0000");

                Astems.Model.GoodsRegisterResponse goodsRegisterResponse;
                var result = Astems.OpenApi.registerGoods(shopId, name, price.ToString(), out goodsRegisterResponse, TelexId, MsgCd);
                if (result == null)
                {
                    return null;
                }

                if (result.result < 0)
                {
                    return null;
                }

                var goods = convertToMopo(name, price, goodsRegisterResponse.detail.goodsCd);
                return goods;
            }
            catch (Exception ex)
            {

            }

            return null;
        }

        /// <summary>
        /// Returns 0 after writing, or -99 if any step throws. status only decides SaleType, which
        /// is "1" when it equals OrderStatus.States.Canceled and "0" otherwise. A cancellation sent
        /// with the same salesDate therefore gets the same file name as the sale and replaces its
        /// record.
        /// </summary>
        public int sendSalesInformation(DateTime salesDate, QUADARIO.CydeNia.App.Model.Order order, int status)
        {
            /*
            2-7. “판매정보 전송 및 수신 파일 구조”는
             - \Sales\yyyymmdd 폴더에 S{yyyymmdd}{POS번호}{포스번호}{영수증번호(4자리)}.json 이라는 파일명으로 Mopo 가 생성합니다.
             - 예: \Sales\20211201\S00100020002.json	
             - 한 건의 매출 정보를 담습니다.
             - 파일 유효성 체크: 판매정보 파일 내에 있는 데이터의 합을 구한 후 판매일자 파일에 있는 데이터와의 합을 비교 했을 때 데이터가 같은지를 체크하여 유효한 파일인지 확인할 수 있습니다.
             - 전송이 되지 않고 실패 했을 때도 다시 시도하면 파일을 덮어씌우기 때문에 데이터에 오류가 있지 않는 한 건별로 체크할 필요는 없습니다.
             - 영수증번호는 order.ORDER_NO 의 뒷 4자리
            */

            try
            {
                string SALES_COLLECT_PATH = PATH_SALES;
                string saleDate = salesDate.ToString("yyyyMMdd");

                // CreateDirectory also creates c:\Garrilio\Sales itself if that folder is missing.
                string saleDatePath = Path.Combine(SALES_COLLECT_PATH, saleDate);
                if (!Directory.Exists(saleDatePath))
                {
                    Directory.CreateDirectory(saleDatePath);
                }
            
                string packFg = getPackFg(order);
                string vatFlag = "1"; //“과세구분”은 ‘1’(과세), ‘0’(면세) 으로 구분합니다.

                // There is one slip per order, carrying the order-level amounts and the delivery
                // and pay codes.
                List<Model.SalesInformation.Slip> slipList = new List<Model.SalesInformation.Slip>();
                Model.SalesInformation.Slip slip = new Model.SalesInformation.Slip()
                {
                    SlipName = getSlipName(order),
                    DeliveryOrderAmt = order.AMOUNT.ToString(),
                    DeliveryDcAmt = order.DISCOUNT_AMOUNT.ToString(),
                    DeliveryPayAmt = order.PAYMENT.ToString(),
                    DeliveryType = getDeliveryType(order),
                    PayType = payType(order)
                };

                slipList.Add(slip);
                                

                // Each ordered item becomes one detail row, followed by one row per option, in
                // list order. Null items and null options are skipped, and every row shares the
                // order's pack flag and the taxable flag "1".
                List<Model.SalesInformation.Detail> details = new List<Model.SalesInformation.Detail>();
                if (order.OrderGoodsList != null)
                {
                    foreach (var og in order.OrderGoodsList)
                    {
                        if (og == null)
                        {
                            continue;
                        }

                        // SaleTot and SaleAmt both start as the item AMOUNT; the discount split
                        // below may lower SaleAmt and DcTot, and the m fields keep the raw numbers
                        // for that split.
                        Model.SalesInformation.Detail detail = new Model.SalesInformation.Detail
                        {
                            GoodsCode = og.RELATION_CODE,
                            Uprice = og.PRICE.ToString(),
                            Qty = og.QUANTITY.ToString(),
                            SaleTot = og.AMOUNT.ToString(),
                            SaleAmt = og.AMOUNT.ToString(),
                            VatDeposit = "0",
                            DcTot = "0",
                            NormDcAmt = "0",
                            ServiceDcAmt = "0",
                            CardDcAmt = "0",
                            CouponDcAmt = "0",
                            CustDcAmt = "0",
                            PackFg = packFg,
                            VatFg = vatFlag,
                            mAmount = og.AMOUNT,
                            mPrice = og.PRICE,
                            mCount = og.QUANTITY,
                        };

                        details.Add(detail);

                        if(og.options != null)
                        {
                            foreach(var ogo in og.options)
                            {
                                if(ogo == null)
                                {
                                    continue;
                                }

                                detail = new Model.SalesInformation.Detail
                                {
                                    GoodsCode = ogo.RELATION_CODE,
                                    Uprice = ogo.PRICE.ToString(),
                                    Qty = ogo.QUANTITY.ToString(),
                                    SaleTot = ogo.AMOUNT.ToString(),
                                    SaleAmt = ogo.AMOUNT.ToString(),
                                    VatDeposit = "0",
                                    DcTot = "0",
                                    NormDcAmt = "0",
                                    ServiceDcAmt = "0",
                                    CardDcAmt = "0",
                                    CouponDcAmt = "0",
                                    CustDcAmt = "0",
                                    PackFg = packFg,
                                    VatFg = vatFlag,
                                    mAmount = ogo.AMOUNT,
                                    mPrice = ogo.PRICE,
                                    mCount = ogo.QUANTITY,
                                };

                                details.Add(detail);
                            }
                        }
                    }

                    //할인 금액 처리 
                    if (order.DISCOUNT > 0)
                    {
                        // Only rows with a positive amount, price and quantity share the discount,
                        // so a zero-priced option gets none. The filter reads only mAmount, mPrice
                        // and mCount, which the loop never changes, so each ElementAt re-run of
                        // this query sees the same rows in the same order.
                        var splitDetails = details.Where(d => d.mAmount > 0 && d.mPrice > 0 && d.mCount > 0);
                        if (splitDetails != null)
                        {
                            float amount = order.AMOUNT;
                            float dcAmount = order.DISCOUNT_AMOUNT;

                            int dcValueToalSum = 0;
                            int cnt = splitDetails.Count();
                            for (int i = 0; i < cnt; i++)
                            {
                                var detail = splitDetails.ElementAt(i);
                                if (detail != null)
                                {
                                    // Each row but the last gets its share of DISCOUNT_AMOUNT in
                                    // proportion to its amount over AMOUNT, truncated to int, and
                                    // the last row gets what is left, so the shares add up to
                                    // DISCOUNT_AMOUNT exactly. E.g. AMOUNT 10000, discount 1000
                                    // and rows of 3333, 3333 and 3334 give 333, 333, then 1000 -
                                    // 666 = 334, so each SaleAmt becomes 3000.
                                    int dcValue = (i == cnt - 1) ? order.DISCOUNT_AMOUNT - dcValueToalSum : (int)(detail.mAmount / amount * dcAmount);
                                    int amount2 = detail.mAmount - dcValue;

                                    dcValueToalSum += dcValue;

                                    detail.SaleAmt = amount2.ToString();
                                    detail.DcTot = dcValue.ToString();
                                    detail.NormDcAmt = dcValue.ToString();                                    
                                }
                            }
                        }
                    }
                }

                // These come back as "0" except for the field or fields that match the order's
                // payment method.
                string VatDeposit, TipDeposit, CashDeposit, CardDeposit, EtcDeposit, GiftDeposit;
                getDeposit(order, out VatDeposit, out TipDeposit, out CashDeposit, out CardDeposit, out EtcDeposit, out GiftDeposit);

                // SaleAmt is AMOUNT minus DISCOUNT_AMOUNT, and SysDate and SysHhMi record the time
                // of writing. OrgBillNo holds the full ORDER_NO, while BillNo holds only its last
                // four characters.
                Model.SalesInformation saleInfo = new Model.SalesInformation
                {
                    SaleDate = getSaleDate(order),
                    MsNo = MS_NO,
                    PosNo = POS_NO,
                    BillNo = getBillNo(order),
                    SysDate = DateTime.Now.ToString("yyyyMMdd"),
                    SysHhMi = DateTime.Now.ToString("HHmmss"),
                    TradeTotAmt = order.AMOUNT.ToString(),
                    SaleAmt = (order.AMOUNT - order.DISCOUNT_AMOUNT).ToString(),
                    VatDeposit = VatDeposit,
                    TipDeposit = TipDeposit,
                    CashDeposit = CashDeposit,
                    CardDeposit = CardDeposit,
                    EtcDeposit = EtcDeposit,
                    GiftDeposit = GiftDeposit,
                    DcAmt = order.DISCOUNT_AMOUNT.ToString(),
                    NormDcAmt = order.DISCOUNT_AMOUNT.ToString(),
                    ServiceDcAmt = "0",
                    CardDcAmt = "0",
                    CouponDcAmt = "0",
                    CustDcAmt = "0",
                    SaleType = (status) == (int)QUADARIO.CydeNia.App.Model.OrderStatus.States.Canceled ? "1" : "0",
                    OrgBillNo = order.ORDER_NO,
                    Details = details,
                    Slips = slipList
                };
                        
                string saleInformaionFileName = getSalesInformaionFileName(salesDate, order);
                string path = Path.Combine(saleDatePath, saleInformaionFileName);

                // Encoding.UTF8.GetBytes emits no byte order mark, and File.WriteAllBytes replaces
                // any existing file of that name, so resending an order overwrites its earlier
                // record.
                var json = JsonConvert.SerializeObject(saleInfo);
                byte[] data = System.Text.Encoding.UTF8.GetBytes(json);

                File.WriteAllBytes(path, data);

                return 0;
            }
            catch(Exception ex)
            {
                return -99;
            }
        }

        /// <summary>
        /// Writes one closing record into the Close folder and returns 0, or -99 if anything
        /// throws. dtOpen and dtClose are formatted to the minute, e.g. 2021-12-01 09:05 gives
        /// 202112010905. Each amount and count field is either the ToString of a SalesClosePos
        /// value or a literal "0".
        /// </summary>
        public int sendToMopoDayAdjustment(QUADARIO.CydeNia.App.Model.SalesClosePos salesClosePos, DateTime dtOpen, DateTime dtClose)
        {
            /*
            2-3-2. “일자 결산 전송 및 수신 파일 구조”는 
                - ‘\Close’ 폴더 안에 R{일자(yyyymmdd)}{MS번호}{POS번호}.json 이라는 파일명을 가지며 
                - 예: \Close\R202112010010002.json
                - ‘판매정보 파일’의 구조체인 ‘AdjustmentResponse’을 전송시 Mopo에로 전송합니다.
                - 만약 예전 데이터를 다시 전송해야 할 일이 생긴다면 해당 일자의 일자 결산 파일 및 판매정보 파일을 모두 전송하고 “전송성공” Mopo Webhook 을 호출합니다.
            */

            try
            {
                string SALES_COLLECT_PATH = PATH_ADJUSTMENT;
                if (!Directory.Exists(SALES_COLLECT_PATH))
                {
                    Directory.CreateDirectory(SALES_COLLECT_PATH);
                }


                string SaleDate = salesClosePos.SALES_CLOSE_DATE;
                
                // BillNo carries SALES_COUNT, the cash totals fill both CashAmt/CashCnt and
                // SaletotCashAmt/SaletotCashCnt, and the discount totals fill both DcAmt and
                // NormalDcAmt.
                Model.DayAdjustment dayAdjustment = new Model.DayAdjustment()
                {
                    SaleDate = SaleDate,
                    MsNo = MS_NO,
                    PosNo = POS_NO,
                    OpenDatetime = dtOpen.ToString("yyyyMMddHHmm"),
                    CloseDatetime = dtClose.ToString("yyyyMMddHHmm"),
                    BillNo = salesClosePos.SALES_COUNT.ToString(),
                    TotAmt = salesClosePos.TOTAL_AMOUNT.ToString(),
                    TotCnt = salesClosePos.TOTAL_COUNT.ToString(),
                    CancelTot = salesClosePos.SALES_CANCEL_AMOUNT.ToString(),
                    CancelCnt = salesClosePos.SALES_CANCEL_COUNT.ToString(),

                    //매출 수정
                    SaletotAmt = salesClosePos.SALES_TOTAL_AMOUNT.ToString(),
                    SaletotCnt = salesClosePos.SALES_TOTAL_COUNT.ToString(),
                    DcAmt = salesClosePos.SALES_DISCOUNT_AMOUNT.ToString(),
                    DcCnt = salesClosePos.SALES_DISCOUNT_COUNT.ToString(),
                    SaleAmt = salesClosePos.SALES_AMOUNT.ToString(),
                    SaleCnt = salesClosePos.SALES_COUNT.ToString(),
                    Card1Amt = salesClosePos.SALES_CARD_AMOUNT.ToString(),
                    Card1Cnt = salesClosePos.SALES_CARD_COUNT.ToString(),
                    Card2Amt = "0",
                    Card2Cnt = "0",
                    ReturnCard1Amt = salesClosePos.SALES_CARD_CANCEL_AMOUNT.ToString(),
                    ReturnCard1Cnt = salesClosePos.SALES_CARD_CANCEL_COUNT.ToString(),
                    ReturnCard2Amt = "0",
                    ReturnCard2Cnt = "0",
                    Tmpcard1Amt = "0",
                    Tmpcard1Cnt = "0",
                    Tmpcard2Amt = salesClosePos.SALES_PREPAID_AMOUNT.ToString(),
                    Tmpcard2Cnt = salesClosePos.SALES_PREPAID_COUNT.ToString(),
                    SellGiftAmt = "0",
                    SellGiftCnt = "0",
                    RepayGiftAmt = "0",
                    RepayGiftCnt = "0",
                    CashAmt = salesClosePos.SALES_CASH_AMOUNT.ToString(),
                    CashCnt = salesClosePos.SALES_CASH_COUNT.ToString(),
                    SaleGiftAmt = "0",
                    SaleGiftCnt = "0",
                    RepayCashAmt = salesClosePos.SALES_CASH_CANCEL_AMOUNT.ToString(),
                    RepayCashCnt = salesClosePos.SALES_CASH_CANCEL_COUNT.ToString(),
                    SaletotGiftAmt = "0",
                    SaletotGiftCnt = "0",
                    SaletotCashAmt = salesClosePos.SALES_CASH_AMOUNT.ToString(),
                    SaletotCashCnt = salesClosePos.SALES_CASH_COUNT.ToString(),
                    DeliveryAmt = salesClosePos.SALES_DELIVERY_AMOUNT.ToString(),
                    DeliveryCnt = salesClosePos.SALES_DELIVERY_COUNT.ToString(),
                    StoreAmt = salesClosePos.SALES_SHOP_AMOUNT.ToString(),
                    StoreCnt = salesClosePos.SALES_SHOP_COUNT.ToString(),
                    PackAmt = salesClosePos.SALES_TOGO_AMOUNT.ToString(),
                    PackCnt = salesClosePos.SALES_TOGO_COUNT.ToString(),
                    WeaAmt = salesClosePos.SALES_UNPAID_AMOUNT.ToString(),
                    WeaCnt = salesClosePos.SALES_UNPAID_COUNT.ToString(),
                    CloseStockAmt = "0",
                    CloseStockCnt = "0",
                    CashLossAmt = "0",
                    CashLossCnt = "0",
                    NormalDcAmt = salesClosePos.SALES_DISCOUNT_AMOUNT.ToString(),
                    NormalDcCnt = salesClosePos.SALES_DISCOUNT_COUNT.ToString(),
                    ServiceDcAmt = "0",
                    ServiceDcCnt = "0",
                    KtfDcAmt = "0",
                    KtfDcCnt = "0",
                    CouponDcAmt = "0",
                    CouponDcCnt = "0",
                    CustDcAmt = "0",
                    CustDcCnt = "0",
                    TipAmt = "0",
                    TipCnt = "0",
                    ReturnDcAmt = salesClosePos.SALES_DISCOUNT_CANCEL_AMOUNT.ToString(),
                    ReturnDcCnt = salesClosePos.SALES_DISCOUNT_CANCEL_COUNT.ToString()
                };

                // The name comes from SALES_CLOSE_DATE, not from dtOpen or dtClose, so a second
                // closing for the same date replaces the file.
                string filename = getDayAdjustmentFileName(salesClosePos);
                string path = Path.Combine(SALES_COLLECT_PATH, filename);


                var json = JsonConvert.SerializeObject(dayAdjustment);
                byte[] data = System.Text.Encoding.UTF8.GetBytes(json);

                File.WriteAllBytes(path, data);

                return 0;
            }
            catch (Exception ex)
            {
                return -99;
            }
        }
    }
}
