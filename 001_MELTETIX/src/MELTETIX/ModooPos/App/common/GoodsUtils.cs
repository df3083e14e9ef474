/*
 * Converts goods catalogue data between the server's shapes (set, group, item, option group,
 * option item) and local table rows. It rebuilds the local catalogue from server data, lays out
 * the order-screen display menu, and decides which order lines and options each printer number
 * receives. The import paths delete local rows first, then insert option categories, options,
 * goods categories and goods through DaoBaseCRM, in that order. The sync methods chain a server
 * fetch, the import, and then either an automatic display-menu layout or a display-menu refresh.
 * Several methods read or replace shared state on GlobalValue: the goods, option and class lists,
 * the order display menus, and the login authorization used for every server call. Most methods
 * catch their own exceptions, log them and return a sentinel (null, empty string, false, true or a
 * negative code), so callers must check results instead of expecting exceptions.
 */
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.model.openapi;
using MELTETIX.ModooPos.App.model.openapi.acct.data;
using MELTETIX.ModooPos.App.model.orderServer;
using MELTETIX.ModooPos.App.openapi.acct;
using MELTETIX.ModooPos.App.ui.popup;
using Nanoid;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using QUADARIO.CydeNia.App;
using FormWaitJob = MELTETIX.ModooPos.App.ui.popup.FormWaitJob;
using Goods = MELTETIX.ModooPos.App.openapi.acct.Goods;
using QUADARIO.CydeNia.App.GoodsProperty;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.V2.Model;

namespace MELTETIX.ModooPos.App.common
{
    /// <summary>
    /// Holds only static members and declares no fields. All state it touches lives in the
    /// DaoBaseCRM passed in or on GlobalValue, so callers on different threads share that global
    /// state.
    /// </summary>
    public class GoodsUtils
    {
        #region "기본 생성 그룹 세트 확인"
        // 배달앱 상품세트 확인
        private static bool isOrderAppGoodsSet(string goods_set_id)
        {
            // Case-sensitive match against "order_app". A null or empty id is rejected before the
            // compare runs, so it yields false.
            return !string.IsNullOrEmpty(goods_set_id)
                    && string.Compare("order_app", goods_set_id) == 0;
        }
        // 배달앱 상품세트 확인
        public static bool isOrderAppGoodsSet(TGoodsSet goodsSet)
        {
            // A null goodsSet passes a null id through the null-conditional access and gives false
            // instead of throwing.
            return isOrderAppGoodsSet(goodsSet?.goods_set_id);
        }
        // Mate connect 상품세트 확인
        private static bool isMateConnectGoodsSet(string goods_set_id)
        {
            // Same rule as the order-app check, but against "mate_connect". Null or empty gives
            // false.
            return !string.IsNullOrEmpty(goods_set_id)
                    && string.Compare("mate_connect", goods_set_id) == 0;
        }
        // Mate connect 상품세트 확인
        public static bool isMateConnectGoodsSet(TGoodsSet goodsSet)
        {
            return isMateConnectGoodsSet(goodsSet?.goods_set_id);
        }
        // 기본 생성 그룹 세트 확인
        public static bool isAutoGenerateGoodsSet(string goods_set_id)
        {
            return isOrderAppGoodsSet(goods_set_id) || isMateConnectGoodsSet(goods_set_id);
        }
        // 기본 생성 그룹 세트 확인
        public static bool isAutoGenerateGoodsSet(TGoodsSet goodsSet)
        {
            return isAutoGenerateGoodsSet(goodsSet?.goods_set_id);
        }
        #endregion "기본 생성 그룹 세트 확인"        

        #region "상품 세트"

        /// <summary>
        /// Maps the set type to a display label. "G" gives the head-office label. "U" is split
        /// further: MATE CONNECT first, then the order-app set, then the store's own set. Any other
        /// type gives an empty string. So does a null goodsSet, because its NullReferenceException
        /// is caught and logged.
        /// </summary>
        public static string getGoodsSetTypeDisplayText(TGoodsSet goodsSet)
        {
            try
            {
                if (string.Compare("G", goodsSet.goods_set_type) == 0)
                {
                    return "본사 상품";
                }
                else if (string.Compare("U", goodsSet.goods_set_type) == 0)
                {
                    if (GoodsUtils.isMateConnectGoodsSet(goodsSet))
                    {
                        return "MATE CONNECT 상품 세트";
                    }
                    else if (GoodsUtils.isOrderAppGoodsSet(goodsSet.goods_set_id))
                    {
                        return "배달앱 상품 세트";
                    }
                    else
                    {
                        return "자체(매장) 상품";
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return string.Empty;
        }


        // 본사 상품 세트 확인
        public static bool isGroupGoodsSet(string goodsSetType)
        {
            try
            {
                // Only an exact "G" counts as a group set. Null, empty or any other text returns
                // false.
                return !string.IsNullOrEmpty(goodsSetType)
                        && string.Compare("G", goodsSetType) == 0;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return false;
        }
        // 사용자 상품 세트 확인
        public static bool isUserGoodsSet(string goodsSetType)
        {
            try
            {
                // Only an exact "U" counts as a user set. uploadGoodsSetUser refuses to upload any
                // set that fails this check.
                return !string.IsNullOrEmpty(goodsSetType)
                        && string.Compare("U", goodsSetType) == 0;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return false;
        }

        //상품 세트 항목 데이터 변환
        public static TGoodsSet convert(GoodsSetItemData goodsSetItemData)
        {
            // A null input returns null. Both dates are parsed through DateTimeUtils with the
            // "yyyy-MM-dd HH:mm:ss" pattern and treated as local time. The convert(TGoodsSet)
            // overload formats them back with the same pattern, so the text keeps its layout
            // across a round trip.
            try
            {
                if (goodsSetItemData != null)
                {
                    // use_flag is always set to "Y" here. Every set row built from server data is
                    // therefore stored as in use, whatever the source holds.
                    return new TGoodsSet()
                    {
                        goods_set_id = goodsSetItemData.goods_set_id
                        , goods_set_name = goodsSetItemData.goods_set_name
                        , goods_set_type = goodsSetItemData.goods_set_type
                        , goods_set_struct = goodsSetItemData.goods_set_struct
                        , goods_set_description = goodsSetItemData.goods_set_description
                        , default_goods_image = goodsSetItemData.default_goods_image
                        , default_option_image = goodsSetItemData.default_option_image
                        , use_flag = "Y"
                        , create_date = DateTimeUtils.getDateTime(goodsSetItemData.create_date
                                                                , "yyyy-MM-dd HH:mm:ss"
                                                                , DateTimeStyles.AssumeLocal)
                        , update_date = DateTimeUtils.getDateTime(goodsSetItemData.update_date
                                                                , "yyyy-MM-dd HH:mm:ss"
                                                                , DateTimeStyles.AssumeLocal)
                    };
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return null;
        }

        public static GoodsSetItemData convert(TGoodsSet goodsSet)
        {
            // Reverse of the converter above. A null create or update date stays null; otherwise
            // it is written as "yyyy-MM-dd HH:mm:ss", which drops any fractional seconds. use_flag
            // is again forced to "Y".
            try
            {
                if (goodsSet != null)
                {
                    return new GoodsSetItemData()
                    {
                        goods_set_id = goodsSet.goods_set_id
                        , goods_set_name = goodsSet.goods_set_name
                        , goods_set_type = goodsSet.goods_set_type
                        , goods_set_struct = goodsSet.goods_set_struct
                        , goods_set_description = goodsSet.goods_set_description
                        , default_goods_image = goodsSet.default_goods_image
                        , default_option_image = goodsSet.default_option_image
                        , use_flag = "Y"
                        , create_date = goodsSet.create_date != null ? goodsSet.create_date.GetValueOrDefault().ToString("yyyy-MM-dd HH:mm:ss") : null
                        , update_date = goodsSet.update_date != null ? goodsSet.update_date.GetValueOrDefault().ToString("yyyy-MM-dd HH:mm:ss") : null
                    };
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return null;
        }
        #endregion "상품 세트"

        #region "상품 카테고리"

        //상품 카테고리 항목 데이터 변환
        public static TGoodsCategory convert(GoodsGroupData goodsGroupData)
        {
            // Copies a server goods group into a local category row field by field, with the same
            // date parsing and forced use_flag "Y" as the set converter. The three import methods
            // call this for each non-null group before inserting its goods.
            try
            {
                if (goodsGroupData != null)
                {
                    return new TGoodsCategory()
                    {
                        create_date = DateTimeUtils.getDateTime(goodsGroupData.create_date
                                                                , "yyyy-MM-dd HH:mm:ss"
                                                                , DateTimeStyles.AssumeLocal)
                        , display_order = goodsGroupData.display_order
                        , goods_category_day_limit = goodsGroupData.goods_category_day_limit
                        , goods_category_day_limit_flag = goodsGroupData.goods_category_day_limit_flag
                        , goods_category_description = goodsGroupData.goods_category_description
                        , goods_category_id = goodsGroupData.goods_category_id
                        , goods_category_image = goodsGroupData.goods_category_image
                        , goods_category_image_thumbnail = goodsGroupData.goods_category_image_thumbnail
                        , goods_category_name = goodsGroupData.goods_category_name
                        , goods_category_time_limit_begin = goodsGroupData.goods_category_time_limit_begin
                        , goods_category_time_limit_end = goodsGroupData.goods_category_time_limit_end
                        , goods_category_time_limit_flag = goodsGroupData.goods_category_time_limit_flag
                        , goods_group_status = goodsGroupData.goods_group_status
                        , goods_set_id = goodsGroupData.goods_set_id
                        , update_date = DateTimeUtils.getDateTime(goodsGroupData.update_date
                                                                , "yyyy-MM-dd HH:mm:ss"
                                                                , DateTimeStyles.AssumeLocal)
                        , use_flag = "Y"
                    };
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return null;
        }
        #endregion "상품 카테고리"

        #region "상품"

        //상품 항목 데이터 변환
        public static TGoods convert(GoodsItemData goodsItemData)
        {
            // Copies a server goods item into a local goods row. The server's goods_print_setting
            // is stored as goods_pids, the comma-separated printer list that
            // isNeedRemovePrintOrderGood and the print filters read later. convertToUpload(TGoods)
            // maps it back under the server name.
            try
            {
                if (goodsItemData != null)
                {
                    return new TGoods()
                    {
                        create_date = DateTimeUtils.getDateTime(goodsItemData.create_date
                                                                , "yyyy-MM-dd HH:mm:ss"
                                                                , DateTimeStyles.AssumeLocal)
                        , display_order = goodsItemData.display_order
                        , goods_barcode = goodsItemData.goods_barcode
                        , goods_best_flag = goodsItemData.goods_best_flag
                        , goods_category_id = goodsItemData.goods_category_id
                        , goods_day_limit = goodsItemData.goods_day_limit
                        , goods_day_limit_flag = goodsItemData.goods_day_limit_flag
                        , goods_description = goodsItemData.goods_description
                        , goods_id = goodsItemData.goods_id
                        , goods_image = goodsItemData.goods_image
                        , goods_image_thumbnail = goodsItemData.goods_image_thumbnail
                        , goods_market_price_flag = goodsItemData.goods_market_price_flag
                        , goods_name = goodsItemData.goods_name
                        , goods_new_flag = goodsItemData.goods_new_flag
                        , goods_option_categories = goodsItemData.goods_option_categories
                        , goods_price = goodsItemData.goods_price
                        , goods_recommend_flag = goodsItemData.goods_recommend_flag
                        , goods_star_rating = goodsItemData.goods_star_rating
                        , goods_first_class_code = goodsItemData.goods_first_class_code
                        , goods_second_class_code = goodsItemData.goods_second_class_code
                        , goods_third_class_code = goodsItemData.goods_third_class_code
                        , goods_check_adult_flag = goodsItemData.goods_check_adult_flag
                        , goods_alcohol_flag = goodsItemData.goods_alcohol_flag
                        , goods_pids = goodsItemData.goods_print_setting
                        , goods_status = goodsItemData.goods_status
                        , goods_taxation_flag = goodsItemData.goods_taxation_flag
                        , goods_time_limit_begin = goodsItemData.goods_time_limit_begin
                        , goods_time_limit_end = goodsItemData.goods_time_limit_end
                        , goods_time_limit_flag = goodsItemData.goods_time_limit_flag
                        , update_date = DateTimeUtils.getDateTime(goodsItemData.update_date
                                                                , "yyyy-MM-dd HH:mm:ss"
                                                                , DateTimeStyles.AssumeLocal)
                        , use_flag = "Y"
                    };
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return null;
        }
        #endregion "상품"

        #region "상품 옵션 카테고리"

        //상품 옵션 카테고리 항목 데이터 변환
        public static TGoodsOptionCategory convert(GoodsOptionGroupData goodsOptionGroupData)
        {
            // Copies a server option group into a local option category row. Dates are parsed as
            // local time and use_flag is forced to "Y". Import methods insert these rows before
            // the option items that carry their category id.
            try
            {
                if (goodsOptionGroupData != null)
                {
                    return new TGoodsOptionCategory()
                    {
                        create_date = DateTimeUtils.getDateTime(goodsOptionGroupData.create_date
                                                                , "yyyy-MM-dd HH:mm:ss"
                                                                , DateTimeStyles.AssumeLocal)
                        , display_order = goodsOptionGroupData.display_order
                        , goods_option_category_description = goodsOptionGroupData.goods_option_category_description
                        , goods_option_category_id = goodsOptionGroupData.goods_option_category_id
                        , goods_option_category_image = goodsOptionGroupData.goods_option_category_image
                        , goods_option_category_image_thumbnail = goodsOptionGroupData.goods_option_category_image_thumbnail
                        , goods_option_category_max_choice = goodsOptionGroupData.goods_option_category_max_choice
                        , goods_option_category_name = goodsOptionGroupData.goods_option_category_name
                        , goods_option_category_required = goodsOptionGroupData.goods_option_category_required
                        , goods_set_id = goodsOptionGroupData.goods_set_id
                        , update_date = DateTimeUtils.getDateTime(goodsOptionGroupData.update_date
                                                                , "yyyy-MM-dd HH:mm:ss"
                                                                , DateTimeStyles.AssumeLocal)
                        , use_flag = "Y"
                    };
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return null;
        }
        #endregion "상품 옵션 카테고리"

        #region "상품 옵션"

        //상품 옵션 항목 데이터 변환
        public static TGoodsOption convert(GoodsOptionItemData goodsOptionItemData)
        {
            // Copies a server option item into a local option row. goods_option_pids is not taken
            // from the source and is always stored as an empty string.
            try
            {
                if (goodsOptionItemData != null)
                {
                    return new TGoodsOption()
                    {
                        create_date = DateTimeUtils.getDateTime(goodsOptionItemData.create_date
                                                                , "yyyy-MM-dd HH:mm:ss"
                                                                , DateTimeStyles.AssumeLocal)
                        , display_order = goodsOptionItemData.display_order
                        , goods_option_best_flag = goodsOptionItemData.goods_option_best_flag
                        , goods_option_category_id = goodsOptionItemData.goods_option_category_id
                        , goods_option_description = goodsOptionItemData.goods_option_description
                        , goods_option_id = goodsOptionItemData.goods_option_id
                        , goods_option_image = goodsOptionItemData.goods_option_image
                        , goods_option_image_thumbnail = goodsOptionItemData.goods_option_image_thumbnail
                        , goods_option_market_price_flag = goodsOptionItemData.goods_option_market_price_flag
                        , goods_option_name = goodsOptionItemData.goods_option_name
                        , goods_option_new_flag = goodsOptionItemData.goods_option_new_flag
                        , goods_option_price = goodsOptionItemData.goods_option_price
                        , goods_option_recommend_flag = goodsOptionItemData.goods_option_recommend_flag
                        , goods_option_star_rating = goodsOptionItemData.goods_option_star_rating
                        , goods_option_goods_link_flag = goodsOptionItemData.goods_option_goods_link_flag
                        , goods_option_goods_link_id = goodsOptionItemData.goods_option_goods_link_id
                        , goods_option_count_flag = goodsOptionItemData.goods_option_count_flag
                        , goods_option_count_max = goodsOptionItemData.goods_option_count_max
                        , goods_option_status = goodsOptionItemData.goods_option_status
                        , goods_option_taxation_flag = goodsOptionItemData.goods_option_taxation_flag
                        , update_date = DateTimeUtils.getDateTime(goodsOptionItemData.update_date
                                                                , "yyyy-MM-dd HH:mm:ss"
                                                                , DateTimeStyles.AssumeLocal)
                        , goods_option_pids = string.Empty
                        , use_flag = "Y"
                    };
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return null;
        }
        #endregion "상품 옵션"

        #region "업로드용 변환"

		// 업로드용 상품 세트 항목 데이터 변환
		public static UploadGoodsSetData convertToUpload(TGoodsSet goodsSet)
        {
            // There is no null check. A null goodsSet throws inside the try, the exception is
            // logged, and null is returned. Dates go back to "yyyy-MM-dd HH:mm:ss" text, or stay
            // null.
            try
            {
                return new UploadGoodsSetData()
                {
                    goods_set_id = goodsSet.goods_set_id
                            , goods_set_name = goodsSet.goods_set_name
                            , goods_set_type = goodsSet.goods_set_type
                            , goods_set_struct = goodsSet.goods_set_struct
                            , goods_set_description = goodsSet.goods_set_description
                            , default_goods_image = goodsSet.default_goods_image
                            , default_option_image = goodsSet.default_option_image
                            , create_date = goodsSet.create_date != null ? goodsSet.create_date.GetValueOrDefault().ToString("yyyy-MM-dd HH:mm:ss") : null
                            , update_date = goodsSet.update_date != null ? goodsSet.update_date.GetValueOrDefault().ToString("yyyy-MM-dd HH:mm:ss") : null
                            , use_flag = "Y"
                };
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return null;
        }

        //업로드용 상품 옵션 카테고리 항목 데이터 변환
        public static UploadGoodsOptionCategoryData convertToUpload(TGoodsOptionCategory goodsOptionCategory)
        {
            // Builds the upload shape for one option category. Like the set variant, a null
            // argument ends in a logged exception and a null result instead of an empty object.
            try
            {
                return new UploadGoodsOptionCategoryData()
                {
                    goods_set_id = goodsOptionCategory.goods_set_id
                        , goods_option_category_id = goodsOptionCategory.goods_option_category_id
                        , goods_option_category_name = goodsOptionCategory.goods_option_category_name
                        , goods_option_category_description = goodsOptionCategory.goods_option_category_description
                        , goods_option_category_image = goodsOptionCategory.goods_option_category_image
                        , goods_option_category_image_thumbnail = goodsOptionCategory.goods_option_category_image_thumbnail
                        , goods_option_category_required = goodsOptionCategory.goods_option_category_required
                        , goods_option_category_max_choice = goodsOptionCategory.goods_option_category_max_choice
                        , display_order = goodsOptionCategory.display_order
                        , create_date = goodsOptionCategory.create_date != null ? goodsOptionCategory.create_date.GetValueOrDefault().ToString("yyyy-MM-dd HH:mm:ss") : null
                        , update_date = goodsOptionCategory.update_date != null ? goodsOptionCategory.update_date.GetValueOrDefault().ToString("yyyy-MM-dd HH:mm:ss") : null
                };
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return null;
        }

        //업로드용 상품 옵션 카테고리 항목 데이터 변환
        public static List<UploadGoodsOptionCategoryData> convertToUpload(List<TGoodsOptionCategory> goodsOptionCategories)
        {
            try
            {
                // A null list returns null. Otherwise the output keeps the input's order and
                // count. An element that fails conversion appears as a null entry rather than
                // stopping the loop, because the single-item converter catches its own exception.
                if (goodsOptionCategories != null)
                {
                    List<UploadGoodsOptionCategoryData> goodsOptionCategoryDatas = new List<UploadGoodsOptionCategoryData>();
                    goodsOptionCategories.ForEach(o =>
                    {
                        goodsOptionCategoryDatas.Add(convertToUpload(o));
                    });
                    return goodsOptionCategoryDatas;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return null;
        }

        // 업로드용 상품 옵션 항목 데이터 변환
        public static UploadGoodsOptionData convertToUpload(TGoodsOption goodsOption)
        {
            try
            {
                // Server-side defaults are filled in for nulls: a missing thumbnail becomes "", a
                // missing market-price flag "N", and a missing taxation flag "Y". Every other
                // field is copied as is, including null.
                return new UploadGoodsOptionData()
                {
                    goods_option_category_id = goodsOption.goods_option_category_id
                    , goods_option_id = goodsOption.goods_option_id
                    , goods_option_name = goodsOption.goods_option_name
                    , goods_option_description = goodsOption.goods_option_description
                    , goods_option_image = goodsOption.goods_option_image
                    , goods_option_image_thumbnail = goodsOption.goods_option_image_thumbnail ?? string.Empty
                    , goods_option_price = goodsOption.goods_option_price
                    , goods_option_market_price_flag = goodsOption.goods_option_market_price_flag ?? "N"
                    , goods_option_taxation_flag = goodsOption.goods_option_taxation_flag ?? "Y"
                    , goods_option_status = goodsOption.goods_option_status
                    , display_order = goodsOption.display_order
                    , goods_option_recommend_flag = goodsOption.goods_option_recommend_flag
                    , goods_option_new_flag = goodsOption.goods_option_new_flag
                    , goods_option_best_flag = goodsOption.goods_option_best_flag
                    , goods_option_star_rating = goodsOption.goods_option_star_rating
                    , goods_option_goods_link_flag = goodsOption.goods_option_goods_link_flag
                    , goods_option_goods_link_id = goodsOption.goods_option_goods_link_id
                    , create_date = goodsOption.create_date != null ? goodsOption.create_date.GetValueOrDefault().ToString("yyyy-MM-dd HH:mm:ss") : null
                    , update_date = goodsOption.update_date != null ? goodsOption.update_date.GetValueOrDefault().ToString("yyyy-MM-dd HH:mm:ss") : null
                };
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return null;
        }

        //업로드용 상품 옵션 항목 데이터 변환
        public static List<UploadGoodsOptionData> convertToUpload(List<TGoodsOption> goodsOptions)
        {
            try
            {
                // Same pattern as the option category list: a null list gives null, and each
                // element goes through convertToUpload(TGoodsOption) in order, with possible null
                // entries.
                if (goodsOptions != null)
                {
                    List<UploadGoodsOptionData> goodsOptionDatas = new List<UploadGoodsOptionData>();
                    goodsOptions.ForEach(o =>
                    {
                        goodsOptionDatas.Add(convertToUpload(o));
                    });
                    return goodsOptionDatas;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return null;
        }

		// 업로드용 상품 상품 카테고리 항목 데이터 변환
		public static UploadGoodsCategoryData convertToUpload(TGoodsCategory goodsCategory)
        {
            try
            {
                // A null group status is sent as "OnSale", and null time-limit begin and end are
                // sent as empty strings. Other fields, including the day-limit values, are copied
                // unchanged.
                return new UploadGoodsCategoryData()
                {
                    goods_set_id = goodsCategory.goods_set_id
                        , goods_category_id = goodsCategory.goods_category_id
                        , goods_category_name = goodsCategory.goods_category_name
                        , goods_category_description = goodsCategory.goods_category_description
                        , goods_category_image = goodsCategory.goods_category_image
                        , goods_category_image_thumbnail = goodsCategory.goods_category_image_thumbnail
                        , goods_group_status = goodsCategory.goods_group_status ?? "OnSale"
                        , display_order = goodsCategory.display_order
                        , goods_category_time_limit_flag = goodsCategory.goods_category_time_limit_flag
                        , goods_category_time_limit_begin = goodsCategory.goods_category_time_limit_begin ?? string.Empty
                        , goods_category_time_limit_end = goodsCategory.goods_category_time_limit_end ?? string.Empty
                        , goods_category_day_limit_flag = goodsCategory.goods_category_day_limit_flag
                        , goods_category_day_limit = goodsCategory.goods_category_day_limit
                        , create_date = goodsCategory.create_date != null ? goodsCategory.create_date.GetValueOrDefault().ToString("yyyy-MM-dd HH:mm:ss") : null
                        , update_date = goodsCategory.update_date != null ? goodsCategory.update_date.GetValueOrDefault().ToString("yyyy-MM-dd HH:mm:ss") : null
                };
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return null;
        }

        //업로드용 상품 상품 카테고리 항목 데이터 변환
        public static List<UploadGoodsCategoryData> convertToUpload(List<TGoodsCategory> goodsCategories)
        {
            try
            {
                // A null list gives null. Otherwise it holds one converted entry per input
                // category, in input order.
                if (goodsCategories != null)
                {
                    List<UploadGoodsCategoryData> goodsCategoryDatas = new List<UploadGoodsCategoryData>();
                    goodsCategories.ForEach(o =>
                    {
                        goodsCategoryDatas.Add(convertToUpload(o));
                    });
                    return goodsCategoryDatas;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return null;
        }

        // 업로드용 상품 항목 데이터 변환
        public static UploadGoodsData convertToUpload(TGoods goods)
        {
            try
            {
                // Local goods_pids goes back out as goods_print_setting, the reverse of the import
                // mapping. Null time limits are sent as empty strings, and nullable dates become
                // "yyyy-MM-dd HH:mm:ss" text or null.
                return new UploadGoodsData()
                {
                    goods_category_id = goods.goods_category_id
                        , goods_id = goods.goods_id
                        , goods_name = goods.goods_name
                        , goods_description = goods.goods_description
                        , goods_image = goods.goods_image
                        , goods_image_thumbnail = goods.goods_image_thumbnail
                        , goods_price = goods.goods_price
                        , goods_market_price_flag = goods.goods_market_price_flag
                        , goods_taxation_flag = goods.goods_taxation_flag
                        , goods_status = goods.goods_status
                        , goods_option_categories = goods.goods_option_categories
                        , display_order = goods.display_order
                        , goods_time_limit_flag = goods.goods_time_limit_flag
                        , goods_time_limit_begin = goods.goods_time_limit_begin ?? string.Empty
                        , goods_time_limit_end = goods.goods_time_limit_end ?? string.Empty
                        , goods_day_limit_flag = goods.goods_day_limit_flag
                        , goods_day_limit = goods.goods_day_limit
                        , goods_recommend_flag = goods.goods_recommend_flag
                        , goods_best_flag = goods.goods_best_flag
                        , goods_new_flag = goods.goods_new_flag
                        , goods_star_rating = goods.goods_star_rating
                        , goods_first_class_code = goods.goods_first_class_code
                        , goods_second_class_code = goods.goods_second_class_code
                        , goods_third_class_code = goods.goods_third_class_code
                        , goods_check_adult_flag = goods.goods_check_adult_flag
                        , goods_alcohol_flag = goods.goods_alcohol_flag
                        , goods_print_setting = goods.goods_pids
                        , goods_barcode = goods.goods_barcode
                        , create_date = goods.create_date != null ? goods.create_date.GetValueOrDefault().ToString("yyyy-MM-dd HH:mm:ss") : null
                        , update_date = goods.update_date != null ? goods.update_date.GetValueOrDefault().ToString("yyyy-MM-dd HH:mm:ss") : null
                    };
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return null;
        }

        //업로드용 상품 항목 데이터 변환
        public static List<UploadGoodsData> convertToUpload(List<TGoods> goods)
        {
            try
            {
                // A null list gives null. Each goods row is converted through the single-item
                // overload, so a failing row adds a null entry.
                if (goods != null)
                {
                    List<UploadGoodsData> goodsDatas = new List<UploadGoodsData>();
                    goods.ForEach(o =>
                    {
                        goodsDatas.Add(convertToUpload(o));
                    });
                    return goodsDatas;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return null;
        }
        //주문보관함과 주문서버의 상품 판매중,품절여부 동기화
        public static List<UpdateGoodsData> convertToUpdateGoodsData(List<TGoods> goods)
        {
            // Always returns a list, never null. A null input gives an empty list. Only the id and
            // out-of-stock value of each goods row are carried, and an exception part-way keeps
            // whatever was already added.
            List<UpdateGoodsData> UpdateGoodsDatas = new List<UpdateGoodsData>();
            try
            {
                goods?.ForEach(o =>
                {
                    UpdateGoodsDatas.Add(new UpdateGoodsData()
                    {
                        goods_id = o.goods_id,
                        goods_out_of_stock = o.goods_out_of_stock
                    });
                });
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return UpdateGoodsDatas;
        }
        //주문보관함과 주문서버의 상품 옵션 판매중,품절여부 동기화
        public static List<UpdateGoodsOptionData> convertToUpdateGoodsOptionData(List<TGoodsOption> goodsOption)
        {
            // The option counterpart of the goods status list. It sends option_id and
            // option_out_of_stock per option, and returns an empty list for null input.
            List<UpdateGoodsOptionData> UpdateGoodsOptionDatas = new List<UpdateGoodsOptionData>();
            try
            {
                goodsOption?.ForEach(o =>
                {
                    UpdateGoodsOptionDatas.Add(new UpdateGoodsOptionData()
                    {
                        option_id = o.goods_option_id,
                        option_out_of_stock = o.goods_option_out_of_stock
                    });
                });
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return UpdateGoodsOptionDatas;
        }
        #endregion "업로드용 변환"

        // 상품의 디폴트 세트 항목 확인
        public static GoodsSetItemData getDefault(List<GoodsSetItemData> goodsSetItemDatas)
        {
            try
            {
                // Returns the first set whose default_flag StringUtils.isUse accepts, with false
                // passed as its fallback argument. A null list, or a list with no matching item,
                // gives null. doGroupGoodsSetSyncAndReset relies on this to pick the group set to
                // import.
                return goodsSetItemDatas?.Where(o => StringUtils.isUse(o.default_flag, false)).FirstOrDefault();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return null;
        }


        // 자동 생성용 상품의 카테고리 생성
        public static GoodsGroupData generate(string goods_set_id, GoodsGroupData foodsGroupData)
        {
            try
            {
                // Builds a copy of a template group for another set. It takes a fresh 24-character
                // id from Nanoid over the alphabet shown, so each call yields a new category id.
                // Both dates are set to the current local time, and goods_items starts empty for
                // the caller to fill through the item overload.
                string currentDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                return new GoodsGroupData()
                {
                    create_date = currentDate
                    , display_order = foodsGroupData.display_order
                    , goods_category_day_limit = foodsGroupData.goods_category_day_limit
                    , goods_category_day_limit_flag = foodsGroupData.goods_category_day_limit_flag
                    , goods_category_description = foodsGroupData.goods_category_description
                    , goods_category_id = Nanoid.Nanoid.Generate("_-0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ", 24)
                    , goods_category_image = foodsGroupData.goods_category_image
                    , goods_category_image_thumbnail = foodsGroupData.goods_category_image_thumbnail
                    , goods_category_name = foodsGroupData.goods_category_name
                    , goods_category_time_limit_begin = foodsGroupData.goods_category_time_limit_begin
                    , goods_category_time_limit_end = foodsGroupData.goods_category_time_limit_end
                    , goods_category_time_limit_flag = foodsGroupData.goods_category_time_limit_flag
                    , goods_group_status = foodsGroupData.goods_group_status
                    , goods_items = new List<GoodsItemData>()
                    , goods_set_id = goods_set_id
                    , update_date = currentDate
                };
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return null;
        }

        // 자동 생성용 상품의 항목 생성
        public static GoodsItemData generate(string goods_category_id, string goods_option_categories, GoodsItemData goodsItemData)
        {
            try
            {
                // Copies a template item into a new category. Only goods_category_id and
                // goods_option_categories are replaced. goods_id and both dates are kept from the
                // source, so the same goods id can appear under the new category.
                string currentDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                return new GoodsItemData()
                {
                    create_date = goodsItemData.create_date
                    , display_order = goodsItemData.display_order
                    , goods_alcohol_flag = goodsItemData.goods_alcohol_flag
                    , goods_best_flag = goodsItemData.goods_best_flag
                    , goods_category_id = goods_category_id
                    , goods_check_adult_flag = goodsItemData.goods_check_adult_flag
                    , goods_class_group_id = goodsItemData.goods_class_group_id
                    , goods_day_limit = goodsItemData.goods_day_limit
                    , goods_day_limit_flag = goodsItemData.goods_day_limit_flag
                    , goods_description = goodsItemData.goods_description
                    , goods_first_class_code = goodsItemData.goods_first_class_code
                    , goods_id = goodsItemData.goods_id
                    , goods_image = goodsItemData.goods_image
                    , goods_image_thumbnail = goodsItemData.goods_image_thumbnail
                    , goods_market_price_flag = goodsItemData.goods_market_price_flag
                    , goods_name = goodsItemData.goods_name
                    , goods_new_flag = goodsItemData.goods_new_flag
                    , goods_option_categories = goods_option_categories
                    , goods_price = goodsItemData.goods_price
                    , goods_print_setting = goodsItemData.goods_print_setting
                    , goods_recommend_flag = goodsItemData.goods_recommend_flag
                    , goods_second_class_code = goodsItemData.goods_second_class_code
                    , goods_star_rating = goodsItemData.goods_star_rating
                    , goods_status = goodsItemData.goods_status
                    , goods_taxation_flag = goodsItemData.goods_taxation_flag
                    , goods_third_class_code = goodsItemData.goods_third_class_code
                    , goods_time_limit_begin = goodsItemData.goods_time_limit_begin
                    , goods_time_limit_end = goodsItemData.goods_time_limit_end
                    , goods_time_limit_flag = goodsItemData.goods_time_limit_flag
                    , update_date = goodsItemData.update_date
                };
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return null;
        }

        #region "가져오기"

        //전체 상품 삭제
        public static int resetAllGoodsData(DaoBaseCRM dao, out string error)
        {
            // Calls each delete with null for every filter argument, in the order goods,
            // categories, options, option categories, sets. It stops at the first failure with a
            // code from -11 to -15, so earlier deletes have already run by then. It then resets
            // the display-menu categories, where a negative result maps to -21 with that result in
            // the message. Success is 0 and an exception is -99.
            error = string.Empty;
            try
            {
                if (!dao.deleteGoods(null, null, null))
                {
                    error = "상품 정보를 삭제 할 수 없습니다.";
                    return -11;
                }
                if (!dao.deleteGoodsCategory(null, null, null))
                {
                    error = "상품 카테고리 정보를 삭제 할 수 없습니다.";
                    return -12;
                }
                if (!dao.deleteGoodsOption(null, null, null))
                {
                    error = "상품 옵션 정보를 삭제 할 수 없습니다.";
                    return -13;
                }
                if (!dao.deleteGoodsOptionCategory(null, null, null))
                {
                    error = "상품 옴션 카테고리 정보를 삭제 할 수 없습니다.";
                    return -14;
                }
                if (!dao.deleteGoodsSet(null, null))
                {
                    error = "상품 세트 정보를 삭제 할 수 없습니다.";
                    return -15;
                }

                // 기존 포스 주문메뉴 설정이 초기화 됨
                int result = dao.resetDisplayMenuCategory();
                if (result < 0)
                {
                    error = string.Format("주문 메뉴를 초기화 할 수 없습니다.({0})", result);
                    return -21;
                }

                return 0;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                error = ex.Message;
            }
            return -99;
        }
        //상품세트 추가하기
        public static int importGoodsSetAppend(DaoBaseCRM dao, TGoodsSet goodsSet, List<GoodsData> goodsDatas, out string error)
        {
            // Adds server data without deleting anything and without inserting a set row. For each
            // entry with a goods_set, option categories with their options are inserted first,
            // then goods categories with their goods. Null groups and items are skipped. The first
            // failed insert returns -31, -41, -51 or -61 and names the item in error, and rows
            // inserted before it remain.
            error = string.Empty;
            try
            {
                if (goodsDatas == null)
                {
                    error = "가져오기할 상품세트 정보가 없습니다.";
                    return -1;
                }

                foreach (GoodsData goodsData in goodsDatas)
                {
                    if (goodsData?.goods_set != null)
                    {
                        if (goodsData.option != null)
                        {
                            foreach (GoodsOptionGroupData optionGroup in goodsData.option)
                            {
                                if (optionGroup != null)
                                {
                                    if (dao.insertGoodsOptionCategory(convert(optionGroup)) < 0)
                                    {
                                        error = string.Format("'{0}' 상품옵션 카테고리를 저장할 수 없습니다.", optionGroup.goods_option_category_name);
                                        return -31;
                                    }
                                    if (optionGroup.option_items != null)
                                    {
                                        foreach (GoodsOptionItemData optionItem in optionGroup.option_items)
                                        {
                                            if (optionItem != null)
                                            {
                                                if (dao.insertGoodsOption(convert(optionItem)) < 0)
                                                {
                                                    error = string.Format("'{0}' 상품옵션을 저장할 수 없습니다.", optionItem.goods_option_name);
                                                    return -41;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        if (goodsData.goods != null)
                        {
                            foreach (GoodsGroupData goodsGroup in goodsData.goods)
                            {
                                if (goodsGroup != null)
                                {
                                    if (dao.insertGoodsCategory(convert(goodsGroup)) < 0)
                                    {
                                        error = string.Format("'{0}' 상품 카테고리를 저장할 수 없습니다.", goodsGroup.goods_category_name);
                                        return -51;
                                    }
                                    if (goodsGroup.goods_items != null)
                                    {
                                        foreach (GoodsItemData goodsItem in goodsGroup.goods_items)
                                        {
                                            if (goodsItem != null)
                                            {
                                                if (dao.insertGoods(convert(goodsItem)) < 0)
                                                {
                                                    error = string.Format("'{0}' 상품을 저장할 수 없습니다.", goodsItem.goods_name);
                                                    return -61;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The count is that of the input entries, including those skipped for a null
                // goods_set. For example, three entries with one missing set return 3.
                return goodsDatas?.Count ?? 0;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                Log.Error(ex);
            }
            return -99;
        }

        //자체(매장)상품세트(동기화/초기화) 중 오류 기존 정보 삭제 방지 중단 용(임시로 사용)
        public static int importGoodsSetBeforeReset(DaoBaseCRM dao, List<GoodsData> goodsDatas)
        {
            try
            {
                // A variant with no error text. A null list returns -1 before anything is deleted.
                // It then passes null filters to every delete, in the order goods, options, option
                // categories, categories, sets, returning -11, -12, -13, -14 or -5 on the first
                // failure.
                if (goodsDatas == null)
                {
                    return -1;
                }

                if (!dao.deleteGoods(null, null, null))
                {
                    return -11;
                }
                if (!dao.deleteGoodsOption(null, null, null))
                {
                    return -12;
                }
                if (!dao.deleteGoodsOptionCategory(null, null, null))
                {
                    return -13;
                }
                if (!dao.deleteGoodsCategory(null, null, null))
                {
                    return -14;
                }
                if (!dao.deleteGoodsSet(null, null))
                {
                    return -5;
                }

                foreach (GoodsData goodsData in goodsDatas)
                {
                    if (goodsData?.goods_set != null)
                    {
                        // Unlike the append path, each entry's set row is inserted first (-21 on
                        // failure), followed by option categories, options, categories and goods
                        // with the same codes as importGoodsSetAppend.
                        if (dao.insertGoodsSet(convert(goodsData.goods_set)) < 0)
                        {
                            return -21;
                        }
                        if (goodsData.option != null)
                        {
                            foreach (GoodsOptionGroupData optionGroup in goodsData.option)
                            {
                                if (optionGroup != null)
                                {
                                    if (dao.insertGoodsOptionCategory(convert(optionGroup)) < 0)
                                    {
                                        return -31;
                                    }
                                    if (optionGroup.option_items != null)
                                    {
                                        foreach (GoodsOptionItemData optionItem in optionGroup.option_items)
                                        {
                                            if (optionItem != null)
                                            {
                                                if (dao.insertGoodsOption(convert(optionItem)) < 0)
                                                {
                                                    return -41;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        if (goodsData.goods != null)
                        {
                            foreach (GoodsGroupData goodsGroup in goodsData.goods)
                            {
                                if (goodsGroup != null)
                                {
                                    if (dao.insertGoodsCategory(convert(goodsGroup)) < 0)
                                    {
                                        return -51;
                                    }
                                    if (goodsGroup.goods_items != null)
                                    {
                                        foreach (GoodsItemData goodsItem in goodsGroup.goods_items)
                                        {
                                            if (goodsItem != null)
                                            {
                                                if (dao.insertGoods(convert(goodsItem)) < 0)
                                                {
                                                    return -61;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return goodsDatas?.Count ?? 0;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return -99;
        }
        //상품세트(동기화/초기화) 중 오류 기존 정보 삭제 방지 중단
        public static int importGoodsSetBeforeReset(DaoBaseCRM dao, GoodsSetItemData goodsSetItemData, List<GoodsData> goodsDatas, out string error)
        {
            error = string.Empty;
            try
            {
                // A null list returns -1 before any delete, so the local set stays untouched when
                // there is nothing to import.
                if (goodsDatas == null)
                {
                    error = "가져오기할 상품세트 정보가 없습니다.";
                    return -1;
                }

                // The set's categories and option categories are read before anything is removed.
                // Goods and options are then deleted per category id, which would no longer be
                // found if the category rows went first. A null goodsSetItemData throws here and
                // ends in -99 with the exception text.
                IList<TGoodsCategory> goodsCategories = dao.selectGoodsCategory(goodsSetItemData.goods_set_id, null, null, null, null, null, null);
                IList<TGoodsOptionCategory> goodsOptionCategories = dao.selectGoodsOptionCategory(goodsSetItemData.goods_set_id, null, null, null, null, null, null);
                if ((goodsCategories?.Count ?? 0) > 0)
                {
                    foreach (TGoodsCategory tgoodsCategory in goodsCategories)
                    {
                        if (!dao.deleteGoods(tgoodsCategory.goods_category_id, null, null))
                        {
                            error = string.Format("'{0}' 상품을 삭제할 수 없습니다.", tgoodsCategory.goods_category_name);
                            return -11;
                        }
                    }
                }
                if ((goodsOptionCategories?.Count ?? 0) > 0)
                {
                    foreach (TGoodsOptionCategory tgoodsOptionCategory in goodsOptionCategories)
                    {
                        if (!dao.deleteGoodsOption(tgoodsOptionCategory.goods_option_category_id, null, null))
                        {
                            error = string.Format("'{0}' 상품옵션을 삭제할 수 없습니다.", tgoodsOptionCategory.goods_option_category_name);
                            return -12;
                        }
                    }
                }
                // After the child rows, the option categories, goods categories and the set itself
                // are deleted by set id. Error codes are -13, -14 and -5, and the messages name
                // the set.
                if (!dao.deleteGoodsOptionCategory(goodsSetItemData.goods_set_id, null, null))
                {
                    error = string.Format("'{0}' 상품옵션 카테고리를 삭제할 수 없습니다.", goodsSetItemData.goods_set_name);
                    return -13;
                }
                if (!dao.deleteGoodsCategory(goodsSetItemData.goods_set_id, null, null))
                {
                    error = string.Format("'{0}' 상품 카테고리를 삭제할 수 없습니다.", goodsSetItemData.goods_set_name);
                    return -14;
                }

                if (!dao.deleteGoodsSet(goodsSetItemData.goods_set_id, null))
                {
                    error = string.Format("'{0}' 상품세트를 삭제할 수 없습니다.", goodsSetItemData.goods_set_name);
                    return -5;
                }
                // Reinserts every entry in the same parent-before-child order as the other
                // imports. The set-insert error (-21) names goodsSetItemData's set rather than the
                // entry's own set. The result is the entry count, as in importGoodsSetAppend.
                foreach (GoodsData goodsData in goodsDatas)
                {
                    if (goodsData?.goods_set != null)
                    {
                        if (dao.insertGoodsSet(convert(goodsData.goods_set)) < 0)
                        {
                            error = string.Format("'{0}' 상품세트를 저장할 수 없습니다.", goodsSetItemData.goods_set_name);
                            return -21;
                        }
                        if (goodsData.option != null)
                        {
                            foreach (GoodsOptionGroupData optionGroup in goodsData.option)
                            {
                                if (optionGroup != null)
                                {
                                    if (dao.insertGoodsOptionCategory(convert(optionGroup)) < 0)
                                    {
                                        error = string.Format("'{0}' 상품옵션 카테고리를 저장할 수 없습니다.", optionGroup.goods_option_category_name);
                                        return -31;
                                    }
                                    if (optionGroup.option_items != null)
                                    {
                                        foreach (GoodsOptionItemData optionItem in optionGroup.option_items)
                                        {
                                            if (optionItem != null)
                                            {
                                                if (dao.insertGoodsOption(convert(optionItem)) < 0)
                                                {
                                                    error = string.Format("'{0}' 상품옵션을 저장할 수 없습니다.", optionItem.goods_option_name);
                                                    return -41;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        if (goodsData.goods != null)
                        {
                            foreach (GoodsGroupData goodsGroup in goodsData.goods)
                            {
                                if (goodsGroup != null)
                                {
                                    if (dao.insertGoodsCategory(convert(goodsGroup)) < 0)
                                    {
                                        error = string.Format("'{0}' 상품 카테고리를 저장할 수 없습니다.", goodsGroup.goods_category_name);
                                        return -51;
                                    }
                                    if (goodsGroup.goods_items != null)
                                    {
                                        foreach (GoodsItemData goodsItem in goodsGroup.goods_items)
                                        {
                                            if (goodsItem != null)
                                            {
                                                if (dao.insertGoods(convert(goodsItem)) < 0)
                                                {
                                                    error = string.Format("'{0}' 상품을 저장할 수 없습니다.", goodsItem.goods_name);
                                                    return -61;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return goodsDatas?.Count ?? 0;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                Log.Error(ex);
            }
            return -99;
        }

        //동기화/초기화 배달앱, matecoonect, 자체(매장) 상품세트 중 오류 삭제 방지 처리 중단
        public static int importGoodsSetBeforeReset(DaoBaseCRM dao, List<TGoodsSet> resetGoodsSets, GoodsSetItemData goodsSetItemData, List<GoodsData> goodsDatas, out string error)
        {
            error = string.Empty;
            try
            {
                if (goodsDatas == null)
                {
                    error = "가져오기할 상품세트 정보가 없습니다.";
                    return -1;
                }

                // Each set in resetGoodsSets is emptied exactly as in the single-set overload:
                // goods and options per category, then option categories, categories and the set
                // row. A null resetGoodsSets skips all deletion, so the inserts below land on top
                // of existing rows.
                if (resetGoodsSets != null)
                {
                    foreach (TGoodsSet resetGoodsSet in resetGoodsSets)
                    {
                        IList<TGoodsCategory> goodsCategories = dao.selectGoodsCategory(resetGoodsSet.goods_set_id, null, null, null, null, null, null);
                        IList<TGoodsOptionCategory> goodsOptionCategories = dao.selectGoodsOptionCategory(resetGoodsSet.goods_set_id, null, null, null, null, null, null);
                        if ((goodsCategories?.Count ?? 0) > 0)
                        {
                            foreach (TGoodsCategory tgoodsCategory in goodsCategories)
                            {
                                if (!dao.deleteGoods(tgoodsCategory.goods_category_id, null, null))
                                {
                                    error = string.Format("'{0}' 상품을 삭제할 수 없습니다.", tgoodsCategory.goods_category_name);
                                    return -11;
                                }
                            }
                        }
                        if ((goodsOptionCategories?.Count ?? 0) > 0)
                        {
                            foreach (TGoodsOptionCategory tgoodsOptionCategory in goodsOptionCategories)
                            {
                                if (!dao.deleteGoodsOption(tgoodsOptionCategory.goods_option_category_id, null, null))
                                {
                                    error = string.Format("'{0}' 상품옵션을 삭제할 수 없습니다.", tgoodsOptionCategory.goods_option_category_name);
                                    return -12;
                                }
                            }
                        }
                        if (!dao.deleteGoodsOptionCategory(resetGoodsSet.goods_set_id, null, null))
                        {
                            error = string.Format("'{0}' 상품옵션 카테고리를 삭제할 수 없습니다.", resetGoodsSet.goods_set_name);
                            return -13;
                        }
                        if (!dao.deleteGoodsCategory(resetGoodsSet.goods_set_id, null, null))
                        {
                            error = string.Format("'{0}' 상품 카테고리를 삭제할 수 없습니다.", resetGoodsSet.goods_set_name);
                            return -14;
                        }

                        if (!dao.deleteGoodsSet(resetGoodsSet.goods_set_id, null))
                        {
                            error = string.Format("'{0}' 상품세트를 삭제할 수 없습니다.", resetGoodsSet.goods_set_name);
                            return -5;
                        }
                    }
                }
                // Same insertion sequence and codes as the other reset imports. goodsSetItemData
                // is read only to name the set in the -21 message.
                foreach (GoodsData goodsData in goodsDatas)
                {
                    if (goodsData?.goods_set != null)
                    {
                        if (dao.insertGoodsSet(convert(goodsData.goods_set)) < 0)
                        {
                            error = string.Format("'{0}' 상품세트를 저장할 수 없습니다.", goodsSetItemData.goods_set_name);
                            return -21;
                        }
                        if (goodsData.option != null)
                        {
                            foreach (GoodsOptionGroupData optionGroup in goodsData.option)
                            {
                                if (optionGroup != null)
                                {
                                    if (dao.insertGoodsOptionCategory(convert(optionGroup)) < 0)
                                    {
                                        error = string.Format("'{0}' 상품옵션 카테고리를 저장할 수 없습니다.", optionGroup.goods_option_category_name);
                                        return -31;
                                    }
                                    if (optionGroup.option_items != null)
                                    {
                                        foreach (GoodsOptionItemData optionItem in optionGroup.option_items)
                                        {
                                            if (optionItem != null)
                                            {
                                                if (dao.insertGoodsOption(convert(optionItem)) < 0)
                                                {
                                                    error = string.Format("'{0}' 상품옵션을 저장할 수 없습니다.", optionItem.goods_option_name);
                                                    return -41;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        if (goodsData.goods != null)
                        {
                            foreach (GoodsGroupData goodsGroup in goodsData.goods)
                            {
                                if (goodsGroup != null)
                                {
                                    if (dao.insertGoodsCategory(convert(goodsGroup)) < 0)
                                    {
                                        error = string.Format("'{0}' 상품 카테고리를 저장할 수 없습니다.", goodsGroup.goods_category_name);
                                        return -51;
                                    }
                                    if (goodsGroup.goods_items != null)
                                    {
                                        foreach (GoodsItemData goodsItem in goodsGroup.goods_items)
                                        {
                                            if (goodsItem != null)
                                            {
                                                if (dao.insertGoods(convert(goodsItem)) < 0)
                                                {
                                                    error = string.Format("'{0}' 상품을 저장할 수 없습니다.", goodsItem.goods_name);
                                                    return -61;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return goodsDatas?.Count ?? 0;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                Log.Error(ex);
            }
            return -99;
        }

        // 자동 배치
        public static int autoArrangeDisplayMenu(DaoBaseCRM dao, int perPageGoods, int maxGoodsPerItem, out string message)
        {
            message = string.Empty;
            try
            {
                // Clears the display-menu categories with an empty-string argument before
                // rebuilding. A negative DAO result returns -11 with that result in the message.
                int result = dao.deleteDisplayMenuCategoryByShopId("");
                if (result < 0)
                {
                    message = string.Format("주문 메뉴를 초기화 할 수 없습니다.({0})", result);
                    return -11;
                }

                // Loads the in-use sets of the types in ProductUtils.AvailableUserGoodsSetType. If
                // none come back, it returns -21 after the menu has already been cleared.
                List<TGoodsSet> goodsSets = dao.selectGoodsSet(null, ProductUtils.AvailableUserGoodsSetType, null, "Y", null, null, null, null)?.ToList();
                if ((goodsSets?.Count ?? 0) < 1)
                {
                    message = "배치할 상품 세트를 확인 할 수 없습니다.";
                    return -21;
                }
                // The profile's brand-first flag picks which set type sorts first. With the flag
                // on, the key is "G", so sets [U1, G1, U2] become G1 followed by the two U sets.
                // List.Sort is not stable, so the order among sets of the same type is not
                // guaranteed.
                String sortGoodsSetType = StringUtils.isYes(GlobalValue.ProfileData?.goods_display_order_brand_first, false) ? "G" : "U";
                goodsSets.Sort((left, right) =>
                {
                    bool leftFirst = String.Compare(left.goods_set_type, sortGoodsSetType) == 0;
                    bool rightFirst = String.Compare(right.goods_set_type, sortGoodsSetType) == 0;
                    if (leftFirst == rightFirst)
                        return 0;

                    return leftFirst ? -1 : 1;
                });
                List<TGoodsCategory> goodsCategories = new List<TGoodsCategory>();

                // Categories are gathered set by set in the sorted order, which makes the category
                // display numbers follow the set order chosen above.
                goodsSets.ForEach(o => goodsCategories.AddRange(dao.selectGoodsCategory(o.goods_set_id, null, "Y", null, null, null, null)));
                if(goodsCategories.Count < 1)
                {
                    message = "빈 상품의 카테고리";
                    // A positive 1 means there is nothing to place. The display menu stays
                    // cleared, and GlobalValue.OrderDisplayMenus is not refreshed on this path.
                    return 1;
                }
                string order_type = string.Empty;
                // DISPLAY_NO grows only when a category is written, so numbers stay contiguous.
                // With categories A (OnSale), B (Hidden) and C (OnSale), A gets 0 and C gets 1.
                // isGoodsHidden also treats a null or empty status as hidden, so such categories
                // are skipped.
                int DISPLAY_NO = 0;
                foreach (TGoodsCategory goodsCategory in goodsCategories)
                {
                    // 판매중상태인것만 불러온다.
                    if (goodsCategory != null && !string.IsNullOrEmpty(goodsCategory.goods_category_id) && isGoodsHidden(goodsCategory.goods_group_status) == false)
                    {

                        // order_type stays an empty string for every row this method writes. Each
                        // kept category is saved with flag "Y" before its goods, and a failure
                        // returns -31.
                        result = dao.saveDisplayMenuCategory(order_type, DISPLAY_NO, goodsCategory.goods_category_id, "Y");
                        if (result < 0)
                        {
                            message = string.Format("주문 메뉴 카테고리를 저장 할 수 없습니다.({0})", result);
                            return -31;
                        }
                        // Goods are selected with the "Y" filter argument. Goods inside a category
                        // are not checked for hidden status here, unlike in the per-category
                        // overload.
                        IList<TGoods> goods = dao.selectGoods(goodsCategory.goods_category_id, null, null, null, null, "Y", null, null, null, null);
                        if (goods != null)
                        {
                            int index = 0;
                            foreach (TGoods good in goods)
                            {
                                // At most 380 goods are placed per category. index advances only
                                // after a successful save of a goods row with an id, so rows with
                                // a null or empty goods_id use no slot.
                                if (index >= 380)
                                {
                                    break;
                                }
                                if (good != null && !string.IsNullOrEmpty(good.goods_id))
                                {
                                    int page_index = index / perPageGoods;
                                    int page_item_index = index % perPageGoods;
                                    int item_index = index % perPageGoods;
                                    // The goods' position in the category is the running index,
                                    // starting at 0 for each category. A negative save result
                                    // stops everything with -41, leaving the rows written so far
                                    // in place.
                                    result = dao.saveDisplayMenuGoods(order_type, DISPLAY_NO, index, goodsCategory.goods_category_id, good.goods_id, "Y");
                                    if (result < 0)
                                    {
                                        message = string.Format("주문 메뉴 상품을 저장 할 수 없습니다.({0})", result);
                                        return -41;
                                    }
                                    index++;
                                }
                            }
                        }
                        DISPLAY_NO++;
                    }
                }
                // Reloads GlobalValue.OrderDisplayMenus from the rows just written, so the order
                // screen sees the new layout.
                refreshDisplayMenus(dao);
                return 0;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return -99;
        }
        // 자동 배치
        public static int autoArrangeDisplayMenu(DaoBaseCRM dao, TDisplayMenuCategoryExtend displayMenuCategoryExtend, int perPageGoods, int maxGoodsPerItem, out string message)
        {
            message = string.Empty;
            try
            {
                // Clears only the goods placed under this category's display order. The category
                // row itself is kept and reused, and display_order serves as DISPLAY_NO for the
                // rewritten goods.
                int result = dao.deleteDisplayMenuGoodsByCategoryOrder(String.Empty, displayMenuCategoryExtend.display_order);
                if (result < 0)
                {
                    // This failure is reported through a toast, and message stays empty, unlike
                    // the other failure paths, which fill message.
                    ToastsManager.toastsError(string.Format("메뉴 상품을 삭제 할 수 없습니다.({0})", result));
                    return -11;
                }
                string order_type = string.Empty;
                int DISPLAY_NO = displayMenuCategoryExtend.display_order;

                // Selects the category's goods with the same "Y" filter as the full rebuild, then
                // places them in the order the DAO returns.
                IList<TGoods> goods = dao.selectGoods(displayMenuCategoryExtend.goods_category_id, null, null, null, null, "Y", null, null, null, null);
                if (goods != null)
                {
                    int index = 0;
                    foreach (TGoods good in goods)
                    {
                        if (index >= 380)
                        {
                            break;
                        }
                        // Hidden goods, including those with a null or empty status, are skipped
                        // here. Because index advances only after a save, the positions stay
                        // contiguous and at most 380 goods are placed.
                        if (good != null && !string.IsNullOrEmpty(good.goods_id) && !isGoodsHidden(good.goods_status))
                        {
                            int page_index = index / perPageGoods;
                            int page_item_index = index % perPageGoods;
                            int item_index = index % perPageGoods;
                            result = dao.saveDisplayMenuGoods(order_type, DISPLAY_NO, index, displayMenuCategoryExtend.goods_category_id, good.goods_id, "Y");
                            if (result < 0)
                            {
                                message = string.Format("주문 메뉴 상품을 저장 할 수 없습니다.({0})", result);
                                return -41;
                            }
                            index++;
                        }
                    }
                }
                refreshDisplayMenus(dao);
                return 0;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return -99;
        }


        // 자동 배치
        public static int autoArrangeDisplayMenu(Form form, DaoBaseCRM dao, int perPageGoods, int maxGoodsPerItem, out string message)
        {
            message = string.Empty;
            try
            {
                // If any display-menu category or goods row exists, the user must confirm that it
                // will be reset. Declining returns 1 with nothing changed. Otherwise the full
                // rebuild runs and its result is returned.
                int count1 = dao.selectDisplayMenuCategoryCount();
                int count2 = dao.selectDisplayMenuGoodsCount();
                if (count1 > 0 || count2 > 0)
                {
                    if (MessageBox.AskYesNo(form, "기존에 배치된 주문 메뉴 항목이 있습니다.\r\n기존 항목은 초기화 됩니다.\r\n자동 배치를 진행 하시겠습니까?") != DialogResult.Yes)
                    {
                        return 1;
                    }
                }
                return autoArrangeDisplayMenu(dao, perPageGoods, maxGoodsPerItem, out message);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return -99;
        }
        // 자동 배치
        public static int autoArrangeDisplayMenu(Form form, DaoBaseCRM dao, TDisplayMenuCategoryExtend displayMenuCategoryExtend, int perPageGoods, int maxGoodsPerItem, out string message)
        {
            message = string.Empty;
            try
            {
                // The counts are limited to this category's display order through named arguments,
                // so the prompt appears only when that category already has rows.
                int count1 = dao.selectDisplayMenuCategoryCount(display_order: displayMenuCategoryExtend.display_order);
                int count2 = dao.selectDisplayMenuGoodsCount(category_display_order: displayMenuCategoryExtend.display_order);
                if (count1 > 0 || count2 > 0)
                {
                    if (MessageBox.AskYesNo(form, "기존에 배치된 주문 메뉴 항목이 있습니다.\r\n기존 항목은 초기화 됩니다.\r\n자동 배치를 진행 하시겠습니까?") != DialogResult.Yes)
                    {
                        return 1;
                    }
                }
                return autoArrangeDisplayMenu(dao, displayMenuCategoryExtend, perPageGoods, maxGoodsPerItem, out message);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return -99;
        }

        #endregion 가져오기

        #region "상품 입력"

        // 상품 신규 발급
        public static string getNewGoodsId()
        {
            try
            {
                // Returns a 24-character id from shortid with the options shown. On any exception
                // it logs and returns an empty string, which callers must treat as a failed
                // allocation.
                return shortid.ShortId.Generate(new shortid.Configuration.GenerationOptions(false, true, 24));
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return string.Empty;
        }
        // 상품 신규 발급
        public static string getNewGoodsOptionId()
        {
            try
            {
                // Same generator and length as the goods id. An empty string means no id could be
                // generated.
                return shortid.ShortId.Generate(new shortid.Configuration.GenerationOptions(false, true, 24));
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return string.Empty;
        }

        // 상품 관리 가능 상태 확인
        private static bool canEditGoodsSet(string goods_set_type)
        {
            try
            {
                return !string.IsNullOrEmpty(goods_set_type)
                        && string.Compare("U", goods_set_type) == 0;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return false;
        }
        // 상품 관리 가능 상태 확인
        public static bool canEditGoodsSet(TGoodsSet goodsSet)
        {
            try
            {
                return !isAutoGenerateGoodsSet(goodsSet)
                        && canEditGoodsSet(goodsSet?.goods_set_type);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return false;
        }

        // 상품 판매 상태 확인
        public static bool isGoodsOnSale(string goods_status)
        {
            try
            {
                // Exact, case-sensitive "OnSale". A null status compares as different and returns
                // false.
                return string.Compare("OnSale", goods_status) == 0;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return false;
        }
        // 상품 숨김 상태 확인
        public static bool isGoodsHidden(string goods_status)
        {
            try
            {
                // A null or empty status counts as hidden, as does "Hidden". Both automatic-layout
                // paths skip such rows.
                if (string.IsNullOrEmpty(goods_status))
                {
                    return true;
                }
                return string.Compare("Hidden", goods_status) == 0;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return false;
        }

        // 상품 품절 상태 확인
        public static bool isGoodsOutOfSock(string goods_status)
        {
            try
            {
                // A null or empty status also counts as out of stock, in the same way
                // isGoodsHidden treats it as hidden.
                if (string.IsNullOrEmpty(goods_status))
                {
                    return true;
                }
                return string.Compare("OutOfStock", goods_status) == 0;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return false;
        }
        #endregion "상품 입력"


        #region "주문 메뉴"

        //주문 메뉴 상품정보 갱신
        public static void refreshGlobalGoods(DaoBaseCRM dao)
        {
            // Reloads the goods, option category and option lists with an empty Hashtable filter,
            // and the print filters later read GlobalValue.Goods. A null dao sets all three lists
            // to null. This method catches no exceptions.
            GlobalValue.Goods = dao?.selectGoods(new Hashtable())?.ToList();
            GlobalValue.GoodsOptionCategories = dao?.selectGoodsOptionCategory(new Hashtable())?.ToList();
            GlobalValue.GoodsOptions = dao?.selectGoodsOption(new Hashtable())?.ToList();
        }
        //주문 메뉴 출력
        public static int doApplyOrderScreen(DaoBaseCRM dao, out string error)
        {
            error = string.Empty;
            try
            {
                //일단 기존 주문화면 설정 불러오도록
                int result = dao.selectDisplayMenu(out TOrderDisplayMenus orderDisplayMenus);
                if (result < 0)
                {
                    error = string.Format("주문 메뉴를 적용할 수 없습니다.({0})", result);
                    return -1;
                }
                GlobalValue.OrderDisplayMenus = orderDisplayMenus;
                return 0;
            }
            catch (Exception ex)
            {
                error = ex.ToString();
            }
            return -99;
        }
        //주문 메뉴 갱신
        public static void refreshDisplayMenus(DaoBaseCRM dao)
        {
            try
            {
                TOrderDisplayMenus orderDisplayMenus;
                // Unlike doApplyOrderScreen, a failed load replaces GlobalValue.OrderDisplayMenus
                // with null rather than keeping the previous menus. Exceptions are logged and
                // shown as a toast.
                GlobalValue.OrderDisplayMenus = dao.selectDisplayMenu(out orderDisplayMenus) < 0 ? null : orderDisplayMenus;
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
                ToastsManager.toastsError(ex.Message);
            }
        }

        // 상품세트 항목 확인
        public static GoodsSetItemData getGoodsSetItemData(string goods_set_id)
        {
            try
            {
                // An empty id returns null without a server call. Otherwise it fetches the set
                // list with "A" and returns the entry whose id matches exactly. A server failure
                // is logged and gives null, as does a missing match.
                if (string.IsNullOrEmpty(goods_set_id))
                {
                    return null;
                }
                RestApiResult<model.openapi.acct.response.GoodsGoodsSetGetResponse> restApiResult = Goods.getSet(GlobalValue.LoginAuthorization, "A");
                if (ApiUtils.isSuccess(restApiResult) == false)
                {
                    Log.Error(ApiUtils.getResultMessage(restApiResult));
                    return null;
                }
                return restApiResult.response?.data?.Where(o => string.Compare(o.goods_set_id, goods_set_id) == 0).FirstOrDefault();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return null;
        }

        #region "상품 분류"

        public static void refreshGoodsClass()
        {
            try
            {
                // On success, whatever data came back is stored, even null. Any failed call or
                // exception falls through to the final line, which clears GlobalValue.GoodsClass,
                // so every class lookup below then returns null.
                RestApiResult<model.openapi.acct.response.GoodsGetGoodsClsssResponse> restApiResult = Goods.getGoodsClass(GlobalValue.LoginAuthorization);
                if (ApiUtils.isSuccess(restApiResult) != false)
                {
                    GlobalValue.GoodsClass = restApiResult.response?.data;
                    return;
                }
                Log.Error(ApiUtils.getResultMessage(restApiResult));
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            GlobalValue.GoodsClass = null;
        }

        public static List<TGoodsClass> getGoodsClassFirst()
        {
            // A first-level class has a first code and blank second and third codes. For example,
            // ("01", "", "") qualifies, but ("01", "02", "") does not. A null
            // GlobalValue.GoodsClass gives null.
            return GlobalValue.GoodsClass?.Where(o => !string.IsNullOrEmpty(o.goods_first_class_code) && string.IsNullOrEmpty(o.goods_second_class_code) && string.IsNullOrEmpty(o.goods_third_class_code)).ToList();
        }

        public static TGoodsClass getGoodsClassFirst(string goods_first_class_code)
        {
            if (!string.IsNullOrEmpty(goods_first_class_code))
            {
                // Finds the first-level entry for one code. An empty code returns null without
                // searching.
                return GlobalValue.GoodsClass?.Where(o => string.Compare(goods_first_class_code, o.goods_first_class_code) == 0 && string.IsNullOrEmpty(o.goods_second_class_code) && string.IsNullOrEmpty(o.goods_third_class_code)).FirstOrDefault();
            }
            return null;
        }

        public static List<TGoodsClass> getGoodsClassSecond(string goods_first_class_code)
        {
            if (!string.IsNullOrEmpty(goods_first_class_code))
            {
                // Lists the second-level children of one first code: entries with that first code,
                // a second code, and no third code. For example, under "01" it returns ("01",
                // "02", "").
                return GlobalValue.GoodsClass?.Where(o => string.Compare(goods_first_class_code, o.goods_first_class_code) == 0 && !string.IsNullOrEmpty(o.goods_second_class_code) && string.IsNullOrEmpty(o.goods_third_class_code)).ToList();
            }
            return null;
        }

        public static TGoodsClass getGoodsClassSecond(string goods_first_class_code, string goods_second_class_code)
        {
            if (!string.IsNullOrEmpty(goods_first_class_code)
                && !string.IsNullOrEmpty(goods_second_class_code))
            {
                // Both codes are required. It returns the single entry whose first and second
                // codes match and whose third code is blank.
                return GlobalValue.GoodsClass?.Where(o => string.Compare(goods_first_class_code, o.goods_first_class_code) == 0 && string.Compare(goods_second_class_code, o.goods_second_class_code) == 0 && string.IsNullOrEmpty(o.goods_third_class_code)).FirstOrDefault();
            }
            return null;
        }

        public static List<TGoodsClass> getGoodsClassThird(string goods_first_class_code, string goods_second_class_code)
        {
            if (!string.IsNullOrEmpty(goods_first_class_code) && !string.IsNullOrEmpty(goods_second_class_code))
            {
                // Children at the third level share both parent codes and have a non-blank third
                // code. For example, ("01", "02", "03") is listed under "01"/"02".
                return GlobalValue.GoodsClass?.Where(o => string.Compare(goods_first_class_code, o.goods_first_class_code) == 0 && string.Compare(goods_second_class_code, o.goods_second_class_code) == 0)?.Where(s => !string.IsNullOrEmpty(s.goods_third_class_code)).ToList();

            }
            return null;
        }

        public static TGoodsClass getGoodsClassThird(string goods_first_class_code, string goods_second_class_code, string goods_third_class_code)
        {
            if (!string.IsNullOrEmpty(goods_first_class_code) && !string.IsNullOrEmpty(goods_second_class_code) && !string.IsNullOrEmpty(goods_third_class_code))
            {
                // All three codes must be non-empty and match exactly, otherwise the result is
                // null.
                return GlobalValue.GoodsClass?.Where(o => string.Compare(goods_first_class_code, o.goods_first_class_code) == 0 && string.Compare(goods_second_class_code, o.goods_second_class_code) == 0 && string.Compare(goods_third_class_code, o.goods_third_class_code) == 0).FirstOrDefault();
            }
            return null;
        }

        #endregion "상품 분류"


        // 매장의 자체(매장) 상품세트에 템플릿 덮어쓰기(템플릿 설치/초기화/애드온 설치/초기화=> 가져오기, 그룹 상품세트 저장 후)
        public static int doUserGoodsSetOverwriteTemplate(DaoBaseCRM dao, GoodsSetItemData goodsSetItemData, List<GoodsData> goodsDatas, bool displayMenu, out string error)
        {
            try
            {
                // Requires a local user set, otherwise -1. goodsSetItemData must be non-null for
                // the import: a null value reaches importGoodsSetBeforeReset, is caught there as
                // -99, and surfaces here as -11 with the exception text in error.
                TGoodsSet goodsSet = dao?.getGoodsSetUser();
                if (goodsSet == null)
                {
                    error = "자체(매장) 상품세트를 확인 할 수 없습니다.";
                    return -1;
                }

                if (goodsSetItemData != null)
                {
                    if (string.Compare(goodsSetItemData.goods_set_id, goodsSetItemData.goods_set_id) != 0)
                    {
                        error = "사용자 상품세트 ID가 일치 하지 않습니다.";
                        return -3;
                    }
                }

                // Replaces the target set's local rows with goodsDatas. Any negative import result
                // becomes -11, and error already holds the import's message.
                int result = importGoodsSetBeforeReset(dao, goodsSetItemData, goodsDatas, out error);
                if (result < 0)
                {
                    return -11;
                }
                int count = dao.selectDisplayMenuCategoryCount(string.Empty);
                // The single | evaluates both sides but gives the same result as ||. The menu is
                // laid out automatically when no display categories exist or the caller asks for
                // it; otherwise only the menus are reloaded.
                if (count < 1 | displayMenu)
                {
                    String message;
                    // The layout uses 20 goods per page. A negative result becomes -21, using the
                    // layout's message when it has one and a generic text with the code otherwise.
                    result = autoArrangeDisplayMenu(dao, 20, 20, out message);
                    if (result < 0)
                    {
                        error = string.IsNullOrEmpty(message) == false ? message : string.Format("주문 메뉴 자동배치 중 오류가 발생했습니다.({0})", result);
                        return -21;
                    }
                }
                else
                {
                    refreshDisplayMenus(dao);
                }
                return 0;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                Log.Error(ex);
            }
            return -99;
        }

        // 매장의 자체(매장) 상품세트에 템플릿 추가하기(가져오기, 그룹 상품세트 저장 후)
        public static int doUserGoodsSetAppendTemplate(DaoBaseCRM dao, GoodsSetItemData goodsSetItemData, List<GoodsData> goodsDatas, bool displayMenu, out string error)
        {
            try
            {
                // Same preconditions as the overwrite path. A missing local user set returns -1
                // before anything is written.
                TGoodsSet goodsSet = dao?.getGoodsSetUser();
                if (goodsSet == null)
                {
                    error = "자체(매장) 상품세트를 확인 할 수 없습니다.";
                    return -1;
                }

                if (goodsSetItemData != null)
                {
                    if (string.Compare(goodsSetItemData.goods_set_id, goodsSetItemData.goods_set_id) != 0)
                    {
                        error = "사용자 상품세트 ID가 일치 하지 않습니다.";
                        return -3;
                    }
                }

                // Inserts the template's categories and goods next to the existing rows without
                // deleting or inserting a set row. A negative result becomes -11.
                int result = importGoodsSetAppend(dao, goodsSet, goodsDatas, out error);
                if (result < 0)
                {
                    return -11;
                }
                int count = dao.selectDisplayMenuCategoryCount(string.Empty);
                // Same rule as the overwrite path: lay out automatically when the menu is empty or
                // displayMenu is set, otherwise just refresh.
                if (count < 1 | displayMenu)
                {
                    String message;
                    result = autoArrangeDisplayMenu(dao, 20, 20, out message);
                    if (result < 0)
                    {
                        error = string.IsNullOrEmpty(message) == false ? message : string.Format("주문 메뉴 자동배치 중 오류가 발생했습니다.({0})", result);
                        return -21;
                    }
                }
                else
                {
                    refreshDisplayMenus(dao);
                }
                return 0;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                Log.Error(ex);
            }
            return -99;
        }
        // 매장 상품세트 동기화(초기화/애드온 수신 동기화, 새설치/재설치 동기화 후)
        public static int doUserGoodsSetSyncAndReset(DaoBaseCRM dao, TGoodsSet goodsSet, bool displayMenu, out string error)
        {
            error = string.Empty;
            try
            {
                // Fetches the user ("U") set list and takes its first entry as the store's set. A
                // server failure returns -1 with the server's message.
                RestApiResult<model.openapi.acct.response.GoodsGoodsSetGetResponse> restApiResult = Goods.getSet(GlobalValue.LoginAuthorization, "U");
                if (ApiUtils.isSuccess(restApiResult) == false)
                {
                    error = ApiUtils.getResultMessage(restApiResult);
                    return -1;
                }
                GoodsSetItemData goodsSetItemData = restApiResult?.response?.data?.FirstOrDefault();
                if (goodsSetItemData == null)
                {
                    error = "사용자 상품세트 정보를 확인 할 수 었습니다.";
                    return -2;
                }
                if (goodsSet != null)
                {
                    // When a local set is given, its id must match the server's, otherwise -3. A
                    // null goodsSet skips this check.
                    if (string.Compare(goodsSet.goods_set_id, goodsSetItemData.goods_set_id) != 0)
                    {
                        error = "사용자 상품세트 ID가 일치 하지 않습니다.";
                        return -3;
                    }
                }
                // Downloads the full goods tree of that set. A failed call returns -11, and a
                // successful call with no data returns -12.
                RestApiResult<model.openapi.acct.response.GoodsGetResponse> restApiResultGoodsGet = Goods.get(GlobalValue.LoginAuthorization, goodsSetItemData.goods_set_id);
                if (ApiUtils.isSuccess(restApiResultGoodsGet) == false)
                {
                    error = ApiUtils.getResultMessage(restApiResultGoodsGet);
                    return -11;
                }
                if (restApiResultGoodsGet.response?.data == null)
                {
                    error = "사용자 상품 정보를 확인 할 수 없습니다.";
                    return -12;
                }
                // The single downloaded GoodsData is wrapped in a list so the shared reset-import
                // can replace the local rows of that one set.
                List<GoodsData> goodsDatas = new List<GoodsData>() { restApiResultGoodsGet.response.data };
                int result = importGoodsSetBeforeReset(dao, goodsSetItemData, goodsDatas, out error);
                if (result < 0)
                {
                    // Both an import failure and a layout failure return -21. Only the error text
                    // tells them apart.
                    return -21;
                }
                result = dao.selectDisplayMenuCategoryCount(string.Empty);
                if (result < 1 | displayMenu)
                {
                    String message;
                    result = autoArrangeDisplayMenu(dao, 20, 20, out message);
                    if (result < 0)
                    {
                        error = string.IsNullOrEmpty(message) == false ? message : string.Format("주문 메뉴 자동배치 중 오류가 발생했습니다.({0})", result);
                        return -21;
                    }
                }
                else
                {
                    refreshDisplayMenus(dao);
                }
                return 0;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                Log.Error(ex);
            }
            return -99;
        }
        // 매장 그룹 상품세트 동기화(초기화 수신 동기화, 새설치/재설치 동기화 후)
        public static int doGroupGoodsSetSyncAndReset(DaoBaseCRM dao, List<TGoodsSet> resetGoodsSets, TGoodsSet goodsSet, bool displayMenu, out string error)
        {
            error = string.Empty;
            try
            {
                // Fetches the group ("G") set list and imports the set that getDefault marks as
                // default. If no default is found, it returns -2.
                RestApiResult<model.openapi.acct.response.GoodsGoodsSetGetResponse> restApiResultGoodsSetGet = Goods.getSet(GlobalValue.LoginAuthorization, "G");
                if (ApiUtils.isSuccess(restApiResultGoodsSetGet) == false)
                {
                    error = ApiUtils.getResultMessage(restApiResultGoodsSetGet);
                    return -1;
                }
                GoodsSetItemData goodsSetItemData = GoodsUtils.getDefault(restApiResultGoodsSetGet?.response?.data);
                if (goodsSetItemData == null)
                {
                    error = "그룹 상품세트 정보를 확인 할 수 었습니다.";
                    return -2;
                }
                RestApiResult<model.openapi.acct.response.GoodsGetResponse> restApiResultGoodsGet = Goods.get(GlobalValue.LoginAuthorization, goodsSetItemData.goods_set_id);
                if (ApiUtils.isSuccess(restApiResultGoodsGet) == false)
                {
                    error = ApiUtils.getResultMessage(restApiResultGoodsGet);
                    return -11;
                }
                if (restApiResultGoodsGet.response?.data == null)
                {
                    error = "그룹 상품 정보를 확인 할 수 없습니다.";
                    return -12;
                }
                List<GoodsData> goodsDatas = new List<GoodsData>() { restApiResultGoodsGet.response.data };
                // Every set in resetGoodsSets is emptied before the group data is inserted.
                // Passing null keeps existing rows and only adds the new ones.
                int result = importGoodsSetBeforeReset(dao, resetGoodsSets, goodsSetItemData, goodsDatas, out error);
                if (result < 0)
                {
                    return -21;
                }
                result = dao.selectDisplayMenuCategoryCount(string.Empty);
                if (result < 1 | displayMenu)
                {
                    String message;
                    result = autoArrangeDisplayMenu(dao, 20, 20, out message);
                    if (result < 0)
                    {
                        error = string.IsNullOrEmpty(message) == false ? message : string.Format("주문 메뉴 자동배치 중 오류가 발생했습니다.({0})", result);
                        return -21;
                    }
                }
                else
                {
                    refreshDisplayMenus(dao);
                }
                return 0;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                Log.Error(ex);
            }
            return -99;
        }

        // 사용자 상품세트 가져오기
        public static int syncGoodsSetUser(Form form, bool enforce, FormWaitJob.callbackDoJob job, DaoBaseCRM dao, out string error)
        {
            error = string.Empty;
            try
            {
                // Return codes: 10 when there was no local set and the job ran; the job's own
                // negative code if that first run failed; 1 when a newer or forced import ran; 0
                // when the local copy is current; -100 when the server set is missing; -110 when
                // the job failed; -120 when the server date cannot be parsed.
                TGoodsSet goodsSet = dao.getGoodsSetUser();
                if (goodsSet == null)
                {
                    string message;
                    object returnValue;
                    // With no local user set, the wait-dialog job always runs, whatever enforce
                    // says.
                    int result = UiUtils.doWatingDialogJob(form, job, null, 1, "상품세트 가져오기 작업 중 입니다.\r\n잠시만 기다려 주십시오.", out message, out returnValue);
                    if (result < 0)
                    {
                        error = string.Format("상품세트 가져오기를 할 수 없습니다.({0})\r\n{1}", result, message);
                        return result;
                    }
                    error = "상품세트 가져오기 완료 하였습니다.";
                    return 10;
                }

                GoodsSetItemData goodsSetItemData = getGoodsSetItemData(goodsSet.goods_set_id);
                if (goodsSetItemData == null)
                {
                    error = "서버에서 사용자 상품세트 정보를 확인 할 수 없습니다.";
                    return -100;
                }
                // The server's update_date is parsed as local time and compared with the DAO's
                // last update time for the set. The job runs only when the server time is strictly
                // later, or when enforce is set. Equal times give 0.
                DateTime goodsSetLastUpdateDateTime = dao.getGoodsSetLastUpdateDateTime(goodsSet.goods_set_id);
                DateTime? goodsSetItemDataUpdateDateTime = DateTimeUtils.getDateTime(goodsSetItemData.update_date, "yyyy-MM-dd HH:mm:ss", DateTimeStyles.AssumeLocal);
                if (goodsSetItemDataUpdateDateTime != null)
                {
                    if (enforce || goodsSetItemDataUpdateDateTime.Value > goodsSetLastUpdateDateTime)
                    {
                        string message;
                        object returnValue;
                        int result = UiUtils.doWatingDialogJob(form, job, null, -1, "상품세트 가져오기 작업 중 입니다.\r\n잠시만 기다려 주십시오.", out message, out returnValue);
                        if (result < 0)
                        {
                            error = string.Format("상품세트 가져오기를 할 수 없습니다.({0})\r\n{1}", result, message);
                            return -110;
                        }
                        error = "상품세트 가져오기 완료 하였습니다.";
                        return 1;
                    }
                    return 0;
                }
                error = "서버에서 사용자 상품세트 시간 정보를 확인 할 수 없습니다.";
                return -120;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                Log.Error(ex);
            }
            return -99;
        }
        // 그룹 상품세트 가져오기
        public static int syncGoodsSetGroup(Form form, bool enforce, FormWaitJob.callbackDoJob job, DaoBaseCRM dao, out string error)
        {
            error = string.Empty;
            try
            {
                // Group-set counterpart of syncGoodsSetUser, with the same return codes and the
                // same time comparison, but starting from the local group set.
                TGoodsSet goodsSet = dao.getGoodsSetGroup();
                if (goodsSet == null)
                {
                    string message;
                    object returnValue;
                    int result = UiUtils.doWatingDialogJob(form, job, null, 1, "상품세트 가져오기 작업 중 입니다.\r\n잠시만 기다려 주십시오.", out message, out returnValue);
                    if (result < 0)
                    {
                        error = string.Format("상품세트 가져오기를 할 수 없습니다.({0})\r\n{1}", result, message);
                        return result;
                    }
                    error = "상품세트 가져오기 완료 하였습니다.";
                    return 10;
                }

                // getGoodsSetItemData looks the id up in the "A" list, so the local group set's id
                // must be present there, otherwise -100.
                GoodsSetItemData goodsSetItemData = getGoodsSetItemData(goodsSet.goods_set_id);
                if (goodsSetItemData == null)
                {
                    error = "서버에서 그룹 상품세트 정보를 확인 할 수 없습니다.";
                    return -100;
                }
                DateTime goodsSetLastUpdateDateTime = dao.getGoodsSetLastUpdateDateTime(goodsSet.goods_set_id);
                DateTime? goodsSetItemDataUpdateDateTime = DateTimeUtils.getDateTime(goodsSetItemData.update_date, "yyyy-MM-dd HH:mm:ss", DateTimeStyles.AssumeLocal);
                if (goodsSetItemDataUpdateDateTime != null)
                {
                    if (enforce || goodsSetItemDataUpdateDateTime.Value > goodsSetLastUpdateDateTime)
                    {
                        string message;
                        object returnValue;
                        int result = UiUtils.doWatingDialogJob(form, job, null, -1, "상품세트 가져오기 작업 중 입니다.\r\n잠시만 기다려 주십시오.", out message, out returnValue);
                        if (result < 0)
                        {
                            error = string.Format("상품세트 가져오기를 할 수 없습니다.({0})\r\n{1}", result, message);
                            return -110;
                        }
                        error = "상품세트 가져오기 완료 하였습니다.";
                        return 1;
                    }
                    return 0;
                }
                error = "서버에서 그룹 상품세트 시간 정보를 확인 할 수 없습니다.";
                return -120;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                Log.Error(ex);
            }
            return -99;
        }
        // 사용자 상품세트 저장
        public static int uploadGoodsSetUser(DaoBaseCRM dao, TGoodsSet goodsSet, out string error)
        {
            error = string.Empty;
            try
            {
                // Only a non-null set of type "U" is uploaded; anything else returns -1. Option
                // categories and goods categories are read by set id, then options and goods are
                // collected per category, with all other filters null.
                if (goodsSet != null && isUserGoodsSet(goodsSet.goods_set_type))
                {
                    List<TGoodsOptionCategory> goodsOptionCategories = dao.selectGoodsOptionCategory(goodsSet.goods_set_id, null, null, null, null, null, null)?.ToList();
                    List<TGoodsOption> goodsOptions = new List<TGoodsOption>();
                    List<TGoodsCategory> goodsCategories = dao.selectGoodsCategory(goodsSet.goods_set_id, null, null, null, null, null, null)?.ToList();
                    List<TGoods> goods = new List<TGoods>();
                    if ((goodsOptionCategories?.Count ?? 0) > 0)
                    {
                        goodsOptionCategories.ForEach(o =>
                        {
                            // Options are gathered category by category into one flat list. Each
                            // option keeps its own category id, which the upload carries.
                            goodsOptions.AddRange(dao.selectGoodsOption(o.goods_option_category_id, null, null, null, null, null, null, null, null, null));
                        });
                    }
                    if ((goodsCategories?.Count ?? 0) > 0)
                    {
                        goodsCategories.ForEach(o => goods.AddRange(dao.selectGoods(o.goods_category_id, null, null, null, null, null, null, null, null, null)));
                    }
                    // Sends the set and all four lists in one call. On success, the server's
                    // update date is written to the local set, keeping it equal to the server's
                    // value that syncGoodsSetUser later compares against.
                    RestApiResult<model.openapi.acct.response.GoodsUploadSetAllDataPostResponse> restApiResult = Goods.postUploadGoodsSetAllData(GlobalValue.LoginAuthorization, goodsSet, goodsOptionCategories, goodsOptions, goodsCategories, goods);
                    if (ApiUtils.isSuccess(restApiResult))
                    {
                        if (restApiResult.response?.data?.goods_set_update_date != null)
                        {
                            // Success paths: 0 when the date is stored locally, 1 when storing
                            // fails, 2 when the server returns no date. A failed upload is -10
                            // with the server message.
                            if (dao.updateGoodsSetUpdateDate(goodsSet.goods_set_id, restApiResult.response.data.goods_set_update_date.Value))
                            {
                                error = "상품정보를 서버에 저장 하였습니다.";
                                return 0;
                            }
                            error = "상품정보를 서버에 저장 하였습니다.\r\n서버 업데이트 시간을 확인 할 수 없습니다.";
                            return 1;
                        }
                        error = "상품정보를 서버에 저장 하였습니다.\r\n서버 업데이트 시간을 확인 할 수 없습니다.";
                        return 2;
                    }
                    error = string.Format("{0}\r\n\r\n상품정보를 서버에 저장할 수 없습니다.", restApiResult.message);
                    return -10;
                }
                error = "업로드 할 수 없는 상품 세트 입니다.";
                return -1;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                error = string.Format("상품정보를 서버에 저장할 수 없습니다.\r\n{0}", ex.Message);
            }
            return -99;
        }




        // 옵션 상품세트 확인
        public static bool isUseOptionGoodsSet(string goods_set_struct)
        {
            // Only the exact structure code "S2" marks a set that uses options. Null or empty
            // gives false.
            return !string.IsNullOrEmpty(goods_set_struct)
                    && string.Compare("S2", goods_set_struct) == 0;
        }
        // 옵션 상품세트 확인
        public static bool isUseOptionGoodsSet(TGoodsSet goodsSet)
        {
            // A null goodsSet passes null through and gives false.
            return isUseOptionGoodsSet(goodsSet?.goods_set_struct);
        }

        // 출력하지 않을 대상 판단
        public static bool isNeedRemovePrintOrderGood(string goods_pids, int printNo)
        {
            try
            {
                // A null goods_pids means "print", so false. NOT_ALL_PRINTER_DB means remove.
                // ALL_PRINTER_DB means keep. Otherwise the comma list must contain printNo as an
                // exact token. For example, "1,3" with printNo 3 keeps the item, and printNo 2
                // removes it. A token with spaces, such as " 3", does not match.
                if (goods_pids != null)
                {
                    if (CGoodPropDefine.NOT_ALL_PRINTER_DB.Equals(goods_pids))
                    {
                        return true;
                    }
                    if (!CGoodPropDefine.ALL_PRINTER_DB.Equals(goods_pids))
                    {
                        string result = goods_pids.Split(',')?.Where(o => o.Equals(printNo.ToString())).FirstOrDefault();
                        if (string.IsNullOrEmpty(result))
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return false;
        }

        // 출력할 상품 확인
        public static bool isPrintOrderGood(V2OrderGoods orderGoods, int printNo)
        {
            try
            {
                // A null order line or goods row is printed. The item is printed if any linked
                // option's linked goods prints on this printer. A linked option whose LinkGoods is
                // null also counts, because its null pids mean "print". Otherwise the goods' own
                // pids decide.
                if (orderGoods?.goods == null)
                {
                    return true;
                }
                List<V2OrderGoodsOption> linkedOrderGoodsOptions = orderGoods.options?.Where(o => !string.IsNullOrEmpty(o.LINK_GOODS_ID)).ToList();
                if ((linkedOrderGoodsOptions?.Count ?? 0) > 0)
                {
                    foreach (V2OrderGoodsOption orderGoodsOption in linkedOrderGoodsOptions)
                    {
                        if (!isNeedRemovePrintOrderGood(orderGoodsOption?.LinkGoods?.goods_pids, printNo))
                        {
                            return true;
                        }
                    }
                }
                return !isNeedRemovePrintOrderGood(orderGoods?.goods?.goods_pids, printNo);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return true;
        }

        // 출력할 내용으로 필터
        public static Order filterPrintOrderGoods(Order order, IList<TGoods> goodsList, int printNo)
        {
            try
            {
                // A null order gives null. A null goodsList returns the same order unfiltered.
                // Otherwise the copy built by the Order constructor is filtered per goods line and
                // returned.
                if (order == null)
                {
                    return null;
                }
                if (goodsList == null)
                {
                    return order;
                }

                Order filterOrder = new Order(order);
                List<V2OrderGoods> removeOrderGoods = new List<V2OrderGoods>();
                filterOrder.OrderGoodsList?.ForEach(g =>
                {
                    // The line's goods row is found by exact GOODS_ID. A line whose goods is not
                    // in goodsList, or whose goods_pids is null, is left as it is.
                    TGoods filtedGoods = goodsList.Where(o => string.Compare(g.GOODS_ID, o.goods_id) == 0).FirstOrDefault();
                    if (filtedGoods?.goods_pids != null)
                    {
                        //출력 해야할 목록에 현재 출력 출력기기의 번호가 있는지 확인
                        //있으면 남기고 --  옵션을 확인해서 LINK 서비스 옵션이 있으면 남기고
                        //없으면 뺀다.

                        //옵션 중 링크 상품에서 옵션 정보 확인
                        List<V2OrderGoodsOption> linkedOrderGoodsOptions = null;
                        List<V2OrderGoodsOption> pureOrderGoodsOptions = null;
                        // Options are split first. linkedOrderGoodsOptions then holds only options
                        // whose linked goods is known and prints on printNo. The branches below
                        // use it to decide which linked options survive.
                        bool linkedGoodsOption = filterPrintOrderGoodsOption(g.options, printNo, out pureOrderGoodsOptions, out linkedOrderGoodsOptions);

                        //비우기
                        if (CGoodPropDefine.NOT_ALL_PRINTER_DB.Equals(filtedGoods.goods_pids))
                        {
                            //링크 출력 상품 적용 확인
                            if (linkedGoodsOption == true)
                            {
                                // For goods marked NOT_ALL_PRINTER_DB, the line survives only
                                // through such linked options, and it then carries only those
                                // options.
                                g.options = linkedOrderGoodsOptions;
                            }
                            else
                            {
                                //삭제 대상
                                removeOrderGoods.Add(g);
                            }
                            return;
                        }
                        //전체
                        if (CGoodPropDefine.ALL_PRINTER_DB.Equals(filtedGoods.goods_pids))
                        {
                            // For goods printing on every printer, unlinked options stay. Linked
                            // options stay only if their linked goods also prints here. A linked
                            // option whose linked goods is unknown is dropped.
                            List<V2OrderGoodsOption> options = new List<V2OrderGoodsOption>();
                            g.options?.ForEach(p =>
                            {
                                if (string.IsNullOrEmpty(p.LINK_GOODS_ID))
                                {
                                    options.Add(p);
                                }
                                else if (linkedGoodsOption)
                                {
                                    V2OrderGoodsOption v2OrderGoodsOption = linkedOrderGoodsOptions.Where(l => string.Compare(l.GOODS_OPTION_ID, p.GOODS_OPTION_ID) == 0).FirstOrDefault();
                                    if (v2OrderGoodsOption != null)
                                    {
                                        options.Add(p);
                                    }
                                }
                            });
                            g.options = options;
                            return;
                        }
                        //프린터 번호가 있으면
                        string result = filtedGoods.goods_pids.Split(',')?.Where(o => o.Equals(printNo.ToString())).FirstOrDefault();
                        // When printNo is not in the goods' list, the line is handled like
                        // NOT_ALL_PRINTER_DB: it keeps only its printable linked options, or it is
                        // marked for removal.
                        if (string.IsNullOrEmpty(result))
                        {
                            //링크 출력 상품 적용 확인
                            if (linkedGoodsOption == true)
                            {
                                g.options = linkedOrderGoodsOptions;
                            }
                            else
                            {
                                //삭제 대상
                                removeOrderGoods.Add(g);
                            }
                            return;
                        }
                        else
                        {
                            //옵션 필터링 추가 20220315
                            List<V2OrderGoodsOption> options = new List<V2OrderGoodsOption>();
                            // When printNo is listed, options are trimmed with the same rule as
                            // the all-printer case.
                            g.options?.ForEach(p =>
                            {
                                if (string.IsNullOrEmpty(p.LINK_GOODS_ID))
                                {
                                    options.Add(p);
                                }
                                else if (linkedGoodsOption)
                                {
                                    V2OrderGoodsOption v2OrderGoodsOption = linkedOrderGoodsOptions.Where(l => string.Compare(l.GOODS_OPTION_ID, p.GOODS_OPTION_ID) == 0).FirstOrDefault();
                                    if (v2OrderGoodsOption != null)
                                    {
                                        options.Add(p);
                                    }
                                }
                            });
                            g.options = options;
                        }
                    }
                });
                // Lines are removed only after the ForEach finishes, because List<T>.ForEach
                // throws if the list changes during the walk. Removal uses reference equality
                // through Contains.
                filterOrder.OrderGoodsList?.RemoveAll(removeOrderGoods.Contains);
                return filterOrder;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return order;
        }

        // 출력할 내용으로 필터
        public static List<V2OrderGoods> filterPrintOrderGoods(List<V2OrderGoods> orderGoods, List<TGoods> goodsList, int printNo)
        {
            try
            {
                // A null or empty list gives null. A null or empty goodsList returns the caller's
                // list unchanged.
                if ((orderGoods?.Count ?? 0) < 1)
                {
                    return null;
                }
                if ((goodsList?.Count ?? 0) < 1)
                {
                    return orderGoods;
                }

                // Filtering works on copies of the items, as the Order version does, so neither
                // removed entries nor replaced options change the caller's list.
                List<V2OrderGoods> filterOrderGoods = orderGoods.Select(g => (V2OrderGoods)g.Clone()).ToList();
                List<V2OrderGoods> removeOrderGoods = new List<V2OrderGoods>();
                // Per line, this follows exactly the same branch rules as the Order overload:
                // not-listed or NOT_ALL lines survive only through printable linked options, and
                // listed or ALL lines drop linked options whose linked goods does not print here.
                filterOrderGoods?.ForEach(g =>
                {
                    TGoods filtedGoods = goodsList.Where(o => string.Compare(g.GOODS_ID, o.goods_id) == 0).FirstOrDefault();
                    if (filtedGoods?.goods_pids != null)
                    {
                        //출력 해야할 목록에 현재 출력 출력기기의 번호가 있는지 확인
                        //있으면 남기고 --  옵션을 확인해서 LINK 서비스 옵션이 있으면 남기고
                        //없으면 뺀다.

                        //옵션 중 링크 상품에서 옵션 정보 확인
                        List<V2OrderGoodsOption> linkedOrderGoodsOptions = null;
                        List<V2OrderGoodsOption> pureOrderGoodsOptions = null;
                        bool linkedGoodsOption = filterPrintOrderGoodsOption(g.options, printNo, out pureOrderGoodsOptions, out linkedOrderGoodsOptions);

                        //비우기
                        if (CGoodPropDefine.NOT_ALL_PRINTER_DB.Equals(filtedGoods.goods_pids))
                        {
                            //링크 출력 상품 적용 확인
                            if (linkedGoodsOption == true)
                            {
                                g.options = linkedOrderGoodsOptions;
                            }
                            else
                            {
                                //삭제 대상
                                removeOrderGoods.Add(g);
                            }
                            return;
                        }
                        //전체
                        if (CGoodPropDefine.ALL_PRINTER_DB.Equals(filtedGoods.goods_pids))
                        {
                            List<V2OrderGoodsOption> options = new List<V2OrderGoodsOption>();
                            g.options?.ForEach(p =>
                            {
                                if (string.IsNullOrEmpty(p.LINK_GOODS_ID))
                                {
                                    options.Add(p);
                                }
                                else if (linkedGoodsOption)
                                {
                                    V2OrderGoodsOption v2OrderGoodsOption = linkedOrderGoodsOptions.Where(l => string.Compare(l.GOODS_OPTION_ID, p.GOODS_OPTION_ID) == 0).FirstOrDefault();
                                    if (v2OrderGoodsOption != null)
                                    {
                                        options.Add(p);
                                    }
                                }
                            });
                            g.options = options;
                            return;
                        }
                        //프린터 번호가 있으면
                        string result = filtedGoods.goods_pids.Split(',')?.Where(o => o.Equals(printNo.ToString())).FirstOrDefault();
                        if (string.IsNullOrEmpty(result))
                        {
                            //링크 출력 상품 적용 확인
                            if (linkedGoodsOption == true)
                            {
                                g.options = linkedOrderGoodsOptions;
                            }
                            else
                            {
                                //삭제 대상
                                removeOrderGoods.Add(g);
                            }
                            return;
                        }
                        else
                        {
                            //옵션 필터링 추가 20220315
                            List<V2OrderGoodsOption> options = new List<V2OrderGoodsOption>();
                            g.options?.ForEach(p =>
                            {
                                if (string.IsNullOrEmpty(p.LINK_GOODS_ID))
                                {
                                    options.Add(p);
                                }
                                else if (linkedGoodsOption)
                                {
                                    V2OrderGoodsOption v2OrderGoodsOption = linkedOrderGoodsOptions.Where(l => string.Compare(l.GOODS_OPTION_ID, p.GOODS_OPTION_ID) == 0).FirstOrDefault();
                                    if (v2OrderGoodsOption != null)
                                    {
                                        options.Add(p);
                                    }
                                }
                            });
                            g.options = options;
                        }
                    }
                });
                // Marked lines are removed after the walk, for the same reason as in the Order
                // overload, and the trimmed copy list is returned.
                filterOrderGoods?.RemoveAll(removeOrderGoods.Contains);
                return filterOrderGoods;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return orderGoods;
        }

        // 출력할 내용으로 필터
        public static V2OrderGoodsHistory filterPrintOrderGoodsHistory(V2OrderGoodsHistory orderGoodsHistory, List<V2OrderGoodsOptionHistory> orderGoodsOptionHistories, List<TGoods> goodsList, int printNo, out List<V2OrderGoodsOptionHistory> filtedOrderGoodsOptionHistories)
        {
            // A null return means "do not print this line". The filtered options are returned
            // through the out list, which starts empty. A null history gives null.
            filtedOrderGoodsOptionHistories = new List<V2OrderGoodsOptionHistory>();
            try
            {
                if (orderGoodsHistory == null)
                {
                    return null;
                }
                TGoods goods = goodsList.Where(o => string.Compare(orderGoodsHistory.GOODS_ID, o.goods_id) == 0).FirstOrDefault();
                // Goods not found or goods_pids null: the item is returned with its original
                // options.
                if (goods?.goods_pids != null)
                {
                    //출력 해야할 목록에 현재 출력 출력기기의 번호가 있는지 확인
                    //있으면 남기고 --  옵션을 확인해서 LINK 서비스 옵션이 있으면 남기고
                    //없으면 뺀다.

                    //옵션 중 링크 상품에서 옵션 정보 확인
                    List<V2OrderGoodsOptionHistory> linkedOrderGoodsOptionHistories = null;
                    List<V2OrderGoodsOptionHistory> pureOrderGoodsOptionHistories = null;
                    // The option histories are split with the same rule as live options: linked
                    // means the linked goods is known and prints on printNo.
                    bool linkedGoodsOption = filterPrintOrderGoodsOptionHistory(orderGoodsOptionHistories, printNo, out pureOrderGoodsOptionHistories, out linkedOrderGoodsOptionHistories);

                    //비우기
                    if (CGoodPropDefine.NOT_ALL_PRINTER_DB.Equals(goods.goods_pids))
                    {
                        //링크 상품으로 조건에 맞는 옵션이 있다면
                        if (linkedGoodsOption == true)
                        {
                            // For a NOT_ALL_PRINTER_DB goods, the line is printed only with its
                            // printable linked options, otherwise it returns null.
                            filtedOrderGoodsOptionHistories = linkedOrderGoodsOptionHistories;
                            return orderGoodsHistory;
                        }
                        //필터링 제외 대상
                        return null;
                    }
                    //전체
                    if (CGoodPropDefine.ALL_PRINTER_DB.Equals(goods.goods_pids))
                    {
                        // For an all-printer goods, unlinked option histories stay, and linked
                        // ones stay only if their linked goods prints here.
                        List<V2OrderGoodsOptionHistory> optionHistories = new List<V2OrderGoodsOptionHistory>();
                        orderGoodsOptionHistories?.ForEach(p =>
                        {
                            if (string.IsNullOrEmpty(p.LINK_GOODS_ID))
                            {
                                optionHistories.Add(p);
                                return;
                            }
                            if (linkedGoodsOption)
                            {
                                V2OrderGoodsOptionHistory v2OrderGoodsOption = linkedOrderGoodsOptionHistories.Where(l => string.Compare(l.GOODS_OPTION_ID, p.GOODS_OPTION_ID) == 0).FirstOrDefault();
                                if (v2OrderGoodsOption != null)
                                {
                                    optionHistories.Add(p);
                                }
                            }
                        });
                        filtedOrderGoodsOptionHistories = optionHistories;
                        return orderGoodsHistory;
                    }

                    //프린터 번호가 있으면
                    string result = goods.goods_pids.Split(',')?.Where(o => o.Equals(printNo.ToString())).FirstOrDefault();
                    // When printNo is absent from the goods' list, the line is printed only with
                    // printable linked options. The count check there is true whenever
                    // linkedGoodsOption is true.
                    if (string.IsNullOrEmpty(result))
                    {
                        //링크 상품으로 조건에 맞는 옵션이 있다면
                        if (linkedGoodsOption == true)
                        {
                            filtedOrderGoodsOptionHistories = linkedOrderGoodsOptionHistories;
                            return (filtedOrderGoodsOptionHistories?.Count ?? 0) > 0 ? orderGoodsHistory : null;
                        }
                        //필터링 제외 대상
                        return null;
                    }
                    else
                    {
                        //옵션 필터링 추가 20220315
                        List<V2OrderGoodsOptionHistory> optionHistories = new List<V2OrderGoodsOptionHistory>();
                        // When printNo is listed, the options are trimmed as in the all-printer
                        // case and the line is returned.
                        orderGoodsOptionHistories?.ForEach(p =>
                        {
                            if (string.IsNullOrEmpty(p.LINK_GOODS_ID))
                            {
                                optionHistories.Add(p);
                                return;
                            }
                            if (linkedGoodsOption)
                            {
                                V2OrderGoodsOptionHistory v2OrderGoodsOption = linkedOrderGoodsOptionHistories.Where(l => string.Compare(l.GOODS_OPTION_ID, p.GOODS_OPTION_ID) == 0).FirstOrDefault();
                                if (v2OrderGoodsOption != null)
                                {
                                    optionHistories.Add(p);
                                }
                            }
                        });
                        filtedOrderGoodsOptionHistories = optionHistories;
                    }
                    return orderGoodsHistory;
                }
                // When the goods is not found or has null pids, the out list is the input
                // histories, or stays empty if that input is null.
                filtedOrderGoodsOptionHistories = orderGoodsOptionHistories ?? filtedOrderGoodsOptionHistories;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return orderGoodsHistory;
        }
        // 출력할 내용으로 필터
        public static List<Order> filterPrintOrderGoods(IList<Order> orders, IList<TGoods> goodsList, int printNo)
        {
            try
            {
                // A null goodsList returns orders through an as-cast, so an IList that is not a
                // List<Order> comes back as null.
                if (goodsList == null)
                {
                    return orders as List<Order>;
                }

                List<Order> filterOrders = new List<Order>();
                foreach (Order order in orders)
                {
                    // Each order is filtered separately. An order whose filtered goods list is
                    // empty or null is not added. The order added is the result of a further
                    // filter call with the same arguments.
                    Order filterOrder = filterPrintOrderGoods(order, goodsList, printNo);
                    if (filterOrder?.OrderGoodsList?.Count > 0)
                    {
                        filterOrders.Add(filterPrintOrderGoods(order, goodsList, printNo));
                    }
                }
                // Drops any order still left with no goods lines, counting a null list as empty.
                filterOrders.RemoveAll(o => (o.OrderGoodsList?.Count ?? 0) == 0);
                return filterOrders;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return orders as List<Order>;
        }

        // 주문에 옵션 상품의 출력 기기에 정보 확인
        public static bool filterPrintOrderGoodsOption(List<V2OrderGoodsOption> orderGoodsOptions, int printNo, out List<V2OrderGoodsOption> pureOrderGoodsOptions, out List<V2OrderGoodsOption> linkedOrderGoodsOptions)
        {
            // Partitions options. An unlinked option goes to pure. A linked option goes to pure
            // when its linked goods is missing from GlobalValue.Goods or does not print on
            // printNo, and otherwise to linked. For example, with printNo 2, [A no link, B linked
            // to goods with "1,2", C linked to NOT_ALL] gives pure [A, C], linked [B], and true.
            pureOrderGoodsOptions = new List<V2OrderGoodsOption>();
            linkedOrderGoodsOptions = new List<V2OrderGoodsOption>();
            try
            {
                if ((orderGoodsOptions?.Count ?? 0) > 0)
                {
                    foreach (V2OrderGoodsOption orderGoodsOption in orderGoodsOptions)
                    {
                        if (string.IsNullOrEmpty(orderGoodsOption.LINK_GOODS_ID))
                        {
                            pureOrderGoodsOptions.Add(orderGoodsOption);
                            continue;
                        }
                        else
                        {
                            // Linked goods are looked up in GlobalValue.Goods, not in the
                            // goodsList given to the caller. If the global list is null, every
                            // linked option is treated as pure.
                            TGoods goods = GlobalValue.Goods?.Where(g => g.goods_id == orderGoodsOption.LINK_GOODS_ID).FirstOrDefault();
                            if (goods == null)
                            {
                                pureOrderGoodsOptions.Add(orderGoodsOption);
                                continue;
                            }

                            if (isNeedRemovePrintOrderGood(goods.goods_pids, printNo))
                            {
                                pureOrderGoodsOptions.Add(orderGoodsOption);
                                continue;
                            }
                            else
                            {
                                linkedOrderGoodsOptions.Add(orderGoodsOption);
                                continue;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return linkedOrderGoodsOptions.Count > 0;
        }
        // 주문에 옵션 상품의 출력 기기에 정보 확인
        public static bool filterPrintOrderGoodsOptionHistory(List<V2OrderGoodsOptionHistory> orderGoodsOptionHistories, int printNo, out List<V2OrderGoodsOptionHistory> pureOrderGoodsOptionHistories, out List<V2OrderGoodsOptionHistory> linkedOrderGoodsOptionHistories)
        {
            // History counterpart of filterPrintOrderGoodsOption, with the same partition rules
            // and the same lookup in GlobalValue.Goods. It returns true when at least one option
            // history is linked and printable.
            pureOrderGoodsOptionHistories = new List<V2OrderGoodsOptionHistory>();
            linkedOrderGoodsOptionHistories = new List<V2OrderGoodsOptionHistory>();
            try
            {
                if ((orderGoodsOptionHistories?.Count ?? 0) > 0)
                {
                    foreach (V2OrderGoodsOptionHistory orderGoodsOptionHistory in orderGoodsOptionHistories)
                    {
                        if (string.IsNullOrEmpty(orderGoodsOptionHistory.LINK_GOODS_ID))
                        {
                            pureOrderGoodsOptionHistories.Add(orderGoodsOptionHistory);
                            continue;
                        }
                        else
                        {
                            TGoods goods = GlobalValue.Goods?.Where(g => g.goods_id == orderGoodsOptionHistory.LINK_GOODS_ID).FirstOrDefault();
                            if (goods == null)
                            {
                                pureOrderGoodsOptionHistories.Add(orderGoodsOptionHistory);
                                continue;
                            }

                            if (isNeedRemovePrintOrderGood(goods.goods_pids, printNo))
                            {
                                pureOrderGoodsOptionHistories.Add(orderGoodsOptionHistory);
                                continue;
                            }
                            else
                            {
                                linkedOrderGoodsOptionHistories.Add(orderGoodsOptionHistory);
                                continue;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return linkedOrderGoodsOptionHistories.Count > 0;
        }

        // 출력할지 확인
        public static bool hasGoodsToPrint(int printNo, Order order)
        {
            try
            {
                // With no goods loaded globally, every order counts as printable. Otherwise it is
                // false only when filtering leaves no goods lines; a null order also gives false
                // through the null-conditional chain.
                if ((GlobalValue.Goods?.Count ?? 0) > 0)
                {
                    if ((filterPrintOrderGoods(order, GlobalValue.Goods, printNo)?.OrderGoodsList?.Count ?? 0) < 1)
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return true;
        }

        // 출력할지 확인
        public static bool hasGoodsToPrint(DaoBaseCRM dao, int printNo, List<V2OrderGoodsHistory> orderGoodsHistories)
        {
            try
            {
                // An empty or null history list gives false. With no goods loaded globally, it
                // gives true without checking the lines.
                if ((orderGoodsHistories?.Count ?? 0) < 1)
                {
                    return false;
                }

                if ((GlobalValue.Goods?.Count ?? 0) > 0)
                {
                    //필터가 되나 확인
                    foreach (V2OrderGoodsHistory orderGoodsHistory in orderGoodsHistories)
                    {
                        // Each line's option histories are loaded through the DAO by order number,
                        // modify number and item id. The first line the filter keeps makes the
                        // result true.
                        List<V2OrderGoodsOptionHistory> orderGoodsOptionHistories = dao.V2SelectOrderGoodsOptionHistory(orderGoodsHistory.ORDER_NO, orderGoodsHistory.MODIFY_NO, orderGoodsHistory.ORDER_ITEM_ID)?.ToList();
                        if (filterPrintOrderGoodsHistory(orderGoodsHistory, orderGoodsOptionHistories, GlobalValue.Goods, printNo, out List<V2OrderGoodsOptionHistory> filtedOrderGoodsOptionHistories) != null)
                        {
                            return true;
                        }
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return true;
        }

        public static int doOutOfStockGoods(DaoBaseCRM dao, string goods_id, string goods_out_of_stock, bool goodsOptions)
        {
            try
            {
                // Sets the goods' out-of-stock value and returns -1 if that fails. When
                // goodsOptions is set, it also sets the option out-of-stock value with goods_id
                // passed as the third argument, returning -10 on failure. Success is 0 and an
                // exception is -99.
                bool result = dao.setGoodsOutOfStock(goods_id, goods_out_of_stock);
                if (result == false)
                {
                    return -1;
                }
                // 옵션 품절 상태도 변경 처리
                if (goodsOptions)
                {
                    result = dao.setGoodsOptionOutOfStock(null, null, goods_id, goods_out_of_stock);
                    if (result == false)
                    {
                        return -10;
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return -99;
        }

        #endregion "주문 메뉴"
    }
}
