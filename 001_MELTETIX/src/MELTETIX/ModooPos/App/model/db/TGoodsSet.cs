/*
 * A goods set that categories point to through goods_set_seq and goods_set_id. It supplies default
 * goods and option images, a type, and a structure string for the set. ToString shows the set
 * name.
 */
using System;

namespace MELTETIX.ModooPos.App.model.db
{
    public class TGoodsSet
    {
        public int goods_set_seq { get; set; }
        public string goods_set_id {get; set; }
        public string goods_set_name {get; set; }
        public string goods_set_type {get; set; }
        public string goods_set_struct {get; set; }
        public string goods_set_description {get; set; }
        public string default_goods_image { get; set; }
        public string default_option_image { get; set; }
        public string use_flag { get; set; }
        public DateTime? create_date { get; set; }
        public DateTime? update_date { get; set; }

        public override string ToString()
        {
           return this.goods_set_name;
        }
    }
}
