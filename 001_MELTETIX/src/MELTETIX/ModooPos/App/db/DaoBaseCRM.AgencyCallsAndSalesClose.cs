/*
 * Writes and reads delivery-agency call records and daily sales-close records through named mapped
 * statements on the base DAO. Most methods pack their arguments into a Hashtable whose keys are
 * the statement's parameter names, then hand it to InsertData, UpdateData, insert, update or
 * mSqlMapper. The delivery-call writes built on InsertData and UpdateData report 0 on success, -1
 * when the base call returns false and -99 when an exception is caught and shown through
 * MessageBox.Error. SaveDeliveryAgencyCall first looks the order up and then chooses between
 * insert and update. The object-taking overloads unpack their model into the wide parameter-list
 * versions. Sales-close reads return null on failure, while the updateSalesClose overloads and
 * updateSalesCloseDetail have no catch and let exceptions reach their callers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model.db;
using QUADARIO.CydeNia.App.Utils;

namespace MELTETIX.ModooPos.App.db
{
    public partial class DaoBaseCRM : DaoBase
    {
        /// <summary>
        /// DELIVERY_AGENCY_CALL 테이블에서 ORDER_NO, CALL_NO로 조회
        /// </summary>
        /// <param name="ORDER_NO">ORDER_NO</param>
        /// <param name="CALL_NO">콜번호</param>
        /// <returns>DeliveryAgencyCall 조회</returns>
        public model.DeliveryAgencyCallV2 SelectDeliveryAgencyCallByOrderNoV2(string ORDER_NO, string CALL_NO)
        {
            // A null list, an empty list and a caught exception all end at the final return null.
            // A caller therefore cannot tell "no matching call" apart from a failed lookup; the
            // failure shows only through the MessageBox.Error text.
            try
            {
                var deliveryAgencyCallList = this.SelectDeliveryAgencyCallV2(ORDER_NO, CALL_NO);

                if (deliveryAgencyCallList != null && deliveryAgencyCallList.Count > 0)
                {
                    // Only the first element is returned when several rows come back for this
                    // ORDER_NO and CALL_NO. Which row is first depends on the list
                    // SelectDeliveryAgencyCallV2 yields, and any later rows are dropped.
                    var data = deliveryAgencyCallList.First();
                    return data;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] SelectDeliveryAgencyCallByOrderNoV2 - DeliveryAgency.SelectCallV2 / Exception " + ex.Message);
            }

            return null;
        }

        /// <summary>
        /// CALL_NO가 포함된 배달접수 정보 등록
        /// </summary>
        /// <param name="ORDER_NO">ORDER_NO</param>
        /// <param name="AGENCY">배달대행 업체 코드</param>
        /// <param name="CALL_NO">콜번호</param>
        /// <param name="PHONE">라이더의 전화번호</param>
        /// <param name="CHARGE">배달료(할인 전)</param>
        /// <param name="EXTRA_CHARGE">추가 할증료(기상, 우천, 프로모션 등의 할증) 우선은 0으로 하드코딩</param>
        /// <param name="TOTAL_CHARGE">배달료(할인 후)</param>
        /// <param name="COOKING_TIME">조리완료예상시간</param>
        /// <param name="MEMO">메모(라이더에게 표시됨)</param>
        /// <param name="STATUS">배달대행 진행상황 코드</param>
        /// <param name="REGISTER_TIME">배달대행 콜 접수 시간</param>
        /// <param name="ASSIGN_TIME">라이더 배차 완료 시간</param>
        /// <param name="PICKUP_TIME">라이더가 음식을 픽업한 시간</param>
        /// <param name="COMPLETE_TIME">배달 완료 시간(고객에게 배달완료)</param>
        /// <param name="AVAILABLE_COOKING_TIMES">현재 선택 가능한 배차 시간(배차딜레이 시 시간이 밀림)</param>
        /// <param name="DELIVERY_NOTICE">배달n 공지사항</param>
        /// <param name="DELIVERY_RIDER_STATUS">라이더 상태 표시</param>
        /// <param name="DELIVERY_MAN_ID">라이더 아이디</param>
        /// <param name="DELIVERY_MAN_NAME">라이더 이름</param>
        /// <param name="DELIVERY_MAN_PHONE">라이더 전화번호</param>
        public int InsertDeliveryAgencyCall(
                            string ORDER_NO, string AGENCY, string CALL_NO,
                            string CALL_NO_SUB, string PHONE, int CHARGE,
                            int EXTRA_CHARGE, int TOTAL_CHARGE, int COOKING_TIME,
                            string MEMO, string STATUS, string AVAILABLE_COOKING_TIMES,
                            string DELIVERY_RIDER_STATUS, string DELIVERY_NOTICE,
                            string DELIVERY_MAN_ID, string DELIVERY_MAN_NAME, string DELIVERY_MAN_PHONE,
                            string REGISTER_TIME, string ASSIGN_TIME, string PICKUP_TIME,
                            string COMPLETE_TIME)
        {
            // Returns 0 when InsertData reports success, -1 when it returns false and -99 when any
            // exception is caught, including one raised while building the table.
            // SaveDeliveryAgencyCall passes this code straight through to its caller.
            try
            {
                Hashtable table = new Hashtable();

                // Every column key is added only inside this block. With a null or empty ORDER_NO,
                // the table reaches InsertData with no entries at all.
                if (!string.IsNullOrEmpty(ORDER_NO)) //주문번호가 있으면
                {
                    // Keys must match the parameter names of the DeliveryAgency.InsertCall
                    // statement. Hashtable.Add throws ArgumentException on a repeated key, which
                    // would land in the catch and return -99, so each key may appear only once.
                    table.Add("ORDER_NO", ORDER_NO);
                    table.Add("AGENCY", AGENCY);
                    table.Add("CALL_NO", CALL_NO);
                    table.Add("PHONE", PHONE);
                    table.Add("CHARGE", CHARGE);
                    table.Add("EXTRA_CHARGE", EXTRA_CHARGE);
                    table.Add("TOTAL_CHARGE", TOTAL_CHARGE);
                    table.Add("COOKING_TIME", COOKING_TIME);
                    table.Add("MEMO", MEMO);
                    table.Add("STATUS", STATUS);
                    table.Add("AVAILABLE_COOKING_TIMES", AVAILABLE_COOKING_TIMES);
                    table.Add("DELIVERY_RIDER_STATUS", DELIVERY_RIDER_STATUS);
                    table.Add("DELIVERY_NOTICE", DELIVERY_NOTICE);
                    table.Add("DELIVERY_MAN_ID", DELIVERY_MAN_ID);
                    table.Add("DELIVERY_MAN_NAME", DELIVERY_MAN_NAME);
                    table.Add("DELIVERY_MAN_PHONE", DELIVERY_MAN_PHONE);
                    table.Add("REGISTER_TIME", REGISTER_TIME);
                    table.Add("ASSIGN_TIME", ASSIGN_TIME);
                    table.Add("PICKUP_TIME", PICKUP_TIME);
                    table.Add("COMPLETE_TIME", COMPLETE_TIME);
                    // CALL_NO_SUB is added last although it is the fourth parameter. Key order in
                    // a Hashtable carries no meaning, so only the key name has to match the
                    // statement.
                    table.Add("CALL_NO_SUB", CALL_NO_SUB);
                }

                bool r = this.InsertData("DeliveryAgency.InsertCall", table);



                return r ? 0 : -1;
            }
            catch (Exception ex)
            {
                // The message names both the method and DeliveryAgency.InsertCall so the failure
                // can be traced. The -99 result marks an exception, distinct from -1 for a false
                // return.
                MessageBox.Error("[DaoBaseCRM] InsertDeliveryAgencyCall - DeliveryAgency.InsertCall / Exception " + ex.Message);
                return -99;
            }
        }

        /// <summary>
        /// 배달접수정보 등록 대체 for Update
        /// </summary>
        /// <param name="deliveryAgencyCall"></param>
        /// <returns></returns>
        public int insertReplaceDeliveryAgencyCall(model.DeliveryAgencyCallV2 deliveryAgencyCall)
        {
            // Unlike InsertDeliveryAgencyCall, this path has no ORDER_NO guard and also sends
            // CREATE_DATE and UPDATE_DATE taken from the object. A null deliveryAgencyCall throws
            // NullReferenceException while the initializer reads its first property; the catch
            // handles it and the method returns -99.
            try
            {
                Hashtable table = new Hashtable
                {
                    { "ORDER_NO", deliveryAgencyCall.ORDER_NO},
                    { "AGENCY", deliveryAgencyCall.AGENCY},
                    { "CALL_NO", deliveryAgencyCall.CALL_NO},
                    { "PHONE", deliveryAgencyCall.PHONE},
                    { "CHARGE", deliveryAgencyCall.CHARGE},
                    { "EXTRA_CHARGE", deliveryAgencyCall.EXTRA_CHARGE},
                    { "TOTAL_CHARGE", deliveryAgencyCall.TOTAL_CHARGE},
                    { "COOKING_TIME", deliveryAgencyCall.COOKING_TIME},
                    { "MEMO", deliveryAgencyCall.MEMO},
                    { "STATUS", deliveryAgencyCall.STATUS},
                    { "DELIVERY_MAN_ID", deliveryAgencyCall.DELIVERY_MAN_ID},
                    { "DELIVERY_MAN_NAME", deliveryAgencyCall.DELIVERY_MAN_NAME},
                    { "DELIVERY_MAN_PHONE", deliveryAgencyCall.DELIVERY_MAN_PHONE},
                    { "REGISTER_TIME", deliveryAgencyCall.REGISTER_TIME},
                    { "ASSIGN_TIME", deliveryAgencyCall.ASSIGN_TIME},
                    { "PICKUP_TIME", deliveryAgencyCall.PICKUP_TIME},
                    { "COMPLETE_TIME", deliveryAgencyCall.COMPLETE_TIME},
                    { "CREATE_DATE", deliveryAgencyCall.CREATE_DATE},
                    { "UPDATE_DATE", deliveryAgencyCall.UPDATE_DATE},
                    { "CALL_NO_SUB", deliveryAgencyCall.CALL_NO_SUB},
                    { "AVAILABLE_COOKING_TIMES", deliveryAgencyCall.AVAILABLE_COOKING_TIMES},
                    { "DELIVERY_RIDER_STATUS", deliveryAgencyCall.DELIVERY_RIDER_STATUS},
                    { "DELIVERY_NOTICE", deliveryAgencyCall.DELIVERY_NOTICE},
				};

                // The result is whatever the base insert returns for DeliveryAgency.InsertReplace,
                // not the 0/-1 convention of the InsertData-based methods. Callers must interpret
                // it by insert's rules.
                return this.insert("DeliveryAgency.InsertReplace", table);
            }
            catch (Exception ex)
            {
                // Failures are written to the log and shown as a warning toast with a 10000
                // duration, instead of the MessageBox.Error used by the sibling call methods. The
                // method still returns -99.
                Log.Error(ex);
                ToastsManager.toastsWarning($"insertReplaceDeliveryAgencyCall : {ex.Message}", 10000);
                return -99;
            }
        }

        /// <summary>
        /// DELIVERY_AGENCY_CALL 테이블에 배달접수정보 업데이트
        /// </summary>
        /// <param name="ORDER_NO">ORDER_NO</param>
        /// <param name="AGENCY">배달대행 업체 코드</param>
        /// <param name="CALL_NO">콜번호</param>
        /// <param name="PHONE">라이더의 전화번호</param>
        /// <param name="CHARGE">배달료(할인 전)</param>
        /// <param name="EXTRA_CHARGE">추가 할증료(기상, 우천, 프로모션 등의 할증) 우선은 0으로 하드코딩</param>
        /// <param name="TOTAL_CHARGE">배달료(할인 후)</param>
        /// <param name="COOKING_TIME">조리완료예상시간</param>
        /// <param name="MEMO">메모(라이더에게 표시됨)</param>
        /// <param name="STATUS">배달대행 진행상황 코드</param>
        /// <param name="REGISTER_TIME">배달대행 콜 접수 시간</param>
        /// <param name="ASSIGN_TIME">라이더 배차 완료 시간</param>
        /// <param name="PICKUP_TIME">라이더가 음식을 픽업한 시간</param>
        /// <param name="COMPLETE_TIME">배달 완료 시간(고객에게 배달완료)</param>
        /// <param name="AVAILABLE_COOKING_TIMES">현재 선택 가능한 배차 시간(배차딜레이 시 시간이 밀림)</param>
        /// <param name="DELIVERY_NOTICE">배달n 공지사항</param>
        /// <param name="DELIVERY_RIDER_STATUS">라이더 상태 표시</param>
        /// <param name="DELIVERY_MAN_ID">라이더 아이디</param>
        /// <param name="DELIVERY_MAN_NAME">라이더 이름</param>
        /// <param name="DELIVERY_MAN_PHONE">라이더 전화번호</param>
        public int UpdateDeliveryAgencyCall(
                            string ORDER_NO, string AGENCY, string CALL_NO,
                            string CALL_NO_SUB, string PHONE, int CHARGE,
                            int EXTRA_CHARGE, int TOTAL_CHARGE, int COOKING_TIME,
                            string MEMO, string STATUS, string AVAILABLE_COOKING_TIMES,
                            string DELIVERY_RIDER_STATUS, string DELIVERY_NOTICE,
                            string DELIVERY_MAN_ID, string DELIVERY_MAN_NAME, string DELIVERY_MAN_PHONE,
                            string REGISTER_TIME, string ASSIGN_TIME, string PICKUP_TIME,
                            string COMPLETE_TIME)
        {
            // Uses the same return codes as InsertDeliveryAgencyCall: 0 when UpdateData succeeds,
            // -1 when it returns false and -99 on a caught exception.
            try
            {
                Hashtable table = new Hashtable();

                // With a null or empty ORDER_NO nothing is added, so DeliveryAgency.UpdateCallAll
                // receives an empty table.
                if (!string.IsNullOrEmpty(ORDER_NO)) //주문번호가 있으면
                {
                    // 배달대행응답처리의 경우 전체 업데이트는 하지 않도록 한다. 
                    table.Add("ORDER_NO", ORDER_NO); 
                    // AGENCY is accepted so the signature matches InsertDeliveryAgencyCall, but it
                    // is never put in the table. Every other column is sent even when its value is
                    // null, which differs from UpdateDeliveryAgencyCallValidValue, where null
                    // values are left out.
                    table.Add("CALL_NO", CALL_NO);
                    table.Add("PHONE", PHONE);
                    table.Add("CHARGE", CHARGE);
                    table.Add("EXTRA_CHARGE", EXTRA_CHARGE);
                    table.Add("TOTAL_CHARGE", TOTAL_CHARGE);
                    table.Add("COOKING_TIME", COOKING_TIME);
                    table.Add("MEMO", MEMO);
                    table.Add("STATUS", STATUS);
                    table.Add("AVAILABLE_COOKING_TIMES", AVAILABLE_COOKING_TIMES);
                    table.Add("DELIVERY_RIDER_STATUS", DELIVERY_RIDER_STATUS);
                    table.Add("DELIVERY_NOTICE", DELIVERY_NOTICE);
                    table.Add("DELIVERY_MAN_ID", DELIVERY_MAN_ID);
                    table.Add("DELIVERY_MAN_NAME", DELIVERY_MAN_NAME);
                    table.Add("DELIVERY_MAN_PHONE", DELIVERY_MAN_PHONE);
                    table.Add("REGISTER_TIME", REGISTER_TIME);
                    table.Add("ASSIGN_TIME", ASSIGN_TIME);
                    table.Add("PICKUP_TIME", PICKUP_TIME);
                    table.Add("COMPLETE_TIME", COMPLETE_TIME);
                    table.Add("CALL_NO_SUB", CALL_NO_SUB);
                }

                bool r = this.UpdateData("DeliveryAgency.UpdateCallAll", table);

                return r ? 0 : -1;
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] UpdateDeliveryAgencyCall - DeliveryAgency.UpdateCallAll / Exception " + ex.Message);
                return -99;
            }
        }

        /// <summary>
        /// DELIVERY_AGENCY_CALL 테이블에 저장 O O X
        /// </summary>
        /// <param name="ORDER_NO">ORDER_NO</param>
        /// <param name="AGENCY">배달대행 업체 코드</param>
        /// <param name="CALL_NO">콜번호</param>
        /// <param name="PHONE">라이더의 전화번호</param>
        /// <param name="CHARGE">배달료(할인 전)</param>
        /// <param name="EXTRA_CHARGE">추가 할증료(기상, 우천, 프로모션 등의 할증) 우선은 0으로 하드코딩</param>
        /// <param name="TOTAL_CHARGE">배달료(할인 후)</param>
        /// <param name="COOKING_TIME">조리완료예상시간</param>
        /// <param name="MEMO">메모(라이더에게 표시됨)</param>
        /// <param name="STATUS">배달대행 진행상황 코드</param>
        /// <param name="REGISTER_TIME">배달대행 콜 접수 시간</param>
        /// <param name="ASSIGN_TIME">라이더 배차 완료 시간</param>
        /// <param name="PICKUP_TIME">라이더가 음식을 픽업한 시간</param>
        /// <param name="COMPLETE_TIME">배달 완료 시간(고객에게 배달완료)</param>
        /// <param name="AVAILABLE_COOKING_TIMES">현재 선택 가능한 배차 시간(배차딜레이 시 시간이 밀림)</param>
        /// <param name="DELIVERY_NOTICE">배달n 공지사항</param>
        /// <param name="DELIVERY_RIDER_STATUS">라이더 상태 표시</param>
        /// <param name="DELIVERY_MAN_ID">라이더 아이디</param>
        /// <param name="DELIVERY_MAN_NAME">라이더 이름</param>
        /// <param name="DELIVERY_MAN_PHONE">라이더 전화번호</param>
        /// <returns></returns>
        public int SaveDeliveryAgencyCall(
                            string ORDER_NO, string AGENCY, string CALL_NO,
                            string CALL_NO_SUB, string PHONE, int CHARGE,
                            int EXTRA_CHARGE, int TOTAL_CHARGE, int COOKING_TIME,
                            string MEMO, string STATUS, string AVAILABLE_COOKING_TIMES,
                            string DELIVERY_RIDER_STATUS, string DELIVERY_NOTICE,
                            string DELIVERY_MAN_ID, string DELIVERY_MAN_NAME, string DELIVERY_MAN_PHONE,
                            string REGISTER_TIME, string ASSIGN_TIME, string PICKUP_TIME,
                            string COMPLETE_TIME)
        {
            // Works as an upsert decided by ORDER_NO alone. The lookup takes only ORDER_NO, so
            // CALL_NO has no influence on which branch runs, and an order that already has a row
            // goes to the update path whatever call number is passed.
            try
            {
                model.DeliveryAgencyCall deliveryAgencyCall = SelectDeliveryAgencyCallByOrderNo(ORDER_NO);

                // A null lookup result selects the insert path. Both branches return their own 0,
                // -1 or -99 code directly to the caller.
                if (deliveryAgencyCall == null)
                {
                    return InsertDeliveryAgencyCall(
                                ORDER_NO, AGENCY, CALL_NO,
                                CALL_NO_SUB, PHONE, CHARGE,
                                EXTRA_CHARGE, TOTAL_CHARGE, COOKING_TIME,
                                MEMO, STATUS, AVAILABLE_COOKING_TIMES,
                                DELIVERY_RIDER_STATUS, DELIVERY_NOTICE,
                                DELIVERY_MAN_ID, DELIVERY_MAN_NAME, DELIVERY_MAN_PHONE,
                                REGISTER_TIME, ASSIGN_TIME, PICKUP_TIME,
                                COMPLETE_TIME);
                }
                else
                {
                    return UpdateDeliveryAgencyCall(
                                ORDER_NO, AGENCY, CALL_NO,
                                CALL_NO_SUB, PHONE, CHARGE,
                                EXTRA_CHARGE, TOTAL_CHARGE, COOKING_TIME,
                                MEMO, STATUS, AVAILABLE_COOKING_TIMES,
                                DELIVERY_RIDER_STATUS, DELIVERY_NOTICE,
                                DELIVERY_MAN_ID, DELIVERY_MAN_NAME, DELIVERY_MAN_PHONE,
                                REGISTER_TIME, ASSIGN_TIME, PICKUP_TIME,
                                COMPLETE_TIME);
                }
            }
            catch (Exception ex)
            {
                // Both branch methods wrap their whole body in their own catch. This handler
                // therefore mostly sees exceptions from the SelectDeliveryAgencyCallByOrderNo
                // lookup.
                MessageBox.Error("[DaoBaseCRM] SaveDeliveryAgencyCall / Exception " + ex.Message);
            }

            // Reached only after a caught exception, so -99 here has the same meaning as the -99
            // the branch methods return themselves.
            return -99;
        }

        /// <summary>
        /// DELIVERY_AGENCY_CALL 테이블에 저장 O O O
        /// </summary>
        /// <param name="deliveryAgencyCall"></param>
        /// <returns></returns>
        public int SaveDeliveryAgencyCall(model.DeliveryAgencyCall deliveryAgencyCall)
        {
            // Unpacks the model into the 21-argument overload in its positional order, where
            // CALL_NO_SUB comes fourth. Swapping two string arguments would still compile, so the
            // order must follow the parameter list exactly. A null deliveryAgencyCall throws on
            // the first property read and ends as -99 below.
            try
            {
                return SaveDeliveryAgencyCall(
                            deliveryAgencyCall.ORDER_NO, deliveryAgencyCall.AGENCY, deliveryAgencyCall.CALL_NO,
                            deliveryAgencyCall.CALL_NO_SUB, deliveryAgencyCall.PHONE, deliveryAgencyCall.CHARGE,
                            deliveryAgencyCall.EXTRA_CHARGE, deliveryAgencyCall.TOTAL_CHARGE, deliveryAgencyCall.COOKING_TIME,
                            deliveryAgencyCall.MEMO, deliveryAgencyCall.STATUS, deliveryAgencyCall.AVAILABLE_COOKING_TIMES,
                            deliveryAgencyCall.DELIVERY_RIDER_STATUS, deliveryAgencyCall.DELIVERY_NOTICE,
                            deliveryAgencyCall.DELIVERY_MAN_ID, deliveryAgencyCall.DELIVERY_MAN_NAME, deliveryAgencyCall.DELIVERY_MAN_PHONE, 
                            deliveryAgencyCall.REGISTER_TIME, deliveryAgencyCall.ASSIGN_TIME, deliveryAgencyCall.PICKUP_TIME,
                            deliveryAgencyCall.COMPLETE_TIME);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] SaveDeliveryAgencyCall(DeliveryAgencyCall deliveryAgencyCall) / Exception " + ex.Message);
            }

            return -99;
        }

        /// <summary>
        /// DELIVERY_AGENCY_CALL 테이블에 저장된 배달접수정보 상태값을 업데이트 (배달상태가 취소로 질의가올경우 상태만 업데이트처리한다)
        /// </summary>
        /// <param name="ORDER_NO">ORDER_NO</param>
        /// <param name="STATUS">배달대행 진행상황 코드</param>
        /// <param name="REGISTER_TIME">배달대행 콜 접수 시간</param>
        /// <param name="ASSIGN_TIME">라이더 배차 완료 시간</param>
        /// <param name="PICKUP_TIME">라이더가 음식을 픽업한 시간</param>
        /// <param name="COMPLETE_TIME">배달 완료 시간(고객에게 배달완료)</param>
        public int UpdateDeliveryAgencyCallStatus(
                            string ORDER_NO, string STATUS,
                            string REGISTER_TIME = null,
                            string ASSIGN_TIME = null, string PICKUP_TIME = null,
                            string COMPLETE_TIME = null)
        {
            // ORDER_NO and STATUS are always sent. Each of the four time columns is sent only when
            // it is neither null nor empty, so an empty string counts the same as an omitted
            // argument.
            try
            {
                Hashtable table = new Hashtable();

                // ORDER_NO is not checked here, unlike the insert and the full update. A null
                // ORDER_NO goes into the table as a null entry.
                table.Add("ORDER_NO", ORDER_NO);
                table.Add("STATUS", STATUS);
                // Example: a call with STATUS, ASSIGN_TIME "" and a non-empty PICKUP_TIME yields a
                // table holding only ORDER_NO, STATUS and PICKUP_TIME.
                if(!string.IsNullOrEmpty(REGISTER_TIME))
                {
                    table.Add("REGISTER_TIME", REGISTER_TIME);
                }
                if (!string.IsNullOrEmpty(ASSIGN_TIME))
                {
                    table.Add("ASSIGN_TIME", ASSIGN_TIME);
                }
                if (!string.IsNullOrEmpty(PICKUP_TIME))
                {
                    table.Add("PICKUP_TIME", PICKUP_TIME);
                }
                if (!string.IsNullOrEmpty(COMPLETE_TIME))
                {
                    table.Add("COMPLETE_TIME", COMPLETE_TIME);
                }

                // Because absent keys mark the times this call did not supply, the same statement
                // name serves both a plain status change and a change that also stamps one or more
                // times.
                bool r = this.UpdateData("DeliveryAgency.UpdateCallStatus", table);

                return r ? 0 : -1;
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] UpdateDeliveryAgencyCallStatus - DeliveryAgency.UpdateCallStatus / Exception " + ex.Message);
                return -99;
            }
        }

        /// <summary>
        /// DELIVERY_AGENCY_CALL 테이블에 저장된 배달접수정보 업데이트(null이 아닌 값만 업데이트)
        /// </summary>
        /// <param name="deliveryAgencyCallV2"></param>
        /// <returns></returns>
        public int UpdateDeliveryAgencyCallValidValue(model.DeliveryAgencyCallV2 deliveryAgencyCallV2)
        {
            // A null argument returns -1, the same code as UpdateData returning false. Callers
            // cannot tell these two cases apart by the result alone.
            try
            {
                if(deliveryAgencyCallV2==null)
                {
                    return -1;
                }
                Hashtable table = new Hashtable();

                // ORDER_NO and CALL_NO_SUB are always sent, even when null; every other column
                // below is sent only when it has a value. AGENCY, CALL_NO, CREATE_DATE and
                // UPDATE_DATE are never sent by this method.
                table.Add("ORDER_NO", deliveryAgencyCallV2.ORDER_NO);
                table.Add("CALL_NO_SUB", deliveryAgencyCallV2.CALL_NO_SUB);

                // String columns are tested against null only, so an empty string is still put in
                // the table. UpdateDeliveryAgencyCallStatus differs here, because it skips empty
                // time strings.
                if(deliveryAgencyCallV2.PHONE!=null)
                {
                    table.Add("PHONE", deliveryAgencyCallV2.PHONE);
                }
                // Nullable numbers are tested with HasValue. A CHARGE of 0 still has a value and
                // is sent, so only null leaves a number out.
                if (deliveryAgencyCallV2.CHARGE.HasValue)
                {
                    table.Add("CHARGE", deliveryAgencyCallV2.CHARGE.Value);
                }
                if (deliveryAgencyCallV2.EXTRA_CHARGE.HasValue)
                {
                    table.Add("EXTRA_CHARGE", deliveryAgencyCallV2.EXTRA_CHARGE.Value);
                }
                if (deliveryAgencyCallV2.TOTAL_CHARGE.HasValue)
                {
                    table.Add("TOTAL_CHARGE", deliveryAgencyCallV2.TOTAL_CHARGE.Value);
                }
                if (deliveryAgencyCallV2.COOKING_TIME.HasValue)
                {
                    // The nullable itself is added here rather than .Value. Boxing a Nullable<int>
                    // that has a value boxes the underlying int, so the table holds the same boxed
                    // number the other branches produce.
                    table.Add("COOKING_TIME", deliveryAgencyCallV2.COOKING_TIME);
                }
                if(deliveryAgencyCallV2.MEMO!=null)
                {
                    table.Add("MEMO", deliveryAgencyCallV2.MEMO);
                }
                if(deliveryAgencyCallV2.STATUS!=null)
                {
                    table.Add("STATUS", deliveryAgencyCallV2.STATUS);
                }
                if(deliveryAgencyCallV2.AVAILABLE_COOKING_TIMES!=null)
                {
                    table.Add("AVAILABLE_COOKING_TIMES", deliveryAgencyCallV2.AVAILABLE_COOKING_TIMES);
                }
                if(deliveryAgencyCallV2.DELIVERY_RIDER_STATUS!=null)
                {
                    table.Add("DELIVERY_RIDER_STATUS", deliveryAgencyCallV2.DELIVERY_RIDER_STATUS);
                }
                if(deliveryAgencyCallV2.DELIVERY_NOTICE!=null)
                {
                    table.Add("DELIVERY_NOTICE", deliveryAgencyCallV2.DELIVERY_NOTICE);
                }
                if(deliveryAgencyCallV2.DELIVERY_MAN_ID!=null)
                {
                    table.Add("DELIVERY_MAN_ID", deliveryAgencyCallV2.DELIVERY_MAN_ID);
                }
                if(deliveryAgencyCallV2.DELIVERY_MAN_NAME!=null)
                {
                    table.Add("DELIVERY_MAN_NAME", deliveryAgencyCallV2.DELIVERY_MAN_NAME);
                }
                if(deliveryAgencyCallV2.DELIVERY_MAN_PHONE!=null)
                {
                    table.Add("DELIVERY_MAN_PHONE", deliveryAgencyCallV2.DELIVERY_MAN_PHONE);
                }
                if(deliveryAgencyCallV2.REGISTER_TIME!=null)
                {
                    table.Add("REGISTER_TIME", deliveryAgencyCallV2.REGISTER_TIME);
                }
                if(deliveryAgencyCallV2.ASSIGN_TIME!=null)
                {
                    table.Add("ASSIGN_TIME", deliveryAgencyCallV2.ASSIGN_TIME);
                }
                if(deliveryAgencyCallV2.PICKUP_TIME!=null)
                {
                    table.Add("PICKUP_TIME", deliveryAgencyCallV2.PICKUP_TIME);
                }
                if(deliveryAgencyCallV2.COMPLETE_TIME!=null)
                {
                    table.Add("COMPLETE_TIME", deliveryAgencyCallV2.COMPLETE_TIME);
                }

                bool r = this.UpdateData("DeliveryAgency.UpdateCall", table);

                return r ? 0 : -1;
            }
            catch (Exception ex)
            {
                MessageBox.Error($"[DaoBaseCRM] UpdateDeliveryAgencyCall - DeliveryAgency.UpdateCall / Exception {ex.Message}");
                return -99;
            }
        }

        /// <summary>
        /// DELIVERY_AGENCY_CALL 테이블 delete대신 orderId를 변경한다.
        /// </summary>
        /// <param name="ORDER_NO">ORDER_NO</param>
        public int UpdateDeliveryAgencyOrderNoToDelete(string ORDER_NO)
        {
            // Instead of deleting the row, this runs an update that replaces its order number.
            // Lookups made with the original ORDER_NO then no longer see this call record.
            try
            {
                Hashtable table = new Hashtable();

                table.Add("ORDER_NO", ORDER_NO);
                // NEW_ORDER_NO is ORDER_NO, then the local time as 14 digits in yyyyMMddHHmmss
                // form (24-hour clock), then ShortGuid.NewGuid().Value. For an ORDER_NO of "A100",
                // the result starts with "A100", continues with 14 digits and ends with the
                // ShortGuid text. The time part alone would repeat for two renames within one
                // second, and the ShortGuid value follows it.
                table.Add("NEW_ORDER_NO", $"{ORDER_NO}{DateTime.Now.ToString("yyyyMMddHHmmss")}{ShortGuid.NewGuid().Value}");

                bool r = this.UpdateData("DeliveryAgency.UpdteOrderNo", table);

                return r ? 0 : -1;
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] UpdateDeliveryAgencyOrderNoToDelete - DeliveryAgency.UpdteOrderNo / Exception " + ex.Message);
                return -99;
            }
        }

        /// <summary>
        /// DELIVERY_AGENCY_CALL 테이블에 저장된 배달접수정보 상태값을 업데이트 O X X 
        /// </summary>
        /// <param name="deliveryAgencyCall"></param>
        /// <returns></returns>
        public int UpdateDeliveryAgencyCallStatus(model.DeliveryAgencyCall deliveryAgencyCall)
        {
            // Forwards only ORDER_NO and STATUS. The four explicit nulls mean no time key reaches
            // UpdateCallStatus. A null deliveryAgencyCall throws while its properties are read and
            // returns -99.
            try
            {
                return UpdateDeliveryAgencyCallStatus(
                            deliveryAgencyCall.ORDER_NO, deliveryAgencyCall.STATUS,
                            null,
                            null, null,
                            null);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] UpdateDeliveryAgencyCallStatus / Exception " + ex.Message);
            }

            return -99;
        }

        /// <summary>
        /// 당일정산정보 입력
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        private int insertSalesClose(Hashtable hashtable)
        {
            // Private core behind the public overload: it returns what the base insert returns for
            // TSalesClose.insertSalesClose, or -99 after an error toast.
            try
            {
                return this.insert("TSalesClose.insertSalesClose", hashtable);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError($"insertSalesClose{Environment.NewLine}{ex.Message}", 10000);
                return -99;
            }
        }

        /// <summary>
        /// 당일정산정보 입력
        /// </summary>
        /// <param name="sales_close_date"></param>
        /// <param name="sales_vault_cash_open"></param>
        /// <returns></returns>
        public int insertSalesClose(
            string sales_close_date,
            int sales_vault_cash_open
        )
        {
            try
            {
                // Starts a day's close record with just its date and the opening vault cash. All
                // other sales_close columns come from the statement or from later updateSalesClose
                // calls. sales_close_date is passed through as given, with no format check here.
                Hashtable hashtable = new Hashtable
                {
                    { "sales_close_date", sales_close_date },
                    { "sales_vault_cash_open", sales_vault_cash_open }
                };

                // The inner method catches its own exceptions and returns -99. This catch would
                // only see failures from building the two-entry table.
                return this.insertSalesClose(hashtable);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError($"insertSalesClose{Environment.NewLine}{ex.Message}", 10000);
                return -99;
            }
        }

        /// <summary>
        /// sales_close_date로 당일정산내역을 구합니다.
        /// </summary>
        /// <param name="sales_close_date"></param>
        /// <returns></returns>
        public TSalesClose getSalesCloseBySalesCloseDate(string sales_close_date)
        {
            // Any exception yields a warning toast and null. A null result therefore does not by
            // itself mean that no close record exists for the date.
            try
            {
                return this.mSqlMapper.QueryForObject<TSalesClose>("TSalesClose.getSalesCloseBySalesCloseDate", new Hashtable { { "sales_close_date", sales_close_date } });
            }
            catch (Exception ex)
            {
                ToastsManager.toastsWarning($"getLastSalesClose : {ex.Message}", 10000);
            }

            return null;
        }

        /// <summary>
        /// sales_close_date의 한 건의 당일정산 정보 가져옴
        /// </summary>
        /// <param name="sales_close_date"></param>
        /// <returns></returns>
        public SalesCloseItem getSalesClosedItemBySalesCloseDate(string sales_close_date)
        {
            try
            {
                // A missing record or a null flag becomes "N" before the check, so
                // StringUtils.isUse is never handed null. Only a flag it accepts leads to an item;
                // in every other case the method returns null.
                TSalesClose salesClose = this.getSalesCloseBySalesCloseDate(sales_close_date);

                if (StringUtils.isUse(salesClose?.sales_close_flag ?? "N", false))
                {
                    // DetailData holds the detail rows for the same date, copied into a new List
                    // by ToList. If the detail query returns null, the ?. leaves DetailData null
                    // rather than an empty list.
                    return new SalesCloseItem
                    {
                        SalesDate = sales_close_date,
                        Data = salesClose,
                        DetailData = this.getSalesCloseDetailBySalesCloseDate(sales_close_date)?.ToList()
                    };
                }
            }
            catch (Exception ex)
            {
                ToastsManager.toastsWarning($"getLastSalesClose : {ex.Message}", 10000);
            }

            return null;
        }

        /// <summary>
        /// 직전 당일정산내역을 구합니다.
        /// </summary>
        /// <returns></returns>
        public TSalesClose getLastSalesClose()
        {
            try
            {
                // The statement takes no parameters, so null is passed as the parameter object.
                // Which record counts as the last one is decided entirely by the statement.
                return this.mSqlMapper.QueryForObject<TSalesClose>("TSalesClose.getLastSalesClose", null);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsWarning($"getLastSalesClose : {ex.Message}", 10000);
            }

            return null;
        }

        /// <summary>
        /// 직전 날짜를 구합니다.
        /// </summary>
        /// <returns></returns>
        public string getLastSalesCloseDate()
        {
            try
            {
                // Returns only the date string, not the whole record. The catch also yields null.
                return this.mSqlMapper.QueryForObject<string>("TSalesClose.getLastSalesCloseDate", null);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsWarning($"getLastSalesCloseDate : {ex.Message}", 10000);
            }

            return null;
        }

        /// <summary>
        /// year년의 일자의 정산을 가져옴
        /// </summary>
        /// <param name="year">년</param>
        /// <param name="sales_close_flag">정산여부</param>
        /// <returns></returns>
        public IList<TSalesClose> selectSalesCloseYearMonth(int year, int? month, string sales_close_flag = null)
        {
            try
            {
                // YYYYMM is the year zero-padded to four digits, an optional two-digit month and a
                // trailing %. Example: year 2000 with month 3 gives "200003%", and with month null
                // gives "2000%", which covers the whole year. D4 only pads, so a year of 12345
                // stays five digits.
                Hashtable hashtable = new Hashtable
                {
                    {
                        "YYYYMM",
                        string.Format(
                            "{0}{1}%",
                            year.ToString("D4"),
                            month?.ToString("D2") ?? string.Empty
                        )
                    }
                };

                // The flag filter is optional. When no flag is given the key is absent rather than
                // null, so the statement can tell from the key's presence whether to filter.
                if (sales_close_flag != null)
                {
                    hashtable.Add("sales_close_flag", sales_close_flag);
                }

                // On an exception the method returns null, not an empty list. Callers must check
                // for null before iterating.
                return this.mSqlMapper.QueryForList<TSalesClose>("TSalesClose.selectSalesCloseDateByYearMonth", hashtable);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsWarning($"selectSalesCloseYearMonth : {ex.Message}", 10000);
            }

            return null;
        }

        /// <summary>
        /// 당일정산정보 수정
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        public bool updateSalesClose(Hashtable hashtable)
        {
            // No try/catch here, so a failure in the base update reaches the caller.
            // updateSalesCloseFlag catches it and turns it into false.
            return this.update("TSalesClose.updateSalesClose", hashtable);
        }

        public bool updateSalesClose(TSalesClose salesClose)
        {
            // Copies every sales_close column of the object, from the flag and end date through
            // all amount/count pairs to both vault cash values, so a full-record update sends all
            // of them. Nothing here catches, so a null salesClose throws NullReferenceException to
            // the caller.
            Hashtable hashtable = new Hashtable()
            {
                { "sales_close_date", salesClose.sales_close_date },
                { "sales_close_flag", salesClose.sales_close_flag },
                { "sales_end_date", salesClose.sales_end_date },
                { "sales_total_amount", salesClose.sales_total_amount },
                { "sales_total_count", salesClose.sales_total_count },
                { "sales_amount", salesClose.sales_amount },
                { "sales_count", salesClose.sales_count },
                { "sales_cancel_amount", salesClose.sales_cancel_amount },
                { "sales_cancel_count", salesClose.sales_cancel_count },
                { "sales_cash_amount", salesClose.sales_cash_amount },
                { "sales_cash_count", salesClose.sales_cash_count },
                { "sales_card_amount", salesClose.sales_card_amount },
                { "sales_card_count", salesClose.sales_card_count },
                { "sales_simple_amount", salesClose.sales_simple_amount },
                { "sales_simple_count", salesClose.sales_simple_count },
                { "sales_fintech_amount", salesClose.sales_fintech_amount },
                { "sales_fintech_count", salesClose.sales_fintech_count },
                { "sales_prepaid_amount", salesClose.sales_prepaid_amount },
                { "sales_prepaid_count", salesClose.sales_prepaid_count },
                { "sales_unpaid_amount", salesClose.sales_unpaid_amount },
                { "sales_unpaid_count", salesClose.sales_unpaid_count },
                { "sales_discount_amount", salesClose.sales_discount_amount },
                { "sales_discount_count", salesClose.sales_discount_count },
                { "sales_point_earn_amount", salesClose.sales_point_earn_amount },
                { "sales_point_earn_count", salesClose.sales_point_earn_count },
                { "sales_point_use_amount", salesClose.sales_point_use_amount },
                { "sales_point_use_count", salesClose.sales_point_use_count },
                { "sales_vault_cash_open", salesClose.sales_vault_cash_open },
                { "sales_vault_cash_close", salesClose.sales_vault_cash_close }
            };

            return this.updateSalesClose(hashtable);
        }

        /// <summary>
        /// 당일정산정보 마감상태를 수정
        /// </summary>
        /// <param name="sales_close_date"></param>
        /// <param name="sales_close_flag"></param>
        /// <returns></returns>
        public bool updateSalesCloseFlag(string sales_close_date, string sales_close_flag)
        {
            try
            {
                // The same TSalesClose.updateSalesClose statement receives only the date and flag
                // keys here. It is therefore fed both this two-key table and the full table from
                // the TSalesClose overload.
                return this.updateSalesClose(new Hashtable
                {
                    { "sales_close_date", sales_close_date },
                    { "sales_close_flag", sales_close_flag }
                });
            }
            catch (Exception ex)
            {
                ToastsManager.toastsWarning($"updateSalesCloseFlag : {ex.Message}", 10000);
            }

            // Reached only after a caught exception. A false returned by the update itself is
            // passed back from inside the try.
            return false;
        }

        /// <summary>
        /// 당일정산상세정보 입력
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        public int insertSalesCloseDetail(Hashtable hashtable)
        {
            try
            {
                // Returns the base insert result for TSalesClose.insertSalesCloseDetail, or -99
                // after an error toast.
                return this.insert("TSalesClose.insertSalesCloseDetail", hashtable);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError($"insertSalesCloseDetail{Environment.NewLine}{ex.Message}", 10000);
                return -99;
            }
        }

        /// <summary>
        /// 당일정산상세정보 입력
        /// </summary>
        /// <param name="salesCloseDetail"></param>
        /// <returns></returns>
        public int insertSalesCloseDetail(TSalesCloseDetail salesCloseDetail)
        {
            try
            {
                // Besides sales_close_date, a detail row carries order_category and order_from,
                // then the same amount/count pairs as the close record. It has no close flag, end
                // date or vault cash. A null salesCloseDetail throws inside the try and returns
                // -99.
                Hashtable hashtable = new Hashtable()
                {
                    { "sales_close_date", salesCloseDetail.sales_close_date },
                    { "order_category", salesCloseDetail.order_category },
                    { "order_from", salesCloseDetail.order_from },
                    { "sales_total_amount", salesCloseDetail.sales_total_amount },
                    { "sales_total_count", salesCloseDetail.sales_total_count },
                    { "sales_amount", salesCloseDetail.sales_amount },
                    { "sales_count", salesCloseDetail.sales_count },
                    { "sales_cancel_amount", salesCloseDetail.sales_cancel_amount },
                    { "sales_cancel_count", salesCloseDetail.sales_cancel_count },
                    { "sales_cash_amount", salesCloseDetail.sales_cash_amount },
                    { "sales_cash_count", salesCloseDetail.sales_cash_count },
                    { "sales_card_amount", salesCloseDetail.sales_card_amount },
                    { "sales_card_count", salesCloseDetail.sales_card_count },
                    { "sales_simple_amount", salesCloseDetail.sales_simple_amount },
                    { "sales_simple_count", salesCloseDetail.sales_simple_count },
                    { "sales_fintech_amount", salesCloseDetail.sales_fintech_amount },
                    { "sales_fintech_count", salesCloseDetail.sales_fintech_count },
                    { "sales_prepaid_amount", salesCloseDetail.sales_prepaid_amount },
                    { "sales_prepaid_count", salesCloseDetail.sales_prepaid_count },
                    { "sales_unpaid_amount", salesCloseDetail.sales_unpaid_amount },
                    { "sales_unpaid_count", salesCloseDetail.sales_unpaid_count },
                    { "sales_discount_amount", salesCloseDetail.sales_discount_amount },
                    { "sales_discount_count", salesCloseDetail.sales_discount_count },
                    { "sales_point_earn_amount", salesCloseDetail.sales_point_earn_amount },
                    { "sales_point_earn_count", salesCloseDetail.sales_point_earn_count },
                    { "sales_point_use_amount", salesCloseDetail.sales_point_use_amount },
                    { "sales_point_use_count", salesCloseDetail.sales_point_use_count }
                };

                // The Hashtable overload catches its own exceptions and returns -99. This catch
                // mostly handles a null argument.
                return this.insertSalesCloseDetail(hashtable);
            }
            catch (Exception ex)
            {
                ToastsManager.toastsError($"insertSalesCloseDetail{Environment.NewLine}{ex.Message}", 10000);
                return -99;
            }
        }

        /// <summary>
        /// 당일정산상세정보 수정
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        public bool updateSalesCloseDetail(Hashtable hashtable)
        {
            // Like updateSalesClose(Hashtable), this has no try/catch, so exceptions from the base
            // update propagate to the caller.
            return this.update("TSalesClose.updateSalesCloseDetail", hashtable);
        }
    }
}
