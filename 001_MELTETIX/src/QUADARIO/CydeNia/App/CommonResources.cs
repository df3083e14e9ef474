/*
 * Loads the program's shared UI images from files under the executable's folder and keeps them in
 * static fields that other code can read. The single method, initialize, builds each path with
 * Path.Combine over Application.StartupPath. It loads plain bitmaps through
 * TRControlUtils.loadImage and nine-patch images through TRControlUtils.loadNinePatchImage, and
 * groups some nine-patch images into TRNinePatchButtonImageSet objects with one image per button
 * state. Every field stays null until initialize runs, so it has to be called before any code
 * reads them. The loads don't depend on one another, so their order within initialize doesn't
 * change the results.
 */
using TRControls;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace QUADARIO.CydeNia.App
{
    /// <summary>
    /// Every member is static, so one call to initialize fills a single set of images for the whole
    /// process, and an instance of this class offers nothing more. The class only loads: it doesn't
    /// dispose images, reload them on demand or look at what a loader returned, so readers of a
    /// field get exactly the loader's result.
    /// </summary>
    public class CommonResources
    {
        /**
        * 배달 방식 이미지
        */
        public static System.Drawing.Image mode_delivery;

        /**
         * 테이크아웃 방식 이미지
         */
        public static System.Drawing.Image mode_store;

        /**
         * 설정 이미지.
         */
        public static System.Drawing.Image bn_setting;

        /// <summary>
        /// Five step images, filled from deli_step01.png through deli_step05.png in the v3.0
        /// folder; the number in each field name matches the number in its file name.
        /// </summary>
        public static System.Drawing.Image deli_step01;

        public static System.Drawing.Image deli_step02;

        public static System.Drawing.Image deli_step03;

        public static System.Drawing.Image deli_step04;

        public static System.Drawing.Image deli_step05;

        /// <summary>
        /// Paired images loaded from check_on.png and check_off.png; both are plain
        /// System.Drawing.Image objects rather than nine-patch images.
        /// </summary>
        public static System.Drawing.Image check_on;

        public static System.Drawing.Image check_off;

        /// <summary>
        /// These three have the same _n, _f and _s suffixes as the nine-patch trios, but they are
        /// loaded with loadImage and typed as Image, not TRNinePatchImage.
        /// </summary>
        public static System.Drawing.Image buorder_modify_n;

        public static System.Drawing.Image buorder_modify_f;

        public static System.Drawing.Image buorder_modify_s;

        /// <summary>
        /// Nine-patch images from the images/pro_9.png folder. By the nine-patch convention, a
        /// one-pixel border marks which parts of the image stretch, so one file can back buttons of
        /// any size. Most come in _f, _n and _s variants, and the button sets further down put
        /// files with those same suffixes into focusImage, normalImage and selectedImage.
        /// </summary>
        public static TRControls.TRNinePatchImage nine_button_b_f;

        public static TRControls.TRNinePatchImage nine_button_b_n;

        public static TRControls.TRNinePatchImage nine_button_b_topround_n;

        public static TRControls.TRNinePatchImage nine_button_lb_bottomround_n;

        public static TRControls.TRNinePatchImage nine_button_lb_f;

        public static TRControls.TRNinePatchImage nine_button_lb_n;

        public static TRControls.TRNinePatchImage nine_button_lb_square_n;

        public static TRControls.TRNinePatchImage nine_button_o_f;

        public static TRControls.TRNinePatchImage nine_button_o_n;

        public static TRControls.TRNinePatchImage nine_button_tableoff_f;

        public static TRControls.TRNinePatchImage nine_button_tableoff_n;

        public static TRControls.TRNinePatchImage nine_button_tableoff_s;

        public static TRControls.TRNinePatchImage nine_button_tableon_f;

        public static TRControls.TRNinePatchImage nine_button_tableon_n;

        public static TRControls.TRNinePatchImage nine_button_tableon_s;

        /// <summary>
        /// From here on the nine-patch fields come from the images/pro_9_2.png folder. Each name
        /// repeats its file name after a nine_button_ prefix, so button_search_f.9.png becomes
        /// nine_button_button_search_f.
        /// </summary>
        public static TRControls.TRNinePatchImage nine_button_button_search_f;

        public static TRControls.TRNinePatchImage nine_button_button_search_n;

        public static TRControls.TRNinePatchImage nine_button_button_search_s;

        public static TRControls.TRNinePatchImage nine_button_bu_building_f;

        public static TRControls.TRNinePatchImage nine_button_bu_building_n;

        public static TRControls.TRNinePatchImage nine_button_bu_building_s;

        public static TRControls.TRNinePatchImage nine_button_budelete_f;

        public static TRControls.TRNinePatchImage nine_button_budelete_n;

        public static TRControls.TRNinePatchImage nine_button_budelete_s;

        public static TRControls.TRNinePatchImage nine_button_bu_zone_f;

        public static TRControls.TRNinePatchImage nine_button_bu_zone_n;

        public static TRControls.TRNinePatchImage nine_button_bu_zone_s;

        public static TRControls.TRNinePatchImage nine_button_zone_right_f;

        public static TRControls.TRNinePatchImage nine_button_zone_right_n;

        public static TRControls.TRNinePatchImage nine_button_zone_right_s;

        public static TRControls.TRNinePatchImage nine_button_zone_left_f;

        public static TRControls.TRNinePatchImage nine_button_zone_left_n;

        public static TRControls.TRNinePatchImage nine_button_zone_left_s;

        public static TRControls.TRNinePatchImage nine_button_number_f;

        public static TRControls.TRNinePatchImage nine_button_number_n;

        public static TRControls.TRNinePatchImage nine_button_number_s;

        public static TRControls.TRNinePatchImage nine_button_bu_ad02_f;

        public static TRControls.TRNinePatchImage nine_button_bu_ad02_n;

        public static TRControls.TRNinePatchImage nine_button_bu_ad02_s;

        /// <summary>
        /// Thirteen button image sets, each bundling focus, normal, selected, checked and disabled
        /// images for one button. Unlike the single-image fields, some of these sets leave a state
        /// null, as initialize shows.
        /// </summary>
        public static TRNinePatchButtonImageSet nineButtonOrderPaidType;

        public static TRNinePatchButtonImageSet nineButtonOrderPaidType2;

        public static TRNinePatchButtonImageSet nineButtonOrderCancel;

        public static TRNinePatchButtonImageSet nineButtonOrderComplete;

        public static TRNinePatchButtonImageSet nineButtonOrderLeftCheck;

        public static TRNinePatchButtonImageSet nineButtonOrderDeliverySelect;

        public static TRNinePatchButtonImageSet nineButtonOrderListUp;

        public static TRNinePatchButtonImageSet nineButtonOrderListDown;

        public static TRNinePatchButtonImageSet nineButtonOrderBlackConsumer;

        public static TRNinePatchButtonImageSet nineButtonOrderFamily;

        public static TRNinePatchButtonImageSet nineButtonOrderHistory;

        public static TRNinePatchButtonImageSet nineButtonOrderMemo;

        public static TRNinePatchButtonImageSet nineButtonOrderMenuHistory;

        /// <summary>
        /// Close-button trio, loaded from the v3.0 folder rather than the pro_9 folders.
        /// </summary>
        public static TRControls.TRNinePatchImage nine_button_popup_close_n;

        public static TRControls.TRNinePatchImage nine_button_popup_close_f;

        public static TRControls.TRNinePatchImage nine_button_popup_close_s;

        /// <summary>
        /// Three single-state images. Each field name is its file name after a button_ prefix, and
        /// each exists only in the one state its suffix shows, with no _n, _f or _s partners among
        /// the fields.
        /// </summary>
        public static TRControls.TRNinePatchImage button_4f89ad_n;

        public static TRControls.TRNinePatchImage button_5e9cc4_f;

        public static TRControls.TRNinePatchImage button_d79728_s;

        /// <summary>
        /// Up and down item images, each in _n, _f and _s form, loaded from v3.0 as nine-patch
        /// images.
        /// </summary>
        public static TRControls.TRNinePatchImage item_up_n;

        public static TRControls.TRNinePatchImage item_up_f;

        public static TRControls.TRNinePatchImage item_up_s;

        public static TRControls.TRNinePatchImage item_down_n;

        public static TRControls.TRNinePatchImage item_down_f;

        public static TRControls.TRNinePatchImage item_down_s;

        /// <summary>
        /// Loads every image field of this class in one pass; nothing else in the class assigns
        /// them. Each statement stands alone, so if one loader call throws, the fields assigned
        /// before it hold their new images and the ones after it keep their previous values, which
        /// are null on a first call. Calling it again reassigns every field with whatever the
        /// loaders return on that call.
        /// </summary>
        public static void initialize() {
            // Path.Combine appends the relative path to Application.StartupPath, the executable's
            // folder, so images are found there whatever the current directory is. With a startup
            // folder of D:\Pos the result is D:\Pos\images/v3.0/mode_delivery.png; the separators
            // are mixed, and Windows file APIs accept that.
            mode_delivery = TRControlUtils.loadImage(Path.Combine(Application.StartupPath,"images/v3.0/mode_delivery.png"));
            mode_store = TRControlUtils.loadImage(Path.Combine(Application.StartupPath,"images/v3.0/mode_store.png"));
            bn_setting = TRControlUtils.loadImage(Path.Combine(Application.StartupPath,"images/v3.0/bn_setting.png"));
            deli_step01 = TRControlUtils.loadImage(Path.Combine(Application.StartupPath, "images/v3.0/deli_step01.png"));
            deli_step02 = TRControlUtils.loadImage(Path.Combine(Application.StartupPath, "images/v3.0/deli_step02.png"));
            deli_step03 = TRControlUtils.loadImage(Path.Combine(Application.StartupPath, "images/v3.0/deli_step03.png"));
            deli_step04 = TRControlUtils.loadImage(Path.Combine(Application.StartupPath, "images/v3.0/deli_step04.png"));
            deli_step05 = TRControlUtils.loadImage(Path.Combine(Application.StartupPath, "images/v3.0/deli_step05.png"));
            check_on = TRControlUtils.loadImage(Path.Combine(Application.StartupPath,"images/v3.0/check_on.png"));
            check_off = TRControlUtils.loadImage(Path.Combine(Application.StartupPath,"images/v3.0/check_off.png"));
            // The buorder_modify trio goes through loadImage even though its suffixes match the
            // nine-patch button trios, so it fills plain Image fields.
            buorder_modify_n = TRControlUtils.loadImage(Path.Combine(Application.StartupPath, "images/v3.0/buorder_modify_n.png"));
            buorder_modify_f = TRControlUtils.loadImage(Path.Combine(Application.StartupPath, "images/v3.0/buorder_modify_f.png"));
            buorder_modify_s = TRControlUtils.loadImage(Path.Combine(Application.StartupPath, "images/v3.0/buorder_modify_s.png"));

            // In these paths pro_9.png is a folder name, not a file. The image itself is the
            // segment after it, such as button_b_f.9.png, and the .9.png ending follows the
            // nine-patch naming convention.
            nine_button_b_f = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath,"images/pro_9.png/button_b_f.9.png"));
            nine_button_b_n = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath,"images/pro_9.png/button_b_n.9.png"));
            nine_button_b_topround_n = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath,"images/pro_9.png/button_b_topround_n.9.png"));
            nine_button_lb_bottomround_n = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath,"images/pro_9.png/button_lb_bottomround_n.9.png"));
            nine_button_lb_f = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath,"images/pro_9.png/button_lb_f.9.png"));
            nine_button_lb_n = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath,"images/pro_9.png/button_lb_n.9.png"));
            nine_button_lb_square_n = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath,"images/pro_9.png/button_lb_square_n.9.png"));
            nine_button_o_f = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath,"images/pro_9.png/button_o_f.9.png"));
            nine_button_o_n = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath,"images/pro_9.png/button_o_n.9.png"));
            nine_button_tableoff_f = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath,"images/pro_9.png/button_tableoff_f.9.png"));
            nine_button_tableoff_n = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath,"images/pro_9.png/button_tableoff_n.9.png"));
            nine_button_tableoff_s = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath,"images/pro_9.png/button_tableoff_s.9.png"));
            nine_button_tableon_f = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath,"images/pro_9.png/button_tableon_f.9.png"));
            nine_button_tableon_n = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath,"images/pro_9.png/button_tableon_n.9.png"));
            nine_button_tableon_s = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath,"images/pro_9.png/button_tableon_s.9.png"));
            // The search-button images switch to the pro_9_2.png folder, and every later
            // nine-patch path in this method uses that folder too, up to the v3.0 loads at the
            // end.
            nine_button_button_search_f = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath,"images/pro_9_2.png/button_search_f.9.png"));
            nine_button_button_search_n = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath,"images/pro_9_2.png/button_search_n.9.png"));
            nine_button_button_search_s = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath,"images/pro_9_2.png/button_search_s.9.png"));
            nine_button_bu_building_f = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath,"images/pro_9_2.png/bu_building_f.9.png"));
            nine_button_bu_building_n = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath,"images/pro_9_2.png/bu_building_n.9.png"));
            nine_button_bu_building_s = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath,"images/pro_9_2.png/bu_building_s.9.png"));
            nine_button_budelete_f = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath,"images/pro_9_2.png/budelete_f.9.png"));
            nine_button_budelete_n = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath,"images/pro_9_2.png/budelete_n.9.png"));
            nine_button_budelete_s = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath,"images/pro_9_2.png/budelete_s.9.png"));
            nine_button_bu_zone_f = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath,"images/pro_9_2.png/bu_zone_f.9.png"));
            nine_button_bu_zone_n = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath,"images/pro_9_2.png/bu_zone_n.9.png"));
            nine_button_bu_zone_s = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath,"images/pro_9_2.png/bu_zone_s.9.png"));
            nine_button_zone_right_f = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath,"images/pro_9_2.png/zone_right_f.9.png"));
            nine_button_zone_right_n = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath,"images/pro_9_2.png/zone_right_n.9.png"));
            nine_button_zone_right_s = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath,"images/pro_9_2.png/zone_right_s.9.png"));
            nine_button_zone_left_f = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath,"images/pro_9_2.png/zone_left_f.9.png"));
            nine_button_zone_left_n = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath,"images/pro_9_2.png/zone_left_n.9.png"));
            nine_button_zone_left_s = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath,"images/pro_9_2.png/zone_left_s.9.png"));
            nine_button_number_f = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath,"images/pro_9_2.png/number_f.9.png"));
            nine_button_number_n = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath,"images/pro_9_2.png/number_n.9.png"));
            nine_button_number_s = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath,"images/pro_9_2.png/number_s.9.png"));
            nine_button_bu_ad02_f = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath,"images/pro_9_2.png/bu_ad02_f.9.png"));
            nine_button_bu_ad02_n = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath,"images/pro_9_2.png/bu_ad02_n.9.png"));
            nine_button_bu_ad02_s = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath,"images/pro_9_2.png/bu_ad02_s.9.png"));

            // Builds a set with an object initializer: the _f file goes to focusImage, _n to
            // normalImage and _s to selectedImage. checkedImage and disabledImage reuse the _n
            // path, so those states hold the same file as the normal one. Each property makes its
            // own loader call, so orderlist_up_n.9.png is requested three times here.
            nineButtonOrderListUp =  new TRNinePatchButtonImageSet() {
                focusImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/orderlist_up_f.9.png")),
                normalImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/orderlist_up_n.9.png")),
                selectedImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/orderlist_up_s.9.png")),
                checkedImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/orderlist_up_n.9.png")),
                disabledImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/orderlist_up_n.9.png")),
            };

            // Same layout as the up set: checked and disabled fall back to orderlist_down_n.9.png.
            nineButtonOrderListDown = new TRNinePatchButtonImageSet()
            {
                focusImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/orderlist_down_f.9.png")),
                normalImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/orderlist_down_n.9.png")),
                selectedImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/orderlist_down_s.9.png")),
                checkedImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/orderlist_down_n.9.png")),
                disabledImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/orderlist_down_n.9.png")),
            };

            // All five states point at blacklist_n.9.png, so this set holds the same file for
            // focus, normal, selected, checked and disabled; it has no separate _f or _s image.
            nineButtonOrderBlackConsumer = new TRNinePatchButtonImageSet()
            {
                focusImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/blacklist_n.9.png")),
                normalImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/blacklist_n.9.png")),
                selectedImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/blacklist_n.9.png")),
                checkedImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/blacklist_n.9.png")),
                disabledImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/blacklist_n.9.png")),
            };

            // The family set and the history, memo and menu-history sets after it follow the
            // up-arrow layout: distinct _f, _n and _s files, with checked and disabled reusing the
            // _n file.
            nineButtonOrderFamily = new TRNinePatchButtonImageSet()
            {
                focusImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/bu_family_f.9.png")),
                normalImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/bu_family_n.9.png")),
                selectedImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/bu_family_s.9.png")),
                checkedImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/bu_family_n.9.png")),
                disabledImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/bu_family_n.9.png")),
            };

            // Filled from the bu_orderlist files.
            nineButtonOrderHistory = new TRNinePatchButtonImageSet()
            {
                focusImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/bu_orderlist_f.9.png")),
                normalImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/bu_orderlist_n.9.png")),
                selectedImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/bu_orderlist_s.9.png")),
                checkedImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/bu_orderlist_n.9.png")),
                disabledImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/bu_orderlist_n.9.png")),
            };

            nineButtonOrderMemo = new TRNinePatchButtonImageSet()
            {
                focusImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/bumemo_f.9.png")),
                normalImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/bumemo_n.9.png")),
                selectedImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/bumemo_s.9.png")),
                checkedImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/bumemo_n.9.png")),
                disabledImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/bumemo_n.9.png")),
            };


            // Filled from the bu_favorite files, so a search by field name won't find its images.
            nineButtonOrderMenuHistory = new TRNinePatchButtonImageSet()
            {
                focusImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/bu_favorite_f.9.png")),
                normalImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/bu_favorite_n.9.png")),
                selectedImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/bu_favorite_s.9.png")),
                checkedImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/bu_favorite_n.9.png")),
                disabledImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/bu_favorite_n.9.png")),
            };

            // Unlike the sets above, this one has its own checked (_c) and disabled (_d) files, so
            // all five states can differ.
            nineButtonOrderPaidType = new TRNinePatchButtonImageSet()
            {
                focusImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/payin_f.9.png")),
                normalImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/payin_n.9.png")),
                selectedImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/payin_s.9.png")),
                checkedImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/payin_c.9.png")),
                disabledImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/payin_d.9.png"))
            };

            // Identical to the previous set except for checkedImage, which loads
            // payin_c.9.type2.png; the two sets differ only in their checked-state image.
            nineButtonOrderPaidType2 = new TRNinePatchButtonImageSet()
            {
                focusImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/payin_f.9.png")),
                normalImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/payin_n.9.png")),
                selectedImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/payin_s.9.png")),
                checkedImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/payin_c.9.type2.png")),
                disabledImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/payin_d.9.png"))
            };

            // Only focus, normal and selected images are given. Checked and disabled are set to
            // null explicitly, so this set has no image of its own for those states, and how a
            // null state is drawn is up to the code that uses the set.
            nineButtonOrderCancel = new TRNinePatchButtonImageSet()
            {
                focusImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/bu_cancel58_f.9.png")),
                normalImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/bu_cancel58_n.9.png")),
                selectedImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/bu_cancel58_s.9.png")),
                checkedImage = null,
                disabledImage = null
            };

            // Same shape as the cancel set: order_f, order_n and order_s, with no checked or
            // disabled image.
            nineButtonOrderComplete = new TRNinePatchButtonImageSet()
            {
                focusImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/order_f.9.png")),
                normalImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/order_n.9.png")),
                selectedImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/order_s.9.png")),
                checkedImage = null,
                disabledImage = null
            };

            // Has a checked image (return_c) but a null disabled image; no other set here has that
            // mix.
            nineButtonOrderLeftCheck = new TRNinePatchButtonImageSet()
            {
                focusImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/return_f.9.png")),
                normalImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/return_n.9.png")),
                selectedImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/return_s.9.png")),
                checkedImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/return_c.9.png")),
                disabledImage = null
            };

            // Has its own disabled file (delivery_select_d) but reuses the _n file for the checked
            // state.
            nineButtonOrderDeliverySelect = new TRNinePatchButtonImageSet()
            {
                focusImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/delivery_select_f.9.png")),
                normalImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/delivery_select_n.9.png")),
                selectedImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/delivery_select_s.9.png")),
                checkedImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/delivery_select_n.9.png")),
                disabledImage = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/pro_9_2.png/delivery_select_d.9.png"))
            };

            // The close images are loaded from v3.0 through loadNinePatchImage into
            // TRNinePatchImage fields, like the pro_9 images, and stay separate fields rather than
            // forming a button set.
            nine_button_popup_close_n = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/v3.0/popup_close_n.png"));
            nine_button_popup_close_f = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/v3.0/popup_close_f.png"));
            nine_button_popup_close_s = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/v3.0/popup_close_s.png"));

            // These three and the item images below share the v3.0 folder with the plain images at
            // the top of the method. Their .9.png endings follow the nine-patch naming the pro_9
            // files use.
            button_4f89ad_n = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/v3.0/4f89ad_n.9.png"));
            button_5e9cc4_f = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/v3.0/5e9cc4_f.9.png"));
            button_d79728_s = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/v3.0/d79728_s.9.png"));
            // The item arrows load each trio in _n, _f, _s order, first for the up images and then
            // for the down images.
            item_up_n = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/v3.0/item_up_n.9.png"));
            item_up_f = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/v3.0/item_up_f.9.png"));
            item_up_s = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/v3.0/item_up_s.9.png"));
            item_down_n = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/v3.0/item_down_n.9.png"));
            item_down_f = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/v3.0/item_down_f.9.png"));
            item_down_s = TRControlUtils.loadNinePatchImage(Path.Combine(Application.StartupPath, "images/v3.0/item_down_s.9.png"));
        }
    }
}
