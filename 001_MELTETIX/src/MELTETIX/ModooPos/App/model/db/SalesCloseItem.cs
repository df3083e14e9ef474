/*
 * Bundles a sales date with its closing summary and the breakdown rows that belong to that close.
 */
using System.Collections.Generic;

namespace MELTETIX.ModooPos.App.model.db
{
    public class SalesCloseItem
    {
        public string SalesDate { get; set; }

        public TSalesClose Data { get; set; }

        public List<TSalesCloseDetail> DetailData { get; set; }
    }
}
