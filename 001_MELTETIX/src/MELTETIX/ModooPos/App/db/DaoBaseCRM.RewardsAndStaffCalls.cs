/*
 * Stores and reads reward, POS reward, staff call, order address and relay order rows by handing a
 * Hashtable of column-named values to named SQL mapper statements such as "TReward.Insert". The
 * statements run either through mSqlMapper directly or through the inherited insert, update,
 * delete, select, InsertData and DeleteData helpers. Select and most update methods add a key only
 * when its argument is given, so one statement serves many filter combinations. Most methods catch
 * exceptions and return -99, false or null instead, usually with a toast, so callers must check
 * the return value rather than expect a throw. doOrderProtection combines the order and address
 * updates to overwrite an order's personal fields with mask strings.
 */
using log4net;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model.db;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MELTETIX.ModooPos.App.db
{
    public partial class DaoBaseCRM : DaoBase
    {
        #region 보상

        /// <summary>
        /// Writes one reward row through InsertData. A null reward returns false before any
        /// database work. Every field is sent, including nulls, and the key "origin_arppoval_no" is
        /// spelled exactly as the statement's parameter expects. There is no try/catch here, so any
        /// exception thrown inside InsertData reaches the caller.
        /// </summary>
        internal bool insertReward(TReward reward)
        {
            if(reward == null)
            {
                return false;
            }
            System.Collections.Hashtable hashtable = new System.Collections.Hashtable
            {
                {"approval_no", reward.approval_no  },
                {"order_no", reward.order_no  },
                {"order_id", reward.order_id  },
                {"payment_id", reward.payment_id  },
                {"phone", reward.phone  },
                {"action", reward.action  },
                {"amount", reward.amount  },
                {"point", reward.point },
                {"balance", reward.balance },
                {"origin_arppoval_no", reward.origin_arppoval_no },
                {"product_code", reward.product_code },
                {"device_id", reward.device_id },
                {"approval_datetime", reward.approval_datetime },
                {"raw_data", reward.raw_data },
            };
            return InsertData("TReward.Insert", hashtable);
        }

        /// <summary>
        /// Inserts rewards in groups: split receives the list and a size of 70, and each returned
        /// sublist is sent in one "TReward.InsertBulk" call. The return value sums the sublist
        /// counts. For example, if split yields groups of at most 70, then 150 rewards make three
        /// calls of 70, 70 and 10 and return 150. Any exception returns -99, even when earlier
        /// groups were already sent, and a null list also ends at -99. Nothing is logged or toasted
        /// on this path.
        /// </summary>
        internal int insertRewardBulk(List<TReward> rewards)
        {
            try
            {
                int bulkSize = 70;
                int total = rewards.Count;
                int result = 0;
                // The sum in result counts only groups whose Insert call returned without
                // throwing; it does not use a row count reported by the mapper.
                List<List<TReward>> splitted = split(rewards, bulkSize);
                foreach(List<TReward> x in splitted)
                {
                    mSqlMapper.Insert("TReward.InsertBulk", x);
                    result = result + x.Count;
                }
                return result;
            }
            catch (Exception) {
                return -99;
            }
        }

        /// <summary>
        /// Sends only seven fields to "TReward.Update". The row is presumably matched on some of
        /// these keys, such as approval_no, order_no and payment_id, while others supply the new
        /// values. order_id, balance, product_code and the remaining columns are never passed, so
        /// this method cannot change them. A null reward returns false.
        /// </summary>
        internal bool updateReward(TReward reward)
        {
            if (reward == null)
            {
                return false;
            }
            System.Collections.Hashtable hashtable = new System.Collections.Hashtable
            {
                {"approval_no", reward.approval_no  },
                {"order_no", reward.order_no  },
                {"payment_id", reward.payment_id  },
                {"phone", reward.phone  },
                {"action", reward.action  },
                {"amount", reward.amount  },
                {"point", reward.point },
            };

            return update("TReward.Update", hashtable);
        }

        /// <summary>
        /// All four keys are always added, even when an argument is null, so a null reaches the
        /// statement as a parameter value rather than dropping that filter. An exception is logged,
        /// shown as an error toast and reported as false.
        /// </summary>
        internal bool deleteReward(string order_no, string payment_id, string action, string approval_no)
        {
            try
            {
                System.Collections.Hashtable hashtable = new System.Collections.Hashtable
                {
                    {"order_no", order_no  },
                    {"payment_id", payment_id  },
                    {"action", action },
                    {"approval_no", approval_no },
                };
                return delete("TReward.Delete", hashtable);
            }
            catch(System.Exception e)
            {
                Log.Error(e);
                ToastsManager.toastsError("deleteReward / Exception " + e.Message, 10000);
            }
            return false;
        }

        /// <summary>
        /// Builds its filter only from non-empty arguments, so null and "" both mean "no filter on
        /// this column"; with no arguments the statement gets an empty table. A null return means
        /// either an exception or a null result from the mapper, while an empty list means the
        /// query ran and matched nothing.
        /// </summary>
        internal List<TReward> selectReward(string approval_no = null, string phone = null, string order_no = null, string order_id = null, string payment_id = null, string action = null)
        {
            try
            {
                System.Collections.Hashtable hashtable = new System.Collections.Hashtable();
                if(!string.IsNullOrEmpty(approval_no))
                {
                    hashtable.Add("approval_no", approval_no);
                }
                if (!string.IsNullOrEmpty(phone))
                {
                    hashtable.Add("phone", phone);
                }
                if (!string.IsNullOrEmpty(order_no))
                {
                    hashtable.Add("order_no", order_no);
                }
                if (!string.IsNullOrEmpty(order_id))
                {
                    hashtable.Add("order_id", order_id);
                }
                if (!string.IsNullOrEmpty(payment_id))
                {
                    hashtable.Add("payment_id", payment_id);
                }
                if (!string.IsNullOrEmpty(action))
                {
                    hashtable.Add("action", action);
                }

                // The mapper returns an IList; ToList copies it into the List<TReward> type this
                // method declares.
                IList<TReward> result = mSqlMapper.QueryForList<TReward>("TReward.Select", hashtable);
                return result?.ToList();
            }
            catch(System.Exception e)
            {
                Log.Error(e);
                ToastsManager.toastsError("selectReward / Exception " + e.Message, 10000);
            }
            return null;
        }
        #endregion

        #region 포스보상
        /// <summary>
        /// Mirrors insertReward field for field, but writes to the "TOrderPosReward.Insert"
        /// statement, so the two tables can be kept in step by passing the same values. A null
        /// reward returns false, and exceptions are not caught.
        /// </summary>
        internal bool insertOrderPosReward(TOrderPosReward reward)
        {
            if (reward == null)
            {
                return false;
            }
            System.Collections.Hashtable hashtable = new System.Collections.Hashtable
            {
                {"approval_no", reward.approval_no  },
                {"order_no", reward.order_no  },
                {"order_id", reward.order_id  },
                {"payment_id", reward.payment_id  },
                {"phone", reward.phone  },
                {"action", reward.action  },
                {"amount", reward.amount  },
                {"point", reward.point },
                {"balance", reward.balance },
                {"origin_arppoval_no", reward.origin_arppoval_no },
                {"product_code", reward.product_code },
                {"device_id", reward.device_id },
                {"approval_datetime", reward.approval_datetime },
                {"raw_data", reward.raw_data },
            };
            return InsertData("TOrderPosReward.Insert", hashtable);
        }
        /// <summary>
        /// Same seven-field update as updateReward, aimed at "TOrderPosReward.Update". Columns that
        /// are left out, such as order_id and balance, cannot be changed here.
        /// </summary>
        internal bool updateOrderPosReward(TOrderPosReward reward)
        {
            if (reward == null)
            {
                return false;
            }
            System.Collections.Hashtable hashtable = new System.Collections.Hashtable
            {
                {"approval_no", reward.approval_no  },
                {"order_no", reward.order_no  },
                {"payment_id", reward.payment_id  },
                {"phone", reward.phone  },
                {"action", reward.action  },
                {"amount", reward.amount  },
                {"point", reward.point },
            };

            return update("TOrderPosReward.Update", hashtable);
        }

        /// <summary>
        /// Like deleteReward, all four keys are sent even when null. Failures are logged and
        /// toasted, and false is returned.
        /// </summary>
        internal bool deleteOrderPosReward(string order_no, string payment_id, string action, string approval_no)
        {
            try
            {
                System.Collections.Hashtable hashtable = new System.Collections.Hashtable
                {
                    {"order_no", order_no  },
                    {"payment_id", payment_id  },
                    {"action", action },
                    {"approval_no", approval_no },
                };
                return delete("TOrderPosReward.Delete", hashtable);
            }
            catch (System.Exception e)
            {
                Log.Error(e);
                ToastsManager.toastsError("deleteOrderPosReward / Exception " + e.Message, 10000);
            }
            return false;
        }

        /// <summary>
        /// Same filter rules as selectReward, where empty strings drop a filter and null means an
        /// error. Unlike selectReward, every parameter is required, so callers must pass null
        /// explicitly for each filter they do not want.
        /// </summary>
        internal List<TOrderPosReward> selectOrderPosReward(string approval_no, string phone, string order_no, string order_id, string payment_id, string action)
        {
            try
            {
                System.Collections.Hashtable hashtable = new System.Collections.Hashtable();
                if (!string.IsNullOrEmpty(approval_no))
                {
                    hashtable.Add("approval_no", approval_no);
                }
                if (!string.IsNullOrEmpty(phone))
                {
                    hashtable.Add("phone", phone);
                }
                if (!string.IsNullOrEmpty(order_no))
                {
                    hashtable.Add("order_no", order_no);
                }
                if (!string.IsNullOrEmpty(order_id))
                {
                    hashtable.Add("order_id", order_id);
                }
                if (!string.IsNullOrEmpty(payment_id))
                {
                    hashtable.Add("payment_id", payment_id);
                }
                if (!string.IsNullOrEmpty(action))
                {
                    hashtable.Add("action", action);
                }

                IList<TOrderPosReward> result = mSqlMapper.QueryForList<TOrderPosReward>("TOrderPosReward.Select", hashtable);
                return result?.ToList();
            }
            catch (System.Exception e)
            {
                Log.Error(e);
                ToastsManager.toastsError("selectOrderPosReward / Exception " + e.Message, 10000);
            }
            return null;
        }
        #endregion

        #region 직원호출
        /// <summary>
        /// Shared by both public insert overloads. It returns whatever the inherited insert helper
        /// returns, or -99 after showing an error toast. This catch handles statement failures, so
        /// the outer catches in the overloads only see errors raised while the table is being
        /// built.
        /// </summary>
        private int insertTStaffCall(System.Collections.Hashtable hashtable)
        {
            try
            {
                int result = insert("TStaffCall.Insert", hashtable);
                return result;
            }
            catch (Exception e)
            {
                ToastsManager.toastsError("insertTStaffCall" + Environment.NewLine + e.Message, 10000);
                return -99;
            }
        }

        /// <summary>
        /// Every argument is stored, including null strings, so the insert always sees all ten
        /// columns. read_flag and callstaff_datetime go in as a boxed bool and a boxed DateTime.
        /// </summary>
        public int insertTStaffCall(string staff_call_id, string sales_date, string message, string floor_id, string table_id, string floor_table_name, string product_code, string device_id, bool read_flag, DateTime callstaff_datetime)
        {
            try
            {
                System.Collections.Hashtable hashtable = new System.Collections.Hashtable();
                hashtable.Add("staff_call_id", staff_call_id);
                hashtable.Add("sales_date", sales_date);
                hashtable.Add("message", message);
                hashtable.Add("floor_id", floor_id);
                hashtable.Add("table_id", table_id);
                hashtable.Add("floor_table_name", floor_table_name);
                hashtable.Add("product_code", product_code);
                hashtable.Add("device_id", device_id);
                hashtable.Add("read_flag", read_flag);
                hashtable.Add("callstaff_datetime", callstaff_datetime);
                return insertTStaffCall(hashtable);
            }
            catch (Exception e)
            {
                ToastsManager.toastsError("insertTStaffCall" + Environment.NewLine + e.Message, 10000);
                return -99;
            }
        }

        /// <summary>
        /// Copies the same ten fields from a TStaffCall object. A null staffCall throws when its
        /// first field is read; the local catch handles this and returns -99 with a toast.
        /// </summary>
        public int insertTStaffCall(TStaffCall staffCall)
        {
            try
            {
                System.Collections.Hashtable hashtable = new System.Collections.Hashtable();
                hashtable.Add("staff_call_id", staffCall.staff_call_id);
                hashtable.Add("sales_date", staffCall.sales_date);
                hashtable.Add("message", staffCall.message);
                hashtable.Add("floor_id", staffCall.floor_id);
                hashtable.Add("table_id", staffCall.table_id);
                hashtable.Add("floor_table_name", staffCall.floor_table_name);
                hashtable.Add("product_code", staffCall.product_code);
                hashtable.Add("device_id", staffCall.device_id);
                hashtable.Add("read_flag", staffCall.read_flag);
                hashtable.Add("callstaff_datetime", staffCall.callstaff_datetime);
                return insertTStaffCall(hashtable);
            }
            catch (Exception e)
            {
                ToastsManager.toastsError("insertTStaffCall" + Environment.NewLine + e.Message, 10000);
                return -99;
            }
        }

        /// <summary>
        /// Filters are skipped only for null, so an empty string is sent and filters on "".
        /// read_flag is unwrapped to a plain bool only when it has a value. Errors produce a
        /// warning toast, are not logged, and return null.
        /// </summary>
        public List<TStaffCall> selectTStaffCall(string staff_call_id = null, string sales_date = null, string floor_id = null, string table_id = null, string product_code = null, string device_id = null, bool? read_flag = null)
        {
            try
            {
                System.Collections.Hashtable hashtable = new System.Collections.Hashtable();
                if (staff_call_id != null) hashtable.Add("staff_call_id", staff_call_id);
                if (sales_date != null) hashtable.Add("sales_date", sales_date);
                if (floor_id != null) hashtable.Add("floor_id", floor_id);
                if (table_id != null) hashtable.Add("table_id", table_id);
                if (product_code != null) hashtable.Add("product_code", product_code);
                if (device_id != null) hashtable.Add("device_id", device_id);
                if (read_flag != null) hashtable.Add("read_flag", read_flag.Value);
                return mSqlMapper.QueryForList<TStaffCall>("TStaffCall.Select", hashtable)?.ToList();
            }
            catch(Exception e)
            {
                ToastsManager.toastsWarning("selectTStaffCall : " + e.Message, 10000);
            }
            return null;
        }

        public TStaffCall getTStaffCall(string staff_call_id)
        {
            try
            {
                System.Collections.Hashtable hashtable = new System.Collections.Hashtable();
                hashtable.Add("staff_call_id", staff_call_id);
                // This returns the first row of the same Select statement, which is null when
                // nothing matches, when the mapper returns null, or after an exception. If several
                // rows share the id, which one comes first depends on the statement's ordering.
                return mSqlMapper.QueryForList<TStaffCall>("TStaffCall.Select", hashtable)?.ToList()?.FirstOrDefault();
            }
            catch (Exception e)
            {
                ToastsManager.toastsWarning("getTStaffCall : " + e.Message, 10000);
            }
            return null;
        }

        /// <summary>
        /// staff_call_id is always sent because it identifies the row. Each optional value is sent
        /// only when it is not null, so an omitted value cannot overwrite its column. There is no
        /// way to set message back to null through this method.
        /// </summary>
        public bool updateTStaffCall(string staff_call_id, string sales_date = null, string message = null, bool? read_flag = null)
        {
            try
            {
                System.Collections.Hashtable hashtable = new System.Collections.Hashtable();
                hashtable.Add("staff_call_id", staff_call_id);
                if (sales_date != null) hashtable.Add("sales_date", sales_date);
                if (message != null) hashtable.Add("message", message);
                if (read_flag != null) hashtable.Add("read_flag", read_flag.Value);

                return update("TStaffCall.Update", hashtable);
            }
            catch (Exception e)
            {
                ToastsManager.toastsWarning("updateTStaffCall : " + e.Message, 10000);
            }
            return false;
        }

        /// <summary>
        /// Both keys are optional. When both are null the statement receives an empty table, so
        /// what gets deleted depends entirely on how the mapping treats missing keys.
        /// </summary>
        public bool deleteTStaffCall(string staff_call_id = null, string sales_date = null)
        {
            try
            {
                System.Collections.Hashtable hashtable = new System.Collections.Hashtable();
                if (staff_call_id != null) hashtable.Add("staff_call_id", staff_call_id);
                if (sales_date != null) hashtable.Add("sales_date", sales_date);
                return delete("TStaffCall.Delete", hashtable);
            }
            catch (Exception e)
            {
                ToastsManager.toastsWarning("deleteTStaffCall : " + e.Message, 10000);
            }
            return false;
        }

        /// <summary>
        /// Sends sales_date as the only parameter to the "TStaffCall.DeleteExceptSalesDate"
        /// statement. Failures return false with a warning toast.
        /// </summary>
        public bool deleteTStaffCallExceptSalesDate(string sales_date)
        {
            try
            {
                System.Collections.Hashtable hashtable = new System.Collections.Hashtable();
                hashtable.Add("sales_date", sales_date);
                return delete("TStaffCall.DeleteExceptSalesDate", hashtable);
            }
            catch (Exception e)
            {
                ToastsManager.toastsWarning("deleteTStaffCallExceptSalesDate : " + e.Message, 10000);
            }
            return false;
        }
        #endregion

        #region 주문의 주소 새버전
        /// <summary>
        /// Sends all sixteen fields, including delivery_status, expire_minute, geocode_address and
        /// extra_info_json, which the field-level update below never touches. A null orderAddress
        /// throws inside the try and returns -99 after logging.
        /// </summary>
        public int insertTOrderAddress(TOrderAddress orderAddress)
        {
            try
            {
                var hashtable = new System.Collections.Hashtable();
                hashtable.Add("order_no", orderAddress.order_no);
                hashtable.Add("order_uuid", orderAddress.order_uuid);
                hashtable.Add("order_id", orderAddress.order_id);
                hashtable.Add("order_from", orderAddress.order_from);
                hashtable.Add("address", orderAddress.address);
                hashtable.Add("address_dong", orderAddress.address_dong);
                hashtable.Add("address_jibun", orderAddress.address_jibun);
                hashtable.Add("address_road", orderAddress.address_road);
                hashtable.Add("address_detail", orderAddress.address_detail);
                hashtable.Add("latitude", orderAddress.latitude);
                hashtable.Add("longitude", orderAddress.longitude);
                hashtable.Add("phone", orderAddress.phone);
                hashtable.Add("expire_minute", orderAddress.expire_minute);
                hashtable.Add("delivery_status", orderAddress.delivery_status);
                hashtable.Add("geocode_address", orderAddress.geocode_address);
                hashtable.Add("extra_info_json", orderAddress.extra_info_json);

                int result = insert("TOrderAddress.Insert", hashtable);
                return result;
            }
            catch (Exception e)
            {
                Log.Error(e);
                ToastsManager.toastsWarning("insertTOrderAddress : " + e.Message, 10000);
                return -99;
            }
        }

        /// <summary>
        /// Partial update keyed by order_no, which is always sent. Every other argument is sent
        /// only when it is not null, except address_detail, which is also skipped when empty, so ""
        /// can overwrite the other address columns but not that one. latitude and longitude are
        /// unwrapped to plain doubles. phone, delivery_status, geocode_address, expire_minute and
        /// extra_info_json cannot be changed here and need a direct "TOrderAddress.Update" call.
        /// </summary>
        public bool updateTOrderAddress(string order_no, string order_uuid, string order_id, string order_from, string address, string address_dong, string address_jibun, string address_road, string address_detail, double? latitude, double? longitude)
        {
            try
            {
                var hashtable = new System.Collections.Hashtable();
                hashtable.Add("order_no", order_no);     // 주문번호
                if (order_uuid != null)
                {
                    hashtable.Add("order_uuid", order_uuid);
                }
                if (order_id != null)
                {
                    hashtable.Add("order_id", order_id);
                }
                if (order_from != null)
                {
                    hashtable.Add("order_from", order_from);
                }
                if (address != null)
                {
                    hashtable.Add("address", address);
                }
                if (address_dong != null)
                {
                    hashtable.Add("address_dong", address_dong);
                }
                if (address_jibun != null)
                {
                    hashtable.Add("address_jibun", address_jibun);
                }
                if (address_road != null)
                {
                    hashtable.Add("address_road", address_road);
                }
                if (!string.IsNullOrEmpty(address_detail))
                {
                    hashtable.Add("address_detail", address_detail);
                }
                if (latitude != null)
                {
                    hashtable.Add("latitude", latitude.Value);
                }
                if (longitude != null)
                {
                    hashtable.Add("longitude", longitude.Value);
                }
                return update("TOrderAddress.Update", hashtable);
            }
            catch (Exception e)
            {
                Log.Error(e);
                ToastsManager.toastsError("updateTOrderAddress : " + e.Message, 10000);
                return false;
            }
        }

        /// <summary>
        /// Forwards the object's eleven updatable fields to the overload above, so null fields on
        /// the object keep their stored values. A null object returns false.
        /// </summary>
        public bool updateTOrderAddress(TOrderAddress orderAddress)
        {
            if(orderAddress == null)
            {
                return false;
            }
            return updateTOrderAddress(orderAddress.order_no, orderAddress.order_uuid, orderAddress.order_id, orderAddress.order_from, orderAddress.address, orderAddress.address_dong, orderAddress.address_jibun, orderAddress.address_road, orderAddress.address_detail, orderAddress.latitude, orderAddress.longitude);

        }

        /// <summary>
        /// Uses the shared "TOrderAddress.Update" statement with only order_no and delivery_status.
        /// This overload has no try/catch, so any exception raised inside update reaches the
        /// caller.
        /// </summary>
        public bool updateTOrderAddressDeliveryStatus(string order_no, string delivery_status)
        {
            return update("TOrderAddress.Update", new System.Collections.Hashtable()
            {
                { "order_no", order_no },
                { "delivery_status", delivery_status }
            });
        }

        /// <summary>
        /// Despite the overload name, this writes extra_info_json, not delivery_status. The value
        /// is serialized with JsonUtils.SettingNullIgnore, so null properties are left out of the
        /// JSON. A null extraInfo still adds the key, with a null value.
        /// </summary>
        public bool updateTOrderAddressDeliveryStatus(string order_no, TOrderAddressExtraInfo extraInfo)
        {
            try
            {
                string extra_info_json = extraInfo == null ? null : JsonUtils.getJsonString(extraInfo, JsonUtils.SettingNullIgnore);
                return update("TOrderAddress.Update", new System.Collections.Hashtable()
                {
                    { "order_no", order_no },
                    { "extra_info_json", extra_info_json }
                });
            }
            catch (Exception e)
            {
                Log.Error(e);
                ToastsManager.toastsError(e.Message, 10000);
            }
            return false;
        }

        /// <summary>
        /// Filters are skipped on null, except address_detail, which is also skipped when empty.
        /// There is no address_dong filter, even though the insert and update methods handle that
        /// column. Exceptions are logged and toasted and return null.
        /// </summary>
        public List<TOrderAddress> selectTOrderAddress(
            string order_no = null,
            string order_uuid = null,
            string order_id = null,
            string order_from = null,
            string address = null,
            string address_jibun = null,
            string address_road = null,
            string address_detail = null,
            double? latitude = null,
            double? longitude = null
            )
        {
            try
            {
                var hashtable = new System.Collections.Hashtable();
                if (order_no != null)
                {
                    hashtable.Add("order_no", order_no);
                }

                if (order_uuid != null)
                {
                    hashtable.Add("order_uuid", order_uuid);
                }
                if (order_id != null)
                {
                    hashtable.Add("order_id", order_id);
                }
                if (order_from != null)
                {
                    hashtable.Add("order_from", order_from);
                }
                if (address != null)
                {
                    hashtable.Add("address", address);
                }
                if (address_jibun != null)
                {
                    hashtable.Add("address_jibun", address_jibun);
                }
                if (address_road != null)
                {
                    hashtable.Add("address_road", address_road);
                }
                if (!string.IsNullOrEmpty(address_detail))
                {
                    hashtable.Add("address_detail", address_detail);
                }
                if (latitude != null)
                {
                    hashtable.Add("latitude", latitude.Value);
                }
                if (longitude != null)
                {
                    hashtable.Add("longitude", longitude.Value);
                }

                IList<TOrderAddress> result = select<TOrderAddress>("TOrderAddress.Select", hashtable);
                return result?.ToList();
            }
            catch (Exception e)
            {
                Log.Error(e);
                ToastsManager.toastsError("selectTOrderAddress : " + e.Message, 10000);
                return null;
            }
            
        }

        /// <summary>
        /// Returns the newest matching row. For example, if two rows match with create_datetime
        /// values one minute apart, the later one is returned. This method returns null when
        /// nothing matches or when selectTOrderAddress failed, and the caller cannot tell these two
        /// cases apart.
        /// </summary>
        public TOrderAddress getTOrderAddress(string order_no = null,
            string order_uuid = null,
            string order_id = null,
            string order_from = null,
            string address = null,
            string address_jibun = null,
            string address_road = null,
            string address_detail = null,
            double? latitude = null,
            double? longitude = null)
        {
            List<TOrderAddress> tOrderAddresses = selectTOrderAddress(order_no, order_uuid, order_id, order_from, address, address_jibun, address_road, address_detail, latitude, longitude);
            return tOrderAddresses?.OrderByDescending(o => o.create_datetime)?.FirstOrDefault();

        }

        /// <summary>
        /// The parameter order here starts with order_id, unlike the select methods, which start
        /// with order_no, so positional callers must take care. The indexer is used instead of Add,
        /// but it has the same effect because each key is set at most once. With no arguments the
        /// statement receives an empty table.
        /// </summary>
        public bool deleteTOrderAddress(string order_id = null, string order_uuid = null, string order_no = null, string order_from = null)
        {
            try
            {
                var Hashtable = new System.Collections.Hashtable();
                if (order_id != null)
                {
                    Hashtable["order_id"] = order_id;
                }
                if (order_uuid != null)
                {
                    Hashtable["order_uuid"] = order_uuid;
                }
                if (order_no != null)
                {
                    Hashtable["order_no"] = order_no;
                }
                if (order_from != null)
                {
                    Hashtable["order_from"] = order_from;
                }

                return delete("TOrderAddress.Delete", Hashtable);
            }
            catch (Exception e)
            {
                ToastsManager.toastsError("deleteTOrder\r\n" + e.Message, 10000);
                return false;
            }
        }

        /// <summary>
        /// Passes no parameters at all, so the cut-off for "old" rows lives entirely in the
        /// "TOrderAddress.DeleteOld" statement. Errors are only toasted, and nothing is returned.
        /// </summary>
        public void deleteOldTOrderAddress()
        {
            try
            {
                DeleteData("TOrderAddress.DeleteOld", null);
            }
            catch (Exception e)
            {
                ToastsManager.toastsError("deleteOldTOrderAddress\r\n" + e.Message, 10000);
            }
        }
        #endregion

        #region 중계서버 주문
        /// <summary>
        /// Stores the five relay order fields. A null relaidOrder or an insert failure is logged,
        /// toasted and returned as -99.
        /// </summary>
        public int insertTRelaidOrder(TRelaidOrder relaidOrder)
        {
            try
            {
                System.Collections.Hashtable hashtable = new System.Collections.Hashtable();
                hashtable.Add("sales_date", relaidOrder.sales_date);
                hashtable.Add("order_id", relaidOrder.order_id);
                hashtable.Add("place_order", relaidOrder.place_order);
                hashtable.Add("product_code", relaidOrder.product_code);
                hashtable.Add("notice_count", relaidOrder.notice_count);

                int result = insert("TRelaidOrder.Insert", hashtable);
                return result;
            }
            catch (Exception e)
            {
                Log.Error(e);
                ToastsManager.toastsWarning("insertTRelaidOrder : " + e.Message, 10000);
                return -99;
            }
        }

        /// <summary>
        /// Sets notice_count on the row identified by order_id and product_code. sales_date is not
        /// part of the key sent, so rows from different sales dates with the same pair are matched
        /// alike.
        /// </summary>
        public bool updateTRelaidOrderNoticeCount(string order_id, string product_code, int notice_count)
        {
            try
            {
                System.Collections.Hashtable hashtable = new System.Collections.Hashtable();
                hashtable.Add("order_id", order_id);
                hashtable.Add("product_code", product_code);
                hashtable.Add("notice_count", notice_count);

                return update("TRelaidOrder.UpdateNoticeCount", hashtable);
            }
            catch (Exception e)
            {
                Log.Error(e);
                ToastsManager.toastsError("updateTRelaidOrderNoticeCount : " + e.Message, 10000);
                return false;
            }
        }

        /// <summary>
        /// Each filter is added only when it is not null. notice_count goes in as a boxed int? that
        /// holds a value.
        /// </summary>
        public List<TRelaidOrder> selectTRelaidOrder(string sales_date = null, string order_id = null, string product_code = null, int? notice_count = null)
        {
            try
            {
                var hashtable = new System.Collections.Hashtable();
                if (sales_date != null)
                {
                    hashtable.Add("sales_date", sales_date);
                }

                if (order_id != null)
                {
                    hashtable.Add("order_id", order_id);
                }
                if (product_code != null)
                {
                    hashtable.Add("product_code", product_code);
                }
                if (notice_count != null)
                {
                    hashtable.Add("notice_count", notice_count);
                }

                IList<TRelaidOrder> result = select<TRelaidOrder>("TRelaidOrder.Select", hashtable);
                return result?.ToList();
            }
            catch (Exception e)
            {
                Log.Error(e);
                ToastsManager.toastsError("selectTRelaidOrder : " + e.Message, 10000);
                return null;
            }

        }

        /// <summary>
        /// The three arguments go to selectTRelaidOrder without notice_count, and the first row is
        /// returned. No ordering is applied here, so if several rows match, the statement's order
        /// decides which one is returned. A null argument drops that filter instead of matching
        /// null.
        /// </summary>
        public TRelaidOrder getTRelaidOrder(string sales_date, string order_id, string product_code)
        {
            List<TRelaidOrder> tRelaidOrders = selectTRelaidOrder(sales_date, order_id, product_code);

            return tRelaidOrders?.FirstOrDefault();

        }

        /// <summary>
        /// Same key handling as deleteTOrderAddress. With all three arguments null the statement
        /// gets an empty table, and a failure returns false after a toast.
        /// </summary>
        public bool deleteTRelaidOrder(string sales_date = null, string order_id = null, string product_code = null)
        {
            try
            {
                var Hashtable = new System.Collections.Hashtable();
                if (sales_date != null)
                {
                    Hashtable["sales_date"] = sales_date;
                }
                if (order_id != null)
                {
                    Hashtable["order_id"] = order_id;
                }
                if (product_code != null)
                {
                    Hashtable["product_code"] = product_code;
                }

                return delete("TRelaidOrder.Delete", Hashtable);
            }
            catch (Exception e)
            {
                ToastsManager.toastsError("deleteTOrder\r\n" + e.Message, 10000);
                return false;
            }
        }

        /// <summary>
        /// modifier is passed as-is, as the statement's "modifier" parameter. Callers can supply
        /// another string in the same form as the default "-7 days" to change the retention window.
        /// </summary>
        public void deleteOldTRelaidOrder(string modifier = "-7 days")
        {
            try
            {
                DeleteData("TRelaidOrder.DeleteOld", new System.Collections.Hashtable()
                {
                    {"modifier", modifier }
                });
            }
            catch (Exception e)
            {
                ToastsManager.toastsError("deleteOldTRelaidOrder\r\n" + e.Message, 10000);
            }
        }
        #endregion

        #region 개인정보보호
        /// <summary>
        /// Overwrites the personal fields of an order and its address row with fixed mask strings.
        /// It returns 0 even when an update reports failure; such failures are only logged. -99
        /// means an exception occurred, including a null order.
        /// </summary>
        public int doOrderProtection(QUADARIO.CydeNia.App.Model.Order order)
        {
            try
            {
                System.Collections.Hashtable hashtable = new System.Collections.Hashtable();
                hashtable.Add("ORDER_NO", order.ORDER_NO);
                hashtable.Add("CUSTOMER_TEL_NUM", "***-****-****");
                hashtable.Add("ORDER_TEL_NUM", "***-****-****");
                hashtable.Add("CUSTOMER_ADDRESS_1", "*******");
                hashtable.Add("CUSTOMER_ADDRESS_2", "*******");
                hashtable.Add("ROAD_NAME_ADDRESS_1", "*******");
                hashtable.Add("ROAD_NAME_ADDRESS_2", "*******");
                hashtable.Add("LAND_LOT_BASED_ADDRESS", "*******");
                hashtable.Add("ROAD_NAME_ADDRESS", "*******");

                // A failed order update does not stop the address masking, so the address row is
                // still masked even when the order row was not.
                bool order_result = update("Order.UpdateProtection", hashtable);
                if (!order_result)
                {
                    Log.Error("주문의 정보보호 업데이트 오류");
                }

                // Null arguments leave their columns untouched, so order_uuid and order_from keep
                // their old values. ORDER_NO_SUB is passed in the order_id slot. The mask string is
                // not empty, so address_detail is always written. Phone and geocoded address are
                // masked by a second update.
                bool orderAddress_result = updateTOrderAddress(order.ORDER_NO,null, order.ORDER_NO_SUB, null,"*******", "*******", "*******", "*******", "*******", 0d, 0d);
                // The non-short-circuit &= runs this second update even if the first one returned
                // false, and it keeps the result false when either update fails. This statement is
                // called directly because phone and geocode_address cannot be set through
                // updateTOrderAddress.
                orderAddress_result &= update("TOrderAddress.Update", new System.Collections.Hashtable()
                {
                    { "order_no", order.ORDER_NO },
                    { "phone", "***-****-****" },
                    { "geocode_address", "*******" }
                });
                if (!orderAddress_result)
                {
                    Log.Error("주문의 주소 정보보호 업데이트 오류");
                }

                return 0;
            }catch(Exception e)
            {
                Log.Error( e);
                return -99;
            }
        }
        #endregion
    }
}
