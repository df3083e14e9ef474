/*
 * Declares a single CID event callback that takes caller, callee, result, sMiSeqno and event data
 * as strings.
 */
using AxKTPCBizLib; /* AxKtAgentLib 사용금지 */


namespace MELTETIX.ModooPos.App.KTOpenApi
{
    interface KtCallManagerEvent 
    {
        void eventCid(string sCaller, string sCallee, string sResult, string sMiSeqno, string sEventData);
    }


}
