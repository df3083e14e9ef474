/*
 * Plain record for one saved address-search favorite: sequence number, type tag, serialized data
 * string and creation time.
 */
using System;

namespace MELTETIX.ModooPos.App.model.db
{
    public class AddressSearchFavorite
    {
        public int seq { get; set; }
        public string types { get; set; }
        public string data { get; set; }
        public DateTime create_date { get; set; }
    }
}
