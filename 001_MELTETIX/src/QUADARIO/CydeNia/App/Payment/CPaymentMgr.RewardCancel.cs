/*
 * Cancels the loyalty point earn and use approvals tied to an order's payments, then brings the
 * order's paid-point and payment totals back in line. Both cancelRewardPoint overloads first drop
 * rewards whose approval number appears on a cancel-type record, unless approvalOnly is set. They
 * then call RewardUtils.earnCancelPoint for earn rewards and useCancelPoint for use rewards. A
 * successful cancel stamps the matching PaymentDetail with change type 999 and this device's
 * product code, id and number. A successful use cancel also moves res.point from MPAIDPOINT back
 * into PAYMENT before dao.updateRelatedPayment writes the totals.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MELTETIX.ModooPos.App;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.Printer;
using System.Linq;
using QUADARIO.CydeNia.App.Model;

namespace QUADARIO.CydeNia.App.Payment
{
    internal partial class CPaymentMgr
    {
        /// <summary>
        /// 포인트 적립/사용 - 상품권 조회 >> 상품권으로 취소 결제 시 취소
        /// <br/>-. 포인트 적립 또는 사용 취소 시
        /// <br/>-. 기간내 포인트 사용 시 취소되는 원 승인건만 레코드에 등록됨
        /// <br/>-. 포인트 취소 완료 후 주문에 사용된 포인트 값과 결제된 값을 변경
        /// <br/>
        /// </summary>
        /// <param name="dao">DB Utility</param>
        /// <param name="order">결제대상 주문</param>
        /// <param name="rewards">결제대상 주문에서 발생한 포인트 적립/사용 정보</param>
        public static int cancelRewardPoint( DaoBaseCRM dao, ref Order order, List<PaymentDetail> payments, List<TReward> rewards, bool approvalOnly = false )
        {
            // Returns 1 when there is nothing to cancel: no rewards, no payments, or every reward
            // filtered out. Returns 0 once the cancel loop has run, whether or not any call
            // succeeded, and -99 after an exception.
            try
            {
                // Both lists must hold at least one item; a null list counts as empty through the
                // ?. and ?? 0 guards.
                if( ( rewards?.Count ?? 0 ) > 0 )
                {
                    if( ( payments?.Count ?? 0 ) > 0 )
                    {
                        // With approvalOnly set, this filtering is skipped and every reward
                        // reaches the loop, where only purchase earn or use actions lead to a
                        // call.
                        if( !approvalOnly )
                        {
                            // Cancel-type records are first copied into separate lists, so
                            // removing from rewards below does not disturb the lists being walked.
                            List<TReward> rPlus = rewards.Where( p => RewardUtils.isActionPlusOnCancelPurchase( p.action ) )?.ToList();
                            List<TReward> rMinus = rewards.Where( p => RewardUtils.isActionMinusOnCancelPurchase( p.action ) )?.ToList();
                            rPlus?.ForEach( p =>
                              {
                                  // Removes every reward with the same approval number, so a
                                  // cancel record and any approval sharing its number are both
                                  // skipped and not cancelled again. This edits the caller's list
                                  // in place.
                                  rewards.RemoveAll( o => string.Compare( p.approval_no, o.approval_no ) == 0 );
                              } );
                            rMinus?.ForEach( p =>
                            {
                                rewards.RemoveAll( o => string.Compare( p.approval_no, o.approval_no ) == 0 );
                            } );
                        }

                        // Set only by a successful point-use cancel, because an earn cancel leaves
                        // the order totals unchanged.
                        bool bPointUsed = false;

                        // The reward-order prepaid code only selects which of two blocks runs;
                        // both carry out the same per-reward steps.
                        if( OrderUtils.isRewordOrderPrepaidCmpCode( order.PREPAIDCMPCODE ) )
                        {
                            // Checked again because the filtering above may have emptied the list;
                            // control then falls through to return 1.
                            if( ( rewards?.Count ?? 0 ) > 0 )
                            {
                                foreach( var reward in rewards )
                                {
                                    if( RewardUtils.isActionPlusOnPurchase( reward.action ) )
                                    {
                                        // Rewards are matched to payments by payment_id; a reward
                                        // with no matching payment is skipped without any call.
                                        var payment = payments.Find( p => string.Compare( reward.payment_id, p.PAYMENT_ID ) == 0 );
                                        if( payment != null )
                                        {
                                            // A call counts as done only when it returns zero or
                                            // more and yields a response; otherwise the payment
                                            // keeps its fields and the loop moves on.
                                            if( RewardUtils.earnCancelPoint( dao, reward, GlobalValue.ProductCode, GlobalValue.DEVICE_ID, out MELTETIX.ModooPos.App.model.openapi.reward.data.PointCancelApprovalResponseData res ) >= 0 && res != null )
                                            {
                                                // Marks the payment as cancelled by this terminal,
                                                // using the global product code, device id and
                                                // device number.
                                                payment.APPROVAL_CHANGE_TYPE = 999;
                                                payment.CANCEL_PRODUCT_CODE = GlobalValue.ProductCode;
                                                payment.CANCEL_DEVICE_ID = GlobalValue.DEVICE_ID;
                                                payment.CANCEL_DEVICE_NO = GlobalValue.DeviceNo;
                                            }
                                        }
                                    }
                                    else if( RewardUtils.isActionMinusOnPurchase( reward.action ) )
                                    {
                                        var payment = payments.Find( p => string.Compare( reward.payment_id, p.PAYMENT_ID ) == 0 );
                                        if( payment != null )
                                        {
                                            if( RewardUtils.useCancelPoint( dao, reward, GlobalValue.ProductCode, GlobalValue.DEVICE_ID, out MELTETIX.ModooPos.App.model.openapi.reward.data.PointCancelApprovalResponseData res ) >= 0 && res != null )
                                            {
                                                payment.APPROVAL_CHANGE_TYPE = 999;
                                                payment.CANCEL_PRODUCT_CODE = GlobalValue.ProductCode;
                                                payment.CANCEL_DEVICE_ID = GlobalValue.DEVICE_ID;
                                                payment.CANCEL_DEVICE_NO = GlobalValue.DeviceNo;

                                                // Moves the cancelled points back into the payable
                                                // total with clamping. With MPAIDPOINT 3000, PAYMENT
                                                // 7000, AMOUNT 10000 and res.point 5000, MPAIDPOINT
                                                // goes to -2000 then 0, and PAYMENT goes to 12000
                                                // then 10000.
                                                order.MPAIDPOINT -= res.point;
                                                if( order.MPAIDPOINT < 0 ) order.MPAIDPOINT = 0;
                                                order.PAYMENT += res.point;
                                                if( order.PAYMENT > order.AMOUNT ) order.PAYMENT = order.AMOUNT;

                                                bPointUsed = true;
                                            }
                                        }
                                    }
                                }

                                // Writes only the payment and paid-point totals, passing null for
                                // the other columns. Nothing is written when no use cancel
                                // succeeded.
                                if( bPointUsed ) dao.updateRelatedPayment( order.ORDER_NO, null, order.PAYMENT, null, null, null, null, null, order.MPAIDPOINT );

                                return 0;
                            }
                        }
                        else
                        {
                            // Same steps as the prepaid branch above, for orders without the
                            // reward-order prepaid code.
                            if( ( rewards?.Count ?? 0 ) > 0 )
                            {
                                foreach( var reward in rewards )
                                {
                                    if( RewardUtils.isActionPlusOnPurchase( reward.action ) )
                                    {
                                        var payment = payments.Find( p => string.Compare( reward.payment_id, p.PAYMENT_ID ) == 0 );
                                        if( payment != null )
                                        {
                                            if( RewardUtils.earnCancelPoint( dao, reward, GlobalValue.ProductCode, GlobalValue.DEVICE_ID, out MELTETIX.ModooPos.App.model.openapi.reward.data.PointCancelApprovalResponseData res ) >= 0 && res != null )
                                            {
                                                payment.APPROVAL_CHANGE_TYPE = 999;
                                                payment.CANCEL_PRODUCT_CODE = GlobalValue.ProductCode;
                                                payment.CANCEL_DEVICE_ID = GlobalValue.DEVICE_ID;
                                                payment.CANCEL_DEVICE_NO = GlobalValue.DeviceNo;
                                            }
                                        }
                                    }
                                    else if( RewardUtils.isActionMinusOnPurchase( reward.action ) )
                                    {
                                        var payment = payments.Find( p => string.Compare( reward.payment_id, p.PAYMENT_ID ) == 0 );
                                        if( payment != null )
                                        {
                                            if( RewardUtils.useCancelPoint( dao, reward, GlobalValue.ProductCode, GlobalValue.DEVICE_ID, out MELTETIX.ModooPos.App.model.openapi.reward.data.PointCancelApprovalResponseData res ) >= 0 && res != null )
                                            {
                                                payment.APPROVAL_CHANGE_TYPE = 999;
                                                payment.CANCEL_PRODUCT_CODE = GlobalValue.ProductCode;
                                                payment.CANCEL_DEVICE_ID = GlobalValue.DEVICE_ID;
                                                payment.CANCEL_DEVICE_NO = GlobalValue.DeviceNo;

                                                // Same clamped transfer as above: paid points never
                                                // fall below 0, and PAYMENT never exceeds AMOUNT.
                                                order.MPAIDPOINT -= res.point;
                                                if( order.MPAIDPOINT < 0 ) order.MPAIDPOINT = 0;
                                                order.PAYMENT += res.point;
                                                if( order.PAYMENT > order.AMOUNT ) order.PAYMENT = order.AMOUNT;

                                                bPointUsed = true;
                                            }
                                        }
                                    }
                                }

                                // Persists the adjusted totals once, after every reward has been
                                // processed.
                                if( bPointUsed ) dao.updateRelatedPayment( order.ORDER_NO, null, order.PAYMENT, null, null, null, null, null, order.MPAIDPOINT );

                                return 0;
                            }
                        }
                    }
                }

                return 1;
            }
            catch( Exception e )
            {
                // An exception can come after some cancels have already gone through. It is logged
                // and shown in an error toast, and the caller gets -99.
                Log.Error( e );
                ToastsManager.toastsError( e.Message, 10000 );
                return -99;
            }
        }

        /// <summary>
        /// 포인트 적립/사용 - 상품권 조회 >> 상품권으로 취소 결제 시 취소
        /// <br/>-. 포인트 적립 또는 사용 취소 시
        /// <br/>-. 기간내 포인트 사용 시 취소되는 원 승인건만 레코드에 등록됨
        /// <br/>-. 포인트 취소 완료 후 주문에 사용된 포인트 값과 결제된 값을 변경
        /// <br/>
        /// </summary>
        /// <param name="dao">DB Utility</param>
        /// <param name="order">결제대상 주문</param>
        /// <param name="payment">결제정보</param>
        /// <param name="rewards">결제대상 주문에서 발생한 포인트 적립/사용 정보</param>
        public static int cancelRewardPoint( DaoBaseCRM dao, ref Order order, PaymentDetail payment, List<TReward> rewards, bool approvalOnly = false )
        {
            // Handles one payment: only rewards whose payment_id equals payment.PAYMENT_ID are
            // considered. Returns 1 when payment is null or no reward remains, 0 after the loop,
            // and -99 on an exception.
            try
            {
                if( payment != null )
                {
                    // Filtering into a new list leaves the caller's rewards list unchanged, unlike
                    // the list overload.
                    List<TReward> rewardsPayment = rewards?.Where( r => { return String.Compare( payment.PAYMENT_ID, r.payment_id ) == 0; } )?.ToList();
                    if( ( rewardsPayment?.Count ?? 0 ) > 0 )
                    {
                        // Same cancel-record filtering as the list overload, applied to the copied
                        // list.
                        if( !approvalOnly )
                        {
                            List<TReward> rPlus = rewardsPayment.Where( p => RewardUtils.isActionPlusOnCancelPurchase( p.action ) )?.ToList();
                            List<TReward> rMinus = rewardsPayment.Where( p => RewardUtils.isActionMinusOnCancelPurchase( p.action ) )?.ToList();
                            rPlus?.ForEach( p =>
                            {
                                rewardsPayment.RemoveAll( o => string.Compare( p.approval_no, o.approval_no ) == 0 );
                            } );
                            rMinus?.ForEach( p =>
                            {
                                rewardsPayment.RemoveAll( o => string.Compare( p.approval_no, o.approval_no ) == 0 );
                            } );
                        }

                        if( ( rewardsPayment?.Count ?? 0 ) > 0 )
                        {
                            // Snapshots the totals so the database is written only when a use
                            // cancel actually changed them. A successful cancel of 0 points causes
                            // no write.
                            int prevPaidPoint = order.MPAIDPOINT;
                            int prevPayment = order.PAYMENT;

                            foreach( var reward in rewardsPayment )
                            {
                                if( RewardUtils.isActionPlusOnPurchase( reward.action ) )
                                {
                                    // No payment lookup is needed, since every reward in the list
                                    // already belongs to this payment.
                                    if( RewardUtils.earnCancelPoint( dao, reward, GlobalValue.ProductCode, GlobalValue.DEVICE_ID, out MELTETIX.ModooPos.App.model.openapi.reward.data.PointCancelApprovalResponseData res ) >= 0 && res != null )
                                    {
                                        payment.APPROVAL_CHANGE_TYPE = 999;
                                        payment.CANCEL_PRODUCT_CODE = GlobalValue.ProductCode;
                                        payment.CANCEL_DEVICE_ID = GlobalValue.DEVICE_ID;
                                        payment.CANCEL_DEVICE_NO = GlobalValue.DeviceNo;
                                    }
                                }
                                else if( RewardUtils.isActionMinusOnPurchase( reward.action ) )
                                {
                                    if( RewardUtils.useCancelPoint( dao, reward, GlobalValue.ProductCode, GlobalValue.DEVICE_ID, out MELTETIX.ModooPos.App.model.openapi.reward.data.PointCancelApprovalResponseData res ) >= 0 && res != null )
                                    {
                                        payment.APPROVAL_CHANGE_TYPE = 999;
                                        payment.CANCEL_PRODUCT_CODE = GlobalValue.ProductCode;
                                        payment.CANCEL_DEVICE_ID = GlobalValue.DEVICE_ID;
                                        payment.CANCEL_DEVICE_NO = GlobalValue.DeviceNo;

                                        // Paid points are clamped at 0 and PAYMENT at AMOUNT, as
                                        // in the list overload.
                                        order.MPAIDPOINT -= res.point;
                                        if( order.MPAIDPOINT < 0 ) order.MPAIDPOINT = 0;
                                        order.PAYMENT += res.point;
                                        if( order.PAYMENT > order.AMOUNT ) order.PAYMENT = order.AMOUNT;
                                    }
                                }
                            }

                            // Either total differing from its snapshot is enough to persist both.
                            if( prevPaidPoint != order.MPAIDPOINT || prevPayment != order.PAYMENT )
                                dao.updateRelatedPayment( order.ORDER_NO, null, order.PAYMENT, null, null, null, null, null, order.MPAIDPOINT );

                            return 0;
                        }
                    }
                }

                return 1;
            }
            catch( Exception e )
            {
                Log.Error( e );
                ToastsManager.toastsError( e.Message, 10000 );
                return -99;
            }
        }


        /// <summary>
        /// Plain holder for a DAO, the order, its payment details, its rewards, a barcode and a
        /// cancelWithOrder flag. Every field starts null or false.
        /// </summary>
        private class CArg_Work
        {
            public DaoBaseCRM m_Dao = null;
            public Model.Order m_Order = null;
            public IList<PaymentDetail> m_PD = null;
            public List<TReward> rewards { get; set; } = null;
            public string barcode { get; set; } = null;
            public bool cancelWithOrder = false;

            public CArg_Work()
            {
            }
        }

        /// <summary>
        /// Plain holder for cancel-approval and DB-change flags, payments, rewards, an explanation
        /// text, an exchange box open type (UNKNOWN at first), a payment method string, a cash
        /// amount and a cancelWithOrder flag.
        /// </summary>
        private class CArg_Result
        {
            public DaoBaseCRM m_Dao = null;
            public Model.Order m_Order = null;
            public bool m_bCancelApproval = false;
            public bool m_bChangeDB = false;
            public List<PaymentDetail> payments { get; set; } = null;
            public List<TReward> rewards { get; set; } = null;
            public string m_strExplain = "";
            public EExchangeBoxOpen_PaymentType m_eExchangeOpenType = EExchangeBoxOpen_PaymentType.UNKNOWN;
            public string PaymentMethod = string.Empty;
            public int Cash = 0;
            public bool cancelWithOrder = false;

            public CArg_Result()
            {
            }
        }
    }
}
