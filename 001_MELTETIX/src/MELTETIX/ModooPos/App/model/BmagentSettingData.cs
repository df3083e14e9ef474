/*
 * Link option that is off by default, with sound and sound looping both on by default.
 */
namespace MELTETIX.ModooPos.App.model
{
    public class BmagentSettingData
    {
        public bool use { get; set; }

        public bool use_sound { get; set; } = true;

        public bool use_sound_loop { get; set; } = true;
    }
}
