/*
 * Record of one recent address-search keyword; ToString returns the keyword, so the object shows
 * as that keyword wherever it is turned into text.
 */
using System;

namespace MELTETIX.ModooPos.App.model.db
{
    public class AddressSearchRecent
    {
        public int seq { get; set; }
        public string keyword { get; set; }
        public DateTime create_date { get; set; }

        public override string ToString()
        {
            return this.keyword;
        }
    }
}
