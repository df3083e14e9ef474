/*
 * Turns payment-terminal responses and fintech coupon approvals into stored payment records.
 * ProcessResult is the entry point for terminal responses. It turns a failed return code into an
 * explanation. Otherwise the current ICardTerminal parses the output into a CApprovalResultMgr,
 * the parse is written to a timestamped text log through SaveResult2File, and a successful parse
 * goes on to SaveApprovalData2DB. SaveApprovalData2DB fills a PaymentDetail from labelled results
 * and inserts it through DaoBaseCRM, adding a cash-receipt row for cash receipts. The three mopo
 * coupon savers and the Smartcon saver build a FINTECH PaymentDetail straight from response
 * objects, and every saver numbers its row one past the order's highest change number.
 */
using MELTETIX.ModooPos.App;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.fintech;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Payment.CardTerminals;

using Newtonsoft.Json;
using System;

namespace QUADARIO.CydeNia.App.Payment
{
    internal partial class CPaymentMgr
    {
        /// <summary>
        /// Writes every title/explanation pair of an approval result to a text file under the temp
        /// "log" folder, one line per pair, named by approval or cancel and the current time. It is
        /// a best-effort log: every early return and every exception leaves the caller with no
        /// signal.
        /// </summary>
        public static void SaveResult2File(CApprovalResult Result, bool bApproval)
        {
            try
            {
                // An empty result writes nothing, and the device company entry below is not added
                // to it either.
                if (Result.m_strTitleList.Count <= 0)
                    return;

                // The folder is only checked here, never created, so logging stays off until the
                // "log" folder already exists under the temp path.
                string strDir = System.IO.Path.Combine( MELTETIX.ModooPos.App.common.PathUtils.getTempPath(), "log");
                System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(strDir);
                if (!dirInfo.Exists) return;

                // The current payment device company name is added to the result before the lines
                // are built, so it can appear in the file; this changes the caller's Result object
                // as a side effect.
                Result.Add("[결제기 회사]", GetCurrentSPAYMENT_DEVICE_COMPANY().strCompanyName);

                string[] str = new string[Result.m_strTitleList.Count];
                // Each line has the form "[index] title : explanation", so the pair at index 2 is
                // written as "[2] title : explanation"; an explanation is read at the same index
                // as its title.
                for (int Index = 0; Index < Result.m_strTitleList.Count; ++Index)
                {
                    str[Index] = string.Format("[{0}] {1} : {2}",
                        Index,
                        Result.m_strTitleList[Index],
                        Result.m_strExplainList[Index]);
                }

                string strPreFix;
                // The flag only picks the literal prefix; the timestamp part has one-second
                // resolution.
                if (bApproval)
                    strPreFix = DateTime.Now.ToString("LOG_승인_yyyy_MM_dd_HH_mm_ss");
                else
                    strPreFix = DateTime.Now.ToString("LOG_취소_yyyy_MM_dd_HH_mm_ss");

                // Two saves of the same kind within the same second produce the same name, and
                // File.WriteAllLines replaces an existing file, so the later one wins.
                string strFileName = System.IO.Path.Combine(strDir, strPreFix + ".txt");

                System.IO.File.WriteAllLines(strFileName, str);
            }
            catch(Exception ex)
            {
                // Any failure, including an IO error or a mismatch between the two lists, is
                // logged and swallowed.
                Log.Error(ex);
            }
        }

        /// <summary>
        /// Interprets one terminal response and reports the outcome through the ref parameters:
        /// bApproval means the response parsed as an approval, bSaveDB means a payment row was
        /// inserted, strRefExplain carries a message for display and PaymentID carries the new
        /// row's id. bApproval can be true while bSaveDB is false, when parsing succeeded but the
        /// insert or a required field failed.
        /// </summary>
        public static void ProcessResult(
            string strOrderNo,
            string orderId,
            PAYMENT_TYPE eType,
            ECOMMON_PAYMENT_RETURN eReturnCode,
            string strInput,
            string strOutput,
            ref bool bApproval,
            ref bool bSaveDB,
            ref string strRefExplain,
            ref string PaymentID,
            string strDeal_Separation,
            int iApprovalNoneTaxAmount,
            CApprovalResult ApprovalResult = null)
        {
            // All outputs are reset first, so every return path leaves them in a known state
            // whatever the caller passed in.
            bApproval   = false;
            bSaveDB     = false;
            strRefExplain = "";
            PaymentID   = null;

            if (eReturnCode != ECOMMON_PAYMENT_RETURN.SUCCESS)
            {
                // For this code the terminal's output text itself becomes the explanation, and
                // nothing is parsed or saved.
                if (eReturnCode == ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG)
                {
                    strRefExplain = string.Format("응답메시지 : {0}", strOutput);
                    return;
                }

                string strMessage = GetErrorMsg(eReturnCode);
                // Other failures become "[code]message" from the enum's numeric value and
                // GetErrorMsg; an enum value of 7, for example, gives "[7]" followed by that
                // message.
                strRefExplain = string.Format("[{0}]{1}",(int)eReturnCode, strMessage);
                return;
            }

            // The manager starts empty; the terminal parser fills it and may also write into
            // strRefExplain.
            CApprovalResultMgr ResultMgr = new CApprovalResultMgr();
            ECOMMON_PAYMENT_RETURN eParseCode = ECOMMON_PAYMENT_RETURN.UNKNOWN_ERROR;

            // The parser comes from whichever terminal the factory currently returns, so the same
            // output text is read by that terminal's own format rules.
            ICardTerminal CardTerminal = CardTerminalFactory.GetCardTerminal();
            eParseCode = CardTerminal.ParseApprovalResultData(eType, strOutput, ResultMgr, ref strRefExplain, ApprovalResult);

            // The parsed result is logged with the raw input appended whenever the parser produced
            // one, even when the parse itself failed; it is always logged as an approval.
            if (ResultMgr.m_Result != null)
            {
                ResultMgr.m_Result.Add("입력값:", strInput);
                SaveResult2File(ResultMgr.m_Result, true);
            }


            // Only a successful parse reaches the database, and bApproval is set before the insert
            // is tried.
            if (eParseCode == ECOMMON_PAYMENT_RETURN.SUCCESS)
            {
                bApproval = true;
                if (SaveApprovalData2DB(strOrderNo, orderId, eType, ResultMgr, strDeal_Separation, iApprovalNoneTaxAmount, out string thisPaymentId))
                {
                    bSaveDB = true;
                    PaymentID = thisPaymentId;
                }
                else
                {
                    bSaveDB = false;
                }
            }
            else
                eReturnCode = eParseCode;
        }

        /// <summary>
        /// Builds a PaymentDetail from the labelled values in RMgr and inserts it, returning true
        /// only when the insert succeeds. The five switches below each handle one group of fields
        /// per payment type; any type not listed returns false at the first switch. A required
        /// label that FindResult cannot find also returns false, before anything is written, so a
        /// partial row is never inserted.
        /// </summary>
        public static bool SaveApprovalData2DB(string strOrderNo, string ORDER_UUID, PAYMENT_TYPE eType, CApprovalResultMgr RMgr, string strDeal_Separation, int iApprovalNoneTaxAmount, out string PAYMENT_ID)
        {
            PAYMENT_ID = null;

            // A manager whose m_bCreate flag is false is refused before any database work.
            if (RMgr == null || RMgr.m_bCreate == false)
                return false;
            
            string strResult = "";
            DaoBaseCRM Dao  = new DaoBaseCRM();
            // Approval device fields come from global login state, with an empty device number
            // when there is no login data; the cancel fields start empty.
            PaymentDetail Detail    = new PaymentDetail()
            {
                APPROVAL_PRODUCT_CODE = GlobalValue.ProductCode,
                APPROVAL_DEVICE_ID = GlobalValue.DEVICE_ID,
                APPROVAL_DEVICE_NO = GlobalValue.LoginData?.device_no ?? string.Empty,
                CANCEL_PRODUCT_CODE = string.Empty,
                CANCEL_DEVICE_ID = string.Empty,
                CANCEL_DEVICE_NO = string.Empty,
            };
            
            Detail.ORDER_NO     = strOrderNo;
            Detail.ORDER_UUID   = ORDER_UUID;

            // Change numbers run one past the current maximum for the order, and a negative
            // maximum starts at 0; a maximum of 2 gives 3.
            int i32MaxChangeNum = Dao.GetMaxPaymentChangeNum( strOrderNo );
            if (i32MaxChangeNum < 0)
                Detail.PAYMENT_CHANGE_NO = 0;
            else
                Detail.PAYMENT_CHANGE_NO = i32MaxChangeNum + 1;

            // strResult is reused by every FindResult call below, so each value is copied into
            // Detail immediately after it is found.
            if (RMgr.FindResult(CPaymentStatic.DEAL_DATE, ref strResult) == false)
                return false;
            Detail.DEAL_DATE = strResult;


            Detail.APPROVAL_TYPE = (int)eType;
            Detail.APPROVAL_CHANGE_TYPE = 0;//승인.


            if (RMgr.FindResult(CPaymentStatic.APPROVAL_NO, ref strResult) == false)
                return false;   
            Detail.APPROVAL_NO = strResult;


            if (RMgr.FindResult(CPaymentStatic.AMOUNT, ref strResult) == false)
                return false;
            Detail.APPROVAL_AMOUNT = strResult;
           

            // First switch: company, issuer and acquirer fields and the device number, which vary
            // the most by type.
            switch (eType)
            {
                case PAYMENT_TYPE.APPROVAL_CREDIT_CARD:
                    
                    if (RMgr.FindResult(CPaymentStatic.COMPANY_NAME, ref strResult) == false)
                        return false;
                    Detail.APPROVAL_COMPANY_NAME = strResult;

                    // Optional labels fall back to null rather than failing the save.
                    Detail.ISSUER_CODE           = RMgr.FindResultWithDefault(CPaymentStatic.COMPANY_CODE, null);
                    Detail.ISSUER_NAME           = RMgr.FindResultWithDefault(CPaymentStatic.COMPANY_NAME, null);
                    Detail.ACQUIRER_CODE         = RMgr.FindResultWithDefault(CPaymentStatic.PURCHASE_COMPANY_CODE, null);
                    Detail.ACQUIRER_NAME         = RMgr.FindResultWithDefault(CPaymentStatic.PURCHASE_COMPANY_NAME, null);
                    // The VAN id is read once so the device number fallback and the VAN code come
                    // from the same id.
                    var deviceNoEPAYMENT_DEVICE_COMPANY = getCurrentVanId();
                    Detail.DEVICE_NO             = RMgr.FindResultWithDefault(CPaymentStatic.DEVICE_NO, null); // 단말기 할부 서명은 실시간 단말기 번호를 가져올 수 없다.
                    // When the response carries no device number, it is looked up from the VAN id
                    // and the configured device sub-index.
                    if (string.IsNullOrEmpty(Detail.DEVICE_NO))
                    {
                        Detail.DEVICE_NO         = GetPaymentDeviceNumber(deviceNoEPAYMENT_DEVICE_COMPANY, Settings.Data.Payment.PAYMENT_DEVICE_NAME_SUB_INDEX);
                    }
                    Detail.DEVICE_VAN_CODE       = getVanCode(deviceNoEPAYMENT_DEVICE_COMPANY);
                    Detail.DEVICE_BUSINESS_NO    = RMgr.FindResultWithDefault(CPaymentStatic.DEVICE_BUSINESS_NO, null);
                    // These two labels are looked up by literal text rather than by CPaymentStatic
                    // keys, so they must match the parser's labels exactly.
                    Detail.MULTI_VAN_USE         = RMgr.FindResultWithDefault("다중 VAN 여부", null);
                    Detail.MULTI_VAN_DIVISION    = RMgr.FindResultWithDefault("다중 VAN구분자", null);

                    break ;

                case PAYMENT_TYPE.APPROVAL_RECEIPT_CASH:

                    Detail.APPROVAL_COMPANY_NAME = "";
                    var deviceNoEPAYMENT_DEVICE_COMPANY2 = getCurrentVanId();
                    Detail.DEVICE_NO             = RMgr.FindResultWithDefault(CPaymentStatic.DEVICE_NO, null); // 단말기 할부 서명은 실시간 단말기 번호를 가져올 수 없다.
                    if (string.IsNullOrEmpty(Detail.DEVICE_NO))
                    {
                        Detail.DEVICE_NO         = GetPaymentDeviceNumber(deviceNoEPAYMENT_DEVICE_COMPANY2, Settings.Data.Payment.PAYMENT_DEVICE_NAME_SUB_INDEX);
                    }
                    Detail.DEVICE_VAN_CODE       = getVanCode(deviceNoEPAYMENT_DEVICE_COMPANY2);
                   
                    break ;

                case PAYMENT_TYPE.APPROVAL_IC_CARD:

                    if (RMgr.FindResult(CPaymentStatic.COMPANY_NAME, ref strResult) == false)
                        return false;
                    Detail.APPROVAL_COMPANY_NAME = strResult;
                   
                    break ;
                // SIMPLE is the only type here that also stores the full result manager as raw
                // data.
                case PAYMENT_TYPE.SIMPLE:
                    if (RMgr.FindResult(CPaymentStatic.COMPANY_NAME, ref strResult) == false)
                        return false;
                    Detail.APPROVAL_COMPANY_NAME = strResult;
                    Detail.SIMPLE_TYPE           = RMgr.FindResultWithDefault(CPaymentStatic.SIMPLE_TYPE, null);     // 간편결제수단
                    Detail.SIMPLE_TYPE_SUB       = RMgr.FindResultWithDefault(CPaymentStatic.SIMPLE_TYPE_SUB, null); // 간편결제수단 상세
                    Detail.ISSUER_CODE           = RMgr.FindResultWithDefault(CPaymentStatic.COMPANY_CODE, null);
                    Detail.ISSUER_NAME           = RMgr.FindResultWithDefault(CPaymentStatic.COMPANY_NAME, null);
                    Detail.ACQUIRER_CODE         = RMgr.FindResultWithDefault(CPaymentStatic.PURCHASE_COMPANY_CODE, null);
                    Detail.ACQUIRER_NAME         = RMgr.FindResultWithDefault(CPaymentStatic.PURCHASE_COMPANY_NAME, null);
                    var deviceNoEPAYMENT_DEVICE_COMPANY3 = getCurrentVanId();
                    Detail.DEVICE_NO             = RMgr.FindResultWithDefault(CPaymentStatic.DEVICE_NO, null);
                    if (string.IsNullOrEmpty(Detail.DEVICE_NO))
                    {
                        Detail.DEVICE_NO            = GetPaymentDeviceNumber(deviceNoEPAYMENT_DEVICE_COMPANY3, Settings.Data.Payment.PAYMENT_DEVICE_NAME_SUB_INDEX);
                    }
                    Detail.DEVICE_VAN_CODE          = getVanCode(deviceNoEPAYMENT_DEVICE_COMPANY3);
                    Detail.DEVICE_BUSINESS_NO       = RMgr.FindResultWithDefault(CPaymentStatic.DEVICE_BUSINESS_NO, null);

                    // The whole manager is serialized to compact JSON with null members left out,
                    // then stored as UTF-8 bytes.
                    var strJsonString   = Newtonsoft.Json.JsonConvert.SerializeObject(RMgr, Formatting.None, new JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore });
                    byte[] bytesRawData = System.Text.Encoding.UTF8.GetBytes(strJsonString);

                    Detail.APPROVAL_RAW_DATA = bytesRawData;

                    break;

                // Local cash needs nothing from the result in this switch.
                case PAYMENT_TYPE.LOCAL_CASH:

                    Detail.APPROVAL_COMPANY_NAME = "";

                    break ;

                default:
                    return false;
            }


            // Second switch: instalment months. Card and simple payments must carry a month label;
            // every other type stores 0.
            switch (eType)
            {
                case PAYMENT_TYPE.APPROVAL_CREDIT_CARD:

                    if (RMgr.FindResult(CPaymentStatic.MONTH, ref strResult) == false)
                        return false;
                    // Int32.Parse throws on text that is not a plain integer, so such a month
                    // leaves this method by exception instead of returning false.
                    Detail.APPROVAL_MONTH = Int32.Parse(strResult);
                    break;

                case PAYMENT_TYPE.APPROVAL_RECEIPT_CASH:

                    Detail.APPROVAL_MONTH = 0;

                    break;

                case PAYMENT_TYPE.APPROVAL_IC_CARD:

                    Detail.APPROVAL_MONTH = 0;

                    break;
                case PAYMENT_TYPE.SIMPLE:
                    if (RMgr.FindResult(CPaymentStatic.MONTH, ref strResult) == false)
                        return false;
                    Detail.APPROVAL_MONTH = Int32.Parse(strResult);
                    break;

                case PAYMENT_TYPE.LOCAL_CASH:

                    Detail.APPROVAL_MONTH = 0;

                    break ;

                default:
                    return false;
            }


            // Third switch: the printed card or id number, required for every type except SIMPLE
            // and local cash.
            switch (eType)
            {
                case PAYMENT_TYPE.APPROVAL_CREDIT_CARD:

                    if (RMgr.FindResult(CPaymentStatic.PRINT_CARD_NO, ref strResult) == false)
                        return false;
                    Detail.APPROVAL_CARD_NO = strResult;

                    break;

                case PAYMENT_TYPE.APPROVAL_RECEIPT_CASH:

                    if (RMgr.FindResult(CPaymentStatic.PRINT_CARD_NO, ref strResult) == false)
                        return false;
                    Detail.APPROVAL_CARD_NO = strResult;

                    break;

                case PAYMENT_TYPE.APPROVAL_IC_CARD:

                    if (RMgr.FindResult(CPaymentStatic.PRINT_CARD_NO, ref strResult) == false)
                        return false;
                    Detail.APPROVAL_CARD_NO = strResult;

                    break;
                case PAYMENT_TYPE.SIMPLE:
                    // For SIMPLE the number is optional; when it is missing the field keeps
                    // whatever PaymentDetail's initializer left in it.
                    if (RMgr.FindResult(CPaymentStatic.PRINT_CARD_NO, ref strResult))
                    {
                        Detail.APPROVAL_CARD_NO = strResult;
                    }
                    break;

                case PAYMENT_TYPE.LOCAL_CASH:

                    Detail.APPROVAL_CARD_NO = "";

                    break ;

                default:
                    return false;
            }


            // Fourth switch: only cash receipts keep the caller's deal separation value; every
            // other type stores an empty string.
            switch (eType)
            {
                case PAYMENT_TYPE.APPROVAL_CREDIT_CARD:

                    Detail.APPROVAL_CASH_DEAL_SEPARATION = "";

                    break;

                case PAYMENT_TYPE.APPROVAL_RECEIPT_CASH:

                    Detail.APPROVAL_CASH_DEAL_SEPARATION = strDeal_Separation;

                    break;

                case PAYMENT_TYPE.APPROVAL_IC_CARD:

                    Detail.APPROVAL_CASH_DEAL_SEPARATION = "";

                    break;

                case PAYMENT_TYPE.SIMPLE:

                    Detail.APPROVAL_CASH_DEAL_SEPARATION = string.Empty;
                    break;

                case PAYMENT_TYPE.LOCAL_CASH:

                    Detail.APPROVAL_CASH_DEAL_SEPARATION = "";

                    break ;

                default:
                    return false;
            }


            // Fifth switch: every supported type, local cash included, must carry a tax label.
            switch (eType)
            {
                case PAYMENT_TYPE.APPROVAL_CREDIT_CARD:
                    
                    if (RMgr.FindResult(CPaymentStatic.TAX, ref strResult) == false)
                        return false;
                    Detail.APPROVAL_TAX = strResult;

                    break;

                case PAYMENT_TYPE.APPROVAL_RECEIPT_CASH:

                    if (RMgr.FindResult(CPaymentStatic.TAX, ref strResult) == false)
                        return false;
                    Detail.APPROVAL_TAX = strResult;

                    break;

                case PAYMENT_TYPE.APPROVAL_IC_CARD:

                    if (RMgr.FindResult(CPaymentStatic.TAX, ref strResult) == false)
                        return false;
                    Detail.APPROVAL_TAX = strResult;

                    break;
                case PAYMENT_TYPE.SIMPLE:
                    if (RMgr.FindResult(CPaymentStatic.TAX, ref strResult) == false)
                        return false;
                    Detail.APPROVAL_TAX = strResult;
                    break;

                case PAYMENT_TYPE.LOCAL_CASH:

                    if (RMgr.FindResult(CPaymentStatic.TAX, ref strResult) == false)
                        return false;
                    Detail.APPROVAL_TAX = strResult;

                    break ;

                default:
                    return false;
            }

            // The non-taxable amount comes straight from the caller and is not checked against the
            // parsed amount.
            Detail.APPROVAL_NONE_TAX_AMOUNT = iApprovalNoneTaxAmount;

            // PAYMENT_ID is set only by this insert, so it stays null on every earlier return.
            bool bInsert = Dao.InsertPaymentDetailOutPaymentId(Detail, out PAYMENT_ID );

            try
            {
                // A successful cash-receipt insert also gets a matching issue record, built from
                // the row read back by its new id.
                if (bInsert && eType == PAYMENT_TYPE.APPROVAL_RECEIPT_CASH)
                {
                    // Reading the row back means the issue record holds the values as stored, not
                    // the in-memory Detail.
                    PaymentDetail thisPayDetailInfo = Dao.getPaymentDetail(PAYMENT_ID);
                    if (thisPayDetailInfo != null)
                    {
                        int w_i32TotalAmount = 0;
                        int w_i32TaxAmount = 0;
                        // Thousands separators are stripped before parsing: "12,000" becomes
                        // 12000. Text that still fails to parse counts as 0.
                        if (int.TryParse(thisPayDetailInfo.APPROVAL_AMOUNT.Replace(",", ""), out w_i32TotalAmount) == false)
                            w_i32TotalAmount = 0;
                        if (int.TryParse(thisPayDetailInfo.APPROVAL_TAX.Replace(",", ""), out w_i32TaxAmount) == false)
                            w_i32TaxAmount = 0;

                      

                        // The sale amount is total minus tax: a 12000 total with 1091 tax gives
                        // 10909.
                        IssueCashReceipt issueInfo = new IssueCashReceipt
                        {
                            ORDER_NO = thisPayDetailInfo.ORDER_NO,
                            PAYMENT_ID = thisPayDetailInfo.PAYMENT_ID,
                            APPROVAL_STATUS = "A",
                            APPROVAL_NO = thisPayDetailInfo.APPROVAL_NO,
                            APPROVAL_CANCEL_NO = null,
                            APPROVAL_ID_NO = thisPayDetailInfo.APPROVAL_CARD_NO,
                            APPROVAL_DEAL_SEPARATION = strDeal_Separation,
                            APPROVAL_TOTAL_AMOUNT = w_i32TotalAmount,
                            APPROVAL_SALE_AMOUNT = (w_i32TotalAmount - w_i32TaxAmount),
                            APPROVAL_TAX = w_i32TaxAmount,
                            APPROVAL_RAW_DATA = null,
                            APPROVAL_CANCEL_RAW_DATA = null,
                            APPROVAL_DATETIME = thisPayDetailInfo.DEAL_DATE,
                            APPROVAL_CANCEL_DATETIME = null,

                            CREATE_DATE = null,
                            UPDATE_DATE = null
                        };

                        // The issue insert result does not affect the return value, and any
                        // exception in this block is discarded, so the payment row stands either
                        // way.
                        bool w_bResult =  Dao.InsertIssueCashReceipt(issueInfo);
                    }

                }
            }
            catch (Exception)
            {
            }

            // The result reflects only the payment detail insert.
            return bInsert;
            


        }

        /// <summary>
        /// Saves an approved mopo coupon amount payment as a FINTECH row. The charged amount is
        /// taken from finTechPayment, not from the coupon response.
        /// </summary>
        public static bool SaveFinTechApprovalData2DBMopoCouponAmount(
            string orderNo, 
            string orderId, 
            FinTechPayment finTechPayment,
            MELTETIX.ModooPos.App.model.openapi.reward.data.SearchResponseData searchResponse,
            MELTETIX.ModooPos.App.model.openapi.reward.data.ApprovalResponseData approvalResponse, 
            out string PAYMENT_ID)
        {
            PAYMENT_ID = null;

            // All three inputs are needed: the amount comes from the payment, the number and raw
            // data from the two responses.
            if (finTechPayment == null || searchResponse == null || approvalResponse == null)
                return false;

            int w_totalAmount = finTechPayment.PaymentAmount;
            int w_supplyValue = 0;
            int w_taxValue = 0;
            // CalcTax splits the total; only the tax part is stored, and a false result stops the
            // save before the database is touched.
            if (!CalcTax(w_totalAmount, ref w_supplyValue, ref w_taxValue))
                return false;

            DaoBaseCRM Dao = new DaoBaseCRM();
            // Same numbering rule as SaveApprovalData2DB: one past the maximum, or 0 for a
            // negative maximum.
            int w_changeNum = Dao.GetMaxPaymentChangeNum(orderNo);

            MELTETIX.ModooPos.App.fintech.mopoCoupon.model.MopoCouponApproveItem jsonItem = new MELTETIX.ModooPos.App.fintech.mopoCoupon.model.MopoCouponApproveItem()
            {
                coupon = searchResponse,
                approve = approvalResponse
            };

            // The coupon lookup and approval responses are stored together as compact JSON without
            // null members, as UTF-8 bytes.
            var strJsonString = Newtonsoft.Json.JsonConvert.SerializeObject(jsonItem, Formatting.None, new JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore });
            byte[] bytesRawData = System.Text.Encoding.UTF8.GetBytes(strJsonString);
            // The deal date is the local save time in "yyyyMMddHHmmss" form, 14 digits, not a time
            // taken from the response.
            PaymentDetail Detail = new PaymentDetail()
            {
                ORDER_NO = orderNo,
                ORDER_UUID = orderId,
                PAYMENT_CHANGE_NO = (w_changeNum < 0) ? 0 : (w_changeNum + 1),
                DEAL_DATE = DateTime.Now.ToString("yyyyMMddHHmmss"),
                APPROVAL_TYPE = (int)PAYMENT_TYPE.FINTECH,
                APPROVAL_CHANGE_TYPE = 0,
                APPROVAL_NO = approvalResponse.approval_no,
                APPROVAL_AMOUNT = w_totalAmount.ToString(),
                APPROVAL_COMPANY_NAME = MELTETIX.ModooPos.App.fintech.FinTechDefine.FINTECH_TYPE_NAME_SELF_ISSUED,
                APPROVAL_MONTH = 0,
                APPROVAL_CARD_NO = approvalResponse.mopo_coupon_no_info?.mopo_coupon_no,
                APPROVAL_CASH_DEAL_SEPARATION = MELTETIX.ModooPos.App.fintech.FinTechDefine.FINTECH_SELF_ISSUED_AMOUNT,
                APPROVAL_TAX = w_taxValue.ToString(),
                APPROVAL_NONE_TAX_AMOUNT = 0,
                APPROVAL_RAW_DATA = bytesRawData,
                APPROVAL_CANCEL_RAW_DATA = null,
                FINTECH_TYPE = MELTETIX.ModooPos.App.fintech.FinTechDefine.FINTECH_TYPE_SELF_ISSUED,
                FINTECH_TYPE_SUB = MELTETIX.ModooPos.App.fintech.FinTechDefine.FINTECH_SELF_ISSUED_AMOUNT,
                ISSUER_NAME = MELTETIX.ModooPos.App.fintech.FinTechDefine.FINTECH_TYPE_NAME_SELF_ISSUED,
                APPROVAL_PRODUCT_CODE = GlobalValue.ProductCode,
                APPROVAL_DEVICE_ID = GlobalValue.DEVICE_ID,
                APPROVAL_DEVICE_NO = GlobalValue.LoginData?.device_no ?? string.Empty,
                CANCEL_PRODUCT_CODE = string.Empty,
                CANCEL_DEVICE_ID = string.Empty,
                CANCEL_DEVICE_NO = string.Empty,
            };

            return Dao.InsertPaymentDetailOutPaymentId(Detail, out PAYMENT_ID);
        }

        /// <summary>
        /// Saves an approved mopo coupon exchange as a FINTECH row; it differs from the amount
        /// variant in its amount source and its exchange sub-type constants.
        /// </summary>
        public static bool SaveFinTechApprovalData2DBMopoCouponExchange(
            string orderNo,
            string orderId,
            MELTETIX.ModooPos.App.model.openapi.reward.data.SearchResponseData searchResponse,
            MELTETIX.ModooPos.App.model.openapi.reward.data.ApprovalResponseData approvalResponse, 
            out string PAYMENT_ID)
        {
            PAYMENT_ID = null;

            // The approval must carry request_info, since the amount is read from it.
            if (searchResponse == null || approvalResponse?.request_info == null)
                return false;

            // The amount here is the approval amount echoed in the approval's request info.
            int w_totalAmount = approvalResponse.request_info.approval_amount;
            int w_supplyValue = 0;
            int w_taxValue = 0;
            if (!CalcTax(w_totalAmount, ref w_supplyValue, ref w_taxValue))
                return false;

            DaoBaseCRM Dao = new DaoBaseCRM();
            int w_changeNum = Dao.GetMaxPaymentChangeNum(orderNo);

            MELTETIX.ModooPos.App.fintech.mopoCoupon.model.MopoCouponApproveItem jsonItem = new MELTETIX.ModooPos.App.fintech.mopoCoupon.model.MopoCouponApproveItem()
            {
                coupon = searchResponse,
                approve = approvalResponse
            };

            var strJsonString = Newtonsoft.Json.JsonConvert.SerializeObject(jsonItem, Formatting.None, new JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore });
            byte[] bytesRawData = System.Text.Encoding.UTF8.GetBytes(strJsonString);
            PaymentDetail Detail = new PaymentDetail()
            {
                ORDER_NO = orderNo,
                ORDER_UUID = orderId,
                PAYMENT_CHANGE_NO = (w_changeNum < 0) ? 0 : (w_changeNum + 1),
                DEAL_DATE = DateTime.Now.ToString("yyyyMMddHHmmss"),
                APPROVAL_TYPE = (int)PAYMENT_TYPE.FINTECH,
                APPROVAL_CHANGE_TYPE = 0,
                APPROVAL_NO = approvalResponse.approval_no,
                APPROVAL_AMOUNT = w_totalAmount.ToString(),
                APPROVAL_COMPANY_NAME = MELTETIX.ModooPos.App.fintech.FinTechDefine.FINTECH_TYPE_NAME_SELF_ISSUED,
                APPROVAL_MONTH = 0,
                APPROVAL_CARD_NO = approvalResponse.mopo_coupon_no_info?.mopo_coupon_no,
                APPROVAL_CASH_DEAL_SEPARATION = MELTETIX.ModooPos.App.fintech.FinTechDefine.FINTECH_SELF_ISSUED_EXCHANGE,
                APPROVAL_TAX = w_taxValue.ToString(),
                APPROVAL_NONE_TAX_AMOUNT = 0,
                APPROVAL_RAW_DATA = bytesRawData,
                APPROVAL_CANCEL_RAW_DATA = null,
                FINTECH_TYPE = MELTETIX.ModooPos.App.fintech.FinTechDefine.FINTECH_TYPE_SELF_ISSUED,
                FINTECH_TYPE_SUB = MELTETIX.ModooPos.App.fintech.FinTechDefine.FINTECH_SELF_ISSUED_EXCHANGE,
                ISSUER_NAME = MELTETIX.ModooPos.App.fintech.FinTechDefine.FINTECH_TYPE_NAME_SELF_ISSUED,
                APPROVAL_PRODUCT_CODE = GlobalValue.ProductCode,
                APPROVAL_DEVICE_ID = GlobalValue.DEVICE_ID,
                APPROVAL_DEVICE_NO = GlobalValue.LoginData?.device_no ?? string.Empty,
                CANCEL_PRODUCT_CODE = string.Empty,
                CANCEL_DEVICE_ID = string.Empty,
                CANCEL_DEVICE_NO = string.Empty,
            };

            return Dao.InsertPaymentDetailOutPaymentId(Detail, out PAYMENT_ID);
        }

        /// <summary>
        /// Saves an approved mopo percent-discount coupon as a FINTECH row, built like the exchange
        /// variant but tagged with the discount sub-type constants.
        /// </summary>
        public static bool SaveFinTechApprovalData2DBMopoCouponDiscountPercent(
            string orderNo,
            string orderId,
            MELTETIX.ModooPos.App.model.openapi.reward.data.SearchResponseData searchResponse,
            MELTETIX.ModooPos.App.model.openapi.reward.data.ApprovalResponseData approvalResponse, 
            out string PAYMENT_ID)
        {
            PAYMENT_ID = null;

            if (searchResponse == null || approvalResponse?.request_info == null)
                return false;

            // As in the exchange variant, the stored amount is the approved request amount, so the
            // discount is recorded as the amount that was actually approved.
            int w_totalAmount = approvalResponse.request_info.approval_amount;
            int w_supplyValue = 0;
            int w_taxValue = 0;
            if (!CalcTax(w_totalAmount, ref w_supplyValue, ref w_taxValue))
                return false;

            DaoBaseCRM Dao = new DaoBaseCRM();
            int w_changeNum = Dao.GetMaxPaymentChangeNum(orderNo);

            MELTETIX.ModooPos.App.fintech.mopoCoupon.model.MopoCouponApproveItem jsonItem = new MELTETIX.ModooPos.App.fintech.mopoCoupon.model.MopoCouponApproveItem()
            {
                coupon = searchResponse,
                approve = approvalResponse
            };

            var strJsonString = Newtonsoft.Json.JsonConvert.SerializeObject(jsonItem, Formatting.None, new JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore });
            byte[] bytesRawData = System.Text.Encoding.UTF8.GetBytes(strJsonString);
            PaymentDetail Detail = new PaymentDetail()
            {
                ORDER_NO = orderNo,
                ORDER_UUID = orderId,
                PAYMENT_CHANGE_NO = (w_changeNum < 0) ? 0 : (w_changeNum + 1),
                DEAL_DATE = DateTime.Now.ToString("yyyyMMddHHmmss"),
                APPROVAL_TYPE = (int)PAYMENT_TYPE.FINTECH,
                APPROVAL_CHANGE_TYPE = 0,
                APPROVAL_NO = approvalResponse.approval_no,
                APPROVAL_AMOUNT = w_totalAmount.ToString(),
                APPROVAL_COMPANY_NAME = MELTETIX.ModooPos.App.fintech.FinTechDefine.FINTECH_TYPE_NAME_SELF_ISSUED,
                APPROVAL_MONTH = 0,
                APPROVAL_CARD_NO = approvalResponse.mopo_coupon_no_info?.mopo_coupon_no,
                APPROVAL_CASH_DEAL_SEPARATION = MELTETIX.ModooPos.App.fintech.FinTechDefine.FINTECH_SELF_ISSUED_DISCOUNT,
                APPROVAL_TAX = w_taxValue.ToString(),
                APPROVAL_NONE_TAX_AMOUNT = 0,
                APPROVAL_RAW_DATA = bytesRawData,
                APPROVAL_CANCEL_RAW_DATA = null,
                FINTECH_TYPE = MELTETIX.ModooPos.App.fintech.FinTechDefine.FINTECH_TYPE_SELF_ISSUED,
                FINTECH_TYPE_SUB = MELTETIX.ModooPos.App.fintech.FinTechDefine.FINTECH_SELF_ISSUED_DISCOUNT,
                ISSUER_NAME = MELTETIX.ModooPos.App.fintech.FinTechDefine.FINTECH_TYPE_NAME_SELF_ISSUED,
                APPROVAL_PRODUCT_CODE = GlobalValue.ProductCode,
                APPROVAL_DEVICE_ID = GlobalValue.DEVICE_ID,
                APPROVAL_DEVICE_NO = GlobalValue.LoginData?.device_no ?? string.Empty,
                CANCEL_PRODUCT_CODE = string.Empty,
                CANCEL_DEVICE_ID = string.Empty,
                CANCEL_DEVICE_NO = string.Empty,
            };

            return Dao.InsertPaymentDetailOutPaymentId(Detail, out PAYMENT_ID);
        }

        /// <summary>
        /// 스마트콘쿠폰 승인정보 저장
        /// </summary>
        /// <param name="orderNo"></param>
        /// <param name="orderId"></param>
        /// <param name="couponData"></param>
        /// <param name="responseAdmitCouponAmount"></param>
        /// <param name="PAYMENT_ID"></param>
        /// <returns></returns>
        public static bool SaveFinTechApprovalData2DBSmartcon(
            string orderNo,
            string orderId,
            MELTETIX.ModooPos.App.fintech.smartcon.model.CouponData couponData,
            MELTETIX.ModooPos.App.fintech.smartcon.model.ResponseAdmitCouponAmount responseAdmitCouponAmount,
            out string PAYMENT_ID)
        {
            PAYMENT_ID = null;

            // Nothing is saved unless the coupon, the response and its data are all present.
            if (couponData == null || responseAdmitCouponAmount == null || responseAdmitCouponAmount.data == null)
                return false;

            // 금액계산

            int w_totalAmount = 0;  // 총금액
            int w_supplyValue = 0;  // 공급가액
            int w_taxValue = 0;     // 부가세
            // USE_AMT must parse as a plain integer before the tax split; "5000" gives 5000, while
            // "5,000" fails the save.
            if (int.TryParse(responseAdmitCouponAmount.data.USE_AMT, out w_totalAmount) == false || !CalcTax(w_totalAmount, ref w_supplyValue, ref w_taxValue))
                return false;

            DaoBaseCRM Dao = new DaoBaseCRM();
            int w_changeNum = Dao.GetMaxPaymentChangeNum(orderNo);

            // Only the admit response is stored as raw data; couponData is checked for null but
            // not otherwise read.
            var strJsonString = Newtonsoft.Json.JsonConvert.SerializeObject(responseAdmitCouponAmount, Formatting.None, new JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore });
            byte[] bytesRawData = System.Text.Encoding.UTF8.GetBytes(strJsonString);
            // APPROVAL_AMOUNT keeps the USE_AMT text exactly as received, while the tax is
            // computed from its parsed value.
            PaymentDetail Detail = new PaymentDetail()
            {
                ORDER_NO = orderNo,
                ORDER_UUID = orderId,
                PAYMENT_CHANGE_NO = (w_changeNum < 0) ? 0 : (w_changeNum + 1),
                DEAL_DATE = DateTime.Now.ToString("yyyyMMddHHmmss"),
                APPROVAL_TYPE = (int)PAYMENT_TYPE.FINTECH,
                APPROVAL_CHANGE_TYPE = 0,
                APPROVAL_NO = responseAdmitCouponAmount.data.widget_admit_code,
                APPROVAL_AMOUNT = responseAdmitCouponAmount.data.USE_AMT,
                APPROVAL_COMPANY_NAME = MELTETIX.ModooPos.App.fintech.FinTechDefine.FINTECH_TYPE_NAME_SMARTCON,
                APPROVAL_MONTH = 0,
                APPROVAL_CARD_NO = responseAdmitCouponAmount.data.AMT_NO,
                APPROVAL_CASH_DEAL_SEPARATION = MELTETIX.ModooPos.App.fintech.FinTechDefine.FINTECH_SMARTCON_AMOUNT,
                APPROVAL_TAX = w_taxValue.ToString(),
                APPROVAL_NONE_TAX_AMOUNT = 0,
                APPROVAL_RAW_DATA = bytesRawData,
                APPROVAL_CANCEL_RAW_DATA = null,
                FINTECH_TYPE = MELTETIX.ModooPos.App.fintech.FinTechDefine.FINTECH_TYPE_SMARTCON,
                FINTECH_TYPE_SUB = MELTETIX.ModooPos.App.fintech.FinTechDefine.FINTECH_SMARTCON_AMOUNT,
                ISSUER_NAME = MELTETIX.ModooPos.App.fintech.FinTechDefine.FINTECH_TYPE_NAME_SMARTCON,
                APPROVAL_PRODUCT_CODE = GlobalValue.ProductCode,
                APPROVAL_DEVICE_ID = GlobalValue.DEVICE_ID,
                APPROVAL_DEVICE_NO = GlobalValue.LoginData?.device_no ?? string.Empty,
                CANCEL_PRODUCT_CODE = string.Empty,
                CANCEL_DEVICE_ID = string.Empty,
                CANCEL_DEVICE_NO = string.Empty,
            };

            // The insert supplies both the return value and the new payment id.
            return Dao.InsertPaymentDetailOutPaymentId(Detail, out PAYMENT_ID);
        }
    }
}
