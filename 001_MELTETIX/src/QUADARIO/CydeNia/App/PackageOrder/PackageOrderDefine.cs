/*
 * Shared package-order values: display label strings, a virtual-table starting id, and a string
 * key name; all are static fields without readonly.
 */
using MELTETIX.ModooPos.App.model.db;

namespace QUADARIO.CydeNia.App.PackageOrder
{
    internal class PackageOrderDefine{
        public static string PACKAGE_STRING = " (*포장)";
        public static int TABLE_VIRTUAL_START_ID = 900000000;
        public static string TABLE_VIRTUAL_START_ID_DB_CODE_NAME = "TABLE_VIRTUAL_ID";
        public static string D_PACKAGE_P_STRING = "포장(결제)";
    }
}
