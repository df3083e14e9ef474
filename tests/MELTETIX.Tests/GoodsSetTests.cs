using System;
using System.Linq;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.model.openapi.acct.request;
using MELTETIX.ModooPos.App.openapi.acct;
using MELTETIX.ModooPos.App.ui;
using MELTETIX.ModooPos.App.ui.settings.goods;
using Xunit;
using FormWaitJob = QUADARIO.CydeNia.App.FormWaitJob;

namespace MELTETIX.Tests
{
    /// <summary>
    /// Goods made on 상품 등록 (FormSettingGoodsSet's handlers) with their kitchen printer, saved to the
    /// stand-in server and brought back through FormMain's goods sync (서버에서 가져오기). The kitchen sheet of their
    /// printer is OrderCancelPrintDiscountTests'.
    /// </summary>
    public sealed class GoodsSetTests : IClassFixture<StandInServerFixture>, IDisposable
    {
        private const string Day = "20261215";
        private readonly ShopScreen _screen = new ShopScreen(Day);
        private readonly DaoBaseCRM _dao = new DaoBaseCRM();
        private readonly FormMain _main = new FormMain();
        private readonly FormSettingGoodsSet _form;

        public GoodsSetTests(StandInServerFixture server)
        {
            Assert.Equal(0, AppSetting.Provision(server.BaseUrl));
            // FormLogin.requestLogin: the authorization and profile the goods calls use
            var login = Auth.login(new LoginRequest { id = StandInServerFixture.Account, pw = StandInServerFixture.Password, product_code = "mainPos", device_id = "test-device" });
            GlobalValue.LoginAuthorization = login.response.authorization;
            GlobalValue.ProfileData = Auth.getProfile(login.response.authorization).response.data;
            // FormMain_Load: the main form takes the program's events; the wait dialog of the sync runs its job and closes itself.
            MainFormEvents.OnMainFormEvents += _main.onMainFormEvent;
            _screen.Answer = box => box is FormWaitJob;
            _form = new FormSettingGoodsSet(_dao);
            _form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            MainFormEvents.OnMainFormEvents -= _main.onMainFormEvent;
            _form.Dispose();
            _main.Dispose();
            _screen.Dispose();
            GlobalValue.Goods = null;
            AppSetting.Set("ProvisionBaseUrl", null);
        }

        private static void type(FormSettingGoodsSet form, string field, string text)
        {
            ShopScreen.Field<Control>(form, field).Text = text;
        }

        /// <summary>
        /// 상품 등록 as a user does it: a set, an option category with 최대 선택 2, a category, 라면 (option 맵기, printer 1)
        /// and 콜라 (출력 안함).
        /// </summary>
        internal static void RegisterGoods(FormSettingGoodsSet form)
        {
            type(form, "textBoxName", "우리가게");
            ShopScreen.Click(form, "buttonSave_Click");
            type(form, "textBoxOptionCategoryName", "맵기");
            // typed, as a user types it: the NumericUpDown's Value has not taken it yet
            type(form, "numericUpDownOptionCategoryMaxChoice", "2");
            ShopScreen.Click(form, "buttonOptionCategoryAdd_Click");
            type(form, "textBoxCategoryName", "면류");
            ShopScreen.Click(form, "buttonCategoryAdd_Click");
            ComboBox printer = ShopScreen.Field<ComboBox>(form, "comboBoxGoodsPrinter");
            type(form, "textBoxGoodsName", "라면");
            type(form, "textBoxGoodsPrice", "4000");
            ShopScreen.Field<CheckedListBox>(form, "checkedListBoxGoodsOptionCategory").SetItemChecked(0, true);
            printer.SelectedIndex = 2; // 전체 프린터, 출력 안함, 1. 프린터 1 ...
            ShopScreen.Click(form, "buttonGoodsAdd_Click");
            type(form, "textBoxGoodsName", "콜라");
            type(form, "textBoxGoodsPrice", "2000");
            printer.SelectedIndex = 1;
            ShopScreen.Click(form, "buttonGoodsAdd_Click");
        }

        [Fact]
        public void GoodsMadeOnTheGoodsScreenAreSavedToTheServerAndComeBackThroughTheMainSync()
        {
            RegisterGoods(_form);
            type(_form, "textBoxOptionCategoryName", "");
            ShopScreen.Click(_form, "buttonOptionCategoryAdd_Click");
            Assert.Contains("옵션 분류 이름을 입력해주세요", _screen.Dialogs);
            ShopScreen.Click(_form, "buttonUpload_Click");

            // another POS of the account with no goods: 서버에서 가져오기 runs FormMain's goods sync
            Assert.Equal(0, GoodsUtils.resetAllGoodsData(_dao, out string error));
            ShopScreen.Click(_form, "buttonDownload_Click");

            Assert.Contains("상품 정보가 업데이트 되었습니다.\r\n주문 메뉴 자동 배치를 진행 하시겠습니까?", _screen.Dialogs);
            Assert.Equal(new[] { "라면 4000 1", "콜라 2000 N" }, GlobalValue.Goods.Select(g => g.goods_name + " " + g.goods_price + " " + g.goods_pids));
            TGoodsOptionCategory spicy = _dao.selectGoodsOptionCategory(_dao.getGoodsSetUser().goods_set_id).Single();
            Assert.Equal(new object[] { "맵기", 2, spicy.goods_option_category_seq.ToString() }, new object[] { spicy.goods_option_category_name, spicy.goods_option_category_max_choice, GlobalValue.Goods[0].goods_option_categories });
        }
    }
}
