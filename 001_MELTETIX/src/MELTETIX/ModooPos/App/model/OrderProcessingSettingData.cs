/*
 * Order-processing options, mostly boolean toggles, plus a default coupon code and a count of
 * option-category lines.
 */
namespace MELTETIX.ModooPos.App.model
{
    using MELTETIX.ModooPos.App.fintech;

    public class OrderProcessingSettingData
    {
        public bool use_check_edit_menu_status { get; set; }

        public bool use_auto_order_cooking_status { get; set; } = true;

        /// <summary>
        /// Defaults to the self-issued fintech type code from FinTechDefine.
        /// </summary>
        public int default_coupon_code { get; set; } = FinTechDefine.FINTECH_TYPE_CODE_SELF_ISSUED;

        public bool use_menu_click_increase_order_menu { get; set; } = true;

        public bool use_menu_click_increase_order_menu_same_option { get; set; } = true;

        public bool use_order_barcode { get; set; }

        public bool use_nor_server { get; set; }

        public bool use_option_count_with_goods_group_by { get; set; }

        public bool use_order_menu_goods_options { get; set; } = true;

        /// <summary>
        /// Starts at one line; nothing here bounds the value.
        /// </summary>
        public int order_menu_goods_option_category_lines { get; set; } = 1;

        public bool use_play_sound_place_order { get; set; } = true;

        public bool use_payment_reward_discount_all { get; set; }

        public bool use_payment_reward_earn_on_use { get; set; }
    }
}
