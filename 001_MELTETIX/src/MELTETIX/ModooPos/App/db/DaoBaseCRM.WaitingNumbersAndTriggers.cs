/*
 * Data-access methods of DaoBaseCRM for recent address searches, popup board read marks, a vault
 * cash ledger, TDidCall order rows, waiting numbers, triggers and their revisions, order table
 * actions, deletion of rows tied to orders, and bulk insertion of a placed order's rows. Each
 * method packs its arguments into a Hashtable of named parameters and hands it, with a mapped
 * statement name, to mSqlMapper or to the base helpers InsertData, DeleteData, insert, update,
 * delete and get. Most methods catch their own exceptions, show a toast or log the error, and
 * return a sentinel: false, null, 0 or -99. Some methods chain others: saveTDidCall looks a row up
 * before it inserts or updates, the order-related deletes first select orders and then delete per
 * ORDER_NO, and replacePlaceOrderRaw runs bulkInsert once for each child list in a fixed sequence.
 */
using AxKTPCBizLib;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.model.orderServer;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.V2.Model;


namespace MELTETIX.ModooPos.App.db {
    /// <summary>
    /// 데이터 베이스 처리를 한다.
    /// </summary>
    public partial class DaoBaseCRM : DaoBase {
        #region Address
        /// <summary>
        /// Any exception is reported as an error toast and becomes false, so a caller cannot tell a
        /// failed delete from a thrown one.
        /// </summary>
        public bool DeleteAddressSearchRecent( int seq )
        {
            try {
                return DeleteData( "Address.DeleteAddressSearchRecent", new Hashtable {
                    { "seq",seq }
                } );
            } catch ( Exception e ) {
                ToastsManager.toastsError( "DeleteAddressSearchRecent" + Environment.NewLine + e.Message );
        
                return false;
            }
        }

        #endregion Address

        #region PopuBoardRead
        /// <summary>
        /// Records that a board post was read, keyed by both board_post_id and board_id; false
        /// means the insert failed or threw.
        /// </summary>
        public bool inserTPopuBoardRead( int board_post_id, int board_id ) {
            try {
                return InsertData( "TPopuBoardRead.Insert", new Hashtable {
                    {"board_post_id", board_post_id},
                    {"board_id", board_id}
                });
            } catch ( Exception e ) {
                ToastsManager.toastsError( "TPopuBoardRead.Insert" + Environment.NewLine + e.Message );
                
                return false;
            }
        }

        /// <summary>
        /// Existence check used as a read flag: a row found means true. A failed query also returns
        /// false, so an error looks the same as "not yet read" and the post would be treated as
        /// unread.
        /// </summary>
        public bool hasTPopuBoardRead(int board_post_id, int board_id) {
            try {
                var row = mSqlMapper.QueryForObject<PopupBoardRead>( "TPopuBoardRead.SelectByBoardPostId", new Hashtable {
                    {"board_post_id", board_post_id},
                    {"board_id", board_id}
                });

                return row != null;
            } catch (Exception e) {
                ToastsManager.toastsError("TPopuBoardRead.SelectByBoardPostId" + Environment.NewLine + e.Message);
            }

            return false;
        }

        /// <summary>
        /// Returns whatever the mapper's Delete call returns for the DeleteOld statement, which
        /// receives an empty parameter table. -99 marks an exception and cannot be a normal result,
        /// so callers can test for a negative value.
        /// </summary>
        public int clearOldTPopuBoardRead() {
            try {
                return mSqlMapper.Delete( "TPopuBoardRead.DeleteOld", new Hashtable() );
            } catch ( Exception e ) {
                ToastsManager.toastsError( "TPopuBoardRead.DeleteOld" + Environment.NewLine + e.Message );

                return -99;
            }
        }

        #endregion PopuBoardRead

        #region TVaultCash

        /// <summary>
        /// balance is stored exactly as the caller passes it; this method does not compute it from
        /// deposit and withdraw. raw_data may be null, but its key is still put in the table, so
        /// the statement always sees all eight keys.
        /// </summary>
        public bool inserTVaultCash(string sales_date, string item, string employee, int deposit, int withdraw, int balance, string detail, string raw_data = null) {
            try {
                return InsertData("TVaultCash.Insert", new Hashtable {
                    { "sales_date", sales_date },
                    { "item", item },
                    { "employee", employee },
                    { "deposit", deposit },
                    { "withdraw", withdraw },
                    { "balance", balance },
                    { "detail", detail },

                    { "raw_data", raw_data }
                });
            } catch (Exception e) {
                ToastsManager.toastsError("inserTVaultCashRead" + Environment.NewLine + e.Message);

                return false;
            }
        }

        /// <summary>
        /// Every argument is optional, and only non-null ones become keys, so the mapped statement
        /// filters and pages only on what was supplied. For example, selectTVaultCash("20240101",
        /// PERPAGE: 20) sends just sales_date and PERPAGE. The result is null on error, which is
        /// different from an empty list meaning no matching rows.
        /// </summary>
        public IList<TVaultCash> selectTVaultCash(string sales_date = null, string item = null, string employee = null
            , string raw_data = null
            , string ORDERCOLUMN = null, string SORTMETHOD = null
            , int? CURPAGE = null, int? PERPAGE = null
        ) {
            try {
                var hashtable = new Hashtable();

                if (sales_date != null)     { hashtable.Add( "sales_date", sales_date ); }
                if (item != null)           { hashtable.Add( "item", item ); }
                if (employee != null)       { hashtable.Add( "employee", employee ); }
                if (raw_data != null)       { hashtable.Add( "raw_data", raw_data ); }

                if (ORDERCOLUMN != null)    { hashtable.Add( "ORDERCOLUMN", ORDERCOLUMN ); }
                if (SORTMETHOD != null)     { hashtable.Add( "SORTMETHOD", SORTMETHOD ); }

                if (CURPAGE != null)        { hashtable.Add( "CURPAGE", CURPAGE ); }
                if (PERPAGE != null)        { hashtable.Add( "PERPAGE", PERPAGE ); }

                return mSqlMapper.QueryForList<TVaultCash>( "TVaultCash.Select", hashtable );
            } catch (Exception e) {
                ToastsManager.toastsError("selectTVaultCash" + Environment.NewLine + e.Message);
            }

            return null;
        }

        /// <summary>
        /// A failed query returns 0, the same value as a real zero balance, so callers cannot tell
        /// the two apart from the result alone.
        /// </summary>
        public int getTVaultCashLastBalance(string sales_date) {
            try {
                return mSqlMapper.QueryForObject<int>( "TVaultCash.GetLastbalanceBySalesDate", new Hashtable {
                    { "sales_date", sales_date }
                });
            } catch (Exception e) {
                ToastsManager.toastsError("getTVaultCashLastBalance" + Environment.NewLine + e.Message);
            }

            return 0;
        }

        /// <summary>
        /// Same convention as clearOldTPopuBoardRead: the mapper's Delete result on success, -99
        /// after an exception.
        /// </summary>
        public int clearOldTVaultCash() {
            try {
                return mSqlMapper.Delete("TVaultCash.DeleteOld", new Hashtable());
            } catch (Exception e) {
                ToastsManager.toastsError("clearOldTVaultCash" + Environment.NewLine + e.Message);

                return -99;
            }
        }

        #endregion TVaultCash

        #region TDidCall

        /// <summary>
        /// Single point through which both public overloads insert a TDidCall row. It passes on
        /// insert's result and turns an exception into -99.
        /// </summary>
        private int insertTDidCall(Hashtable hashtable) {
            try {
                return insert( "TDidCall.Insert", hashtable );
            } catch ( Exception e ) {
                ToastsManager.toastsError( "insertTDidCall" + Environment.NewLine + e.Message );

                return -99;
            }
        }

        public int insertTDidCall(string sales_date, string order_no, string order_id, string order_waiting_no, string order_datetime, string order_status, string cooking_status, string serving_status) {
            try {
                // update_datetime is stamped here with the current local time in "yyyy-MM-dd
                // HH:mm:ss" form; callers cannot supply it. This outer try catches failures while
                // the table is being built, since the private overload catches its own.
                return insertTDidCall(new Hashtable {
                    { "sales_date", sales_date },
                    { "order_no", order_no },
                    { "order_id", order_id },
                    { "order_waiting_no", order_waiting_no },
                    { "order_status", order_status },
                    { "cooking_status", cooking_status },
                    { "serving_status", serving_status },
                    { "order_datetime", order_datetime },
                    { "update_datetime", DateTimeUtils.getDisplayTime( DateTime.Now, "yyyy-MM-dd HH:mm:ss" ) }
                });
            } catch (Exception e) {
                ToastsManager.toastsError("insertTDidCall" + Environment.NewLine + e.Message);

                return -99;
            }
        }

        /// <summary>
        /// Same row layout as the string overload, with fields read from numberOrderData. A null
        /// numberOrderData throws while the table is built, and that exception is caught here,
        /// returning -99.
        /// </summary>
        public int insertTDidCall(string sales_date, NumberOrderData numberOrderData) {
            try {
                return insertTDidCall(new Hashtable {
                    { "sales_date", sales_date },
                    { "order_no", numberOrderData.order_no },
                    { "order_id", numberOrderData.order_id },
                    { "order_waiting_no", numberOrderData.order_waiting_no },
                    { "order_status", numberOrderData.order_status },
                    { "cooking_status", numberOrderData.cooking_status },
                    { "serving_status", numberOrderData.serving_status },
                    { "order_datetime", numberOrderData.order_datetime },
                    { "update_datetime", DateTimeUtils.getDisplayTime( DateTime.Now, "yyyy-MM-dd HH:mm:ss" ) }
                });
            } catch (Exception e) {
                ToastsManager.toastsError("insertTDidCall" + Environment.NewLine + e.Message);

                return -99;
            }
        }

        /// <summary>
        /// Only non-null filters are sent, so calling it with no arguments passes an empty table to
        /// TDidCall.Select. The ?.ToList() turns the mapper's IList into a List. Errors give a
        /// warning toast, not an error toast, and null.
        /// </summary>
        public List<TDidCall> selectTDidCall(string sales_date = null, string order_no = null, string order_id = null, string order_waiting_no = null
            , string order_status = null, string cooking_status = null, string serving_status = null) {
            try {
                var hashtable = new Hashtable();

                if (sales_date != null)         { hashtable.Add( "sales_date", sales_date ); }
                if (order_no != null)           { hashtable.Add( "order_no", order_no ); }
                if (order_id != null)           { hashtable.Add( "order_id", order_id ); }
                if (order_waiting_no != null)   { hashtable.Add( "order_waiting_no", order_waiting_no ); }

                if (order_status != null)       { hashtable.Add( "order_status", order_status ); }
                if (cooking_status != null)     { hashtable.Add( "cooking_status", cooking_status ); }
                if (serving_status != null)     { hashtable.Add( "serving_status", serving_status ); }

                return mSqlMapper.QueryForList<TDidCall>( "TDidCall.Select", hashtable )?.ToList();
            } catch (Exception e) {
                ToastsManager.toastsWarning("selectTDidCall : " + e.Message);
            }

            return null;
        }

        public TDidCall getTDidCall(string sales_date, string order_no) {
            try {
                // order_no is always added, even when it is null; only sales_date is optional.
                // With no sales_date, the lookup matches order_no on any date, and the first row
                // returned wins.
                var hashtable = new Hashtable { { "order_no", order_no } };

                if (sales_date != null) { hashtable.Add( "sales_date", sales_date ); }

                return mSqlMapper.QueryForList<TDidCall>( "TDidCall.Select", hashtable )?.ToList()?.FirstOrDefault();
            } catch (Exception e) {
                ToastsManager.toastsWarning("getTDidCall : " + e.Message);
            }

            return null;
        }

        /// <summary>
        /// This method has no try block, so an exception from update reaches the caller;
        /// saveTDidCall relies on its own catch for that. Null status arguments are left out, which
        /// leaves those columns out of the update parameters.
        /// </summary>
        public bool updateTDidCall(string sales_date, string order_no
            , string order_status = null, string cooking_status = null, string serving_status = null) {
            var hashtable = new Hashtable { { "order_no", order_no } };

            if (sales_date != null)     { hashtable.Add( "sales_date", sales_date ); }
            if (order_status != null)   { hashtable.Add( "order_status", order_status ); }
            if (cooking_status != null) { hashtable.Add( "cooking_status", cooking_status ); }
            if (serving_status != null) { hashtable.Add( "serving_status", serving_status ); }

            return update( "TDidCall.Update", hashtable );
        }

        /// <summary>
        /// Upsert keyed by sales_date and order_no. It returns insertTDidCall's result when no row
        /// exists; otherwise 0 if the update succeeded, -1 if update returned false, and -99 after
        /// any exception.
        /// </summary>
        public int saveTDidCall(string sales_date, string order_no, string order_id, string order_waiting_no, string order_datetime
            , string order_status, string cooking_status, string serving_status) {
            try {
                // The lookup comes first because the insert path writes order_id, order_waiting_no
                // and order_datetime, while the update path changes only the three status fields.
                // An existing row keeps its original identifiers.
                if (getTDidCall( sales_date, order_no ) == null) {
                    return insertTDidCall( sales_date, order_no, order_id, order_waiting_no, order_datetime, order_status, cooking_status, serving_status );
                } else {
                    return updateTDidCall( sales_date, order_no, order_status, cooking_status, serving_status )?0:-1;
                }
            } catch ( Exception e ) {
                ToastsManager.toastsError( "saveTDidCall" + Environment.NewLine + e.Message );

                return -99;
            }
        }

        /// <summary>
        /// Both filters are optional. With neither given, the Delete statement receives an empty
        /// Hashtable, and what it then removes is decided by the mapped statement.
        /// </summary>
        public bool deleteTDidCall(string sales_date = null, string order_no = null) {
            var hashtable = new Hashtable();

            if (sales_date != null) { hashtable.Add( "sales_date", sales_date ); }
            if (order_no != null)   { hashtable.Add( "order_no", order_no ); }

            return delete( "TDidCall.Delete", hashtable );
        }

        #endregion TDidCall

        #region TWaitingNumber

        /// <summary>
        /// Shared insert for both public overloads; it passes on insert's result and returns -99
        /// after an exception.
        /// </summary>
        private int insertTWaitingNumber(Hashtable hashtable) {
            try {
                return insert( "TWaitingNumber.Insert", hashtable );
            } catch ( Exception e ) {
                ToastsManager.toastsError( "insertTWaitingNumber" + Environment.NewLine + e.Message );

                return -99;
            }
        }

        public int insertTWaitingNumber(string sales_date, int number, string name, string phone, int persons, int adults, int students, int kids, string memo = null, string status = null) {
            try {
                // device_no always comes from GlobalValue.DeviceNo, so the row records the device
                // that inserts it. memo and status keys are present even when null.
                return insertTWaitingNumber(new Hashtable {
                    { "sales_date", sales_date },
                    { "number", number },
                    { "name", name },
                    { "phone", phone },
                    { "persons", persons },
                    { "adults", adults },
                    { "students", students },
                    { "kids", kids },
                    { "memo", memo },
                    { "device_no", GlobalValue.DeviceNo },
                    { "status", status }
                });
            } catch (Exception e) {
                ToastsManager.toastsError("insertTWaitingNumber" + Environment.NewLine + e.Message);

                return -99;
            }
        }

        /// <summary>
        /// Copies the fields of waitingNumber except device_no, which is taken from
        /// GlobalValue.DeviceNo just as in the other overload. A null waitingNumber ends in the
        /// catch and returns -99.
        /// </summary>
        public int insertTWaitingNumber(TWaitingNumber waitingNumber) {
            try {
                return insertTWaitingNumber(new Hashtable {
                    { "sales_date", waitingNumber.sales_date },
                    { "number", waitingNumber.number },
                    { "name", waitingNumber.name },
                    { "phone", waitingNumber.phone },
                    { "persons", waitingNumber.persons },
                    { "adults", waitingNumber.adults },
                    { "students", waitingNumber.students },
                    { "kids", waitingNumber.kids },
                    { "memo", waitingNumber.memo },
                    { "device_no", GlobalValue.DeviceNo },
                    { "status", waitingNumber.status }
                });
            } catch (Exception e) {
                ToastsManager.toastsError("insertTWaitingNumber" + Environment.NewLine + e.Message);

                return -99;
            }
        }

        public List<TWaitingNumber> selectTWaitingNumber(string sales_date, int? number = null, string name = null, string phone = null
            , int? persons = null, int? adults = null, int? students = null, int? kids = null
            , string memo = null
            , string status = null 
        ) {
            try {
                // sales_date is always a key, even when null; every other filter is added only
                // when supplied. Nullable ints are unwrapped with .Value, so the table holds plain
                // ints.
                var hashtable = new Hashtable { { "sales_date", sales_date } };

                if (number != null)     { hashtable.Add( "number", number.Value ); }
                if (name != null)       { hashtable.Add( "name", name ); }
                if (phone != null)      { hashtable.Add( "phone", phone ); }
                if (persons != null)    { hashtable.Add( "persons", persons.Value ); }
                if (adults != null)     { hashtable.Add( "adults", adults.Value ); }
                if (students != null)   { hashtable.Add( "students", students.Value ); }
                if (kids != null)       { hashtable.Add( "kids", kids.Value ); }
                if (memo != null)       { hashtable.Add( "memo", memo ); }
                if (status != null)     { hashtable.Add( "status", status ); }

                return mSqlMapper.QueryForList<TWaitingNumber>( "TWaitingNumber.Select", hashtable )?.ToList();
            } catch (Exception e) {
                ToastsManager.toastsWarning("selectTWaitingNumber : " + e.Message);
            }

            return null;
        }

        /// <summary>
        /// Uses the general Select statement with exactly two keys and keeps the first row, so it
        /// returns null both when nothing matches and when the query fails.
        /// </summary>
        public TWaitingNumber getTWaitingNumber(string sales_date, int number) {
            try {
                var hashtable = new Hashtable {
                    { "sales_date", sales_date },
                    { "number", number }
                };

                return mSqlMapper.QueryForList<TWaitingNumber>( "TWaitingNumber.Select", hashtable )?.ToList()?.FirstOrDefault();
            } catch (Exception e) {
                ToastsManager.toastsWarning("getTWaitingNumber : " + e.Message);
            }

            return null;
        }

        /// <summary>
        /// Partial update: sales_date and number pick the row, and each other argument is sent only
        /// when non-null. As a result, this method cannot set a column to null. There is no try
        /// block, so exceptions from update propagate.
        /// </summary>
        public bool updateTWaitingNumber(string sales_date, int number
            , string name = null, string phone = null, int? persons = null, int? adults = null, int? students = null, int? kids = null
            , string memo = null
            , string status = null
        ) {
            var hashtable = new Hashtable {
                { "sales_date", sales_date },
                { "number", number }
            };

            if (name != null)       { hashtable.Add( "name", name ); }
            if (phone != null)      { hashtable.Add( "phone", phone ); }
            if (persons != null)    { hashtable.Add( "persons", persons.Value ); }
            if (adults != null)     { hashtable.Add( "adults", adults.Value ); }
            if (students != null)   { hashtable.Add( "students", students.Value ); }
            if (kids != null)       { hashtable.Add( "kids", kids.Value ); }
            if (memo != null)       { hashtable.Add( "memo", memo ); }
            if (status != null)     { hashtable.Add( "status", status ); }

            return update( "TWaitingNumber.Update", hashtable );
        }

        /// <summary>
        /// Unlike updateTWaitingNumber, status is always placed in the table, even when null, so a
        /// null status reaches TWaitingNumber.Update as a key.
        /// </summary>
        public bool updateTWaitingNumberStatus(string sales_date, int number, string status) {
            var hashtable = new Hashtable {
                { "sales_date", sales_date },
                { "number", number },
                { "status", status }
            };
            return update( "TWaitingNumber.Update", hashtable );
        }

        /// <summary>
        /// Optional filters, as in deleteTDidCall; omitting number targets the whole sales_date,
        /// and omitting both sends an empty table.
        /// </summary>
        public bool deleteTWaitingNumber(string sales_date, int? number = null) {
            var hashtable = new Hashtable();

            if (sales_date != null) { hashtable.Add( "sales_date", sales_date ); }
            if (number != null) { hashtable.Add( "number", number.Value ); }

            return delete( "TWaitingNumber.Delete", hashtable );
        }

        /// <summary>
        /// Returns 1 without deleting anything when GlobalValue.SalesDate is null or empty.
        /// Otherwise it passes the argument under except_sales_date and returns 0 when delete
        /// succeeds or -1 when it does not. Exceptions go to Log.Error rather than a toast and give
        /// -99.
        /// </summary>
        public int deleteTWaitingNumberExceptSalesDate(string sales_date) {
            try {
                if (string.IsNullOrEmpty( GlobalValue.SalesDate ))
                    return 1;
                else {
                    return delete( "TWaitingNumber.Delete", new Hashtable {
                    { "except_sales_date", sales_date }
                }) ? 0 : -1;
                }    
            }
            catch (Exception e) {
                Log.Error( e );

                return -99;
            }
        }

        /// <summary>
        /// Asks the database for the next waiting number of sales_date. -99 marks a failure, so
        /// callers must check for a negative result before showing or storing the number.
        /// </summary>
        public int getNextTWaitingNumber(string sales_date) {
            try {
                return mSqlMapper.QueryForObject<int>( "TWaitingNumber.getNextNumber", new Hashtable {
                    { "sales_date", sales_date }
                });
            } catch (Exception e) {
                Log.Error( e );

                return -99;
            }
        }

        #endregion TWaitingNumber

        #region TTriggerRevision

        #region TTrigger
        /// <summary>
        /// The select statement receives null as its parameter object, so no filter is applied from
        /// here. The result is null on error.
        /// </summary>
        public List<TTrigger> selectTTrigger() {
            try {
                return mSqlMapper.QueryForList<TTrigger>( "TTrigger.select", null )?.ToList();
            } catch (Exception e) {
                ToastsManager.toastsWarning("selectTTrigger : " + e.Message);
            }

            return null;
        }

        /// <summary>
        /// Passes seq, which defaults to 0, to TTrigger.UpdateSeq. There is no try block, so
        /// exceptions reach the caller.
        /// </summary>
        public bool resetTriggerSeq( int seq = 0 ) {
            return update( "TTrigger.UpdateSeq", new Hashtable {
                {"seq", seq }
            } );
        }

        /// <summary>
        /// Both filters are optional and are added only when given, as in the other delete helpers.
        /// </summary>
        public bool deleteTTrigger( int? seq = null, string sales_date = null ) {
            var hashtable = new Hashtable();

            if( seq != null ) { hashtable.Add( "seq", seq.Value ); }
            if( sales_date != null ) { hashtable.Add( "sales_date", sales_date ); }

            return delete( "TTrigger.delete", hashtable );
        }

        #endregion TTrigger

        #region TTriggerRevision

        /// <summary>
        /// Runs TTriggerRevision.getLastCodeLast through get with no parameters and returns the
        /// mapped row.
        /// </summary>
        public TTriggerRevision getTriggerRevisionCodeLast() {
            return get<TTriggerRevision>( "TTriggerRevision.getLastCodeLast" );
        }

        /// <summary>
        /// Null when no row exists, because of the ?. on the result.
        /// </summary>
        public string getLastTriggerRevision() {
            return getTriggerRevisionCodeLast()?.revision;
        }

        /// <summary>
        /// seq is passed as a string here, unlike the int seq used by the TTrigger methods.
        /// </summary>
        public bool updateTriggerRevisionCodeLast(string seq, string sales_date, string revision) {
            return update( "TTriggerRevision.UpdateCodeLast", new Hashtable {
                { "seq", seq },
                { "sales_date", sales_date },
                { "revision", revision }
            });
        }

        #endregion TTriggerRevision

        #endregion TTriggerRevision

        #region TableAction

        /// <summary>
        /// Stores TABLE_ACTIONS as given, with no JSON check, for the order named by ORDER_NO; the
        /// other two overloads both end up here.
        /// </summary>
        public bool updateTableActions(string ORDER_NO, string TABLE_ACTIONS) {
            return update( "Order.UpdateOrderTableActions", new Hashtable {
                { "ORDER_NO", ORDER_NO },
                { "TABLE_ACTIONS", TABLE_ACTIONS },
            } );
        }

        /// <summary>
        /// Serialises tableActions with JsonUtils.getJsonString and stores the resulting text.
        /// </summary>
        public bool updateTableActions(string ORDER_NO, TableActions tableActions) {
            return updateTableActions( ORDER_NO, JsonUtils.getJsonString<TableActions>( tableActions ) );
        }
        public bool updateTableActions(string ORDER_NO, Order order) {
            // An empty or null TABLE_ACTIONS is stored as null. Any other value is already a
            // JSON string and is stored as it is.
            return updateTableActions( ORDER_NO, string.IsNullOrEmpty(order?.TABLE_ACTIONS)?null:order.TABLE_ACTIONS );
        }

        #endregion TableAction

        #region OrderRelated

        /// <summary>
        /// Removes rows tied to one ORDER_NO through one mapped statement. An exception becomes an
        /// error toast and false, so callers looping over orders keep going.
        /// </summary>
        public bool deleteOrderRelatedByOrderNo(string ORDER_NO) {
            try {
                return delete( "OrderPos.DeleteOrderRelatedByOrderNo", new Hashtable {
                    { "ORDER_NO", ORDER_NO }
                });
            }
            catch (Exception e) {
                ToastsManager.toastsError( "deleteOrderRelatedByOrderNo : " + e.Message );
            }

            return false;
        }

        public int deleteOrderRelated(List<Order> orders) {
            try {
                // A null list and an empty list both end here with 0, and the mapper is never
                // called.
                if(orders?.Count > 0 ) {
                    var cnt = 0;

                    foreach(var order in orders ) {
                        if( deleteOrderRelatedByOrderNo( order.ORDER_NO ) ) {
                            cnt++;
                        }
                    }

                    // Counts only orders whose delete returned true. For example, three orders
                    // where one delete returns false give 2. A null entry in the list throws on
                    // order.ORDER_NO, and the outer catch turns that into -99.
                    return cnt;
                }

                return 0;
            } catch (Exception e) {
                ToastsManager.toastsError("deleteOrderRelated : " + e.Message);

                return -99;
            }
        }

        /// <summary>
        /// V2_ORDER_GOODS테이블과 V2_ORDER_GOODS_HISTORY 테이블을 참조하는 하위 테이블 데이터 삭제
        /// </summary>
        /// <param name="ORDER_NO"></param>
        /// <returns></returns>
        public bool deleteOrderRelatedByOrderGoods(string ORDER_NO) {
            // Unlike deleteOrderRelatedByOrderNo, this uses the DeleteOrderRelatedByOrderGoods
            // statement; like it, an exception becomes an error toast and false.
            try {
                return delete( "OrderPos.DeleteOrderRelatedByOrderGoods", new Hashtable {
                    { "ORDER_NO", ORDER_NO }
                });
            }
            catch (Exception e) {
                ToastsManager.toastsError( "deleteOrderRelatedByOrderGoods : " + e.Message );
            }

            return false;
        }

        /// <summary>
        /// TABLE_ID 로 참조하는 하위 테이블 데이터 삭제
        /// </summary>
        /// <param name="table_id"></param>
        /// <param name="salesDate"></param>
        /// <returns></returns>
        public bool deleteOrderRelatedByTableId(string table_id, string salesDate) {
            try {
                // table_id is sent under the key CUSTOMER_TEL_NUM; SALES_DATE narrows the order
                // search only when non-empty. The method returns true even when no order matches
                // or a per-order delete returns false, because those results are ignored; false
                // comes only from an exception.
                var hashtable = new Hashtable { { "CUSTOMER_TEL_NUM", table_id} };

                if ( !string.IsNullOrEmpty( salesDate ) ) { hashtable.Add( "SALES_DATE", salesDate ); }

                var orders = selectOrderList( hashtable )?.ToList();
                orders?.ForEach( o => {
                    deleteOrderRelatedByOrderNo( o.ORDER_NO );
                });

                return true;
            } catch (Exception e) {
                ToastsManager.toastsError("deleteOrderRelatedByTableId : " + e.Message);
            }

            return false;
        }
        /// <summary>
        /// ORDER_UUID 가 같은 연관 주문 데이터
        /// </summary>
        /// <param name="ORDER_NO"></param>
        /// <param name="ORDER_UUID"></param>
        /// <returns></returns>
        public bool deleteOrderRelated(string ORDER_NO, string ORDER_UUID) {
            // An empty or null ORDER_UUID returns false with no query. Otherwise every order
            // sharing that UUID has its related rows deleted, and true is returned whatever each
            // delete reported.
            try {
                if ( !string.IsNullOrEmpty( ORDER_UUID ) ) {
                    var hashtable  = new Hashtable { { "ORDER_UUID", ORDER_UUID } };

                    var orders = selectOrderList( hashtable )?.ToList();

                    orders?.ForEach( o => {
                        deleteOrderRelatedByOrderNo( o.ORDER_NO );
                    });

                    return true;
                }
            } catch (Exception e) {
                ToastsManager.toastsError("deleteOrderRelatedByTableId : " + e.Message);
            }

            return false;
        }

        /// <summary>
        /// SALES_DATE 로 참조하는 하위 테이블 데이터 삭제
        /// </summary>
        /// <param name="SALES_DATE"></param>
        /// <returns></returns>
        public int deleteOrderRelatedBySalesDate(string SALES_DATE) {
            // Selects the day's orders and returns deleteOrderRelated's count. A null list from
            // selectOrderList reaches deleteOrderRelated as null and gives 0.
            try {
                var orders = selectOrderList( new Hashtable { { "SALES_DATE", SALES_DATE } } )?.ToList();

                return deleteOrderRelated( orders );
            } catch (Exception e) {
                ToastsManager.toastsError("deleteOrderRelatedBySalesDate : " + e.Message);

                return -99;
            }
        }

        #endregion OrderRelated

        #region PlaceOrderRaw
        /// <summary>
        /// PlaceOrderRawData 하위 테이블 Bulk Insert
        /// </summary>
        /// <param name="datas"></param>
        /// <param name="statementName"></param>
        /// <param name="splitRangeGoods"></param>
        /// <param name="splitRangeGoodsOption"></param>
        /// <returns></returns>
        public int bulkInsert<T>(List<T> datas , string statementName, int splitRangeGoods = 30, int splitRangeGoodsOption = 30) {
            // The result is datas.Count, not a count from the mapper. For example, 75 items return
            // 75 once every Insert call on the pieces from split returns without throwing. Null or
            // empty input returns 0 with no database call. Any exception gives an error toast
            // naming the statement, a log entry and -99.
            try {
                if( datas?.Count>0) {
                    var datas30s = split(datas, splitRangeGoods);
                    foreach (var d in datas30s) {
                        mSqlMapper.Insert(statementName, d);
                    }
                    return datas.Count;
                }

                return 0;
            } catch (Exception em) {
                ToastsManager.toastsError(string.Format("bulkInsert - {1} : {0}", em.Message, statementName));
                Log.Error(em);
                return -99;
            }
        }

        /// <summary>
        /// PlaceOrderRawData 하위 Replace
        /// </summary>
        /// <param name="placeOrderRaw"></param>
        /// <returns></returns>
        public int replacePlaceOrderRaw(PlaceOrderRawData placeOrderRaw)
        {
            // A null placeOrderRaw returns 1, which is neither success (0) nor failure (-99). The
            // lists are inserted in the order written: the order row first, then goods, goods
            // histories, options, option histories, payments, payment splits, cash receipts and
            // rewards. The || chain stops at the first negative result, so later lists are not
            // inserted after a failure. Empty or null lists return 0 and do not stop the chain.
            try {
                if(placeOrderRaw == null) {
                    return 1;
                }
                if (bulkInsert(new List <Order> { placeOrderRaw.order} , "OrderPos.InsertOrderBulk") < 0
                    || bulkInsert(placeOrderRaw.orderGoods , "OrderPos.InsertV2_Order_GoodsBulk") < 0
                    || bulkInsert(placeOrderRaw.orderGoodsHistories , "OrderPos.InsertV2_Order_Goods_HistoryBulk") < 0
                    || bulkInsert(placeOrderRaw.orderGoodsOptions , "OrderPos.InsertV2_Order_Goods_OptionBulk") < 0
                    || bulkInsert(placeOrderRaw.orderGoodsOptionHistories , "OrderPos.InsertV2_Order_Goods_Option_HistoryBulk") < 0
                    || bulkInsert(placeOrderRaw.payments , "OrderPos.InsertPaymentBulk") < 0
                    || bulkInsert(placeOrderRaw.paymentSplits , "OrderPos.InsertPaymentSplitBulk") < 0
                    || bulkInsert(placeOrderRaw.issueCashReceipts , "OrderPos.InsertIssueCashReceiptBulk") < 0
                    || bulkInsert(placeOrderRaw.rewards, "OrderPos.InsertTRewardBulk") < 0) {
                    return -99;
                }

                return 0;
            } catch (Exception e) {
                ToastsManager.toastsError("updatePlaceOrderRaw : " + e.Message);

                return -99;
            }
        }
        #endregion PlaceOrderRaw
    } // class DaoBaseCRM
} // namespace MELTETIX.ModooPos.App.db
