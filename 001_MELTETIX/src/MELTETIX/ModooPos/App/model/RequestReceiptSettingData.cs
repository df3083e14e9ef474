/*
 * Receipt-request options: enabled, printing, and print and looped sound on each call all on by
 * default, with auto_close 0 and print_index -1.
 */
namespace MELTETIX.ModooPos.App.model
{
    public class RequestReceiptSettingData
    {
        public bool use { get; set; } = true;

        public int auto_close { get; set; } = 0;

        public bool use_print { get; set; } = true;

        public int print_index { get; set; } = -1;

        public bool print_on_call { get; set; } = true;

        public bool sound_on_call { get; set; } = true;

        public bool sound_on_call_loop { get; set; } = true;
    }
}
