/*
 * Call-texting options: delivery and Kakao texting off by default, cooked-order texting and call
 * history on.
 */
namespace MELTETIX.ModooPos.App.model
{
    public class CallTextingSettingData
    {
        public bool call_txting_delivery { get; set; }

        public bool call_texting_kakao { get; set; }

        public bool call_texting_cooked { get; set; } = true;

        public bool call_history { get; set; } = true;
    }
}
