/*
 * Holds the static helpers behind card payment: choosing, creating and releasing the device module
 * for the configured payment company, formatting fixed-width request text, sending a request over
 * a serial port, picking cancel rows from the database, and splitting an amount into net price and
 * tax. Most helpers read the company and sub-device indexes from Settings.Data.Payment and use
 * them to find an SPAYMENT_DEVICE_COMPANY entry in CPaymentStatic.m_sPaymentDeviceCompanyData,
 * whose strExtCode tells daemon variants of the same company apart. CreateDeviceModule,
 * SetDoNotRelease and ReleaseDeviceModule branch on the same company index, so a module created
 * for one setting is released under the same conditions, provided the settings do not change in
 * between. The constructor stores the owning form and close flag and creates the device module
 * right away.
 */
using MELTETIX.ModooPos.App;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.fintech;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using QUADARIO.CydeNia.App.Model;
using MessageBox = MELTETIX.ModooPos.App.common.MessageBox;

namespace QUADARIO.CydeNia.App.Payment
{
    partial class CPaymentMgr
    {
        Form m_Parent;
        /// <summary>
        /// Defaults to true, but the constructor always overwrites it with its bParentClose
        /// argument.
        /// </summary>
        private bool m_bParentClose = true;
        public bool m_bCreatedCancelPaymentWorkerThread = false;
        private BackgroundWorkerEx m_BWorker = null;

        public CPaymentMgr(Form pParent, bool bParentClose)
        {
            m_Parent = pParent;

            m_bParentClose = bParentClose;

            // A cancel's end releases the device module (CANCEL_WORKER_THREAD_COMPLETED), so the
            // manager made for it creates the module first, on the form's thread.
            CreateDeviceModule();
        }

        /// <summary>
        /// Maps the cash-receipt deal separation codes 1, 2 and 3 to their display labels; any
        /// other value, including 0 and negatives, falls through to an empty string.
        /// </summary>
        public static string getPaymentCashDealSeparationDisplayText(int paymentCashDealSeparation)
        {
            try
            {
                if (1 == paymentCashDealSeparation) return "소득공제";
                if (2 == paymentCashDealSeparation) return "지출증빙";
                if (3 == paymentCashDealSeparation) return "자진발급";
            }
            catch (Exception err)
            {
                Log.Error(err);
            }

            return string.Empty;
        }

        /// <summary>
        /// String overload for values read as text, such as database columns: the text is parsed
        /// and passed to the int overload.
        /// </summary>
        public static string getPaymentCashDealSeparationDisplayText(string paymentCashDealSeparation)
        {
            try
            {
                int iPaymentCashDealSeparation;
                // int.TryParse accepts surrounding whitespace, so " 2 " gives the same label as 2,
                // while "2.0", "" or null fail the parse and give an empty string.
                if (int.TryParse(paymentCashDealSeparation, out iPaymentCashDealSeparation))
                {
                    return getPaymentCashDealSeparationDisplayText(iPaymentCashDealSeparation);
                }
            }
            catch (Exception err)
            {
                Log.Error(err);
            }

            return string.Empty;
        }

        /// <summary>
        /// 프로그램 시작시 선택된 결제 장치 생성
        /// </summary>
        public static void CreateDeviceModule()
        {
            // The entry is fetched before branching because two of the branches need its
            // strExtCode to tell daemon variants apart; companies matching none of the three
            // indexes get no module.
            SPAYMENT_DEVICE_COMPANY eCom = GetCurrentSPAYMENT_DEVICE_COMPANY();
            if (Settings.Data.Payment.PAYMENT_DEVICE_COMPANY_INDEX == (int)EPAYMENT_DEVICE_COMPANY.KFTC)
            { //KFTC

                CKFTC.Create();
            }
            else if (Settings.Data.Payment.PAYMENT_DEVICE_COMPANY_INDEX == (int)EPAYMENT_DEVICE_COMPANY.KSNET)
            { //KSNET
                // With the KSNET daemon reader variant, nothing is created, and
                // ReleaseDeviceModule skips the same case, so the two stay paired.
                if (eCom.strExtCode == "KSNET_DEAMON_DREADER")
                {

                    return;
                }

                CKSNet.Create();
            }
            else if (Settings.Data.Payment.PAYMENT_DEVICE_COMPANY_INDEX == (int)EPAYMENT_DEVICE_COMPANY.KIS_NET)
            {
                // For KIS_NET, only the daemon variant has a module (CKIS_Pos_Agent); any other
                // ext code under this company creates nothing.
                if (eCom.strExtCode == "KIS_DEAMON")
                {
                    CKIS_Pos_Agent.Create();
                }
            }
        }

        /// <summary>
        /// Sets the static m_bDoNotRelease flag on the module class chosen by the same company
        /// index as Create and Release. Unlike those methods, it checks no ext code, so the flag is
        /// still written for the KSNET daemon reader and for non-daemon KIS_NET, where no module
        /// was created. Other companies are ignored.
        /// </summary>
        public static void SetDoNotRelease(bool bVal)
        {
            if (Settings.Data.Payment.PAYMENT_DEVICE_COMPANY_INDEX == (int)EPAYMENT_DEVICE_COMPANY.KFTC)
            { //KFTC

                CKFTC.m_bDoNotRelease = bVal;

                return;
            }
            else if (Settings.Data.Payment.PAYMENT_DEVICE_COMPANY_INDEX == (int)EPAYMENT_DEVICE_COMPANY.KSNET)
            { //KSNET

                CKSNet.m_bDoNotRelease = bVal;
                return;
            }
            else if (Settings.Data.Payment.PAYMENT_DEVICE_COMPANY_INDEX == (int)EPAYMENT_DEVICE_COMPANY.KIS_NET)
            { //KIS

                CKIS_Pos_Agent.m_bDoNotRelease = bVal;
            }
        }

        public static void ReleaseDeviceModule()
        {
            // Mirrors CreateDeviceModule branch for branch, including the ext code checks, so each
            // module is released only under the conditions that created it.
            SPAYMENT_DEVICE_COMPANY eCom = GetCurrentSPAYMENT_DEVICE_COMPANY();
            if (Settings.Data.Payment.PAYMENT_DEVICE_COMPANY_INDEX == (int)EPAYMENT_DEVICE_COMPANY.KFTC)
            { //KFTC

                CKFTC.Release();
            }
            else if (Settings.Data.Payment.PAYMENT_DEVICE_COMPANY_INDEX == (int)EPAYMENT_DEVICE_COMPANY.KSNET)
            { //KSNET
                if (eCom.strExtCode == "KSNET_DEAMON_DREADER")
                {
                    return;
                }

                CKSNet.Release();
            }
            else if (Settings.Data.Payment.PAYMENT_DEVICE_COMPANY_INDEX == (int)EPAYMENT_DEVICE_COMPANY.KIS_NET)
            {
                if (eCom.strExtCode == "KIS_DEAMON")
                {
                    CKIS_Pos_Agent.Release();
                }
            }
        }

        /// <summary>
        /// No try block here: if Settings.GetPaymentPortNo() cannot be converted to an int, the
        /// exception reaches the caller.
        /// </summary>
        public static int GetCurrentPort()
        {
            return Convert.ToInt32(Settings.GetPaymentPortNo());
        }

        public static int GetCurrentBaudRate()
        {
            try
            {
                // A non-numeric baud rate setting shows the exception message to the user and
                // falls back to 9600.
                return Convert.ToInt32(Settings.Data.Payment.PAYMENT_DEVICE_BAUD_RATE);
            }
            catch (Exception ex)
            {
                MessageBox.Error(ex.Message);
            }

            return 9600;
        }

        public static string GetCurrentBaudRateStr()
        {
            try
            {
                // The setting is trimmed so that padded values compare and concatenate cleanly; an
                // exception, such as a null setting, is shown to the user and the text "9600" is
                // returned.
                return Settings.Data.Payment.PAYMENT_DEVICE_BAUD_RATE.Trim();
            }
            catch (Exception ex)
            {
                MessageBox.Error(ex.Message);
            }

            return "9600";
        }

        public static bool IsMultiTid
        {
            get
            {
                try
                {
                    // Multi-TID is true in just two cases: the KOVAN VPOS VAN index with ext code
                    // "KOVAN_DEAMON", or the JTNET VPOS VAN index with ext code "JTNET_DEAMON". In
                    // each case the matching settings block must also have use_multi_business set
                    // and a non-empty tid_2; every other combination returns false.
                    if (Settings.Data.Payment.PAYMENT_DEVICE_COMPANY_INDEX == (int)EPAYMENT_DEVICE_COMPANY.KOVAN_VPOS_VAN)
                    { //코밴
                        string strExtCode = GetCurrentSPAYMENT_DEVICE_COMPANY().strExtCode;
                        if (!string.IsNullOrEmpty(strExtCode) && (0 == string.Compare("KOVAN_DEAMON", strExtCode)))
                        {
                            if (Settings.Data.Payment.KOVAN_VPOS_VAN.use_multi_business && !string.IsNullOrEmpty(Settings.Data.Payment.KOVAN_VPOS_VAN.tid_2))
                            {
                                return true;
                            }
                        }
                    }

                    if (Settings.Data.Payment.PAYMENT_DEVICE_COMPANY_INDEX == (int)EPAYMENT_DEVICE_COMPANY.JTNET_VPOS_VAN)
                    { //JTNet
                        string strExtCode = GetCurrentSPAYMENT_DEVICE_COMPANY().strExtCode;
                        if (!string.IsNullOrEmpty(strExtCode) && (0 == string.Compare("JTNET_DEAMON", strExtCode)))
                        {
                            if (Settings.Data.Payment.JTNET_TPAYDAEMON_VAN.use_multi_business && !string.IsNullOrEmpty(Settings.Data.Payment.JTNET_TPAYDAEMON_VAN.tid_2))
                            {
                                return true;
                            }
                        }
                    }
                }
                catch (Exception err)
                {
                    Log.Error(err);
                }

                return false;
            }
        }

        /// <summary>
        /// 받은 스트링빌더에 가이드가 되는 단어의 문자 갯수만큼 현재 입력문자를 채워넣는다 (가이드가 정수일 경우 숫자5 텍스트5 = 00015텍스트) 후자에서 처럼 숫자 다음에 문자가 이어질 경우 는 정수간주
        /// </summary>
        /// <param name="target">대상 스트링빌더</param>
        /// <param name="item">넣을 문자열</param>
        /// <param name="maxLen">문자 갯수를 제한하기 위함</param>
        /// <returns></returns>
        public static StringBuilder insertLeftZero(StringBuilder target, string item, int maxLen)
        {
            // Right-aligns item in a maxLen-wide field padded with '0', e.g. "15" with maxLen 5
            // appends "00015". A longer item is cut to its first maxLen characters, e.g. "123456"
            // with 4 appends "1234". The same builder is returned, so calls can be chained to
            // build a request.
            int maxCnt = maxLen;

            if (item.Length < maxLen)
            {
                maxCnt -= item.Length;

                for (int i = 0; i < maxCnt; i++)
                {
                    target.Append("0");
                }

                target.Append(item);
                return target;
            }

            if (item.Length == maxLen)
            {
                target.Append(item);
                return target;
            }

            // Reached only when item is longer than maxLen, so maxCnt still equals maxLen and
            // indexing item[i] stays in range.
            for (int i = 0; i < maxCnt; i++)
            {
                target.Append(item[i]);
            }

            return target;
        }

        /// <summary>
        /// 받은 스트링빌더에 가이드가 되는 단어의 문자 갯수만큼 문자를
        /// </summary>
        /// <param name="target">대상 스트링빌더</param>
        /// <param name="item">넣을 문자열</param>
        /// <param name="maxLen">문자 갯수</param>
        /// <returns></returns>
        public static StringBuilder insertLeftJustify(StringBuilder target, string item, int maxLen)
        {
            // Left-aligns item and pads it with trailing spaces, e.g. "AB" with maxLen 5 appends
            // "AB   ". A longer item is truncated to its first maxLen characters, as in
            // insertLeftZero.
            int maxCnt = maxLen;

            if (item.Length < maxLen)
            {
                target.Append(item);
                maxCnt -= item.Length;

                for (int i = 0; i < maxCnt; i++)
                {
                    target.Append(" ");
                }

                return target;
            }

            if (item.Length == maxLen)
            {
                target.Append(item);
                return target;
            }

            // Only longer items reach this loop; maxCnt is still maxLen here, so exactly maxLen
            // characters are copied.
            for (int i = 0; i < maxCnt; i++)
            {
                target.Append(item[i]);
            }

            return target;
        }

        public static StringBuilder insertVarJustify(StringBuilder target, string item, int maxLen)
        {
            // Variable-width field: null or empty becomes a single "0", an item up to maxLen is
            // appended unpadded, and a longer one is cut, e.g. "ABCDEF" with maxLen 3 appends
            // "ABC".
            if (string.IsNullOrEmpty(item))
            {
                target.Append("0");
            }
            else if (item.Length <= maxLen)
            {
                target.Append(item);
            }
            else
            {
                for (int i = 0; i < maxLen; i++)
                {
                    target.Append(item[i]);
                }
            }

            return target;
        }

        /// <summary>
        /// OCX 등록 여부 확인
        /// </summary>
        /// <param name="eComp"></param>
        /// <returns></returns>
        public static bool CheckRegistOCX(EPAYMENT_DEVICE_COMPANY eComp)
        {
            // Only the KFTC company is checked; every other company returns false without touching
            // the registry.
            bool bRegist = false;

            if (eComp == EPAYMENT_DEVICE_COMPANY.KFTC)
            {
                try
                {
                    Microsoft.Win32.RegistryKey Key;
                    // Reads the default value of a TypeLib registry key under HKLM, opened
                    // read-only; a missing key returns null and leaves bRegist false.
                    Key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\TypeLib\{8463B5FA-6105-4555-BF03-94348D68E439}\1.0\0\win32", false);

                    if (Key != null)
                    {
                        string sResult;
                        // If the default value is not a string, the cast throws; the catch shows
                        // the exception and the method returns false.
                        sResult = (string)Key.GetValue("");

                        if (sResult != null)
                        {
                            // IndexOf must be greater than 0, so the file name has to appear after
                            // at least one leading character, as it does inside a full path.
                            if (sResult.IndexOf("KFTC_AsyncforPOS.ocx") > 0)
                            {
                                bRegist = true;
                            }
                        }
                    }
                }
                catch (Exception err)
                {
                    MessageBox.ShowException(err, false);
                }
            }

            return bRegist;
        }

        public static void RunRegistOCXExe()
        {
            try
            {
                // Process.Start launches the executable from the application folder and returns
                // without waiting, so the registration may still be running when this method
                // returns.
                string strExeFilePath = Application.StartupPath + "/MyBell_RegistOCX.exe";
                System.Diagnostics.Process.Start(strExeFilePath);
            }
            catch (Exception err)
            {
                MessageBox.ShowException(err, false);
            }
        }

        /// <summary>
        /// 신규 고객 추가
        /// </summary>
        /// <param name="pDao"></param>
        /// <param name="cCustomerSimpleInfo"></param>
        /// <returns></returns>
        private static bool AddNewCustomer(DaoBaseCRM pDao, CCustomerSimpleInfo cCustomerSimpleInfo)
        {
            // Only name and phone are taken from the caller; the three address fields are always
            // inserted blank. The result is whatever InsertData reports for the
            // "Customer.InsertCustomer" statement.
            var param = new System.Collections.Hashtable();

            param.Add("CUSTOMER_NAME", cCustomerSimpleInfo.CUSTOMER_NAME);
            param.Add("CUSTOMER_TEL_NUM", cCustomerSimpleInfo.CUSTOMER_TEL_NUM);

            param.Add("ZIPCODE", "");
            param.Add("CUSTOMER_ADDRESS_1", "");
            param.Add("CUSTOMER_ADDRESS_2", "");

            return pDao.InsertData("Customer.InsertCustomer", param);
        }

        /// <summary>
        /// 결제 or 취소결제 디비 정보 조회
        /// </summary>
        /// <param name="bApprovalPayment"></param>
        /// <param name="Dao"></param>
        /// <param name="OD"></param>
        /// <returns></returns>
        static public IList<PaymentDetail> GetApprovalOrCancelInfo(bool bApprovalPayment, DaoBaseCRM Dao, Order OD)
        {
            // A null Dao or Order returns null rather than an empty list, so callers must
            // null-check the result.
            if (Dao == null) return null;
            if (OD == null) return null;

            IList<PaymentDetail> detailList = null;

            if (bApprovalPayment)
            {
                // For approvals, the list comes straight from the DAO query that leaves out cancel
                // rows, and is returned without filtering.
                detailList = Dao.SelectPaymentDetailList_ExcludeCancel(OD.ORDER_NO);
            }
            else
            {   // 취소

                IList<PaymentDetail> totalDetailList = Dao.SelectPaymentDetailList_IncludingCancel(OD.ORDER_NO);
                // A null or empty result from the query returns null, which tells the caller there
                // is nothing to cancel.
                if (totalDetailList == null || totalDetailList.Count < 1) return null;   // 결제취소데이터가 없을 경우 취소결제 Skip

                detailList = new List<PaymentDetail>();

                // Only the first one or two rows returned by the query are looked at; any later
                // rows are ignored.
                int iIteratorCount = totalDetailList.Count >= 2 ? 2 : 1;
                int iSumApprovalAmount = 0;
                for (int i = 0; i < iIteratorCount; i++)
                {
                    PaymentDetail detailPayment = totalDetailList[i];
                    // Only rows with APPROVAL_CHANGE_TYPE 999 are kept; other rows are skipped
                    // without adding to the running sum.
                    if (detailPayment.APPROVAL_CHANGE_TYPE == 999)
                    {
                        // 취소건만 추린다
                        int iPenAmount = 0;
                        // A row whose amount fails to parse is skipped and does not add to
                        // iSumApprovalAmount.
                        if (ParseText2Int(detailPayment.APPROVAL_AMOUNT.Trim(' '), ref iPenAmount))
                        {

                            iSumApprovalAmount += iPenAmount;
                            // Rows are kept while the running cancel total stays within the
                            // order's PAYMENT. For example, with PAYMENT 10000 and cancel amounts
                            // 6000 then 5000, the first row is kept at a total of 6000 and the
                            // second is rejected at 11000, unless it qualifies through the fintech
                            // path below.
                            if (iSumApprovalAmount <= OD.PAYMENT)
                            {
                                detailList.Add(detailPayment);
                            }
                            else
                            {   // 결제취소 합이 결제합과 같을 경우는 부분취소가 아닌 결제와 1:1 관계

                                // An over-total row is still kept only if it is an APPROVAL_TYPE 5
                                // fintech row, nothing has been kept yet, and its FINTECH_TYPE and
                                // FINTECH_TYPE_SUB pair matches one of the listed coupon kinds.
                                if (detailPayment.APPROVAL_TYPE == 5 && detailList.Count < 1 && !string.IsNullOrEmpty(detailPayment.FINTECH_TYPE))
                                {   // 본 건이 핀테크의 결제이며, 최초 시도의 취소건이라면..?

                                    // 아직까진 문제가 없겠지만, 기획상 핀테크의 부분취소는 없으며, 변경을 할 경우 여길 바꿔주어야 한다.
                                    if (0 == string.Compare(FinTechDefine.FINTECH_TYPE_SELF_ISSUED, detailPayment.FINTECH_TYPE) && !string.IsNullOrEmpty(detailPayment.FINTECH_TYPE_SUB))
                                    {   //자사 자체권

                                        if (0 == string.Compare(FinTechDefine.FINTECH_SELF_ISSUED_EXCHANGE, detailPayment.FINTECH_TYPE_SUB))
                                        {   // 선물환
                                            
                                            detailList.Add(detailPayment);
                                        }
                                        else if (0 == string.Compare(FinTechDefine.FINTECH_SELF_ISSUED_AMOUNT, detailPayment.FINTECH_TYPE_SUB))
                                        {   // 금액권
                                            
                                            detailList.Add(detailPayment);
                                        }
                                        else if (0 == string.Compare(FinTechDefine.FINTECH_SELF_ISSUED_DISCOUNT, detailPayment.FINTECH_TYPE_SUB))
                                        {   // 할인권
                                            
                                            detailList.Add(detailPayment);
                                        }
                                    }

                                    if (0 == string.Compare(FinTechDefine.FINTECH_TYPE_SMARTCON, detailPayment.FINTECH_TYPE) && !string.IsNullOrEmpty(detailPayment.FINTECH_TYPE_SUB))
                                    {   // 스마트콘

                                        if (0 == string.Compare(FinTechDefine.FINTECH_SMARTCON_EXCHANGE, detailPayment.FINTECH_TYPE_SUB))
                                        {   // 선물환
                                            
                                            detailList.Add(detailPayment);
                                        }
                                        else if (0 == string.Compare(FinTechDefine.FINTECH_SMARTCON_AMOUNT, detailPayment.FINTECH_TYPE_SUB))
                                        {   // 바우처(금액권)
                                            
                                            detailList.Add(detailPayment);
                                        }
                                    }

                                    if (0 == string.Compare(FinTechDefine.FINTECH_TYPE_DAOU, detailPayment.FINTECH_TYPE) && !string.IsNullOrEmpty(detailPayment.FINTECH_TYPE_SUB))
                                    {   // 다우

                                        if (0 == string.Compare(FinTechDefine.FINTECH_DAOU_EXCHANGE, detailPayment.FINTECH_TYPE_SUB))
                                        {   // 선물환
                                            
                                            detailList.Add(detailPayment);
                                        }
                                        else if (0 == string.Compare(FinTechDefine.FINTECH_DAOU_AMOUNT, detailPayment.FINTECH_TYPE_SUB))
                                        {   // 시즌권(금액권)
                                            
                                            detailList.Add(detailPayment);
                                        }
                                    }

                                }

                            }
                        }
                    }
                }
            }

            return detailList;
        }

        public static SPAYMENT_DEVICE_COMPANY GetCurrentSPAYMENT_DEVICE_COMPANY()
        {
            // Both indexes must be non-negative to select from the two-dimensional company table;
            // the upper bounds are not checked here.
            if (Settings.Data.Payment.PAYMENT_DEVICE_COMPANY_INDEX >= 0 && Settings.Data.Payment.PAYMENT_DEVICE_NAME_SUB_INDEX >= 0)
            {
                return CPaymentStatic.m_sPaymentDeviceCompanyData[Settings.Data.Payment.PAYMENT_DEVICE_COMPANY_INDEX, Settings.Data.Payment.PAYMENT_DEVICE_NAME_SUB_INDEX];
            }

            // A negative company or sub index, such as an unset selection, falls back to entry [0,
            // 0].
            return CPaymentStatic.m_sPaymentDeviceCompanyData[0, 0]; //초기값;
        }

        public static SPAYMENT_DEVICE_COMPANY GetSPAYMENT_DEVICE_COMPANY(int iCompIndex, int iNameSubIndex)
        {
            // Reads the table directly with no index checks, unlike
            // GetCurrentSPAYMENT_DEVICE_COMPANY.
            return CPaymentStatic.m_sPaymentDeviceCompanyData[iCompIndex, iNameSubIndex];
        }

        public static string GetDetailDeviceInfo()
        {
            return GetCurrentSPAYMENT_DEVICE_COMPANY().strDetailDeviceInfo;
        }

        /// <summary>
        /// The case is chosen by eCompany, but the ext code tested in each case comes from the
        /// currently configured entry. Companies without a case give an empty string.
        /// </summary>
        public static string GetPaymentDeviceNumber(EPAYMENT_DEVICE_COMPANY eCompany, int iDeviceNameSubIndex)
        {
            string strPaymentDeviceNumber = "";

            SPAYMENT_DEVICE_COMPANY sPaymentCompany = GetCurrentSPAYMENT_DEVICE_COMPANY();
            switch (eCompany)
            {
                case EPAYMENT_DEVICE_COMPANY.KSNET:
                    {
                        if (sPaymentCompany.strExtCode == "KSNET_DEAMON_DREADER")
                        {
                            strPaymentDeviceNumber = Settings.Data.Payment.KSNET_KSCAT_DEVICE_NO;
                        }
                        break;
                    }
                case EPAYMENT_DEVICE_COMPANY.JT_NET:
                    {
                        if (sPaymentCompany.strExtCode == "JTNET_DEAMON")
                        {
                            strPaymentDeviceNumber = Settings.Data.Payment.JTNET_READER_DEVICE_NO;
                        }
                        else
                        {
                            strPaymentDeviceNumber = Settings.Data.Payment.JTNET_CAT_DEVICE_NO;
                        }
                        break;
                    }
                case EPAYMENT_DEVICE_COMPANY.KICC:
                    {
                        if (sPaymentCompany.strExtCode == "KICC_DEAMON")
                        {
                            strPaymentDeviceNumber = Settings.Data.Payment.KICC_DEAON_DEVICE_NO;
                        }
                        break;
                    }
                default:
                    {
                        strPaymentDeviceNumber = "";
                        break;
                    }
            }

            return strPaymentDeviceNumber;
        }

        public static bool IsSelectedPaymentDevice()
        {
            // Returns true only when the configured index, cast to the enum, equals one of the
            // twelve companies listed below; any other value, including -1, returns false.
            EPAYMENT_DEVICE_COMPANY eCom = (EPAYMENT_DEVICE_COMPANY)Settings.Data.Payment.PAYMENT_DEVICE_COMPANY_INDEX;

            if (EPAYMENT_DEVICE_COMPANY.KFTC != eCom && EPAYMENT_DEVICE_COMPANY.KSNET != eCom
                && EPAYMENT_DEVICE_COMPANY.KIS_NET != eCom && EPAYMENT_DEVICE_COMPANY.KICC != eCom
                && EPAYMENT_DEVICE_COMPANY.KOVAN_EMV != eCom && EPAYMENT_DEVICE_COMPANY.KOVAN_VPOS_VAN != eCom
                && EPAYMENT_DEVICE_COMPANY.JTNET_99 != eCom && EPAYMENT_DEVICE_COMPANY.JTNET_1 != eCom && EPAYMENT_DEVICE_COMPANY.JTNET_C != eCom
                && EPAYMENT_DEVICE_COMPANY.NICE_NET != eCom && EPAYMENT_DEVICE_COMPANY.JTNET_VPOS_VAN != eCom
                && EPAYMENT_DEVICE_COMPANY.KOVAN_VPOS_VAN_INNER != eCom)
            {
                return false;
            }

            return true;
        }

        public static bool ParseText2Int(string strText, ref int iOutNum)
        {
            // An empty string returns false and leaves iOutNum untouched. Null is not caught here:
            // iOutNum is reset to 0, double.Parse throws, and the method returns false.
            if (strText == "") return false;

            iOutNum = 0;

            double dResult = 0;
            try
            {
                // Parsing as double accepts decimal text such as "1500.0"; it uses the current
                // culture's number format.
                dResult = double.Parse(strText);
            }
            catch (Exception)
            {
                return false;
            }

            // The cast truncates toward zero, so "12.7" gives 12 and "-3.9" gives -3.
            iOutNum = (int)dResult;

            return true;
        }

        public static int Request_ProcessInfo(int iComPort, StringBuilder strbReq, ref string strOutMsg)
        {
            // Returns -1 when encoding or the device call throws, and after showing the error
            // strOutMsg stays empty; otherwise it returns the value from CDA_PcPos.da_PcPos.
            int iResult = -1;

            byte[] arrReq_Data = new byte[2049];
            byte[] arrAnswer_Data = new byte[2049];

            Array.Clear(arrReq_Data, 0, arrReq_Data.Length);
            Array.Clear(arrAnswer_Data, 0, arrAnswer_Data.Length);

            strOutMsg = "";
            try
            {
                // This assignment replaces the 2049-byte request buffer with a new array exactly
                // as long as the UTF-8 encoded request.
                arrReq_Data = Encoding.UTF8.GetBytes(strbReq.ToString());
                iResult = CDA_PcPos.da_PcPos(iComPort, arrReq_Data, arrAnswer_Data);
                // The whole 2049-byte answer buffer is decoded with the system default encoding,
                // so any unused zero bytes after the reply end up as '\0' characters in strOutMsg.
                strOutMsg = Encoding.Default.GetString(arrAnswer_Data);
            }
            catch (Exception err)
            {
                MessageBox.Error(err.Message);
            }

            return iResult;
        }

        public static bool CheckComPort(int iComPort)
        {
            // Port numbers of 0 or below are rejected with a message box; any positive number
            // passes, whether or not the port exists.
            if (iComPort <= 0)
            {
                MessageBox.Error("시리얼 포트번호가 올바르지 않습니다.");
                return false;
            }

            return true;
        }

        public static bool CalcTax(int iAmount, ref int iSalePrice, ref int iTax)
        {
            iSalePrice = 0;
            iTax = 0;

            // A negative amount returns false with both outputs already set to 0; zero is accepted
            // and gives 0 and 0.
            if (iAmount < 0) return false;

            // Treats iAmount as including 10% tax. For 11000, the net price is 11000 / 1.1 = 10000
            // and the tax is 1000; for 1005, 913.63… rounds to 914 and the tax is 91. Because the
            // tax is the remainder, price plus tax always equals iAmount.
            double fData = (double)iAmount / 1.1;
            iSalePrice = (int)System.Math.Round(fData);
            iTax = iAmount - iSalePrice;

            return true;
        }
    }
}
