using System;
using System.Windows.Forms;

namespace MELTETIX.ModooPos.App.common
{
    public interface OrderTabInterface
    {
        //응대화면에서 2개이상 화면이 열려 있을 때, 오더탭에 표시된 id값으로 화면을 active하는 부분에 사용됨.
        String ActiveTabTitle { get; }

        /// <summary>
        /// The order form behind the active tab.
        /// </summary>
        Form ActiveOrderForm { get; }

        void CloseOrder(String tabText);

        void UpdateCID(String cid);
    }

}
