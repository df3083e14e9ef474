/*
 * Two flags, Use and UseAlways, both false by default.
 */
namespace MELTETIX.ModooPos.App.model
{
    public class RecoveryPlateData
    {
        public bool Use { get; set; }

        public bool UseAlways { get; set; }
    }
}
