using System.Collections.Generic;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;

namespace MELTETIX.ModooPos.App.ui.settings
{
    public partial class FormManager : Form, IMainFormChildFrm
    {
        /// <summary>
        /// Delegate type for reporting a progress-bar value as an int, so a call made on another
        /// thread can be marshalled to the UI thread through Invoke.
        /// </summary>
        public delegate void SetProgCallBack(int nPbVal);
        
        /// <summary>
        /// CID 연결 Thread Function
        /// </summary>
        /// <param name="product"></param>
        /// <param name="model"></param>
        /// <param name="ports"></param>
        private delegate void doConnectCidDeviceDelegate(QUADARIO.CID.CID_PRODUCT product, string model, List<string> ports);
        /// <summary>
        /// 홈 버튼 클릭
        /// </summary>
        private delegate void onClickHomeDelegate();
    }
}
