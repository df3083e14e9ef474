using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using QUADARIO.CydeNia.App.Model;
using MELTETIX.ModooPos.App.db;
using log4net;
using MELTETIX.ModooPos.App.common;

namespace QUADARIO.CydeNia.App
{
    /// <summary>
    /// Links customers into a family by giving them all one REFERID, which is either an existing
    /// one or the earliest customer's phone number.
    /// </summary>
    public class GroupToFamily
    {
        MELTETIX.ModooPos.App.db.DaoBaseCRM mDao;

        public GroupToFamily()
        {
            mDao = new MELTETIX.ModooPos.App.db.DaoBaseCRM();
        }

        /*
         * -1(Null 또는 데이터 없음)
         * -100(URERID 여러종류인 경우)
         * 0, 2개 이상의 Customer가 넘어왔는데 REFERID가 없는 경우 이른시간에 생성된 CUSTOMER_TEL_NUM으로 변경
         * 1, REFERID가 한 종류만 있는 경우 기존 REFERID에 맞춰서 가족구성(REFERID가 우선인 이유는 기존 가족구성 최대한 지키는 방향으로 하기 위해)
         */
        public int CheckJoin(List<CustomerInfo> pCustomerInfoLst)
        {
            if (pCustomerInfoLst == null || pCustomerInfoLst.Count < 1)
                return -1;

            List<string> REFERIDs = new List<string>();
            foreach (CustomerInfo tCustomerInfo in pCustomerInfoLst) {
                // Empty REFERIDs are skipped and duplicates count once, so only distinct nonblank
                // REFERIDs decide the result.
                if (string.IsNullOrEmpty(tCustomerInfo.REFERID) 
                    || REFERIDs.IndexOf(tCustomerInfo.REFERID) >= 0)
                    continue;

                REFERIDs.Add(tCustomerInfo.REFERID);
            }

            // Customers that already belong to different families are never merged; the caller
            // gets -100.
            if (REFERIDs.Count > 1)
                return -100;
          
            if (REFERIDs.Count == 1)
                return 1;

            //REFERID가 없거나 Count == 0 인 경우, 이른 시간에 생성된 CUSTOMER_TEL_NUM으로 변경
            return 0;

        }

        /// <summary>
        /// Same rules as the CustomerInfo overload, applied to CustomerFamily rows.
        /// </summary>
        public int CheckJoin(List<CustomerFamily> pCustomerInfoLst)
        {
            if (pCustomerInfoLst == null || pCustomerInfoLst.Count < 1)
                return -1;

            List<string> REFERIDs = new List<string>();
            foreach (CustomerFamily tCustomerInfo in pCustomerInfoLst)
            {
                if (string.IsNullOrEmpty(tCustomerInfo.REFERID)
                    || REFERIDs.IndexOf(tCustomerInfo.REFERID) >= 0)
                    continue;

                REFERIDs.Add(tCustomerInfo.REFERID);
            }

            if (REFERIDs.Count > 1)
                return -100;

            if (REFERIDs.Count == 1)
                return 1;

            //REFERID가 없거나 Count == 0 인 경우, 이른 시간에 생성된 CUSTOMER_TEL_NUM으로 변경
            return 0;

        }

        /*
         * 변경해야 할 CUSTOMER_TEL_NUM 리스트를 인자로 넘겨줘서
         * Join 시켜준다.
         * 
         * - pCustomerInfoLst는 변경해야 할 CUSTOMER_TEL_NUM 리스트를 할 수 있는 데이터이고
         *   pCustomerInfoLst Validate 통과한 List이며 Null이 아니어야 한다.
         * - REFERID가 없는경우 가장 이른 시간에 생성된 CUSTOMER_TEL_NUM으로 REFERID 생성 후 데이터 업데이트 
         * - REFERID가 있으면 REFERID 기존 것에 맞게 연결 해준다. 2개 이상의 REFERID가 있는 경우는 자료가 validate 된 경우가 아니므로 처리하지 않는다.
         * 
         * 성공시
         * return true;
         * 
         * 실패시
         * return false;
         */
        public bool Join(List<CustomerInfo> pCustomerInfoLst)
        {
            if (pCustomerInfoLst == null || pCustomerInfoLst.Count < 1)
                return false;

            string REFERID = "";
            int falg = CheckJoin(pCustomerInfoLst);

            // Both -1 (empty) and -100 (mixed REFERIDs) leave the database unchanged.
            if (falg < 0)
                return false;

            if (falg == 0)
            { 
                // 가장 이른시간에 생성된 CUSTOMER_TEL_NUM 가져오기.. CREATE_DATE, 
                pCustomerInfoLst.Sort(delegate(CustomerInfo x, CustomerInfo y){
                    return x.CREATE_DATE.CompareTo(y.CREATE_DATE);
                });

                REFERID = pCustomerInfoLst[0].CUSTOMER_TEL_NUM;
            }
            else if (falg == 1)
            {
                // Exactly one distinct REFERID exists here, so the first nonblank one is the
                // family everyone joins.
                CustomerInfo tCustomerInfo = pCustomerInfoLst.Find(T => !string.IsNullOrEmpty(T.REFERID));
                if (tCustomerInfo != null)
                    REFERID = tCustomerInfo.REFERID;
            }

            // Every customer is updated, including those already holding the REFERID, so one
            // statement sets the whole group.
            List<string> CUSTOMER_TEL_NUMs = new List<string>();
            foreach (CustomerInfo tCustomerInfo in pCustomerInfoLst)
            {
                CUSTOMER_TEL_NUMs.Add(tCustomerInfo.CUSTOMER_TEL_NUM);
            }


            Hashtable args = new Hashtable();
            args.Add("REFERID", REFERID);
            args.Add("CUSTOMER_TEL_NUMS", CUSTOMER_TEL_NUMs.ToArray());

            // The same mapped statement does both joining and removing; the REFERID value decides
            // which.
            return mDao.UpdateData("Customer.JoinRemoveFamily", args);
        }

        /// <summary>
        /// Same steps as the CustomerInfo overload, for CustomerFamily rows.
        /// </summary>
        public bool Join(List<CustomerFamily> pCustFmLst)
        {
            if (pCustFmLst == null || pCustFmLst.Count < 1)
                return false;

            string REFERID = "";
            int falg = CheckJoin(pCustFmLst);

            if (falg < 0)
                return false;

            if (falg == 0)
            {
                // 가장 이른시간에 생성된 CUSTOMER_TEL_NUM 가져오기.. CREATE_DATE, 
                pCustFmLst.Sort(
                    delegate(CustomerFamily x, CustomerFamily y)
                    {
                        return x.CREATE_DATE.CompareTo(y.CREATE_DATE);
                    });

                REFERID = pCustFmLst[0].CUSTOMER_TEL_NUM;
            }
            else if (falg == 1)
            {
                CustomerFamily tCustomerInfo = pCustFmLst.Find(T => !string.IsNullOrEmpty(T.REFERID));
                if (tCustomerInfo != null)
                    REFERID = tCustomerInfo.REFERID;
            }

            List<string> CUSTOMER_TEL_NUMs = new List<string>();
            foreach (CustomerFamily tCustomerInfo in pCustFmLst)
            {
                CUSTOMER_TEL_NUMs.Add(tCustomerInfo.CUSTOMER_TEL_NUM);
            }

            Hashtable args = new Hashtable();
            args.Add("REFERID", REFERID);
            args.Add("CUSTOMER_TEL_NUMS", CUSTOMER_TEL_NUMs.ToArray());

            return mDao.UpdateData("Customer.JoinRemoveFamily", args);
        }



        /// <summary>
        /// Clears family links by passing a null REFERID to the statement used for joining.
        /// </summary>
        public bool Remove(List<CustomerFamily> pCustFmLst)
        {
            if (pCustFmLst == null || pCustFmLst.Count < 1)
                return false;

            List<string> CUSTOMER_TEL_NUMs = new List<string>();
            foreach (CustomerFamily tCustomerInfo in pCustFmLst)
            {
                CUSTOMER_TEL_NUMs.Add(tCustomerInfo.CUSTOMER_TEL_NUM);
            }

            Hashtable args = new Hashtable();
            args.Add("REFERID", null);
            args.Add("CUSTOMER_TEL_NUMS", CUSTOMER_TEL_NUMs.ToArray());

            return mDao.UpdateData("Customer.JoinRemoveFamily", args);
        }
    }
}
