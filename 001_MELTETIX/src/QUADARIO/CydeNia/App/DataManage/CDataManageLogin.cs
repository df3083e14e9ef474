using MELTETIX.ModooPos.App;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.events;
using Newtonsoft.Json;
using System;
using QUADARIO.CydeNia.App.Utils;

namespace QUADARIO.CydeNia.App.DataManage
{
    /// <summary>
    /// Login-time data tasks: product reset on account change (the goods set is then downloaded again)
    /// and a backup status check.
    /// </summary>
    class CDataManageLogin
    {
        private DaoBaseCRM m_refDao = null;

        public CDataManageLogin(DaoBaseCRM dao) 
        {
            m_refDao = dao;
        }

        /// <summary>
        /// Returns 0 when nothing was needed or reset worked, the reset's negative code on failure,
        /// and -99 on an exception.
        /// </summary>
        public int DoDataManageProcess()
        {
            try
            {
                bool bResPreLoginIDInit = string.IsNullOrEmpty(GlobalValue.PreviousLoginID);
                bool bResLoginIDSame = string.Compare(GlobalValue.PreviousLoginID, GlobalValue.LoginID) == 0;
                // Runs only when a previous ID exists and differs; a first login or the same
                // account keeps local products.
                if (!bResPreLoginIDInit && !bResLoginIDSame)//다른 계정으로 로그인 한 경우
                {
                    //PosUse 여부 없이 상품 전부를 다시 불러 와야 한다.
                    if (!CommonUtil.isPosEnabled())
                    {
                        string errMsg;
                        int result = GoodsUtils.resetAllGoodsData(m_refDao, out errMsg);
                        if (result < 0)
                        {
                            MessageBox.Error(errMsg);
                            return result;
                        }
                        // 지운 상품을 이 계정의 상품세트로 다시 받는다
                        GlobalValue.NeedGoodsSync = true;
                        MainFormEvents.GoodsSetSync(false);
                    }
                }

                return 0;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }

            return -99;
        }

        //서버 백업 정보 요청
        public bool RequestServerBackupInfo()
        {
            CReqLoginBackupInfo reqObj = new CReqLoginBackupInfo();
            reqObj.userID = GlobalValue.LoginID;
            string reqJsonData = JsonUtils.getJsonString(reqObj);
            string reqURL = CDataManageCommonStatic.GetCloudBackupAPIURL() + "v01_ReqBackupInfo";

            var strResPonse = CommonUtil.SendData_POST(reqURL, reqJsonData, "json", "");
            CDMResponse response = JsonConvert.DeserializeObject<CDMResponse>(strResPonse);

            // A null resCode converts to 0, which is then compared as a result code.
            int iResCode = Convert.ToInt32(response.resCode);

            ESERVER_RES eRes = (ESERVER_RES)iResCode;
            if (eRes != ESERVER_RES.CB_RES_COMMON_SUCCESS)
            {
                return false;//Error CODE
            }

            return true;
        }
    }
}
