/*
 * Reads goods sets, the full goods data of one set and the goods classes from the account server,
 * and uploads a whole set in one request. All calls resolve against the provision acct address and
 * pass the caller's authorization token. The upload turns the local table rows into the upload
 * shape first and posts them as one JSON object, so the set, its option categories, options,
 * categories and goods travel together.
 */
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.model.openapi;
using MELTETIX.ModooPos.App.model.openapi.acct.data;
using MELTETIX.ModooPos.App.model.openapi.acct.response;
using MELTETIX.ModooPos.App.prvision;
using Newtonsoft.Json;
using QUADARIO.CydeNia.App.Model;
using System;
using System.Collections.Generic;

namespace MELTETIX.ModooPos.App.openapi.acct
{
    /// <summary>
    /// 상품 API (acct)
    /// </summary>
    public class Goods
    {
        /// <summary>
        /// 상품세트 전체 업로드 요청
        /// </summary>
        public class UploadGoodsSetAllDataRequest
        {
            /// <summary>
            /// JsonProperty fixes the wire names, so renaming these properties does not change the
            /// JSON keys.
            /// </summary>
            [JsonProperty("goods_set")]
            public UploadGoodsSetData goods_set { get; set; }
            [JsonProperty("goods_option_category_list")]
            public List<UploadGoodsOptionCategoryData> goods_option_category_list { get; set; }
            [JsonProperty("goods_option_list")]
            public List<UploadGoodsOptionData> goods_option_list { get; set; }
            [JsonProperty("goods_category_list")]
            public List<UploadGoodsCategoryData> goods_category_list { get; set; }
            [JsonProperty("goods_list")]
            public List<UploadGoodsData> goods_list { get; set; }
        }

        /// <summary>
        /// 상품세트 목록 (goods_set_type : "A" 전체, "U" 사용자, "G" 그룹)
        /// </summary>
        public static RestApiResult<GoodsGoodsSetGetResponse> getSet(string authorization, string goods_set_type)
        {
            // goods_set_type is escaped into the path; null becomes an empty segment, giving
            // "goods/set/".
            return OpenApi.callApiGet<GoodsGoodsSetGetResponse>(
                new Uri(new Uri(ProvisionManager.Provision.acct), string.Format("goods/set/{0}", Uri.EscapeDataString(goods_set_type ?? string.Empty))),
                OpenApi.authorizationHeader(authorization), 60);
        }

        /// <summary>
        /// 상품세트의 전체 상품 정보
        /// </summary>
        public static RestApiResult<GoodsGetResponse> get(string authorization, string goods_set_id)
        {
            // goods_set_id is escaped into the path the same way; null gives "goods/".
            return OpenApi.callApiGet<GoodsGetResponse>(
                new Uri(new Uri(ProvisionManager.Provision.acct), string.Format("goods/{0}", Uri.EscapeDataString(goods_set_id ?? string.Empty))),
                OpenApi.authorizationHeader(authorization), 60);
        }

        /// <summary>
        /// 상품 분류
        /// </summary>
        public static RestApiResult<GoodsGetGoodsClsssResponse> getGoodsClass(string authorization)
        {
            return OpenApi.callApiGet<GoodsGetGoodsClsssResponse>(
                new Uri(new Uri(ProvisionManager.Provision.acct), "goods/class"),
                OpenApi.authorizationHeader(authorization), 60);
        }

        /// <summary>
        /// 상품세트 전체 저장 (세트, 옵션분류, 옵션, 상품분류, 상품). 업로드용 형식(GoodsUtils.convertToUpload)으로 보낸다.
        /// </summary>
        public static RestApiResult<GoodsUploadSetAllDataPostResponse> postUploadGoodsSetAllData(string authorization, TGoodsSet goodsSet,
            List<TGoodsOptionCategory> goodsOptionCategories, List<TGoodsOption> goodsOptions,
            List<TGoodsCategory> goodsCategories, List<TGoods> goods)
        {
            // Each list goes through its own convertToUpload overload before it is placed in the
            // request, so the JSON carries the upload shape and not the table row shape.
            UploadGoodsSetAllDataRequest request = new UploadGoodsSetAllDataRequest()
            {
                goods_set = GoodsUtils.convertToUpload(goodsSet),
                goods_option_category_list = GoodsUtils.convertToUpload(goodsOptionCategories),
                goods_option_list = GoodsUtils.convertToUpload(goodsOptions),
                goods_category_list = GoodsUtils.convertToUpload(goodsCategories),
                goods_list = GoodsUtils.convertToUpload(goods),
            };
            return OpenApi.callApiPostJson<GoodsUploadSetAllDataPostResponse>(
                new Uri(new Uri(ProvisionManager.Provision.acct), "goods/upload/set-all-data"),
                OpenApi.authorizationHeader(authorization), request, 60);
        }
    }
}
