/*
 * Loads a shop table or floor by id through the CRM DAO, returning null for an empty id and
 * logging, not throwing, any DAO error.
 */
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.db;
using QUADARIO.CydeNia.App.PackageOrder;
using System;

namespace MELTETIX.ModooPos.App.common
{
    public class TableUtils
    {
        public static TTable getShopTable(DaoBaseCRM dao, string talble_id)
        {
            try
            {
                if (string.IsNullOrEmpty(talble_id))
                {
                    return null;
                }
                TTable table = dao.TTable_SelectDataById(talble_id);
                // An id with no stored table yields the package-order default virtual table
                // instead of null, so null here only means an empty id or a caught exception.
                if (table == null)
                {
                    return CPackageOrderMgr.CreateDefaultVirtualShopTable();
                }
                return table;
            }
            catch (Exception ee)
            {
                common.Log.Error(ee);
            }
            return null;
        }

        public static TFloor getShopFloor(DaoBaseCRM dao, string floor_id)
        {
            try
            {
                return string.IsNullOrEmpty(floor_id) ? null : dao.TFloor_SelectDataById(floor_id);
            }
            catch (Exception ee)
            {
                common.Log.Error(ee);
            }
            return null;
        }

    }
}
