/*
 * Runs IBatisNet mapped statements for payments, split payments, order payment totals, order
 * detail history, room reservation notices, reward points and goods lookup. Each method copies its
 * arguments into a Hashtable keyed by column name and passes it to mSqlMapper or to this class's
 * update, UpdateData, InsertData and DeleteData helpers. No fields are declared here, so calls
 * keep no state between them. Split rows take their numbers from GetPaymentSplitLastNo before
 * InsertPaymentSplit runs, and history rows carry a modify number read back through
 * GetLastOrderDetailHistory_ModifyNo. Most failures are caught, shown as a toast, log entry or
 * message box, and returned as false, null, zero or a negative code.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using IBatisNet.DataMapper;

using QUADARIO.CydeNia.App.Model;

using MELTETIX.ModooPos.App.common;

namespace MELTETIX.ModooPos.App.db
{
    public partial class DaoBaseCRM : DaoBase
    {
        /*
        * 결제 정보 입력하기
        * 최초 입력하는 값이면 Insert
        * 이미 있는 값이면 Update
        */
        public bool replacePayment(PaymentDetail paymentDetail)
        {
            // Any exception while building the table or running the statement is logged and
            // toasted, and control falls through to return false. So false means either the
            // statement reported failure or something threw.
            try
            {
                // Every PaymentDetail column is copied under a key of the same name, null values
                // included, so Payment.ReplacePayment receives a complete row on each call. A
                // column left out of this list is not sent to the statement at all.
                Hashtable ht = new Hashtable();
                ht.Add("PAYMENT_ID", paymentDetail.PAYMENT_ID);
                ht.Add("ACQUIRER_CODE", paymentDetail.ACQUIRER_CODE);
                ht.Add("ACQUIRER_NAME", paymentDetail.ACQUIRER_NAME);
                ht.Add("APPROVAL_AMOUNT", paymentDetail.APPROVAL_AMOUNT);
                ht.Add("APPROVAL_CANCEL_RAW_DATA", paymentDetail.APPROVAL_CANCEL_RAW_DATA);
                ht.Add("APPROVAL_CARD_NO", paymentDetail.APPROVAL_CARD_NO);
                ht.Add("APPROVAL_CASH_DEAL_SEPARATION", paymentDetail.APPROVAL_CASH_DEAL_SEPARATION);
                ht.Add("APPROVAL_CHANGE_TYPE", paymentDetail.APPROVAL_CHANGE_TYPE);
                ht.Add("APPROVAL_COMPANY_NAME", paymentDetail.APPROVAL_COMPANY_NAME);
                ht.Add("APPROVAL_DEVICE_ID", paymentDetail.APPROVAL_DEVICE_ID);
                ht.Add("APPROVAL_DEVICE_NO", paymentDetail.APPROVAL_DEVICE_NO);
                ht.Add("APPROVAL_MONTH", paymentDetail.APPROVAL_MONTH);
                ht.Add("APPROVAL_NO", paymentDetail.APPROVAL_NO);
                ht.Add("APPROVAL_NONE_TAX_AMOUNT", paymentDetail.APPROVAL_NONE_TAX_AMOUNT);//  면세금액
                ht.Add("APPROVAL_PRODUCT_CODE", paymentDetail.APPROVAL_PRODUCT_CODE);
                ht.Add("APPROVAL_RAW_DATA", paymentDetail.APPROVAL_RAW_DATA);
                ht.Add("APPROVAL_TAX", paymentDetail.APPROVAL_TAX);
                ht.Add("APPROVAL_TYPE", paymentDetail.APPROVAL_TYPE);

                ht.Add("CANCEL_DEVICE_ID", paymentDetail.CANCEL_DEVICE_ID);
                ht.Add("CANCEL_DEVICE_NO", paymentDetail.CANCEL_DEVICE_NO);
                ht.Add("CANCEL_PRODUCT_CODE", paymentDetail.CANCEL_PRODUCT_CODE);
                ht.Add("CREATE_DATE", paymentDetail.CREATE_DATE);

                ht.Add("DEAL_DATE", paymentDetail.DEAL_DATE);
                ht.Add("DEVICE_NO", paymentDetail.DEVICE_NO);  // 어디장치에서 호출했는지.
                ht.Add("DEVICE_VAN_CODE", paymentDetail.DEVICE_VAN_CODE);
                ht.Add("DEVICE_BUSINESS_NO", paymentDetail.DEVICE_BUSINESS_NO);

                ht.Add("FINTECH_TYPE", paymentDetail.FINTECH_TYPE); 
                ht.Add("FINTECH_TYPE_SUB", paymentDetail.FINTECH_TYPE_SUB);

                ht.Add("HANDWRITING", paymentDetail.HANDWRITING);

                ht.Add("ISSUER_CODE", paymentDetail.ISSUER_CODE);
                ht.Add("ISSUER_NAME", paymentDetail.ISSUER_NAME);
                ht.Add("ORDER_NO", paymentDetail.ORDER_NO);
                ht.Add("PAYMENT_CHANGE_NO", paymentDetail.PAYMENT_CHANGE_NO);

                ht.Add("SIMPLE_TYPE", paymentDetail.SIMPLE_TYPE);
                ht.Add("SIMPLE_TYPE_SUB", paymentDetail.SIMPLE_TYPE_SUB);
                ht.Add("MULTI_VAN_USE", paymentDetail.MULTI_VAN_USE);
                ht.Add("MULTI_VAN_DIVISION", paymentDetail.MULTI_VAN_DIVISION);
                ht.Add("ORDER_UUID", paymentDetail.ORDER_UUID);
                ht.Add("ORDER_NO_SUB", paymentDetail.ORDER_NO_SUB);
                ht.Add("UPDATE_DATE", paymentDetail.UPDATE_DATE);

                // The boolean from the update helper is the only way this method returns true.
                return this.update("Payment.ReplacePayment", ht);
            }
            catch (Exception ex)
            {
                MELTETIX.ModooPos.App.common.Log.Error(ex);
                ToastsManager.toastsError("replacePayment : " + ex.Message, 10000) ;
            }

            return false;
        }

        // Update Payment
        public int updatePayment(string PAYMENT_ID, string APPROVAL_TYPE, string APPROVAL_CASH_DEAL_SEPARATION, string APPROVAL_NO)
        {
            // Returns 0 when UpdateData succeeds, -1 when it reports failure and -99 when an
            // exception is thrown. Callers must test for the code, not treat the value as a row
            // count.
            try
            {
                Hashtable htClass = new Hashtable
                {
                    { "PAYMENT_ID", PAYMENT_ID }                    
                };

                // Only non-null arguments become keys, so the statement sees PAYMENT_ID plus the
                // fields being changed. For example, null, null and an approval number send
                // PAYMENT_ID and APPROVAL_NO only. An empty string is still non-null and is sent.
                if (APPROVAL_TYPE != null)
                {
                    htClass.Add("APPROVAL_TYPE", APPROVAL_TYPE);
                }

                if (APPROVAL_CASH_DEAL_SEPARATION != null)
                {
                    htClass.Add("APPROVAL_CASH_DEAL_SEPARATION", APPROVAL_CASH_DEAL_SEPARATION);
                }

                if (APPROVAL_NO != null)
                {
                    htClass.Add("APPROVAL_NO", APPROVAL_NO);
                }

                return this.UpdateData("Payment.UpdatePayment", htClass) ? 0 : -1;
            }
            catch (Exception ex)
            {
                // This catch shows the toast but writes no log entry, unlike the catch in
                // replacePayment.
                ToastsManager.toastsError("[DaoBaseCRM] UpdatePayment Exception: " + ex.Message, 10000);

                return -99;
            }
        }

        /*
         * (분할번호는 1부터 시니휀스 입력됨.. 되도록 GetPaymentSplitLastNo(sOrderNo) 참조하여 Insert 하도록 함)
         * 분할결제 하고
         * 분할결제 저장하기
         */
        public bool InsertPaymentSplit(PaymentSplit PS)
        {
            // A null object or a missing order number returns false before any database work,
            // since every split row is keyed by ORDER_NO.
            if (PS == null || string.IsNullOrEmpty(PS.ORDER_NO))
            {
                return false;
            }


            Hashtable ht = new Hashtable();
            ht.Add("ORDER_NO", PS.ORDER_NO);
            // SPLIT_NO is used exactly as given, and nothing here checks it against existing rows.
            // The caller picks the next number, for example 4 when GetPaymentSplitLastNo returned
            // 3.
            ht.Add("SPLIT_NO", PS.SPLIT_NO);
            ht.Add("SPLIT_TYPE", PS.SPLIT_TYPE);
            ht.Add("STATUS", PS.STATUS);
            ht.Add("AMOUNT", PS.AMOUNT);
            ht.Add("MENU_DATA", PS.MENU_DATA);
            ht.Add("SPLIT_PAYMENT_TYPE", PS.SPLIT_PAYMENT_TYPE);
            ht.Add("PAYMENT_CHANGE_NO", PS.PAYMENT_CHANGE_NO);
            ht.Add("DISCOUNT_MONEY", PS.DISCOUNT_MONEY);

            ht.Add("FINTECH_TYPE", PS.FINTECH_TYPE);
            ht.Add("FINTECH_TYPE_SUB", PS.FINTECH_TYPE_SUB);
            ht.Add("SIMPLE_TYPE", PS.SIMPLE_TYPE);
            ht.Add("SIMPLE_TYPE_SUB", PS.SIMPLE_TYPE_SUB);
            // An empty PAYMENT_ID is turned into null, so the column is written as null rather
            // than as an empty string.
            ht.Add("PAYMENT_ID", string.IsNullOrEmpty(PS.PAYMENT_ID) ? null : PS.PAYMENT_ID);


            // This method has no try block, so an exception raised while inserting is not caught
            // here and reaches the caller.
            return this.InsertData("PaymentSplit.InsertPayment", ht);
        }

        /*
         * 분할결제 저장 정보 상세 입력하기
         * 최초 입력하는 값이면 Insert
         * 이미 있는 값이면 Update
         */
        public bool ReplacePaymentSplit(PaymentSplit paymentSplit)
        {
            // The null-conditional access makes a null paymentSplit and a null or empty ORDER_NO
            // both return false.
            if (string.IsNullOrEmpty(paymentSplit?.ORDER_NO))
            {
                return false;
            }

            // Unlike InsertPaymentSplit, this table also carries CREATE_DATE and UPDATE_DATE for
            // the replace statement.
            Hashtable ht = new Hashtable
            {
                { "ORDER_NO", paymentSplit.ORDER_NO },
                { "SPLIT_NO", paymentSplit.SPLIT_NO },
                { "SPLIT_TYPE", paymentSplit.SPLIT_TYPE },
                { "STATUS", paymentSplit.STATUS },
                { "AMOUNT", paymentSplit.AMOUNT },
                { "MENU_DATA", paymentSplit.MENU_DATA },
                { "SPLIT_PAYMENT_TYPE", paymentSplit.SPLIT_PAYMENT_TYPE },
                { "PAYMENT_CHANGE_NO",  paymentSplit.PAYMENT_CHANGE_NO},
                { "DISCOUNT_MONEY", paymentSplit.DISCOUNT_MONEY },
                { "CREATE_DATE", paymentSplit.CREATE_DATE },
                { "UPDATE_DATE", paymentSplit.UPDATE_DATE },
                { "FINTECH_TYPE", paymentSplit.FINTECH_TYPE },
                { "FINTECH_TYPE_SUB", paymentSplit.FINTECH_TYPE_SUB },
                { "SIMPLE_TYPE", paymentSplit.SIMPLE_TYPE },
                { "SIMPLE_TYPE_SUB", paymentSplit.SIMPLE_TYPE_SUB }
            };
            // PAYMENT_ID is added only when it has a value. An empty or null PAYMENT_ID leaves the
            // key out entirely, whereas InsertPaymentSplit sends a null value for it.
            if (!string.IsNullOrEmpty(paymentSplit.PAYMENT_ID))
            {
                ht.Add("PAYMENT_ID", paymentSplit.PAYMENT_ID);
            }




            // As in InsertPaymentSplit, there is no exception handling here, so errors from update
            // reach the caller.
            return this.update("PaymentSplit.ReplacePayment", ht);
        }

        /*
         * 분할결제해서 저장해논 마지막 순번 가져오기
         */
        public int GetPaymentSplitLastNo(string sOrderNo)
        {
            // Stays null if the query throws, and the check below turns that into -1.
            IList<Hashtable> items = null;

            try
            {
                Hashtable ht = new Hashtable();
                ht.Add("ORDER_NO", sOrderNo);

                items = mSqlMapper.QueryForList<Hashtable>("PaymentSplit.SelectLastSplitNo", ht);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] PaymentSplit.SelectLastSplitNo / Exception " + ex.Message);
            }

            // -1 covers a failed query, no rows and more than one row alike, so it cannot tell the
            // caller which case occurred.
            if (items == null || items.Count != 1)
            {
                return -1;
            }

            Hashtable item = items[0];
            if (item != null && item["LAST_SPLIT_NO"] != null)
            {
                // The value is read through ToString and int.Parse, so the column may come back as
                // any numeric type. A LAST_SPLIT_NO of 3 yields 3.
                string split_no = item["LAST_SPLIT_NO"].ToString();
                int uncollected = int.Parse(split_no);

                return uncollected;
            }

            // A single row whose LAST_SPLIT_NO is null also gives -1.
            return -1;
        }

        /*
         * 분할결제된 정보 가져오기
         */
        internal IList<PaymentSplit> SelectPaymentSplit(string strOrderNo)
        {
            // Stays null when the query throws. The error box is shown and null is returned, so
            // callers should check for null before reading the list.
            IList<PaymentSplit> items = null;

            try
            {
                Hashtable ht = new Hashtable();
                ht.Add("ORDER_NO", strOrderNo);

                items = mSqlMapper.QueryForList<PaymentSplit>("PaymentSplit.SelectAllList", ht);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] PaymentSplit.SelectAllList / Exception " + ex.Message);
            }

            return items;
        }

        /*
        * 분할결제된 정보 가져오기 (환불 된 정보 제외)
        */
        internal IList<PaymentSplit> SelectPaymentSplit_ExcludeCancle(string strOrderNo)
        {
            // Same shape as SelectPaymentSplit, with only the mapped statement changed. That
            // statement decides which refunded splits are left out.
            IList<PaymentSplit> items = null;

            try
            {
                Hashtable ht = new Hashtable();
                ht.Add("ORDER_NO", strOrderNo);

                items = mSqlMapper.QueryForList<PaymentSplit>("PaymentSplit.SelectAllList_ExcludeCancle", ht);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] PaymentSplit.SelectAllList_ExcludeCancle / Exception " + ex.Message);
            }

            return items;
        }

        /*
         * 분할결제된 1건 정보 가져오기
         */
        internal PaymentSplit SelectPaymentSplit_BySplitNo(string strOrderNo, int strSplitNo)
        {
            try
            {
                Hashtable ht = new Hashtable();
                ht.Add("ORDER_NO", strOrderNo);
                // The split number is sent as a string even though the parameter is an int.
                ht.Add("SPLIT_NO", strSplitNo.ToString());

                IList<PaymentSplit> item = mSqlMapper.QueryForList<PaymentSplit>("PaymentSplit.SelectBySplitNo", ht);

                // Zero matches and several matches both return null, so null means the split could
                // not be pinned to exactly one row. A thrown query also ends in null.
                if (item == null)
                {
                    return null;
                }
                else if (item.Count != 1)
                {
                    return null;
                }

                return item[0];
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] PaymentSplit.SelectBySplitNo / Exception " + ex.Message);
            }

            return null;
        }

        /*
         * 주문번호 기준으로 Payment 테이블 상태 업데이트
         */
        internal bool updateRelatedPayment(
                string ORDER_NO,
                string ORDER_STATUS,
                int? PAYMENT,
                int? PAID,
                int? UNPAID,
                int? DISCOUNT,
                int? DISCOUNT_AMOUNT,
                string DISCOUNT_TYPE,
                int? MPAIDPOINT
            )
        {

            // Only ORDER_NO is required. Each other argument becomes a key only when given, so the
            // statement receives just the columns the caller wants to change.
            try
            {
                Hashtable ht = new Hashtable();
                ht.Add("ORDER_NO", ORDER_NO);


                // Strings count as absent when null or empty, while nullable ints count as absent
                // only when null. A PAID of 0 is still sent as 0.
                if (!string.IsNullOrEmpty(ORDER_STATUS))
                {
                    ht.Add("ORDER_STATUS", ORDER_STATUS);
                }

                if (PAYMENT != null)
                {
                    ht.Add("PAYMENT", PAYMENT.Value);
                }

                if (PAID != null)
                {
                    ht.Add("PAID", PAID.Value);
                }

                if (UNPAID != null)
                {
                    ht.Add("UNPAID", UNPAID.Value);
                }

                if (DISCOUNT != null)
                {
                    ht.Add("DISCOUNT", DISCOUNT.Value);
                }

                if (DISCOUNT_AMOUNT != null)
                {
                    ht.Add("DISCOUNT_AMOUNT", DISCOUNT_AMOUNT.Value);
                }

                if (!string.IsNullOrEmpty(DISCOUNT_TYPE))
                {
                    ht.Add("DISCOUNT_TYPE", DISCOUNT_TYPE);
                }

                if (MPAIDPOINT != null)
                {
                    ht.Add("MPAIDPOINT", MPAIDPOINT.Value);
                }

                // An exception here is logged and toasted below, and the method returns false.
                return this.update("Order.UpdateRelatedPayment", ht);
            }
            catch (Exception ex)
            {
                MELTETIX.ModooPos.App.common.Log.Error(ex);
                ToastsManager.toastsError("updateRelatedPayment : " + ex.Message, 10000);
            }

            return false ;
        }

        /// <summary>
        /// Runs the reset statement for one order without a null check or try block. The result is
        /// whatever UpdateData reports, and any exception reaches the caller.
        /// </summary>
        internal bool UpdateOrderInitDiscountAndPoint(string orderNo)
        {
            Hashtable ht = new Hashtable();
            ht.Add("ORDER_NO", orderNo);
            bool result = this.UpdateData("Order.UpdateOrderInitDiscountAndPoint", ht);
            ht.Clear();
            return result;
        }

        /*
         * 냉장 매출품 리스트 가져오기 
         */
        public IList<Order> SelectRecoveryPlateList(Hashtable ht)
        {
            IList<Order> items = null;

            try
            {
                // The caller's Hashtable is passed to the statement unchanged, so its keys must
                // match the parameters RecoveryPlate.SelectRecoveryPlateList reads.
                items = mSqlMapper.QueryForList<Order>("RecoveryPlate.SelectRecoveryPlateList", ht);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] RecoveryPlate.SelectRecoveryPlateList / Exception " + ex.Message);
            }

            return items;
        }
        /*
        * 냉장 매출품 리스트 총건수 가져오기 
        */
        public int SelectRecoveryPlateListCnt(Hashtable ht)
        {
            // Defaults to 0, which is also what the method returns when the query threw or did not
            // return exactly one row.
            int iResult = 0;
            IList<Hashtable> items = null;
            try
            {                

                items = mSqlMapper.QueryForList<Hashtable>("RecoveryPlate.SelectRecoveryPlateListCnt", ht);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] RecoveryPlate.SelectRecoveryPlateListCnt / Exception " + ex.Message);
            }

            if (items != null && items.Count == 1)
            {                
                Hashtable item = items[0];
                // CNT is read as text and parsed, so a count column of 25 becomes 25.
                string uncollected = item["CNT"].ToString();
                iResult = int.Parse(uncollected);                
            }

            return iResult;
        }

        /*
         * m_order_detail_history 상품 금액 상세 이력 저장하기
         * (메인정보는 SaveOrder에서 저장)
         */
        internal bool SaveOrderDetailHistory(OrderDetailHistory Item)
        {
            // Stays false until InsertData reports success. A null item or an exception leaves it
            // false.
            bool result = false;
            if (Item == null)
            {
                return result;
            }
            try
            {
                Hashtable ht = new Hashtable();
                ht.Add("ORDER_NO", Item.ORDER_NO);
                ht.Add("NO", Item.NO);
                ht.Add("GOODS_CODE", Item.GOODS_CODE);
                ht.Add("QTY", Item.QTY);
                ht.Add("AMOUNT", Item.AMOUNT);
                ht.Add("APPLYDISCOUNT", Item.APPLYDISCOUNT);
                ht.Add("DISCOUNTRATE", Item.DISCOUNTRATE);
                // MODIFY_NO ties the row to an edit round, and callers can read the current round
                // back with GetLastOrderDetailHistory_ModifyNo.
                ht.Add("MODIFY_NO", Item.MODIFY_NO);
                ht.Add("SUB_MENU_NOTE", Item.SUB_MENU_NOTE); 

                result = this.InsertData("Order.InsertOrderDetailHistoryItem", ht);

                ht.Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] Order.InsertOrderDetailHistoryItem / Exception " + ex.Message);
            }

            return result;
        }

        /*
         * 마지막 주문번호 + 수정차수 데이터 가져오기
         */
        internal int GetLastOrderDetailHistory_ModifyNo(string strOrderNo)
        {
            // A null or empty order number yields 0 without a query, the same value an order with
            // no history rows gets.
            if (string.IsNullOrEmpty(strOrderNo))
            {
                return 0;
            }

            /* 마지막 주문리스트 가져오기 */
            IList<OrderDetailHistory> items = this.SelectOrderDetailHistoryItemList(strOrderNo);

            /* 마지막 수정차수 가져오기 */
            int last_modify_no = 0;
            // The number comes from the first row SelectOrderDetailHistoryItemList returns, so the
            // result depends on that statement's row order. Rows with MODIFY_NO 2 then 1 give 2. A
            // null list, for example after a failed query, gives 0.
            if (items == null || items.Count <= 0)
            {
                last_modify_no = 0;
            }
            else
            {
                last_modify_no = items[0].MODIFY_NO;
            }

            return last_modify_no;
        }

        /*
         * 상품 금액 상세 이력 리스트 가져오기
         */
        internal IList<OrderDetailHistory> SelectOrderDetailHistoryItemList(string strOrderNo)
        {
            IList<OrderDetailHistory> items = null;
            // Null or empty order numbers return null without touching the database.
            if (string.IsNullOrEmpty(strOrderNo))
            {
                return null;
            }

            try
            {
                Hashtable ht = new Hashtable();
                ht.Add("ORDER_NO", strOrderNo);

                items = mSqlMapper.QueryForList<OrderDetailHistory>("Order.SelectOrderDetailHistoryItemList", ht);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] Order.SelectOrderDetailHistoryItemList / Exception " + ex.Message);
            }

            return items;

        }

        /*
         * cr숙소 예약 알림 리스트 가져오기
         */
        internal IList<CReserveNotify> SelectCReserveNotifyItemList(int seq_no)
        {
            IList<CReserveNotify> items = null;

            // Sequence numbers of zero or below return null without a query.
            if ( seq_no <= 0)
            {
                return null;
            }

            try
            {
                Hashtable ht = new Hashtable();
                ht.Add("SEQ_NO", seq_no);
 
                items = mSqlMapper.QueryForList<CReserveNotify>("ReserveNotify.SelectCReserveNotifyItemList", ht);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] ReserveNotify.SelectCReserveNotifyItemList / Exception " + ex.Message);
            }

            return items;
        }


        /* 
          * cr숙소 예약 알림 리스트 가져오기 - 주문번호 
        */
        internal IList<CReserveNotify> SelectCReserveNotifyItemList_OrderNo(string strOrderNo)
        {
            IList<CReserveNotify> items = null;

            // Only the empty string is rejected here. A null order number still runs the query
            // with a null ORDER_NO.
            if ( strOrderNo == "")
            {
                return null;
            }

            try
            {
                Hashtable ht = new Hashtable();
                ht.Add("ORDER_NO", strOrderNo);

                items = mSqlMapper.QueryForList<CReserveNotify>("ReserveNotify.SelectCReserveNotifyItemList_OrderNo", ht);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] ReserveNotify.SelectCReserveNotifyItemList_OrderNo / Exception " + ex.Message);
            }

            return items;
        }


        /*
        * cr숙소 모든 예약 알림 리스트 가져오기 이걸로 타이머체크
        */
        internal IList<CReserveNotify> SelectAllCReserveNotifyItemList(int iShowFlag)
        {
            IList<CReserveNotify> items = null;

            // Only show flags 0 and 1 are accepted, and any other value returns null without a
            // query.
            if (iShowFlag != 0 && 1 != iShowFlag)
            {
                return null;
            }

            try
            {
                Hashtable ht = new Hashtable();
                ht.Add("SHOW_FLAG", iShowFlag);

                items = mSqlMapper.QueryForList<CReserveNotify>("ReserveNotify.SelectAllCReserveNotifyItemList", ht);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] ReserveNotify.SelectAllCReserveNotifyItemList / Exception " + ex.Message);
            }

            return items;
        }

        /*
         * cr숙소 예약알림 생성
         */
        internal bool InsertReserveNotify(CReserveNotify Item)
        {
            // A null item returns false before any table is built.
            if (Item == null)
            {
                return false;
            }

            try
            {
                Hashtable ht = new Hashtable();
                ht.Add("ORDER_NO", Item.ORDER_NO);
                ht.Add("RESERVE_TIME", Item.RESERVE_TIME);
                ht.Add("SHOW_FLAG", Item.SHOW_FLAG);

                // The value Insert returns is not checked. Reaching the next line without an
                // exception is what makes the method return true.
                mSqlMapper.Insert("ReserveNotify.InsertReserveNotify", ht);
                ht.Clear();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] ReserveNotify.InsertReserveNotify / Exception " + ex.Message);
            }

            return false;
        }

        /*
          * cr숙소 예약알림 삭제
          */
        public bool DeleteReserveNotify(string strOrderNo)
        {
            try
            {
                Hashtable ht = new Hashtable();
                ht.Add("ORDER_NO", strOrderNo);

                // The result is whatever DeleteData reports, and an exception becomes false after
                // the error box.
                bool ret = this.DeleteData("ReserveNotify.DeleteReserveNotify", ht);
                return ret;
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] ReserveNotify.DeleteReserveNotify / Exception " + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Sends only ORDER_NO and RESERVE_TIME, so SHOW_FLAG is not part of this update. A null rn
        /// throws inside the try and ends as an error box and false.
        /// </summary>
        public bool UpdateReserveNotify(CReserveNotify rn)
        {
            try
            {
                Hashtable ht = new Hashtable();
                ht.Add("ORDER_NO", rn.ORDER_NO);
                ht.Add("RESERVE_TIME", rn.RESERVE_TIME);

                return this.UpdateData("ReserveNotify.UpdateReserveNotify", ht);

            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] ReserveNotify.UpdateReserveNotify / Exception " + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// 주문의 포인트 이력 가져오기 (orderno별)
        /// </summary>
        /// <param name="strOrderNo"></param>
        /// <returns></returns>
        public IList<RewardPoint> SelectRewardPointByOrderNo(string strOrderNo)
        {
            IList<RewardPoint> items = null;

            // An empty order number returns null. Null itself is not rejected and is passed on to
            // the query.
            if (strOrderNo == "")
            {
                return null;
            }

            try
            {
                Hashtable ht = new Hashtable();
                ht.Add("ORDER_NO", strOrderNo);
                items = mSqlMapper.QueryForList<RewardPoint>("Point.SelectRewardPointByOrderNo", ht);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] Point.SelectRewardPointByOrderNo / Exception " + ex.Message);
            }

            return items;
        }

        /// <summary>
        /// 포인트 이력 저장
        /// </summary>
        /// <param name="Item">RewardPoint 데이터셋</param>
        /// <returns></returns>
        public bool InsertRewardPoint(RewardPoint Item)
        {
            // No try block wraps this method, so exceptions from InsertData are not caught here.
            bool result = false;
            if (Item == null)
            {
                return result;
            }

            Hashtable ht = new Hashtable();

            ht.Add("ORDER_NO", Item.ORDER_NO);
            ht.Add("CUSTOMER_TEL_NUM", Item.CUSTOMER_TEL_NUM);
            ht.Add("CHARG", Item.CHARG);
            ht.Add("USEING", Item.USEING);
            ht.Add("REMAINING", Item.REMAINING);
            ht.Add("MEMO", Item.MEMO);
            ht.Add("STATUS", Item.STATUS);
            ht.Add("CREATE_DATE", Item.CREATE_DATE);

            /* 소멸기간이 있는 포인트만 소멸기간 값을 넣어준다. */
            if(Item.STATUS == "+")
            {
                // A "+" row carries its expiry date, and USED_DATE starts as null.
                ht.Add("EXPIRE_DATE", Item.EXPIRE_DATE);
                ht.Add("USED_DATE", null);
            }
            else if (Item.STATUS == "-")
            {
                // A "-" row sends null for both dates.
                ht.Add("EXPIRE_DATE", null);
                ht.Add("USED_DATE", null);
            }

            // When STATUS is neither "+" nor "-", the table holds no EXPIRE_DATE or USED_DATE key
            // at all.
            result = InsertData("Point.InsertRewardPoint", ht);

            ht.Clear();
            return result;
        }

        /// <summary>
        /// 포인트 이력 가져오기
        /// 2021.07.26 오름차순 내림차순 삭제 방법 수정
        /// </summary>
        /// <param name="sCustomerTelNo">고객전화번호</param>
        /// <param name="bAvailable">유효기간 확인 여부. true의 경우 유효기간이 지난 포인트는 조회하지 않음</param>
        /// <returns></returns>
        public IList<RewardPoint> SelectRewardPointList(string sCustomerTelNo, bool bAvailable, bool bASC = true)
        {
            IList<RewardPoint> items = null;

            try
            {
                Hashtable ht = new Hashtable();
                ht.Add("CUSTOMER_TEL_NUM", sCustomerTelNo);
                // bASC defaults to true, so callers that omit it get ascending order. The literal
                // is chosen here, so only the two fixed strings ever reach SORTMETHOD.
                ht.Add("SORTMETHOD", (bASC) ? "ASC" : "DESC");

                // The AVAILABLE key exists only when bAvailable is true. When false, the key is
                // absent rather than set to false.
                if (bAvailable) ht.Add("AVAILABLE", "AVAILABLE");

                items = mSqlMapper.QueryForList<RewardPoint>("Point.SelectRewardPointList", ht);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] Point.SelectRewardPointList / Exception " + ex.Message);
            }
            return items;
        }

        // 적립할 포인트의 목록 조회
        public IList<RewardPoint> SelectRewardPointToRepare(string sCustomerTelNo, bool bASC = true)
        {
            IList<RewardPoint> items = null;

            try
            {
                Hashtable ht = new Hashtable();
                ht.Add("CUSTOMER_TEL_NUM", sCustomerTelNo);
                // Sorting works as in SelectRewardPointList, but no AVAILABLE key is ever sent.
                ht.Add("SORTMETHOD", (bASC) ? "ASC" : "DESC");

                items = mSqlMapper.QueryForList<RewardPoint>("Point.SelectRewardPointToRepare", ht);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] Point.SelectRewardPointToRepare / Exception " + ex.Message);
            }
            return items;
        }

        /*
        * 가용 포인트 가져오기
        */
        public int GetTotalPoint(string CUSTOMER_TEL_NUM)
        {
            // 0 is returned when no row comes back, when the query throws and when the current
            // point total really is 0, so callers cannot tell these cases apart.
            int iout = 0;
            IList<Hashtable> items = null;

            try
            {
                Hashtable ht = new Hashtable();
                ht.Add("CUSTOMER_TEL_NUM", CUSTOMER_TEL_NUM);

                items = mSqlMapper.QueryForList<Hashtable>("Custormer.SelectTotalPoint", ht);

                // Only the first row is read when several come back.
                if (items != null && items.Count >= 1)
                {
                    Hashtable item = items[0];
                    // CURRPOINT is converted with Convert.ToInt32, so a column value of 1500 gives
                    // 1500.
                    iout = Convert.ToInt32(item["CURRPOINT"]);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] Custormer.SelectTotalPoint / Exception " + ex.Message);
            }

            return iout;
        }


        /// <summary>
        /// 주문번호 기준으로 RewardPoint View에서 가져오기
        /// </summary>
        /// <param name="ORDER_NO">주문번호</param>
        public RewardPoint GetRewardPoint(string ORDER_NO)
        {
            RewardPoint item = null;

            // Uses the same mapped statement as SelectRewardPointByOrderNo but asks for a single
            // object. It returns null when the query throws.
            Hashtable ht = new Hashtable();
            ht.Add("ORDER_NO", ORDER_NO);
            try
            {
                item = (RewardPoint)mSqlMapper.QueryForObject<RewardPoint>("Point.SelectRewardPointByOrderNo", ht);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] Point.SelectRewardPointByOrderNo / Exception " + ex.Message, false);
            }

            return item;
        }

        /// <summary>
        /// 포인트 만료된 고객 목록 가져오기
        /// </summary>
        /// <param name="sEXPIRE_DATE">만료기간</param>
        /// <returns>고객 목록</returns>
        public IList<string> GetPointExpireCustomer(string sEXPIRE_DATE)
        {
            IList<string> items = null;

            try
            {
                Hashtable ht = new Hashtable();
                ht.Add("EXPIRE_DATE", sEXPIRE_DATE);
                // Each result row maps to a single string, so the statement yields one value per
                // customer.
                items = mSqlMapper.QueryForList<string>("Point.SelectPointExpireCustomer", ht);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] Point.PointExpireCustomer / Exception " + ex.Message, false);
            }

            return items;
        }

        /// <summary>
        /// 상품이름 또는 가격으로 상품의 상품코드 가져오는 함수
        /// </summary>
        /// <param name="GOODS_NAME">상품명</param>
        /// <param name="GOODS_AMOUNT">상품가격</param>
        /// <returns></returns>
        public IList<Goods> GetGoodsByNameAmount(string GOODS_NAME, int GOODS_AMOUNT)
        {
            IList<Goods> items = null;

            try
            {
                Hashtable ht = new Hashtable();
                ht.Add("GOODS_NAME", GOODS_NAME);
                // Both name and amount are always sent. Order.SelectGoods decides whether it
                // matches on either one or on both.
                ht.Add("GOODS_AMOUNT", GOODS_AMOUNT);

                items = mSqlMapper.QueryForList<Goods>("Order.SelectGoods", ht);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] Order.SelectGoods / Exception " + ex.Message);
            }

            // Null after a failed query, otherwise the list the mapper returned.
            return items;
        }
    }
}
