/*
 * Table display mode: NORMAL is 0 and the default, PREVIEW is 1.
 */
namespace MELTETIX.ModooPos.App.ui.control
{
    public enum EShoTableMode { NORMAL, PREVIEW }
}
