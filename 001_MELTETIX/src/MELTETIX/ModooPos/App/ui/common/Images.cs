/*
 * Loads the order-channel icons, the three order-type icons and a few button images from disk into
 * static properties that the UI can share. Call initialize before reading any property, or they
 * stay null. Image loading stops at the first failure, which is logged and swallowed, so later
 * properties remain null and the list being filled may be partial.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;

namespace MELTETIX.ModooPos.App.ui.common
{
    class Images
    {
        /// <summary>
        /// These values match the order in which initialize adds the three icons to
        /// ListImageAllOrderType, so 0, 1 and 2 select the first, second and third icon.
        /// </summary>
        public const int ORDER_TYPE_SHOP = 0;
        public const int ORDER_TYPE_DELIVERY = 1;
        public const int ORDER_TYPE_TOGO = 2;

        public static ImageList ImageListOrder { get; private set; }
        public static List<System.Drawing.Image> ListImageAllOrderType { get; private set; } 
        public static System.Drawing.Image Top_close20_N { get; private set; }
        public static System.Drawing.Image Top_close20_H { get; private set; }
        public static System.Drawing.Image Chk_btn_none { get; private set; }
        public static System.Drawing.Image Chk_btn_check { get; private set; }
        public static System.Drawing.Image sub_icn { get; private set; }

        public static void initialize()
        {
            try
            {
                // An image's index in ImageListOrder is its add position: the first file is index
                // 0 and the eleventh is index 10. Inserting a file in the middle shifts every
                // later index.
                ImageListOrder = new ImageList();
                // Image.FromFile keeps each file locked for as long as the image exists.
                ImageListOrder.Images.Add(System.Drawing.Image.FromFile(PathUtils.getImageFile("order\\order_phone.png")));
                ImageListOrder.Images.Add(System.Drawing.Image.FromFile(PathUtils.getImageFile("order\\order_mobile.png")));
                ImageListOrder.Images.Add(System.Drawing.Image.FromFile(PathUtils.getImageFile("order\\order_baemin.png")));
                ImageListOrder.Images.Add(System.Drawing.Image.FromFile(PathUtils.getImageFile("order\\order_yogiyo.png")));
                ImageListOrder.Images.Add(System.Drawing.Image.FromFile(PathUtils.getImageFile("order\\order_bdtong.png")));
                ImageListOrder.Images.Add(System.Drawing.Image.FromFile(PathUtils.getImageFile("order\\order_Kakao.png")));
                ImageListOrder.Images.Add(System.Drawing.Image.FromFile(PathUtils.getImageFile("order\\order_wmpo.png")));
                ImageListOrder.Images.Add(System.Drawing.Image.FromFile(PathUtils.getImageFile("order\\order_coupangeats.png")));
                ImageListOrder.Images.Add(System.Drawing.Image.FromFile(PathUtils.getImageFile("order\\order_baemin1.png")));
                ImageListOrder.Images.Add(System.Drawing.Image.FromFile(PathUtils.getImageFile("order\\order_yogiyo_express.png")));
                ImageListOrder.Images.Add(System.Drawing.Image.FromFile(PathUtils.getImageFile("order\\order_specialdelivery.png"))); // 스페셜딜리버리

                //전체주문
                ListImageAllOrderType = new List<System.Drawing.Image>();
                ListImageAllOrderType.Add(System.Drawing.Image.FromFile(PathUtils.getImageFile("Info_icn\\maejang_icn.png")));
                ListImageAllOrderType.Add(System.Drawing.Image.FromFile(PathUtils.getImageFile("Info_icn\\Baedal_icn.png")));
                ListImageAllOrderType.Add(System.Drawing.Image.FromFile(PathUtils.getImageFile("Info_icn\\Pojang_icn.png")));

                // These go through UiUtils.loadImage, unlike the lists above, which read files
                // directly.
                Top_close20_N = UiUtils.loadImage("Fuction\\Top_close20_N.png");
                Top_close20_H = UiUtils.loadImage("Fuction\\Top_close20_H.png");
                Chk_btn_none = UiUtils.loadImage("Fuction/Chk_btn_none.png");
                Chk_btn_check = UiUtils.loadImage("Fuction/Chk_btn_check.png");
                sub_icn = UiUtils.loadImage("Analytics_icn/sub_icn.png");
            }
            catch (Exception e)
            {
                // No rethrow, so startup goes on even when some images failed to load.
                Log.Error(e);
            }
            
        }
    }
}
