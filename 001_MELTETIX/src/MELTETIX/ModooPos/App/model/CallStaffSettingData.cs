/*
 * Staff-call options: enabled, ascending false, printing with print_index -1, and printing and
 * looped sound on each call all on by default.
 */
namespace MELTETIX.ModooPos.App.model
{
    public class CallStaffSettingData
    {
        public bool use { get; set; } = true;

        public bool ascending { get; set; } = false;

        public bool use_print { get; set; } = true;

        public int print_index { get; set; } = -1;

        public bool print_on_call { get; set; } = true;

        public bool sound_on_call { get; set; } = true;

        public bool sound_on_call_loop { get; set; } = true;
    }
}
