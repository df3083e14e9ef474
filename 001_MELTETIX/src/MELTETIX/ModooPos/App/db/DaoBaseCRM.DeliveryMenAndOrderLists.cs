/*
 * Maps delivery staff, delivery areas and buildings, goods, orders, delivery state changes, driver
 * settlement lists and customer lookups onto named mapped SQL statements run through mSqlMapper or
 * the base-class helpers. Almost every method follows one path: it packs its inputs into a
 * Hashtable keyed by column-style names, runs a single statement, catches any exception, shows its
 * message with MessageBox.Error, and returns a sentinel instead of throwing. Queries return null
 * on failure, writes return false, and row-count deletes return -99. Typed overloads build the
 * table from a model object or from optional arguments and then delegate to the Hashtable
 * overload. The three delivery state methods clear the caller's table once they finish.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MELTETIX.ModooPos.App.common;
using QUADARIO.CydeNia.App.Model;

namespace MELTETIX.ModooPos.App.db
{
    /// <summary>
    /// SqlMapper.xml - 공통으로 사용될 로직 처리
    /// </summary>
    public partial class DaoBaseCRM : DaoBase
    {
        #region Goods

        /// <summary>
        /// Goods에 GSP_CODE_ORIGIN에 따른 정보를 가져온다.
        /// </summary>
        /// <param name="strGoodsCode"></param>
        /// <returns></returns>
        public Goods GetGood(string strGoodsCode)
        {
            // Returns a Goods only when "Manager.SelectGood" yields exactly one row for
            // GOODS_CODE. A null list, zero rows, two or more rows and any exception all give
            // null, so a caller cannot tell "not found" from "ambiguous" or "failed". Index 0 is
            // read only after the count check has passed.
            IList<Goods> list = null;
            try
            {
                Hashtable ht = new Hashtable();
                ht.Add("GOODS_CODE", strGoodsCode);

                list = mSqlMapper.QueryForList<Goods>("Manager.SelectGood", ht);

                if (list == null) return null;
                if (list.Count != 1) return null;
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] Manager.SelectGood / Exception " + ex.Message);
                return null;
            }

            return list[0];
        }

        #endregion

        #region DeliveryMan

        /// <summary>
        ///  기사 리스트 가져오기
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public IList<DeliveryMan> getDeliveryManList(Hashtable ht)
        {
            // Stays null when the query throws, so a null return from this method marks a failure
            // caught below.
            IList<DeliveryMan> ilRetVal = null;

            try
            {
                // The keys are tested in a fixed order. A non-null EMPLOYEE_NAME wins even when
                // EMPLOYEE_PHONE_NO is also set, so a table holding both searches by name only.
                // With neither key, "Manager.SelectDeliveryMan" receives the whole table,
                // including any other keys such as STATUS. A null ht throws on this indexer, and
                // the catch turns that into a null return.
                if (ht["EMPLOYEE_NAME"] != null)
                {
                    ilRetVal = (IList<DeliveryMan>)mSqlMapper.QueryForList<DeliveryMan>("Manager.SelectNameDeliveryMan", ht);
                }
                else if (ht["EMPLOYEE_PHONE_NO"] != null)
                {
                    ilRetVal = (IList<DeliveryMan>)mSqlMapper.QueryForList<DeliveryMan>("Manager.SelectPnoDeliveryMan", ht);
                }
                else
                {
                    ilRetVal = (IList<DeliveryMan>)mSqlMapper.QueryForList<DeliveryMan>("Manager.SelectDeliveryMan", ht);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] Manager.getDeliveryManList / Exception " + ex.Message);
            }

            return ilRetVal;
        }

        /** 영업 마감할 때 운전수 월 정산을 위한 100 직원 검색 용 */
        /// <summary>
        ///  기사 리스트 가져오기
        /// </summary>
        /// <param name="STATUS">Y</param>
        /// <returns></returns>
        public IList<DeliveryMan> getDeliveryManList(string STATUS = "Y")
        {
            // Runs the same statement as the Hashtable overload's fallback branch, but with STATUS
            // as the only parameter. A call with no arguments binds to this overload and asks for
            // STATUS "Y".
            Hashtable param = new Hashtable() { { "STATUS", STATUS } };

            try
            {

                return mSqlMapper.QueryForList<DeliveryMan>("Manager.SelectDeliveryMan", param);

            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] Manager.getDeliveryManList / Exception " + ex.Message);
            }

            return null;
        }

        /// <summary>
        ///  기사 리스트 가져오기 (정렬)
        /// </summary>
        /// <param name="strColumn">정렬할 컬럼</param>
        /// <param name="bAsc">오름차순</param>
        /// <param name="strSTATUS">'Y' : 재직중, 'N' : 퇴직자</param>
        /// <returns></returns>
        /// 
        public IList<DeliveryMan> selectDeliveryManOrderBy(string strColumn, bool bAsc, string strSTATUS = "Y")
        {
            Hashtable ht = new Hashtable();

            try
            {
                // SORT_METHOD becomes the literal "ASC" or "DESC" taken from bAsc. For example,
                // ("EMPLOYEE_NAME", false) sends ORDER_COLUMN "EMPLOYEE_NAME" and SORT_METHOD
                // "DESC". strColumn is passed on unchanged, and the mapping alone decides how it
                // is applied.
                ht.Add("STATUS", strSTATUS);
                ht.Add("ORDER_COLUMN", strColumn);
                ht.Add("SORT_METHOD", bAsc ? "ASC" : "DESC");

                IList<DeliveryMan> ilRetVal = (IList<DeliveryMan>)mSqlMapper.QueryForList<DeliveryMan>("Manager.SelectDeliveryManOrderBy", ht);

                return ilRetVal;
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] Manager.SelectDeliveryManOrderBy / Exception " + ex.Message);
            }

            return null;
        }

        public DeliveryMan getDeliveryManInfo(string sEMPID)
        {
            //OLAP의 직원관리 등록번호 키 값임
            IList<DeliveryMan> ilRetVal = null;
            try
            {
                Hashtable ht = new Hashtable();
                ht.Add("EMPLOYEE_NO", sEMPID);

                // Looks the driver up by EMPLOYEE_NO.
                ilRetVal = (IList<DeliveryMan>)mSqlMapper.QueryForList<DeliveryMan>("Manager.SelectDeliveryManInfo", ht);
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] Manager.SelectDeliveryManInfo / Exception " + e.Message);
            }
            // Checked after the try, so a failed query (ilRetVal still null), no match or
            // duplicate rows all become null. Only a unique match is returned.
            if (ilRetVal != null && ilRetVal.Count == 1)
            {
                return ilRetVal[0];
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Follows the same one-row rule as getDeliveryManInfo. The key here is EX_DELIVERY_MAN_ID,
        /// and the statement comes from the "Delivery" group rather than "Manager".
        /// </summary>
        public DeliveryMan SelectMybellDMFromExDMID(string sExDMID)
        {
            IList<DeliveryMan> ilRetVal = null;
            try
            {
                Hashtable ht = new Hashtable();
                ht.Add("EX_DELIVERY_MAN_ID", sExDMID);

                ilRetVal = (IList<DeliveryMan>)mSqlMapper.QueryForList<DeliveryMan>("Delivery.SelectMybellDMFromExDMID", ht);
            }
            catch (Exception e)
            {
                MessageBox.Error("[DaoBaseCRM] Delivery.SelectMybellDMFromExDMID / Exception " + e.Message);
            }
            if (ilRetVal != null && ilRetVal.Count == 1)
            {
                return ilRetVal[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Reads SEQ from the first row of "Manager.SelectMaxEmployeeNo", which runs with a null
        /// parameter object. The outcomes differ by case. A null or empty result returns 1. A row
        /// whose SEQ prints as "17" returns 17. A row without a SEQ key keeps the initial 0. An
        /// exception in the query or in the parse shows the error box and also returns 0, so
        /// callers that expect a positive number must handle 0 on its own.
        /// </summary>
        public int getMaxEmployeeNo()
        {
            int nRet = 0;

            try
            {
                IList<Hashtable> result = SelectData("Manager.SelectMaxEmployeeNo", null);

                if (result == null || result.Count < 1)
                {
                    nRet = 1;
                    return nRet;
                }

                Hashtable ht = result[0];
                if (ht != null && ht.ContainsKey("SEQ"))
                {
                    // The column value goes through ToString and then int.Parse, so it must print
                    // as a plain integer. A text such as "17.0" makes int.Parse throw, and the
                    // catch turns that into 0.
                    string sRet = ht["SEQ"].ToString();
                    nRet = int.Parse(sRet);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Error("getMaxEmployeeNo / Exception " + ex.Message);
            }

            return nRet;
        }

        /// <summary>
        /// 기사 입력
        /// </summary>
        /// <param name="mdlDeliveryMan"></param>
        /// <returns></returns>
        public bool InsertDeliveryMan(DeliveryMan mdlDeliveryMan)
        {
            bool bRet = false;

            try
            {
                Hashtable ht = new Hashtable();
                // Copies seven DeliveryMan properties into the table under their own names. A null
                // property still gets its key, with a null value. A null mdlDeliveryMan throws on
                // this first Add, and the catch reports it and returns false, just like a database
                // error.
                ht.Add("EMPLOYEE_NO", mdlDeliveryMan.EMPLOYEE_NO);
                ht.Add("EMPLOYEE_NAME", mdlDeliveryMan.EMPLOYEE_NAME);
                ht.Add("EMPLOYEE_PHONE_NO", mdlDeliveryMan.EMPLOYEE_PHONE_NO);
                ht.Add("EMPLOYEE_MEMO", mdlDeliveryMan.EMPLOYEE_MEMO);
                ht.Add("EMPLOYEE_WORK", mdlDeliveryMan.EMPLOYEE_WORK);
                ht.Add("EX_DELIVERY_MAN_ID", mdlDeliveryMan.EX_DELIVERY_MAN_ID);
                ht.Add("EMPLOYEE_TYPE", mdlDeliveryMan.EMPLOYEE_TYPE);

                mSqlMapper.Insert("Manager.InsertDeliveryMan", ht);

                // Set only when Insert returns without throwing. Insert's return value is not
                // inspected.
                bRet = true;
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] Manager.InsertDeliveryMan / Exception " + ex.Message);
                return false;
            }

            return bRet;
        }

        /// <summary>
        /// 기사 수정
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public bool UpdateDeliveryMan(Hashtable ht)
        {
            bool bRet = false;

            try
            {
                // ht goes to "Manager.UpdateDeliveryMan" unchanged, so the caller must supply
                // every key the mapping reads. A true result only means no exception was thrown,
                // not that any row changed.
                mSqlMapper.Update("Manager.UpdateDeliveryMan", ht);

                bRet = true;
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] Manager.UpdateDeliveryMan / Exception " + ex.Message);
                return false;
            }

            return bRet;
        }

        /// <summary>
        /// 기사 퇴사 처리
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public bool QuitDeliveryMan(Hashtable ht)
        {
            bool bRet = false;

            try
            {
                // Marks the driver as quit with an update statement rather than a delete. It takes
                // the caller's table as is and follows the same true/false convention as
                // UpdateDeliveryMan.
                mSqlMapper.Update("Manager.QuitDeliveryMan", ht);

                bRet = true;
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] Manager.UpdateDeliveryMan / Exception " + ex.Message);
                return false;
            }

            return bRet;
        }
        #endregion

        #region DeliveryArea

        /// <summary>
        /// 배송행정동 정보 가져오기 
        /// </summary>
        public IList<DeliveryArea> getDeliveryAreas(Hashtable ht)
        {
            IList<DeliveryArea> ilRetVal = null;
            try
            {
                // The caller's table goes through unchanged as the filter. The catch returns null
                // directly, which gives the same result as the other list getters that leave their
                // variable null.
                ilRetVal = (IList<DeliveryArea>)mSqlMapper.QueryForList<DeliveryArea>("Manager.SelectDeliveryAreas", ht);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] Manager.SelectDeliveryAreas / Exception " + ex.Message);
                return null;
            }

            return ilRetVal;
        }

        /// <summary>
        /// 배송행정동 입력
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public bool InsertDeliveryArea(Hashtable ht)
        {
            bool bRetVal = false;

            try
            {
                // Returns true once Insert completes without an exception. Whatever Insert returns
                // is ignored.
                mSqlMapper.Insert("Manager.InsertDeliveryArea", ht);

                bRetVal = true;
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] Manager.InsertDeliveryArea / Exception " + ex.Message);
                return false;
            }

            return bRetVal;
        }

        public bool InsertDeliveryArea(DeliveryArea deliveryArea)
        {
            try
            {
                // Builds a fixed table of 14 keys from the DeliveryArea and delegates to the
                // Hashtable overload, which has its own catch and error box. This outer catch only
                // sees failures while the table is built, such as a null deliveryArea. Every key
                // is present even when its property is null, so the mapping always receives all 14
                // parameters.
                return InsertDeliveryArea(new Hashtable
                {
                    { "DELIVERY_AREA_CODE"      , deliveryArea.DELIVERY_AREA_CODE   },
                    { "DELIVERY_AREA_TITLE"     , deliveryArea.DELIVERY_AREA_TITLE  },
                    { "DISPLAY_ADDR"            , deliveryArea.DISPLAY_ADDR         },
                    { "ZIPCODE"                 , deliveryArea.ZIPCODE              },
                    { "DELIVERY_AREA_ADDRESS_1" , deliveryArea.DELIVERY_AREA_ADDRESS_1  },
                    { "DELIVERY_AREA_ADDRESS_2" , deliveryArea.DELIVERY_AREA_ADDRESS_2  },
                    { "NEW_ZIPCODE"             , deliveryArea.NEW_ZIPCODE          },
                    { "ROAD_NAME_ADDRESS_1"     , deliveryArea.ROAD_NAME_ADDRESS_1  },
                    { "ROAD_NAME_ADDRESS_2"     , deliveryArea.ROAD_NAME_ADDRESS_2  },
                    { "EXT_SIDO"                , deliveryArea.EXT_SIDO             },
                    { "EXT_SIGUNGU"             , deliveryArea.EXT_SIGUNGU          },
                    { "EXT_UPMYONDONG"          , deliveryArea.EXT_UPMYONDONG       },
                    { "EXT_RI"                  , deliveryArea.EXT_RI               },
                    { "DELIVERY_AREA_GUBUN"     , deliveryArea.DELIVERY_AREA_GUBUN  },
                });
            }
            catch (Exception e)
            {
                MessageBox.Error("InsertDeliveryArea / Exception " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// 배송행정동 수정
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public bool UpdateDeliveryArea(Hashtable ht)
        {
            bool bRetVal = false;

            try
            {
                // Passes the caller's table as is. True means only that Update did not throw.
                mSqlMapper.Update("Manager.UpdateDeliveryArea", ht);

                bRetVal = true;
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] Manager.UpdateDeliveryArea / Exception " + ex.Message);
                return false;
            }

            return bRetVal;
        }

        public int DeleteDeliveryArea(Hashtable hashtable)
        {
            try
            {
                // Returns the affected-row count from Delete, so 0 means nothing matched. -99
                // appears only after an exception, which lets callers tell a failure apart from an
                // empty delete.
                return mSqlMapper.Delete("Manager.DeleteDeliveryAreas", hashtable);
            }
            catch (Exception e)
            {
                MessageBox.Error("DeleteDeliveryArea / Exception " + e.Message);
                return -99;
            }
        }

        /// <summary>
        /// A call with no arguments binds here, because the Hashtable overload needs one argument.
        /// </summary>
        public int DeleteDeliveryArea(string DELIVERY_AREA_CODE = null, string DELIVERY_AREA_GUBUN = null)
        {
            try
            {
                // Only non-null arguments become keys. DeleteDeliveryArea("A01") sends one key,
                // and a call with no arguments sends an empty table. Which rows an empty table
                // removes is decided entirely by the "Manager.DeleteDeliveryAreas" mapping.
                // Exceptions inside the delegated call are reported by that overload. This catch
                // covers only building the table.
                Hashtable hashtable = new Hashtable();
                if (DELIVERY_AREA_CODE != null)
                {
                    hashtable.Add("DELIVERY_AREA_CODE", DELIVERY_AREA_CODE);
                }
                if (DELIVERY_AREA_GUBUN != null)
                {
                    hashtable.Add("DELIVERY_AREA_GUBUN", DELIVERY_AREA_GUBUN);
                }
                return DeleteDeliveryArea(hashtable);
            }
            catch (Exception e)
            {
                MessageBox.Error("DeleteDeliveryArea / Exception " + e.Message);
                return -99;
            }
        }
        public int deleteAllDeliveryAreasBuilding(int BUILDING_SEPARATE = 1024)
        {
            try
            {
                // BUILDING_SEPARATE is sent as an int and defaults to 1024 when omitted. The
                // method returns the deleted-row count, or -99 after an exception.
                return mSqlMapper.Delete("Manager.DeleteAllDeliveryAreasBuilding",
                    new Hashtable() { { "BUILDING_SEPARATE", BUILDING_SEPARATE } });
            }
            catch (Exception e)
            {
                MessageBox.Error("deleteAllDeliveryAreasBuilding / Exception " + e.Message);
                return -99;
            }
        }
        /// <summary>
        /// 건물 입력
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public bool InsertDeliveryBuilding(Hashtable ht)
        {
            bool bRetVal = false;

            try
            {
                // Returns true once Insert completes without an exception. The insert's own result
                // is not inspected.
                mSqlMapper.Insert("Manager.InsertDeliveryBuilding", ht);

                bRetVal = true;
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] Manager.InsertDeliveryBuilding / Exception " + ex.Message);
                return false;
            }

            return bRetVal;
        }

        public bool InsertDeliveryBuilding(DeliveryBuilding deliveryBuilding)
        {
            try
            {
                // Sends eight DeliveryBuilding properties, each present even when null. It
                // delegates the same way as InsertDeliveryArea(DeliveryArea), so the inner
                // overload reports database errors and this catch reports a null deliveryBuilding.
                return InsertDeliveryBuilding(new Hashtable
                {
                    { "ADDRESS_GUBUN"               , deliveryBuilding.ADDRESS_GUBUN            },
                    { "BUILDING_TYPE"               , deliveryBuilding.BUILDING_TYPE            },
                    { "NAME_ALIAS"                  , deliveryBuilding.NAME_ALIAS               },
                    { "NAME"                        , deliveryBuilding.NAME                     },
                    { "ZIPCODE"                     , deliveryBuilding.ZIPCODE                  },
                    { "ADDRESS_1"                   , deliveryBuilding.ADDRESS_1                },
                    { "ADDRESS_2"                   , deliveryBuilding.ADDRESS_2                },
                    { "ADDRESS_BUNJI_DORO"          , deliveryBuilding.ADDRESS_BUNJI_DORO       },
                });
            }
            catch (Exception e)
            {
                MessageBox.Error("InsertDeliveryBuilding / Exception " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// 건물 업데이트
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public bool UpdateDeliveryBuilding(Hashtable ht)
        {
            bool bRetVal = false;

            try
            {
                // Passes the caller's table unchanged. True means only that Update did not throw.
                mSqlMapper.Update("Manager.UpdateDeliveryBuilding", ht);

                bRetVal = true;
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] Manager.UpdateDeliveryBuilding / Exception " + ex.Message);
                return false;
            }

            return bRetVal;
        }

        /// <summary>
        /// 배송건물 삭제
        /// </summary>
        /// <param name="ht">검색 파라미터</param>
        /// <returns></returns>
        public bool DeleteDeliveryBuilding(Hashtable ht)
        {
            // Leaves both the statement call and any exception handling to the base DeleteData and
            // adds no catch of its own. Unlike DeleteDeliveryBuildings, it reports a bool rather
            // than a row count.
            bool bRetVal = DeleteData("Manager.DeleteDeliveryBuilding", ht);

            return bRetVal;
        }


        public int DeleteDeliveryBuildings(Hashtable hashtable)
        {
            try
            {
                // Returns the deleted-row count, or -99 after an exception, as DeleteDeliveryArea
                // does.
                return mSqlMapper.Delete("Manager.DeleteDeliveryBuildings", hashtable);
            }
            catch (Exception e)
            {
                MessageBox.Error("DeleteDeliveryBuildings / Exception " + e.Message);
                return -99;
            }
        }

        public int DeleteDeliveryBuildings(string ADDRESS_GUBUN = null, string BUILDING_TYPE = null
            , string NAME_ALIAS = null, string ADDRESS_1 = null)
        {
            try
            {
                // Builds the filter from up to four non-null arguments. Named arguments let a
                // caller skip earlier positions: DeleteDeliveryBuildings(BUILDING_TYPE: "A",
                // ADDRESS_1: "B") sends exactly those two keys. With no arguments the table is
                // empty, and the mapping decides what that deletes.
                Hashtable hashtable = new Hashtable();
                if (ADDRESS_GUBUN != null)
                {
                    hashtable.Add("ADDRESS_GUBUN", ADDRESS_GUBUN);
                }
                if (BUILDING_TYPE != null)
                {
                    hashtable.Add("BUILDING_TYPE", BUILDING_TYPE);
                }
                if (NAME_ALIAS != null)
                {
                    hashtable.Add("NAME_ALIAS", NAME_ALIAS);
                }
                if (ADDRESS_1 != null)
                {
                    hashtable.Add("ADDRESS_1", ADDRESS_1);
                }

                return DeleteDeliveryBuildings(hashtable);
            }
            catch (Exception e)
            {
                MessageBox.Error("DeleteDeliveryBuildings / Exception " + e.Message);
                return -99;
            }
        }



        public IList<DeliveryBuilding> selectDeliveryBuildings(Hashtable hashtable)
        {
            try
            {
                // Returns null only after a caught exception. Otherwise the caller's table is used
                // as the filter unchanged.
                return (IList<DeliveryBuilding>)mSqlMapper.QueryForList<DeliveryBuilding>("Manager.selectDeliveryBuildings", hashtable);
            }
            catch (Exception e)
            {
                MessageBox.Error("selectDeliveryBuildings / Exception " + e.Message);
            }
            return null;
        }

        /// <summary>
        /// 배송지 아파트 정보 가져오기
        /// </summary>
        public IList<DeliveryBuilding> GetAptList(Hashtable ht)
        {
            IList<DeliveryBuilding> ilRetVal = null;
            try
            {
                // Shares its shape with GetBlgList. The two differ only in the statement they run,
                // and both leave null after a caught exception.
                ilRetVal = (IList<DeliveryBuilding>)mSqlMapper.QueryForList<DeliveryBuilding>("Manager.SelectAptByAddress1", ht);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] Manager.SelectAptByAddress1 / Exception " + ex.Message);
            }

            return ilRetVal;
        }

        /// <summary>
        /// 배송지 오피스텔(빌딩) 정보 가져오기
        /// </summary>
        public IList<DeliveryBuilding> GetBlgList(Hashtable ht)
        {
            IList<DeliveryBuilding> ilRetVal = null;
            try
            {
                // Runs the building variant of the address lookup, with the same table and the
                // same null-on-failure rule as GetAptList.
                ilRetVal = (IList<DeliveryBuilding>)mSqlMapper.QueryForList<DeliveryBuilding>("Manager.SelectBlgByAddress1", ht);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] Manager.SelectBlgByAddress1 / Exception " + ex.Message);
            }

            return ilRetVal;
        }
        #endregion

        /// <summary>
        /// 배송상태별 List 출력 (아직 출발하지 않았거나, 배송 중이거나, 배송 완료된 내역을 확인한다.)
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public IList<Order> GetOrderDeliveryStatusByStatus(Hashtable ht)
        {
            IList<Order> ilRetVal = null;

            try
            {
                // Which delivery state the query covers comes from the caller's table. Null means
                // the query threw.
                ilRetVal = (IList<Order>)mSqlMapper.QueryForList<Order>("DeliveryManStatus.SelectOrderDeliveryStatusByStatus", ht);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] DeliveryManStatus.SelectOrderDeliveryStatusByStatus / Exception " + ex.Message);
            }

            return ilRetVal;
        }

        /// <summary>
        /// 배송원별 내역 가져오기
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public IList<Order> GetSelectOrderDeliveryStatusByDeliveryMan(Hashtable ht)
        {
            IList<Order> ilRetVal = null;

            try
            {
                // Filters on whatever driver keys the caller puts in the table. Null means the
                // query threw.
                ilRetVal = (IList<Order>)mSqlMapper.QueryForList<Order>("DeliveryManStatus.SelectOrderDeliveryStatusByDeliveryMan", ht);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] DeliveryManStatus.SelectOrderDeliveryStatusByDeliveryMan / Exception " + ex.Message);
            }

            return ilRetVal;
        }

        /// <summary>
        /// 운전기사 배송완료시 현재 배송이 완료되지 않은건 조회
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public IList<Order> getOrderSalesCloseList(Hashtable ht)
        {
            IList<Order> ilRetVal = null;

            try
            {
                // Runs the "Delivery" statement that lists a driver's orders. The caller's table
                // selects the driver and which orders count as unfinished.
                ilRetVal = (IList<Order>)mSqlMapper.QueryForList<Order>("Delivery.SelectOrderListByDeliveryMan", ht);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] Delivery.SelectOrderListByDeliveryMan / Exception " + ex.Message);
            }

            return ilRetVal;
        }

        /// <summary>
        /// 주문건 가져오기
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public IList<Order> getOrderList(Hashtable ht)
        {
            IList<Order> ilRetVal = null;

            try
            {
                // Returns the raw order list for the caller's filters, or null after an exception.
                ilRetVal = (IList<Order>)mSqlMapper.QueryForList<Order>("Delivery.SelectOrderList", ht);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] Delivery.SelectOrderList / Exception " + ex.Message);
            }

            return ilRetVal;
        }

        /// <summary>
        /// 주문건 가져오기(첫화면에서 보여줄 용도 : 주문일, ORDER_TYPE, ORDER_TYPE_SUB, 포장 여부, 주문 상태)
        /// </summary>
        /// <param name="hashtable">SALES_DATE, ORDER_TYPE, ORDER_TYPE_SUB, TOGO_FILTER(optional), ORDER_STATUS_IN</param>
        /// <returns></returns>
        public IList<Order> selectMainOrderList(Hashtable hashtable)
        {
            try
            {
                // The table is expected to carry the keys named in the doc comment. The typed
                // overload below is the usual way to build it.
                return mSqlMapper.QueryForList<Order>("CydeNia.selectMainOrderList", hashtable);
            }
            catch (Exception e)
            {
                MessageBox.Error("selectMainOrderList / Exception " + e.Message);
            }
            return null;
        }

        public IList<Order> selectMainOrderList(string SALES_DATE, string ORDER_TYPE, string ORDER_TYPE_SUB, bool togoFilter, int status)
        {
            try
            {
                // SALES_DATE is always sent. ORDER_TYPE and ORDER_TYPE_SUB are added only when
                // they are neither null nor empty, so both of those values mean "no filter" on
                // that column.
                Hashtable hashtable = new Hashtable() { { "SALES_DATE", SALES_DATE } };
                if (!string.IsNullOrEmpty(ORDER_TYPE)) hashtable.Add("ORDER_TYPE", ORDER_TYPE);
                if (!string.IsNullOrEmpty(ORDER_TYPE_SUB)) hashtable.Add("ORDER_TYPE_SUB", ORDER_TYPE_SUB);
                if (togoFilter) hashtable.Add("TOGO_FILTER", "T");
                // status chooses ORDER_STATUS_IN: 0 sends {"S","D","F"}, 1 sends {"S","D"} and 2
                // sends {"F"}. Any other value adds no ORDER_STATUS_IN key at all, so the status
                // is left unfiltered as far as this table is concerned.
                if (status == 0)
                {
                    hashtable.Add("ORDER_STATUS_IN", new string[] { "S", "D", "F" });
                }
                else if (status == 1)
                {
                    hashtable.Add("ORDER_STATUS_IN", new string[] { "S", "D" });
                }
                else if (status == 2)
                {
                    hashtable.Add("ORDER_STATUS_IN", new string[] { "F" });
                }

                // Exceptions from the query are reported inside the Hashtable overload. This catch
                // only covers building the table.
                return selectMainOrderList(hashtable);
            }
            catch (Exception ex)
            {
                MessageBox.Error("selectMainOrderList / Exception " + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// The five wrappers fix the type arguments. All sends no type keys and no TOGO_FILTER.
        /// Store, Delivery and Kiosk set ORDER_TYPE to "S", "D" and "K" and add TOGO_FILTER "T".
        /// Togo sets ORDER_TYPE_SUB "T" without TOGO_FILTER. For example,
        /// selectMainOrderListStore(d, 1) sends SALES_DATE d, ORDER_TYPE "S", TOGO_FILTER "T" and
        /// ORDER_STATUS_IN {"S","D"}.
        /// </summary>
        public IList<Order> selectMainOrderListAll(string SALES_DATE, int status)
        {
            return selectMainOrderList(SALES_DATE, null, null, false, status);
        }
        public IList<Order> selectMainOrderListStore(string SALES_DATE, int status)
        {
            return selectMainOrderList(SALES_DATE, "S", null, true, status);
        }
        public IList<Order> selectMainOrderListDelivery(string SALES_DATE, int status)
        {
            return selectMainOrderList(SALES_DATE, "D", null, true, status);
        }
        public IList<Order> selectMainOrderListTogo(string SALES_DATE, int status)
        {
            return selectMainOrderList(SALES_DATE, null, "T", false, status);
        }
        public IList<Order> selectMainOrderListKiosk(string SALES_DATE, int status)
        {
            return selectMainOrderList(SALES_DATE, "K", null, true, status);
        }

        /// <summary>
        /// 주문범위 조회
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public IList<Order> getSearchNoOrderList(Hashtable ht)
        {
            IList<Order> ilRetVal = null;
            try
            {
                // Returns orders in the range the caller's table describes, or null after an
                // exception.
                ilRetVal = (IList<Order>)mSqlMapper.QueryForList<Order>("Delivery.SelectSearchNoOrderList", ht);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] Delivery.SelectSearchNoOrderList / Exception " + ex.Message);
            }

            return ilRetVal;
        }

        /// <summary>
        /// 검색조건별 주문조회
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public IList<Order> getSearchDMOrderList(Hashtable ht)
        {
            IList<Order> ilRetVal = null;
            try
            {
                // The search conditions come entirely from the caller's table. Null means the
                // query threw.
                ilRetVal = (IList<Order>)mSqlMapper.QueryForList<Order>("Delivery.SelectSearchDMOrderList", ht);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] Delivery.SelectSearchDMOrderList / Exception " + ex.Message);
            }

            return ilRetVal;
        }

        /// <summary>
        /// 배달 시작 처리
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        internal bool DeliveryStart(Hashtable ht)
        {
            bool bRetVal = false;

            if (ht.Count < 0) return bRetVal;
            try
            {
                // The bool comes from the base UpdateData. An exception leaves it false.
                bRetVal = UpdateData("Delivery.Start", ht);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] Delivery.Start / Exception " + ex.Message);
            }

            // Runs whether or not the update succeeded and empties the caller's own table. A
            // caller must rebuild its parameters before reusing the same Hashtable, for example to
            // cancel the start.
            ht.Clear();

            return bRetVal;
        }

        /// <summary>
        /// 배달 시작 취소
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        internal bool DeliveryStartCancel(Hashtable ht)
        {
            bool bRetVal = false;

            if (ht.Count < 0) return bRetVal;
            try
            {
                // Follows the same flow as DeliveryStart with the "Delivery.StartCancel"
                // statement. False means UpdateData reported failure or an exception was caught.
                bRetVal = UpdateData("Delivery.StartCancel", ht);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] Delivery.StartCancel / Exception " + ex.Message);
            }

            // This also empties the caller's table, so its keys are gone once the method returns.
            ht.Clear();

            return bRetVal;
        }

        /// <summary>
        /// 배달 완료 처리
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        internal bool DeliveryFinished(Hashtable ht)
        {
            bool bRetVal = false;

            if (ht.Count < 0) return bRetVal;
            try
            {
                // Follows the same flow as DeliveryStart with the "Delivery.Finished" statement.
                // The result is UpdateData's bool, or false after an exception.
                bRetVal = UpdateData("Delivery.Finished", ht);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] Delivery.Finished / Exception " + ex.Message);
            }

            // This also clears the caller's table, successful or not.
            ht.Clear();

            return bRetVal;
        }

        /// <summary>
        /// 운전기사 배달 정산 리스트
        /// </summary>
        /// <param name="eSearch"></param>
        /// <param name="ht"></param>
        /// <returns></returns>
        public List<SalesClose> GetDeliveryManSalesCloseList(SEARCH_UNIT eSearch, Hashtable ht)
        {
            IList<SalesClose> ilRetVal = null;
            try
            {
                // eSearch picks the statement. Date reads "SalesClose.SelectDeliveryStatusByDay"
                // and Month reads "SalesClose.SelectDeliveryStatusByYear". Any other SEARCH_UNIT
                // value matches no case and leaves ilRetVal null, with no query and no message.
                switch (eSearch)
                {
                    case SEARCH_UNIT.Date:
                        ilRetVal = (IList<SalesClose>)mSqlMapper.QueryForList<SalesClose>("SalesClose.SelectDeliveryStatusByDay", ht);
                        break;

                    case SEARCH_UNIT.Month:
                        ilRetVal = (IList<SalesClose>)mSqlMapper.QueryForList<SalesClose>("SalesClose.SelectDeliveryStatusByYear", ht);
                        break;
                }
            }
            catch (Exception ex)
            {
                // The same switch chooses which statement name goes into the error message, so the
                // box always names the statement that was attempted.
                switch (eSearch)
                {
                    case SEARCH_UNIT.Date:
                        MessageBox.Error("[DaoBaseCRM] SalesClose.SelectDeliveryStatusByDay / Exception " + ex.Message);
                        break;

                    case SEARCH_UNIT.Month:
                        MessageBox.Error("[DaoBaseCRM] SalesClose.SelectDeliveryStatusByYear / Exception " + ex.Message);
                        break;
                }
            }

            // The as-conversion returns the list only when the runtime object is a
            // List<SalesClose>. Any other IList implementation comes back as null, the same as a
            // failure.
            return ilRetVal as List<SalesClose>;
        }


        /// <summary>
        /// 운전기사 배달 정산서
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public IList<Order> GetDeliveryDetailList(Hashtable ht)
        {
            IList<Order> ilRetVal = null;

            try
            {
                // Returns the per-order detail rows for a driver's settlement, filtered by the
                // caller's table. Null means the query threw.
                ilRetVal = (IList<Order>)mSqlMapper.QueryForList<Order>("DeliveryManStatus.SelectDeliveryDetailList", ht);
            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] DeliveryManStatus.SelectDeliveryDetailList / Exception " + ex.Message);
            }

            return ilRetVal;
        }

        /// <summary>
        /// 운전기사 배달 현황
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public List<SalesClose> GetDeliveryManDeliveryList(SEARCH_UNIT eSearch, Hashtable ht)
        {
            IList<SalesClose> ilRetVal = null;

            try
            {
                // Uses the same SEARCH_UNIT switch as GetDeliveryManSalesCloseList, but with the
                // "DeliveryManStatus" daily and monthly statements. Unmatched units leave null.
                switch (eSearch)
                {
                    case SEARCH_UNIT.Date:
                        ilRetVal = (IList<SalesClose>)mSqlMapper.QueryForList<SalesClose>("DeliveryManStatus.SelectDeliveryDailyList", ht);
                        break;

                    case SEARCH_UNIT.Month:
                        ilRetVal = (IList<SalesClose>)mSqlMapper.QueryForList<SalesClose>("DeliveryManStatus.SelectDeliveryMonthlyList", ht);
                        break;
                }
            }
            catch (Exception ex)
            {
                switch (eSearch)
                {
                    case SEARCH_UNIT.Date:
                        MessageBox.Error("[DaoBaseCRM] DeliveryManStatus.SelectDeliveryDailyList / Exception " + ex.Message);
                        break;

                    case SEARCH_UNIT.Month:
                        MessageBox.Error("[DaoBaseCRM] DeliveryManStatus.SelectDeliveryMonthlyList / Exception " + ex.Message);
                        break;
                }
            }

            // Like the settlement list above, this returns null unless the runtime list is a
            // List<SalesClose>.
            return ilRetVal as List<SalesClose>;
        }

        #region SMS

        
        public IList<CCustomerSimpleInfo> SelectCustomerByPhoneNo(string strPhoneNo)
        {
            IList<CCustomerSimpleInfo> customerInfolist = null;

            // Only the exact empty string returns early without a query. A null strPhoneNo goes on
            // to the statement as a null PHONE_NO value.
            if (strPhoneNo == "")
                return null;

            try
            {
                Hashtable ht = new Hashtable();
                ht.Add("PHONE_NO", strPhoneNo);

                // No result count check is made, so every matching customer is returned. Null
                // means empty input or a caught exception.
                customerInfolist = mSqlMapper.QueryForList<CCustomerSimpleInfo>("Customer.SelectCustomerByPhoneNo", ht);

            }
            catch (Exception ex)
            {
                MessageBox.Error("[DaoBaseCRM] Customer.SelectCustomerByPhoneNo / Exception " + ex.Message);
            }

            return customerInfolist;
        }

        /// <summary>
        /// Forwards the filter, search key, search text, sort column and SortOrder unchanged to the
        /// base SelectCustomerList, adding a fixed leading 0 and the trailing -1 and true.
        /// </summary>
        public IList<CustomerInfo> SelectAllSMSCustomerList(int nFilterKey, int nSearchKey, string SearchText
            , string sSortColumnName, System.Data.SqlClient.SortOrder sort_order)
        {
            return SelectCustomerList(0, nFilterKey, nSearchKey, SearchText, sSortColumnName, sort_order, -1, true);
        }
        #endregion
    }

}
