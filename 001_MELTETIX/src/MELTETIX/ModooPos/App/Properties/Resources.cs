using System.Drawing;

namespace MELTETIX.ModooPos.App.Properties
{
    /// <summary>
    /// 프로그램에 묶인 그림 리소스. 원래 그림이 없어 화면이 쓰는 크기의 빈 그림으로 대신한다.
    /// </summary>
    internal static partial class Resources
    {
        private static Bitmap _orderShopBack;

        /// <summary>
        /// 매장 주문 패널(308x281) 배경
        /// </summary>
        internal static Bitmap order_shop_back
        {
            get
            {
                if (_orderShopBack == null)
                {
                    _orderShopBack = new Bitmap(308, 281);
                }
                return _orderShopBack;
            }
        }
    }
}
