/*
 * Declares an empty class with no members, so nothing here runs.
 */
using QUADARIO.CydeNia.App.Model;
using MELTETIX.ModooPos.App.common;

namespace QUADARIO.CydeNia.App.Common
{
    class ProductUtils
    {
    }
}
