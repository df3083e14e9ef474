/*
 * Node of a three-level goods classification. It stores the combined class code, the parent code,
 * and each of the three level codes in its own field, together with a name, type, group id and use
 * flag.
 */
namespace MELTETIX.ModooPos.App.model.db
{
    public class TGoodsClass
    {
        /// <summary>
        /// Dates here are strings, unlike the DateTime fields of the other goods rows.
        /// </summary>
        public string create_date { get; set; }

        /// <summary>
        /// F00-S00-T00 final category code가 끝까지 보내지지 않을수도 있으니 처음과 마지막은 직접 입력한다
        /// </summary>
        public string goods_class_code { get; set; }

        public string goods_class_description { get; set; }

        public string goods_class_name { get; set; }

        /// <summary>
        /// F00-S00
        /// </summary>
        public string goods_class_parent_code { get; set; }

        public string goods_class_type { get; set; }

        public string goods_first_class_code { get; set; }

        public string goods_second_class_code { get; set; }

        public string goods_third_class_code { get; set; }

        public string group_id { get; set; }

        public int seq { get; set; }

        public string update_date { get; set; }

        public string use_flag { get; set; }
    }
}
