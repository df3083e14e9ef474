/*
 * Manages customer reward points through a DAO: it earns points on qualifying orders, spends them,
 * restores them on cancellation, force-expires them and refreshes the customer's stored
 * current-point figure. HaveToSave decides whether an order earns points and how many, and
 * ChargeMyPoint and RecheckPointPayMethod use it. Spending writes a "-" history row and then draws
 * down REMAINING across earning rows. Cancelling a "-" row puts the used amount back into those
 * rows. Most public operations return false without touching the database when the
 * RD_USE_REWARD_SYSTEM setting is off; ExpireMyPoint does not check it.
 */
using MELTETIX.ModooPos.App;
using MELTETIX.ModooPos.App.db;
using System;
using System.Collections;
using System.Linq;
using QUADARIO.CydeNia.App.Utils;

namespace QUADARIO.CydeNia.App
{
    class MypointMgr
    {
        /// <summary>
        /// DAO that every query and update in this class goes through; it is set once by the
        /// constructor.
        /// </summary>
        private DaoBaseCRM mDao;

        public MypointMgr(DaoBaseCRM pDao) => this.mDao = pDao;

        /// <summary>
        /// Reads the customer's stored current point through the "Point.SelectCustomerCurPoint"
        /// query keyed by phone number. It yields 0 when the reward system is off, when the result
        /// is null, or when the query returns anything other than exactly one row.
        /// bBackgroundWorker is not read here.
        /// </summary>
        public static int SUM_RewardPoint(DaoBaseCRM pDao, string sCustomerTelNo, bool bBackgroundWorker = false)
        {
            int nSubPoint = 0;
            var RD_USE_REWARD_SYSTEM = MELTETIX.ModooPos.App.Properties.Settings.Default.RD_USE_REWARD_SYSTEM;

            if (!RD_USE_REWARD_SYSTEM)
                return nSubPoint;

            var htbParam = new Hashtable();
            htbParam.Add("CUSTOMER_TEL_NUM", sCustomerTelNo);

            var rstCustomerPoint = pDao.SelectData("Point.SelectCustomerCurPoint", htbParam);

            // Zero rows or several rows are both treated as no balance.
            if (rstCustomerPoint != null && rstCustomerPoint.Count == 1)
                nSubPoint = Convert.ToInt32(rstCustomerPoint[0]["CURPT"]);

            return nSubPoint;
        }

        /// <summary>
        /// 포인트 적립
        /// </summary>
        /// <param name="pOrder">포인트 적립 주문 정보</param>
        /// <param name="IsModifyMode">수정모드 여부</param>
        /// <returns>성공여부</returns>
        public bool ChargeMyPoint(QUADARIO.CydeNia.App.Model.Order pOrder, bool IsModifyMode)
        {
            if (pOrder == null)
                return false;

            if (!MELTETIX.ModooPos.App.Properties.Settings.Default.RD_USE_REWARD_SYSTEM)
                return false; // 미사용 시 처리 없이 리턴

            // In modify mode, any point rows already written for this order number are removed
            // before anything else, so an edited order does not keep its earlier award.
            if (IsModifyMode)
            {
                if (!string.IsNullOrEmpty(pOrder.ORDER_NO))
                {
                    var htbParam = new Hashtable();
                    htbParam.Add("ORDER_NO", pOrder.ORDER_NO);
                    this.mDao.DeleteData("Point.DeleteOrderPointItem", htbParam);
                }
            }

            // This check comes after the modify-mode delete, so an edited order that drops below
            // the minimum loses its old points and earns none. The method then returns false.
            if (pOrder.PAYMENT < MELTETIX.ModooPos.App.Properties.Settings.Default.RD_REWARD_MIN_MONEY)
                return false; // 최소 주문금액 이하

            int nPoint = 0;
            var bHaveToSave = HaveToSave(pOrder, out nPoint);

            // Nothing is written when the payment method does not qualify or when truncation
            // leaves 0 points. For example, a ratio of 1 on a 99 payment gives 0.99, which
            // truncates to 0.
            if (bHaveToSave && nPoint > 0)
            {
                // New earning rows start fully unspent (REMAINING equals CHARG) and expire
                // RD_REWARD_EXPIRE_MONTH months from now. The customer's current-point figure is
                // not recalculated here.
                var rewardPoint = new Model.RewardPoint()
                {
                    ORDER_NO = pOrder.ORDER_NO,
                    CUSTOMER_TEL_NUM = QUADARIO.CydeNia.App.Utils.StringUtil.RemoveDash(pOrder.CUSTOMER_TEL_NUM),
                    CHARG = nPoint,
                    REMAINING = nPoint,
                    STATUS = "+",
                    CREATE_DATE = DateTime.Now,
                    EXPIRE_DATE = DateTime.Now.AddMonths((int)MELTETIX.ModooPos.App.Properties.Settings.Default.RD_REWARD_EXPIRE_MONTH)
                };
                return this.mDao.InsertRewardPoint(rewardPoint);
            }

            return false;
        }
        /// <summary>
        /// 포인트 사용
        /// </summary>
        /// <param name="pOrder">포인트 사용 주문 정보</param>
        /// <returns>성공여부</returns>
        public bool UseMyPoint(QUADARIO.CydeNia.App.Model.Order pOrder)
        {
            if (!MELTETIX.ModooPos.App.Properties.Settings.Default.RD_USE_REWARD_SYSTEM)
                return false; // 미사용 시 처리 없이 리턴

            if (pOrder == null || pOrder.MPAIDPOINT < 1)
                return false; // 사용포인트 0

            // The balance is looked up by the phone number with dashes removed, the same form that
            // is stored on reward rows.
            if (SUM_RewardPoint(this.mDao, StringUtil.RemoveDash(pOrder.CUSTOMER_TEL_NUM)) < pOrder.MPAIDPOINT)
                return false; // 보유포인트 부족

            // 사용금액 내역을 달아놓기
            var recentlyAdd = new QUADARIO.CydeNia.App.Model.RewardPoint()
            {
                ORDER_NO = pOrder.ORDER_NO,
                CUSTOMER_TEL_NUM = StringUtil.RemoveDash(pOrder.CUSTOMER_TEL_NUM),
                CHARG = 0,
                REMAINING = 0,
                USEING = pOrder.MPAIDPOINT,
                STATUS = "-",
                CREATE_DATE = DateTime.Now,
                USED_DATE = DateTime.Now
            };
            // The "-" history row is written first, and earning rows are drawn down only if that
            // insert succeeds. The result returned reflects only the insert, not the draw-down.
            var SaveSuccess = this.mDao.InsertRewardPoint(recentlyAdd);

            if (SaveSuccess)
                this.SubtractEachPoint(recentlyAdd.CUSTOMER_TEL_NUM, recentlyAdd.USEING);

            return SaveSuccess;
        }

        /// <summary>
        /// Spends nPoint across the customer's earning rows in the order the DAO returns them,
        /// lowering each row's REMAINING until the amount is covered. It returns false only when no
        /// rows come back.
        /// </summary>
        private bool SubtractEachPoint(string sCustomerTelNo, int nPoint)
        {
            var rstRewards = this.mDao.SelectRewardPointList(sCustomerTelNo, true, true);

            if (rstRewards == null || rstRewards.Count < 1)
                return false;

            foreach (var rstItem in rstRewards)
            {
                var nRemain = 0;

                // Example: spending 700 against rows with 500 and 400 remaining. The first row
                // goes to 0 and 200 is still owed. The second row goes to 400 − 200 = 200, nPoint
                // becomes −200, and the loop stops.
                if (nPoint >= rstItem.REMAINING)
                {
                    nPoint -= rstItem.REMAINING;
                    nRemain = 0;
                }
                else
                {
                    nRemain = rstItem.REMAINING - nPoint;
                    // This can push nPoint below zero, which only serves to end the loop below.
                    nPoint -= rstItem.REMAINING;
                }

                this.UpdateRewardPointRemainingValue(rstItem, nRemain);

                if (nPoint <= 0)
                    break;
            }
            return true;
        }

        /// <summary>
        /// 포인트 사용반환
        /// </summary>
        /// <param name="sOrderNo">주문번호</param>
        /// <returns>성공여부</returns>
        private bool RepareEachPoint(string sOrderNo)
        {
            return RepareEachPoint(this.mDao.GetRewardPoint(sOrderNo));
        }
        /// <summary>
        /// Reverses a "-" usage row by adding its USEING amount back into earning rows. Each row
        /// gets back at most what it has lost (CHARG − REMAINING).
        /// </summary>
        private bool RepareEachPoint(Model.RewardPoint RdPnt)
        {
            if (RdPnt == null)
                return false; // 완료된 포인트 없음

            // Only usage rows with a positive amount are restored; earning rows and empty usage
            // rows are ignored.
            if (RdPnt.USEING < 1 || RdPnt.STATUS != "-")
                return false; // 사용 포인트 없음 || 사용내역 아님

            // 반환할 포인트 취득
            var rstRestoreList = this.mDao.SelectRewardPointToRepare(RdPnt.CUSTOMER_TEL_NUM, false);

            if (rstRestoreList == null || rstRestoreList.Count < 1)
                return false;

            var nRefundPoint = RdPnt.USEING;

            // 남은포인트와 적립포인트가 다른 항목부터 조회
            foreach (var rstItem in rstRestoreList)
            {
                var nRemain = 0;
                // Example: refunding 300 to a row with CHARG 500 and REMAINING 0. nIncrease is
                // 500, so REMAINING becomes 300 and nothing is left to refund.
                var nIncrease = rstItem.CHARG - rstItem.REMAINING;

                if (nRefundPoint >= nIncrease)
                {
                    nRefundPoint -= nIncrease;
                    nRemain = rstItem.REMAINING + nIncrease;
                }
                else
                {
                    nRemain = rstItem.REMAINING + nRefundPoint;
                    nRefundPoint = 0;
                }


                this.UpdateRewardPointRemainingValue(rstItem, nRemain);

                if (nRefundPoint <= 0)
                    break;
            }

            return true;
        }


        /// <summary>
        /// Writes a row's new REMAINING value. USED_DATE is stamped with the current time when the
        /// value is 0 or less, and cleared to null while points remain.
        /// </summary>
        private bool UpdateRewardPointRemainingValue(Model.RewardPoint item, int nPoint)
        {
            if (item == null)
                return false;

            var htbData = new Hashtable();
            htbData.Add("ORDER_NO", item.ORDER_NO);
            htbData.Add("REMAINING", nPoint); //남은포인트
            htbData.Add("USED_DATE", nPoint > 0 ? null : (object)DateTime.Now);

            return this.mDao.UpdateData("Point.UpdateRewardPointRemainingValue", htbData);
        }

        /// <summary>
        /// 포인트 사용 취소
        /// </summary>
        /// <param name="sOrderNo">주문번호</param>
        /// <returns>성공여부</returns>
        public bool CancelMyPont(string sOrderNo)
        {
            if (!MELTETIX.ModooPos.App.Properties.Settings.Default.RD_USE_REWARD_SYSTEM)
                return false; // 미사용 시 처리 없이 리턴

            var rstRewareDetail = this.mDao.GetRewardPoint(sOrderNo); // 해당주문건 포인트 정보 반환

            if (rstRewareDetail == null)
                return false; // 주문건에 포인트 정보가 없음.

            if (rstRewareDetail.STATUS == "E" || rstRewareDetail.STATUS == "C")
                return true; // 기존 삭제건

            // Only usage rows give points back. An earning row ("+") is just marked cancelled, and
            // what was already spent from it is left as is.
            if (rstRewareDetail.STATUS == "-")
            {
                // 사용금액 복원 처리
                this.RepareEachPoint(rstRewareDetail);
            }

            UpdateRewardStatus(sOrderNo, "C"); // 기제거건 상태값 변경
            // Recalculation uses the phone number stored on the reward row, not one taken from the
            // order.
            this.RecalcMyPoint(rstRewareDetail.CUSTOMER_TEL_NUM);              // 포인트 재계산

            return true;
        }

        /// <summary>
        /// 주문결제 포인트 대상 확인처리
        /// </summary>
        /// <param name="pOrder">포인트 적립 주문 정보</param>
        /// <returns>성공여부</returns>
        public bool RecheckPointPayMethod(QUADARIO.CydeNia.App.Model.Order pOrder)
        {
            if (!MELTETIX.ModooPos.App.Properties.Settings.Default.RD_USE_REWARD_SYSTEM)
                return false; // 미사용 시 처리 없이 리턴

            if (pOrder == null)
                return false;

            var rstReward = this.mDao.GetRewardPoint(pOrder.ORDER_NO);

            int nAddPoint = 0;
            var bIsHaveToSave = HaveToSave(pOrder, out nAddPoint);
            bool bIsHanddled = false; // 처리건에 대해 집계페이지 갱신요청

            if (bIsHaveToSave)     // 현재상태와 포인트 적립대상건이 일치
            {
                if (rstReward == null)
                {
                    // 포인트 부여대상 신규건이면
                    if (nAddPoint > 0)
                    {
                        // (마이콜에서) 포인트가 부여되어야 하는 결제 수단, 포인팅 가능 상태의 건으로 포인트 적립처리
                        var model = new QUADARIO.CydeNia.App.Model.RewardPoint()
                        {
                            ORDER_NO = pOrder.ORDER_NO,
                            CUSTOMER_TEL_NUM = StringUtil.RemoveDash(pOrder.CUSTOMER_TEL_NUM),
                            CHARG = nAddPoint,
                            REMAINING = nAddPoint,
                            STATUS = "+",
                            CREATE_DATE = DateTime.Now,
                            EXPIRE_DATE = DateTime.Now.AddMonths((int)MELTETIX.ModooPos.App.Properties.Settings.Default.RD_REWARD_EXPIRE_MONTH)
                        };

                        bIsHanddled = this.mDao.InsertRewardPoint(model);

                        // Pointing rstReward at the new model gives the recalculation below a
                        // phone number to use, since no row existed before.
                        rstReward = model;
                    }
                }
            }
            else
            {
                if (rstReward != null && !string.IsNullOrEmpty(pOrder.ORDER_NO))
                {
                    var htbParam = new Hashtable();
                    htbParam.Add("ORDER_NO", pOrder.ORDER_NO);
                    bIsHanddled = this.mDao.DeleteData("Point.DeleteOrderPointItem", htbParam);
                }

            }

            // bIsHanddled can only be true after a successful insert or delete, and both paths
            // leave rstReward non-null.
            if (bIsHanddled)
                this.RecalcMyPoint(rstReward.CUSTOMER_TEL_NUM);

            return bIsHanddled;
        }
        /// <summary>
        /// 주문건에 대한 포인트 내역 재계산
        /// </summary>
        /// <param name="sCustomer_Tel">회원(고객) 전화번호</param>
        public bool RecalcMyPoint(string sCustomer_Tel, bool bBackgroundWorker = false)
        {
            int nUsablePoint = SUM_RewardPoint(this.mDao, sCustomer_Tel, bBackgroundWorker);
            var htbData = new Hashtable();
            htbData.Add("CUSTOMER_TEL_NUM", sCustomer_Tel);
            htbData.Add("CURRPOINT", nUsablePoint);

            return this.mDao.UpdateData("Point.UpdateCustomerCurPoint", htbData);
        }

        /// <summary>
        /// 회원 포인트 강제청산
        /// 특정 회원의 적립 만기일자와 관계없이 강제로 일괄 포인트를 청산합니다.
        /// </summary>
        /// <param name="sCustomer_Tel">회원(고객) 전화번호</param>
        /// <returns>작업 성공여부</returns>
        public bool ExpireMyPoint(string sCustomer_Tel, string sExpireDate)
        {
            var htbData = new Hashtable();
            htbData.Add("CUSTOMER_TEL_NUM", sCustomer_Tel);
            htbData.Add("EXPIRE_DATE", sExpireDate);

            var bIsHandled = this.mDao.UpdateData("Point.UpdateRewardPointExpire", htbData);

            if (bIsHandled)
                bIsHandled = this.RecalcMyPoint(sCustomer_Tel);

            return bIsHandled;
        }


        private bool UpdateRewardStatus(string sOrderNo, string sStatus)
        {
            var htbData = new Hashtable();
            htbData.Add("ORDER_NO", sOrderNo);
            htbData.Add("STATUS", sStatus);
            return this.mDao.UpdateData("Point.UpdateRewardStatus", htbData);
        }

        /// <summary>
        /// 기능 미사용 시, HaveToSave에서 returns False로 초기화되는 문제 보완
        /// </summary>
        /// <param name="pOrder">주문 건</param>
        /// <param name="nPoint">주문의 부여 포인트</param>
        /// <returns>포인트 부여 대상여부</returns>
        public static bool HaveToSave(QUADARIO.CydeNia.App.Model.Order pOrder, out int nPoint)
        {
            bool bRet = false;
            // Starts at 0 so that callers get 0 points on every path that does not qualify.
            nPoint = 0;

            if (MELTETIX.ModooPos.App.Properties.Settings.Default.RD_REWARD_TARGET2_CASH && pOrder.PAYMENT_METHOD == "S")        //매출신고  현금
            {
                bRet = true;
            }

            if (MELTETIX.ModooPos.App.Properties.Settings.Default.RD_REWARD_TARGET2_CARD && pOrder.PAYMENT_METHOD == "C")  //매출신고  카드
            {
                bRet = true;
            }

            if (MELTETIX.ModooPos.App.Properties.Settings.Default.RD_REWARD_TARGET2_PRE && pOrder.PAYMENT_METHOD == "P")  //매출신고  PAYCO
            {
                bRet = true;
            }

            if (pOrder.PAYMENT_METHOD == "M")            //포인트 혼합결제일시
            {
                if (MELTETIX.ModooPos.App.Properties.Settings.Default.RD_REWARD_TARGET2_CASH && (pOrder.MPAIDCASH > 0))    //혼합결제-현금
                {
                    bRet = true;
                }
                else if (MELTETIX.ModooPos.App.Properties.Settings.Default.RD_REWARD_TARGET2_CARD && (pOrder.MPAIDCARD > 0)) //혼합결제-카드
                {
                    bRet = true;
                }
            }

            if (bRet)
            {
                // This full-payment figure is final for non-mixed orders. For mixed orders it
                // applies only when both flags are on and both cash and card were paid.
                nPoint = (int)(pOrder.PAYMENT * (MELTETIX.ModooPos.App.Properties.Settings.Default.RD_REWARD_RATIO / 100.0));

                if(pOrder.PAYMENT_METHOD == "M")
                {
                    if(!((MELTETIX.ModooPos.App.Properties.Settings.Default.RD_REWARD_TARGET2_CASH && MELTETIX.ModooPos.App.Properties.Settings.Default.RD_REWARD_TARGET2_CARD) && (pOrder.MPAIDCASH > 0 && pOrder.MPAIDCARD > 0)))
                    {
                        // Otherwise only one portion earns points, and cash is checked first.
                        // Example: MPAIDCASH 4000 at ratio 5 gives 200 points, even if PAYMENT is
                        // 10000.
                        if((MELTETIX.ModooPos.App.Properties.Settings.Default.RD_REWARD_TARGET2_CASH) && (pOrder.MPAIDCASH > 0))
                        {
                            nPoint = (int)(pOrder.MPAIDCASH * (MELTETIX.ModooPos.App.Properties.Settings.Default.RD_REWARD_RATIO / 100.0));
                        }
                        else if ((MELTETIX.ModooPos.App.Properties.Settings.Default.RD_REWARD_TARGET2_CARD) && (pOrder.MPAIDCARD > 0))
                        {
                            nPoint = (int)(pOrder.MPAIDCARD * (MELTETIX.ModooPos.App.Properties.Settings.Default.RD_REWARD_RATIO / 100.0));
                        }
                    }
                }
            }

            return bRet;
        }
    }
}
