using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MELTETIX.ModooPos.App;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.model.openapi.acct.request;
using MELTETIX.ModooPos.App.openapi.acct;
using MELTETIX.ModooPos.App.Printer;
using MELTETIX.ModooPos.App.ui;
using MELTETIX.ModooPos.App.ui.popup.order;
using MELTETIX.ModooPos.App.ui.settings.goods;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.V2.Model;
using Xunit;
using FormWaitJob = QUADARIO.CydeNia.App.FormWaitJob;

namespace MELTETIX.Tests
{
    /// <summary>
    /// Issues 17, 27: goods made on 상품 등록 (FormSettingGoodsSet's handlers) with their kitchen printer, saved to the
    /// stand-in server and brought back through FormMain's goods sync (서버에서 가져오기), and printed on the kitchen
    /// sheet by printer. The printer writes to the BXLAPI stand-in's folder (PRINTER_OUTPUT_DIR).
    /// </summary>
    public sealed class GoodsSetTests : IClassFixture<StandInServerFixture>, IDisposable
    {
        private const string Day = "20261215";
        private readonly ShopScreen _screen = new ShopScreen(Day);
        private readonly DaoBaseCRM _dao = new DaoBaseCRM();
        private readonly FormMain _main = new FormMain();
        private readonly FormSettingGoodsSet _form;
        private readonly string _printDir = Path.Combine(Path.GetTempPath(), "goods-print-" + Guid.NewGuid().ToString("N"));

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
            Settings.Data.Print.PRINTER_DATA_LIST[0].PRINTER_SELECT_NAME = CPrinterStatic.PRINTER_NONE;
            Environment.SetEnvironmentVariable("PRINTER_OUTPUT_DIR", null);
            AppSetting.Set("ProvisionBaseUrl", null);
        }

        private void type(string field, string text)
        {
            ShopScreen.Field<Control>(_form, field).Text = text;
        }

        /// <summary>
        /// 상품 등록 as a user does it: a set, an option category with 최대 선택 2, a category, 라면 (option 맵기, printer 1)
        /// and 콜라 (출력 안함).
        /// </summary>
        private void registerGoods()
        {
            type("textBoxName", "우리가게");
            ShopScreen.Click(_form, "buttonSave_Click");
            type("textBoxOptionCategoryName", "맵기");
            // typed, as a user types it: the NumericUpDown's Value has not taken it yet
            type("numericUpDownOptionCategoryMaxChoice", "2");
            ShopScreen.Click(_form, "buttonOptionCategoryAdd_Click");
            type("textBoxCategoryName", "면류");
            ShopScreen.Click(_form, "buttonCategoryAdd_Click");
            ComboBox printer = ShopScreen.Field<ComboBox>(_form, "comboBoxGoodsPrinter");
            type("textBoxGoodsName", "라면");
            type("textBoxGoodsPrice", "4000");
            ShopScreen.Field<CheckedListBox>(_form, "checkedListBoxGoodsOptionCategory").SetItemChecked(0, true);
            printer.SelectedIndex = 2; // 전체 프린터, 출력 안함, 1. 프린터 1 ...
            ShopScreen.Click(_form, "buttonGoodsAdd_Click");
            type("textBoxGoodsName", "콜라");
            type("textBoxGoodsPrice", "2000");
            printer.SelectedIndex = 1;
            ShopScreen.Click(_form, "buttonGoodsAdd_Click");
        }

        [Fact]
        public void GoodsMadeOnTheGoodsScreenAreSavedToTheServerAndComeBackThroughTheMainSync()
        {
            registerGoods();
            type("textBoxOptionCategoryName", "");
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

        [Fact]
        public void TheKitchenSheetPrintsTheGoodsOfPrinterOneAndNotTheGoodsSetToNone()
        {
            registerGoods();
            // 홈 on the settings screen (FormManager.btnHome_Click): FormMain loads the changed goods
            MainFormEvents.RefreshGoods(null, null, null);
            var order = new Order { ORDER_UUID = Guid.NewGuid().ToString("N"), ORDER_NO = OrderUtils.generateOrderNo(_dao, "S"), SALES_DATE = Day, ORDER_TYPE = "S", ORDER_STATUS = "S", PAYMENT_METHOD = "S", CUSTOMER_TEL_NUM = "T1", AMOUNT = 6000, PAYMENT = 6000 };
            Assert.True(_dao.SaveOrderInfor(ref order));
            int line = 0;
            foreach (TGoods goods in GlobalValue.Goods)
            {
                line++;
                Assert.Equal(0, _dao.V2SaveOrderGoods(new V2OrderGoods { ORDER_NO = order.ORDER_NO, ORDER_ITEM_ID = "i" + line, GOODS_ID = goods.goods_id, NAME = goods.goods_name, QUANTITY = 1, PRICE = goods.goods_price, AMOUNT = goods.goods_price, TOTAL_AMOUNT = goods.goods_price, DISPLAY_ORDER = line }));
            }

            // printer 1 of 설정 → 프린터; 주문서 인쇄 in the order's detail
            Environment.SetEnvironmentVariable("PRINTER_OUTPUT_DIR", _printDir);
            Settings.Data.Print.PRINTER_DATA_LIST[0].PRINTER_SELECT_NAME = "BIXOLON SRP-350";
            using (var detail = new FormOrderShopDetail(OrderUtils.getOrder(_dao, order.ORDER_NO)))
            {
                ShopScreen.Click(detail, "buttonPrintOrder_Click");
            }
            Assert.True(ShopScreen.WaitFor(() => Directory.Exists(_printDir) && Directory.GetFiles(_printDir).Length > 0));
            Thread.Sleep(300);
            lock (Program.g_PrinterThreadlock)
            {
                string sheet = File.ReadAllText(Directory.GetFiles(_printDir).Single());
                Assert.StartsWith("[주방 주문서-매장]", sheet);
                Assert.Contains("라면", sheet);
                Assert.DoesNotContain("콜라", sheet);
            }
        }
    }
}
