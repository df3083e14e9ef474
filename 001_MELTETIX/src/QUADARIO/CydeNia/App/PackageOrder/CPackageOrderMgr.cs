/*
 * Builds a placeholder table that sits on the package-order floor, and finds the floor name for a
 * table. The floor-name lookup returns empty text for a null table or a package-order table, and
 * queries the data-access object only for other tables.
 */
using MELTETIX.ModooPos.App.model.db;
using QUADARIO.CydeNia.App.PackageOrder;
using TRControls;

namespace QUADARIO.CydeNia.App.PackageOrder
{
    internal class CPackageOrderMgr
    {
        public CPackageOrderMgr(MELTETIX.ModooPos.App.db.DaoBaseCRM dao)
        {
        }

        public static MELTETIX.ModooPos.App.model.db.TTable CreateDefaultVirtualShopTable()
        {
            MELTETIX.ModooPos.App.model.db.TTable table = new MELTETIX.ModooPos.App.model.db.TTable();

            // The floor id is the package-order constant in string form, which GetFloorName checks
            // to skip the database lookup.
            table.CreateData(ETableConst.PACKAGE_ORDER_FLOOR_ID.ToString(), "포장주문", ETableStatus.Available.ToString(), 1, "", "");

            return table;
        }

        public static string GetFloorName(MELTETIX.ModooPos.App.model.db.TTable table, MELTETIX.ModooPos.App.db.DaoBaseCRM dao = null)
        {
            if (null == table)
            {
                return "";
            }

            // Matches the string form used by CreateDefaultVirtualShopTable, so a virtual table
            // built there yields an empty name.
            if (table.floor_id == MELTETIX.ModooPos.App.model.db.ETableConst.PACKAGE_ORDER_FLOOR_ID.ToString())
            {
                return "";
            }

            // With no dao given, each call creates its own DaoBaseCRM.
            if (dao == null)
                dao = new MELTETIX.ModooPos.App.db.DaoBaseCRM();

            return dao.TFloor_SelectFloorNameByTableID(table.table_id);
        }
    }
}
