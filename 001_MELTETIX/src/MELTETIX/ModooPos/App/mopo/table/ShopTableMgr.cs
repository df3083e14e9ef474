/*
 * Keeps the shop's floor and table layout in the local database in step with the server.
 * StartMopo23TableProcess decides the direction of the sync from two facts: whether a local floor
 * with display order 1 exists, and whether the server reports that it holds data. It then
 * downloads, uploads the local rows, or builds a default layout and uploads that. A download
 * fetches first and then replaces every local floor and table row. The upload helpers throw on a
 * non-OK status, and the caller turns the exception into an error dialog. DownloadOrderTabData
 * replaces the local device rows from the server in the same way.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.openapi.acct;
using MELTETIX.ModooPos.App.model.openapi;
using System.Net;
using MELTETIX.ModooPos.App.common;
using MessageBox = MELTETIX.ModooPos.App.common.MessageBox;

namespace MELTETIX.ModooPos.App.mopo.table
{
    /// <summary>
    /// Every member used here is static, so callers never need an instance of this class.
    /// </summary>
    class ShopTableMgr
    {
        public ShopTableMgr()
        {
        }

        /// <summary>
        /// Runs the sync once. Any exception from the server calls or from the upload helpers is
        /// shown in a dialog on parentFrm and is not rethrown, so the caller cannot tell success
        /// from failure.
        /// </summary>
        public static void StartMopo23TableProcess(Form parentFrm)
        {
            try
            {
                // Local data counts as present only if a floor with display_order 1 exists; other
                // floors or tables alone do not count.
                bool bExist_Local_Data = false;
                bool bExist_Remote_Data = false;
                DaoBaseCRM dao = new DaoBaseCRM();
                TFloor row = dao.TFloor_SelectDataByDisplay_order(1);
                bExist_Local_Data = ((row != null) ? true : false);

                RestApiResult<TableLastUpdateInfoRes> result2 = Table.getTableLastUpdateInfo();
                // The server check happens before any local change, so a failed status leaves the
                // database untouched.
                if (result2.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    throw new Exception(string.Format("테이블의 마지막 업데이트 정보를 얻기 오류: 코드={0}", result2.StatusCode));
                }
                TableLastUpdateInfoRes response2 = (TableLastUpdateInfoRes)result2.response;
                bExist_Remote_Data = response2.update_info.data_exist;


                // Four cases: both sides have data, so download only if the server copy is newer;
                // only local data, so upload it; only server data, so download it; neither, so
                // create a default layout and upload it.
                if(bExist_Local_Data && bExist_Remote_Data)
                {
                    DateTime? dtLocalLastUpdate = row.update_date;
                    DateTime? dtMopo3LastUpdate = response2.update_info.update_date;

                    // If either date is null, or the two are equal, nothing happens. For example,
                    // local 10:00 and server 10:05 triggers a download, while local 10:05 and
                    // server 10:00 does nothing; no upload is ever made in this case.
                    if ( (dtLocalLastUpdate.HasValue && dtMopo3LastUpdate.HasValue)
                        && (dtLocalLastUpdate.Value < dtMopo3LastUpdate.Value ))
                    {
                        // The bool result is ignored here, because DownloadShopTableData already
                        // shows its own error dialog.
                        DownloadShopTableData(parentFrm);
                    }

                }
                else if( bExist_Local_Data && bExist_Remote_Data==false)
                {
                    UploadShopTableDataFromDB(dao);
                }
                else if (bExist_Local_Data==false && bExist_Remote_Data)
                {
                    DownloadShopTableData(parentFrm);
                }
                else
                {
                    UploadShopTableDataFromCreate(dao);
                }


            }
            catch (Exception e)
            {
                MessageBox.Error(parentFrm, e.Message);
            }

        }

        /// <summary>
        /// Sends every local floor and table row to the server. It throws on any status other than
        /// OK.
        /// </summary>
        public static void UploadShopTableDataFromDB(DaoBaseCRM dao=null)
        {
            if (dao == null) dao = new DaoBaseCRM();

            UploadTableInfo uploadTableInfo = new UploadTableInfo();

            IList<TFloor> floors = dao.TFloor_SelectAllData();
            IList<TTable> tables = dao.TTable_SelectAllData();

            // The as cast yields null when the DAO's IList is not a List<T>.
            uploadTableInfo.floor_list = floors as List<TFloor>;
            uploadTableInfo.table_list = tables as List<TTable>;

            RestApiResult<TableCommonRes> result = Table.uploadTableInfo(uploadTableInfo);
            if (result.StatusCode != System.Net.HttpStatusCode.OK)
            {
                throw new Exception(string.Format("테이블의 정보 업로드 오류(DB): 코드={0}", result.StatusCode));
            }
        }

        /// <summary>
        /// Local rows are inserted by CreateDefaultShopTable before the upload. If the upload then
        /// fails, those rows stay in the database.
        /// </summary>
        public static void UploadShopTableDataFromCreate(DaoBaseCRM dao = null)
        {
            if (dao == null) dao = new DaoBaseCRM();

            // ---- 서버로 올리기-----------------------------

            UploadTableInfo uploadTableInfo = CreateDefaultShopTable(dao);

            RestApiResult<TableCommonRes> result = Table.uploadTableInfo(uploadTableInfo);
            if (result.StatusCode != System.Net.HttpStatusCode.OK)
            {
                throw new Exception(string.Format("테이블의 정보 업로드 오류(create): 코드={0}", result.StatusCode));
            }

        }

        /// <summary>
        /// Builds a default layout of one floor named "1층" holding twelve tables named "1번" to
        /// "12번" with orders 1 to 12. Each row is inserted into the database and also returned for
        /// upload. It throws if a display-order-1 floor already exists.
        /// </summary>
        public static UploadTableInfo CreateDefaultShopTable(DaoBaseCRM dao = null)
        {
            if (dao == null) dao = new DaoBaseCRM();

            TFloor floorCheck = dao.TFloor_SelectDataByDisplay_order(1);
            if (floorCheck != null)
            {
                throw new Exception("테이블이 이미 존재.");
            }

            UploadTableInfo uploadTableInfo = new UploadTableInfo();
            uploadTableInfo.floor_list = new List<TFloor>();
            uploadTableInfo.table_list = new List<TTable>();
            
            TFloor floor = new TFloor();
            floor.CreateData("1층", ETableStatus.Available.ToString(), 4, 3, 1, "");
            // The floor is inserted before the tables, and each table takes floor.floor_id from
            // this floor object.
            dao.TFloor_InsertData(floor);

            uploadTableInfo.floor_list.Add(floor);
            for (int nOrder = 1; nOrder <= 12; nOrder++)
            {
                TTable table = new TTable();
                table.CreateData(floor.floor_id,
                                 string.Format("{0}번", nOrder),
                                 ETableStatus.Available.ToString(),
                                 nOrder, "", "");
                dao.TTable_InsertData(table);
                uploadTableInfo.table_list.Add(table);
            }

            return uploadTableInfo;
        }

        /// <summary>
        /// Replaces the local layout with the server's copy. It returns false after showing the
        /// error, and true otherwise.
        /// </summary>
        public static bool DownloadShopTableData(Form parentFrm)
        {

            try
            {
                DaoBaseCRM dao = new DaoBaseCRM();

                RestApiResult<TableInfoRes> result1 = Table.getTableInfo();
                if (result1.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    throw new Exception(string.Format("테이블 정보 내려받기 오류: 코드={0}", result1.StatusCode));
                }
                TableInfoRes response1 = (TableInfoRes)result1.response;

            
                // The delete runs only after a successful fetch. An exception during the inserts
                // that follow leaves the tables partly filled.
                dao.TFloor_DeleteAllData();
                dao.TTable_DeleteAllData();

                foreach(var floorInfoRes in response1.floors)
                {
                    DateTime dtNow = DateTime.Now;

                    TFloor floor = new TFloor();
                    Table.CopyFloorInfoResToTFloor(floorInfoRes, ref floor);
                    // Both dates are set to the local clock, so the stored update_date marks the
                    // download time. The next StartMopo23TableProcess compares that time against
                    // the server's update_date.
                    floor.create_date = DateTime.Now;
                    floor.update_date = DateTime.Now;
                    dao.TFloor_InsertData(floor);

                    // Table rows from the response are stored as received, with only their two
                    // dates overwritten.
                    foreach(TTable table in floorInfoRes.tables)
                    {
                        table.create_date = DateTime.Now;
                        table.update_date = DateTime.Now;
                        dao.TTable_InsertData(table);
                    }
                }

            }
            catch (Exception e)
            {
                MessageBox.Error(parentFrm, e.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Replaces all local device rows with the list returned by the order-tab request. It
        /// returns false after showing an error dialog, and true otherwise.
        /// </summary>
        public static bool DownloadOrderTabData(Form parentFrm)
        {

            try
            {
                DaoBaseCRM dao = new DaoBaseCRM();


                //---------  주문탭 목 -----------
                RestApiResult<DeviceInfoRes> result2 = Device.getDeviceOrderTab("a");
                if (result2.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    throw new Exception(string.Format("장치 정보 내려받기 오류: 코드={0}", result2.StatusCode));
                }
                DeviceInfoRes response2 = (DeviceInfoRes)result2.response;
                // As with floors, the delete follows a successful fetch, but a failed insert can
                // leave the device table partly filled.
                dao.TDevice_DeleteAllData();

                foreach(var deviceInfo in response2.device_list)
                {
                    dao.TDevice_InsertData(deviceInfo);
                }
                
            }
            catch (Exception e)
            {
                MessageBox.Error(parentFrm, e.Message);
                return false;
            }

            return true;
        }
    }
}
