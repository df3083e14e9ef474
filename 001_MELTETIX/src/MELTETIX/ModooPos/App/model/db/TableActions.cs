/*
 * Carries a list of table identifiers to merge, as strings.
 */
using System.Collections.Generic;

namespace MELTETIX.ModooPos.App.model.db
{
    public class TableActions
    {
        public List<string> merge_tables { set; get; }
    }
}
