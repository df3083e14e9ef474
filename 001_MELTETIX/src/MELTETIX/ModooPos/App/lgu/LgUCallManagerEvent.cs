/*
 * Callback contract for a call manager: ringing, login status and network errors.
 */
namespace MELTETIX.ModooPos.App.lgu
{

    interface LgUCallManagerEvent
    {
        void onRing(string caller, string callee);

        void onLogin(int status);

        void onNetworkError();
    }
}
