using System;
using System.IO;
using System.Linq;
using MELTETIX.ModooPos.App;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.model.openapi.acct.request;
using MELTETIX.ModooPos.App.openapi.acct;
using Xunit;
using FormWaitJob = MELTETIX.ModooPos.App.ui.popup.FormWaitJob;

namespace MELTETIX.Tests
{
    /// <summary>
    /// Issue 17: a goods set made in 상품 등록 (the DAO calls its handlers make) is saved to the stand-in server
    /// (GoodsUtils.uploadGoodsSetUser, the 서버에 저장 button) and comes back on a shop with no goods through the
    /// sign-in sync (GoodsUtils.syncGoodsSetUser with the job FormMain gives it), placed on the order menu.
    /// </summary>
    public sealed class GoodsSetTests : IClassFixture<StandInServerFixture>, IDisposable
    {
        private static bool _dbReady;
        private readonly DaoBaseCRM _dao;

        public GoodsSetTests(StandInServerFixture server)
        {
            if (!_dbReady)
            {
                ShopScreen.FreshDb();
                _dbReady = true;
            }
            _dao = new DaoBaseCRM();
            Assert.Equal(0, AppSetting.Provision(server.BaseUrl));

            // FormLogin.requestLogin: the authorization and profile the goods calls use
            var login = Auth.login(new LoginRequest { id = StandInServerFixture.Account, pw = StandInServerFixture.Password, product_code = "mainPos", device_id = "test-device" });
            GlobalValue.LoginAuthorization = login.response.authorization;
            GlobalValue.ProfileData = Auth.getProfile(login.response.authorization).response.data;
        }

        public void Dispose()
        {
            AppSetting.Set("ProvisionBaseUrl", null);
        }

        /// <summary>FormMain.syncUserGoodsSetSync: the download runs in the wait dialog's job.</summary>
        private int syncGoodsSetUser(out string error)
        {
            FormWaitJob.callbackDoJob job = (FormWaitJob form, object obj, int valueInt, out string jobError, out object result) =>
            {
                result = null;
                return GoodsUtils.doUserGoodsSetSyncAndReset(_dao, obj as TGoodsSet, valueInt > 0, out jobError);
            };
            return GoodsUtils.syncGoodsSetUser(null, false, job, _dao, out error);
        }

        [Fact]
        public void SavedGoodsSetIsUploadedAndComesBackOnAShopWithoutGoods()
        {
            // 상품 등록: a set using options, two categories, three goods (라면 printed on kitchen printer 1), one
            // option category with two options
            Assert.True(_dao.insertGoodsSet("set-t1", "우리가게", "U", "S2", "매장 메뉴") >= 0);
            Assert.True(_dao.insertGoodsOptionCategory("set-t1", "oc-spicy", "맵기", "", "N", 0, _dao.getGoodsOptionCategoryNextDisplayOrder("set-t1")) >= 0);
            int spicySeq = _dao.selectGoodsOptionCategory("set-t1").Single().goods_option_category_seq;
            Assert.True(_dao.insertGoodsOption("oc-spicy", "o-mild", "순한맛", "", "", 0, 1, "N", "", "N", 0) >= 0);
            Assert.True(_dao.insertGoodsOption("oc-spicy", "o-hot", "매운맛", "", "", 500, 2, "N", "", "N", 0) >= 0);
            Assert.True(_dao.insertGoodsCategory("set-t1", "c-noodle", "면류", "", "", _dao.getGoodsCategoryNextDisplayOrder("set-t1"), "Y") >= 0);
            Assert.True(_dao.insertGoodsCategory("set-t1", "c-drink", "음료", "", "", _dao.getGoodsCategoryNextDisplayOrder("set-t1"), "Y") >= 0);
            Assert.True(_dao.insertGoods("c-noodle", "g-ramen", "라면", "", "", 4000, spicySeq.ToString(), 1, "N", "Y", "OnSale", null, null, null, "N", "N", "8801234567890", "1") >= 0);
            Assert.True(_dao.insertGoods("c-noodle", "g-udon", "우동", "", "", 5000, "", 2, "N", "Y", "OnSale", null, null, null, "N", "N", "") >= 0);
            Assert.True(_dao.insertGoods("c-drink", "g-cola", "콜라", "", "", 2000, "", 1, "N", "N", "OnSale", null, null, null, "N", "N", "") >= 0);

            // 서버에 저장: the local set takes the server's update time, so the next sign-in finds nothing newer
            TGoodsSet goodsSet = _dao.getGoodsSetUser();
            Assert.Equal(0, GoodsUtils.uploadGoodsSetUser(_dao, goodsSet, out string error));
            Assert.Equal(0, syncGoodsSetUser(out error));

            // another POS of the account with no goods: the sign-in sync downloads the set and places it
            Assert.Equal(0, GoodsUtils.resetAllGoodsData(_dao, out error));
            Assert.Null(_dao.getGoodsSetUser());
            Assert.Equal(10, syncGoodsSetUser(out error));

            Assert.Equal("S2", _dao.getGoodsSetUser().goods_set_struct);
            Assert.Equal(2, _dao.selectDisplayMenu(out TOrderDisplayMenus menus));
            TOrderDisplayGoods ramen = menus.OrderDisplayCategoryList.SelectMany(c => c.GoodsList).Single(g => g.Goods?.goods_id == "g-ramen");
            Assert.Equal(new object[] { "라면", 4000, "8801234567890", "1" }, new object[] { ramen.Name, ramen.Price, ramen.Goods.goods_barcode, ramen.Goods.goods_pids });
            Assert.Equal(new[] { "순한맛 0", "매운맛 500" }, ramen.GoodsOptionCategories.Single().GoodsOptions.Select(o => o.goods_option_name + " " + o.goods_option_price));
            Assert.Equal(new[] { "면류 라면,우동", "음료 콜라" }, menus.OrderDisplayCategoryList.Select(c => c.Name + " " + string.Join(",", c.GoodsList.Select(g => g.Name))));
        }
    }
}
