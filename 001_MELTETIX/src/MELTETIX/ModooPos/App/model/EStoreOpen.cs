/*
 * Store state: Close is 0, so an unset EStoreOpen reads as closed.
 */
namespace MELTETIX.ModooPos.App.model
{
    public enum EStoreOpen
    {
        Close,
        Open,
        Pause
    }
}
