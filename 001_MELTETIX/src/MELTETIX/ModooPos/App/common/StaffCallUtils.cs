/*
 * Turns an incoming staff-call request from an ordering device into a TStaffCall row, and sends
 * such rows to a printer. convertToTStaffCall takes the caller's device and table ids from the
 * request's from_* fields, and the time, message and read flag from its call_staff part. The
 * one-argument overload takes the sales date from GlobalValue.SalesDate. print either uses the
 * floor and table names it is given or looks them up again in GlobalValue's lists, then passes
 * everything to the printer layer under PRINT_STAFF_CALL.
 */
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.Printer;
using nid = Nanoid.Nanoid;
using System;

namespace MELTETIX.ModooPos.App.common
{
    public class StaffCallUtils
    {
        public static MELTETIX.ModooPos.App.model.db.TStaffCall convertToTStaffCall(string sales_date, MELTETIX.ModooPos.App.model.orderServer.RequestCallStaff requestCallStaff)
        {
            try
            {
                // A null request, or one without call_staff, falls through to the final null
                // return, so null means either empty input or a caught exception.
                if (null != requestCallStaff?.call_staff)
                {
                    MELTETIX.ModooPos.App.model.db.TStaffCall staffCall = new model.db.TStaffCall
                    {
                        staff_call_id = nid.Generate(),
                        sales_date = sales_date,
                        callstaff_datetime = requestCallStaff.call_staff.callstaff_datetime ?? DateTime.Now,
                        message = requestCallStaff.call_staff.message,
                        read_flag = requestCallStaff.call_staff.read_flag,

                        /// 호출한 단말기정보
                        product_code = requestCallStaff.from_product_code,
                        device_id = requestCallStaff.from_device_id,

                        /// 호출한 테이블정보
                        floor_id = requestCallStaff.from_floor_id,
                        table_id = requestCallStaff.from_table_id,
                        floor_table_name = requestCallStaff.call_staff.floor_table_name,

                        create_datetime = DateTime.Now,
                        update_datetime = DateTime.Now,
                    };
                    return staffCall;
                }
            }
            catch (Exception ee)
            {
                Log.Error(ee);
                ToastsManager.toastsError(ee.ToString(), 10000);
            }
            return null;
        }

        public static MELTETIX.ModooPos.App.model.db.TStaffCall convertToTStaffCall(MELTETIX.ModooPos.App.model.orderServer.RequestCallStaff requestCallStaff)
        {
            return convertToTStaffCall(GlobalValue.SalesDate, requestCallStaff);
        }

        public static void print(MELTETIX.ModooPos.App.model.db.TStaffCall staffCall, string floor_name, string table_name)
        {
            MELTETIX.ModooPos.App.Printer.CPrintParamDic cpd = new Printer.CPrintParamDic();
            cpd.Add("staffCall", staffCall);
            cpd.Add("floor_name", floor_name);
            cpd.Add("table_name", table_name);
            // When Settings.CallStaff is null, -1 is passed as the printer index.
            CPrinterStaticFunction.PrintAtIndexDevice(EPRINT_PROCESS_MODE.PRINT_STAFF_CALL, Settings.CallStaff?.print_index ?? -1, cpd);
        }

        public static void print(MELTETIX.ModooPos.App.model.db.TStaffCall staffCall, bool refreshTableName)
        {
            try
            {
                if (staffCall == null)
                {
                    return;
                }
                string floor_name = null;
                string table_name = null;

                // When refreshTableName is false, both names reach the printer as null.
                if (refreshTableName)
                {
                    // An empty id, a null list or no matching entry leaves the name null;
                    // otherwise the first entry whose id compares equal is used.
                    floor_name = string.IsNullOrEmpty(staffCall.floor_id) ? null : GlobalValue.Floors?.Find(o => string.Compare(o.floor_id, staffCall.floor_id) == 0)?.floor_name;
                    table_name = string.IsNullOrEmpty(staffCall.table_id) ? null : GlobalValue.Tables?.Find(o => string.Compare(o.table_id, staffCall.table_id) == 0)?.table_name;
                }
                print(staffCall, floor_name, table_name);
            }
            catch (Exception ee)
            {
                Log.Error(ee);
                ToastsManager.toastsError(ee.Message, 10000);
            }
        }

    }
}
