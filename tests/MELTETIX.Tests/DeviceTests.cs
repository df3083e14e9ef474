/*
 * Exercises the program's device paths end to end. Serial printers, caller-ID boxes and the cash
 * drawer run over socat pty pairs, the card daemon and the ActiveX terminals run against the
 * fixture's server, and receipt printing runs into a temporary directory. Each serial test first
 * checks PtyShim.Loaded. Without the shim it hands itself to PtyShim.RunInChild, which compiles
 * the shim and reruns only that test in a child mono runner, so the real body runs only in the
 * child. PtyPair owns a socat process and a directory holding its two links, and ThisThreadContext
 * sends posted callbacks back to the test thread. Tests share program state through Settings.Data
 * and GlobalValue, so each one sets the values it relies on.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using MELTETIX.ModooPos.App;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.openapi.acct.data;
using MELTETIX.ModooPos.App.model.openapi.acct.request;
using MELTETIX.ModooPos.App.openapi.acct;
using MELTETIX.ModooPos.App.ui;
using MELTETIX.ModooPos.App.ui.main;
using MELTETIX.ModooPos.App.ui.popup.payment;
using MELTETIX.ModooPos.App.KTOpenApi;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Ddangyo;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Model;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Printer;
using QUADARIO.CID;
using QUADARIO.CID.CallStar;
using QUADARIO.CID.SpeedBuReuMi;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Payment;
using QUADARIO.CydeNia.App.V2.Model;
using Xunit;

namespace MELTETIX.Tests
{
    /// <summary>
    /// The serial devices on a pty pair (socat): the program opens one end as its COM port, the test writes to (or
    /// reads from) the other. Mono opens a pty as a serial port only with the modem-control shim stubs/Vendor/pty/ptyshim.c
    /// preloaded, and a process cannot preload into itself, so each test runs again in a child mono that has it
    /// (and a HOME of its own, which holds the program's DB).
    /// </summary>
    public class SerialDeviceTests
    {
        /// <summary>
        /// Sends a printed store slip through the capture parser and the order manager. The bytes
        /// written to the device end reach GeneralSerialPrintParser as one page, and the page then
        /// becomes goods rows and a history entry keyed by the order number passed in.
        /// </summary>
        [Fact]
        public void OrderPaperOnCapturePortComesOutAsOrder()
        {
            // The parent process has no preloaded shim, so it only asserts on the child's result.
            // The return keeps it from opening a pty that it cannot use as a serial port.
            if (!PtyShim.Loaded)
            {
                PtyShim.RunInChild(nameof(OrderPaperOnCapturePortComesOutAsOrder));
                return;
            }
            // Starts from an empty DB, so the history lookup at the end can only find the row this
            // test inserts.
            ShopScreen.FreshDb();

            // The parser's page callback adds to this collection, so the test thread can wait for
            // a page with a timeout instead of polling.
            var pages = new BlockingCollection<byte[]>();
            using (var pair = new PtyPair())
            using (var receiver = new GeneralSerialPrintParser(pair.ProgramEnd, 9600, pages.Add))
            {
                // A zero return from open is required before anything is written, so the slip goes
                // to a port that is already being read.
                Assert.Equal(0, receiver.open());
                pair.Write(Paper("후라이드치킨 1 18,000", "└ 양념소스", "배달비 3,000"));
                // Waits up to 10 seconds for a whole page. A slip that never completes fails with
                // "no page" instead of hanging the run.
                Assert.True(pages.TryTake(out byte[] page, 10000), "no page");

                // As FormMain: the page to the 003 parser, the paper to the program's manager.
                DeliveryAppOrderPaper paper = DdangyoOrderParser.parser(page, out _);
                var manager = new DdangyoOrderManager();
                // Each menu line becomes one item with its price as a plain number and its option
                // lines as option names. "후라이드치킨 1 18,000" with its "└ 양념소스" line becomes one item
                // at 18000 with one option, and "배달비 3,000" becomes an item at 3000 with no
                // options.
                var goods = manager.getMybellV2OrderGoods("D0001", paper, DeliveryAppOrderPaper.getOrderTypeToORDER_TYPE_SUB(paper.orderTypeSub));
                // A null options list is joined as empty, which is where the trailing space in
                // "배달비 3000 " comes from.
                Assert.Equal(new[] { "후라이드치킨 18000 양념소스", "배달비 3000 " },
                    goods.Select(g => g.NAME + " " + g.PRICE + " " + string.Join(",", (g.options ?? new List<QUADARIO.CydeNia.App.V2.Model.V2OrderGoodsOption>()).Select(o => o.NAME))));
                // Any non-negative result counts as a stored row. The row ties D0001 to the phone
                // number and the parsed paper, and the lookup on the next line finds it again from
                // the paper alone.
                Assert.True(manager.insertDeliveryAppHistory("D0001", "05012345678", new Module.DeliveryAppOrderAnalysis.Ddangyo.Model.Order { store = paper }) >= 0);
                Assert.Equal("D0001", manager.findDeliveryAppHistoryByOrderPaper(paper).ORDER_NO_MYBELL);
            }
        }

        /// <summary>
        /// Each caller-ID model gets one frame, and the raised event is recorded as "channel
        /// phone". The test then checks that two frames sent in a single write raise two events in
        /// order.
        /// </summary>
        [Fact]
        public void CallerIdFrameOnCidPortRaisesCallEvent()
        {
            if (!PtyShim.Loaded)
            {
                PtyShim.RunInChild(nameof(CallerIdFrameOnCidPortRaisesCallEvent));
                return;
            }
            // Each entry is the device name, the raw frame and the expected event text. The CTI130
            // frame gives channel 1 with the number hyphenated, and the other model gives channel
            // 2 with the digits exactly as sent.
            var devices = new[]
            {
                (CTI130.DEVICE_NAME, "\u00021I01012345678       \u0003", "1 010-1234-5678"),
                (SpeedBuReuMiDevice.DEVICE_NAME, "\u00500212345678\u005F", "2 0212345678"),
            };
            foreach (var (model, frame, call) in devices)
            {
                var calls = new BlockingCollection<string>();
                // A fresh pair and manager for each model keeps one device's leftover bytes out of
                // the next model's port.
                using (var pair = new PtyPair())
                using (var cid = new CIDManager())
                {
                    cid.PhoneCallCome += (channel, phone) => calls.Add(channel + " " + phone);
                    // Opens the manager on the pty at 19200 baud with 8 data bits, no parity and
                    // one stop bit; 0 means the port opened.
                    Assert.Equal(0, cid.open(model, pair.ProgramEnd, 19200, Parity.None, 8, StopBits.One, null));
                    // Code page 28591 is Latin-1, which maps every character below 256 to the one
                    // byte of the same value, so the control characters in the frame are sent
                    // exactly as written.
                    pair.Write(Encoding.GetEncoding(28591).GetBytes(frame));
                    Assert.True(calls.TryTake(out string received, 10000), model + ": no call");
                    Assert.Equal(call, received);
                }
            }

            // Two calls that come in one read are both raised.
            var both = new BlockingCollection<string>();
            // Both frames go out in one write. The manager therefore has to split a buffer that
            // holds two complete frames and raise an event for each.
            using (var pair = new PtyPair())
            using (var cid = new CIDManager())
            {
                cid.PhoneCallCome += (channel, phone) => both.Add(channel + " " + phone);
                Assert.Equal(0, cid.open(CTI130.DEVICE_NAME, pair.ProgramEnd, 19200, Parity.None, 8, StopBits.One, null));
                pair.Write(Encoding.GetEncoding(28591).GetBytes("\u00021I01012345678       \u0003\u00021I01098765432       \u0003"));
                Assert.True(both.TryTake(out string first, 10000), "no first call");
                Assert.True(both.TryTake(out string second, 10000), "no second call");
                // The two calls are compared in the order they were taken, so this also checks
                // that the first frame is raised first.
                Assert.Equal("1 010-1234-5678, 1 010-9876-5432", first + ", " + second);
            }
        }

        /// <summary>
        /// Pressing the order list's change-box button must send the drawer kick to the configured
        /// port, even though automatic opening on payment is switched off.
        /// </summary>
        [Fact]
        public void DrawerButtonKicksTheDrawerOnItsPort_EvenWhenPaymentsDoNotOpenIt()
        {
            if (!PtyShim.Loaded)
            {
                PtyShim.RunInChild(nameof(DrawerButtonKicksTheDrawerOnItsPort_EvenWhenPaymentsDoNotOpenIt));
                return;
            }
            ShopScreen.FreshDb();
            // The device end is opened for reading before the click, so the bytes the program
            // writes to the drawer port can be read back here.
            using (var pair = new PtyPair())
            using (var device = new FileStream(pair.DeviceEnd, FileMode.Open, FileAccess.Read))
            using (var list = new FormMainOrderList())
            {
                // Enables the drawer, turns off opening on payment, and points the drawer at the
                // pair's program end at 9600 baud.
                Settings.Data.ExchangeBox.EXCHANGE_BOX_USE_METHOD = true;
                Settings.Data.ExchangeBox.EXCHANGE_BOX_AUTO_PAYMENT = false;
                Settings.Data.ExchangeBox.EXCHANGE_BOX_PRINTER_PORT = pair.ProgramEnd;
                Settings.Data.ExchangeBox.EXCHANGE_BOX_PRINTER_SPEED = "9600";
                // 환전함 on the order list.
                ShopScreen.Click(list, "btnMoneyChange_Click");
                // Exactly six bytes are expected. A Read that returns fewer continues at the
                // offset it reached, so bytes that arrive in pieces still fill the buffer.
                byte[] kick = new byte[6];
                Task<int> read = Task.Run(() =>
                {
                    int n = 0;
                    while (n < kick.Length) n += device.Read(kick, n, kick.Length - n);
                    return n;
                });
                // The read runs on a pool thread, so the test can give up after 10 seconds instead
                // of blocking on a drawer that gets no bytes.
                Assert.True(read.Wait(10000), "the drawer was not kicked");
                // The six bytes received are 1B 70 00 twice; 1B 70 is ESC p, the ESC/POS
                // drawer-kick command.
                Assert.Equal(new byte[] { 0x1B, 0x70, 0x00, 0x1B, 0x70, 0x00 }, kick);
            }
        }

        /// <summary>
        /// A Ddangyo store slip as its program prints it: ESC @, the lines, GS V 1.
        /// </summary>
        private static byte[] Paper(params string[] menu)
        {
            // Fixed header sections come first, as the parser expects them. The menu lines passed
            // in then sit between two separator rows and are followed by a paid total of 21,000
            // (18,000 + 3,000 in the test's call).
            var lines = new List<string> { "[땡겨요] 배달 (매장용)", "가게명 땡겨요치킨", "주문번호 D2024010100001", "주문일자 2024.01.01 12:00",
                "------------------------", "[배달주소]", "(지번) 역삼동 1-1", "(도로명) 테헤란로 1", "------------------------",
                "[고객 연락처]", "050-1234-5678", "------------------------", "메뉴명 수량 금액", "------------------------" };
            lines.AddRange(menu);
            lines.Add("------------------------");
            lines.Add("합계(결제완료) 21,000");
            // 0x1B 0x40 opens the slip and 0x1D 0x56 0x01 closes it. Each line in between is UTF-8
            // ending with a newline.
            var bytes = new List<byte> { 0x1B, 0x40 };
            foreach (string line in lines)
            {
                bytes.AddRange(Encoding.UTF8.GetBytes(line + "\n"));
            }
            bytes.AddRange(new byte[] { 0x1D, 0x56, 0x01 });
            return bytes.ToArray();
        }
    }

    /// <summary>
    /// Card approval and cancel through CKICC_Deamon against the fixture's daemon port. xunit makes
    /// a new instance for each test, so the constructor sets the port again every time.
    /// </summary>
    public class KiccDaemonTests : IClassFixture<StandInServerFixture>
    {
        private readonly StandInServerFixture _server;

        public KiccDaemonTests(StandInServerFixture server)
        {
            _server = server;
            // Points the program's payment settings at the port the fixture listens on.
            Settings.Data.Payment.KICC_DEAMON_PORT = server.KiccPort;
        }

        [Fact]
        public void CardApprovalIsApprovedAndItsCancelAccepted()
        {
            string inMsg = "", outMsg = "", explain = null;
            // Approval_CreditCard fills outMsg with the daemon's raw reply through ref. SUCCESS
            // here means an approval for 15000.
            Assert.Equal(ECOMMON_PAYMENT_RETURN.SUCCESS, CKICC_Deamon.Approval_CreditCard(0, "15000", "0", "", "", false, false, "", false, false, null, ref inMsg, ref outMsg));
            var result = new CApprovalResult();
            // ParseResultData splits the reply into the parallel lists m_strTitleList and
            // m_strExplainList on result.
            Assert.Equal(ECOMMON_PAYMENT_RETURN.SUCCESS, CKICC_Deamon.ParseResultData(PAYMENT_TYPE.APPROVAL_CREDIT_CARD, outMsg, new CApprovalResultMgr(), ref explain, result));
            // Looks up a value by the index of its title. A missing title gives -1, and the
            // indexer then throws, which fails the test.
            string Field(string title) => result.m_strExplainList[result.m_strTitleList.IndexOf(title)];
            Assert.Equal("15000", Field(CPaymentStatic.AMOUNT));

            // The cancel is built only from the approved amount plus the deal date and approval
            // number read from the reply. The test therefore checks that those three fields are
            // enough for the daemon to accept the cancel.
            var payment = new PaymentDetail { APPROVAL_AMOUNT = "15000", DEAL_DATE = Field(CPaymentStatic.DEAL_DATE), APPROVAL_NO = Field(CPaymentStatic.APPROVAL_NO) };
            Assert.Equal(ECOMMON_PAYMENT_RETURN.SUCCESS, CKICC_Deamon.Cancel_CreditCard(0, payment, false, false, "", false, null, ref inMsg, ref outMsg));
        }

        [Fact]
        public void RefusedApprovalReportsTheDaemonsCode()
        {
            string inMsg = "", outMsg = "";
            // An amount of "0" comes back as COMMON_DISPLAY_RECEIVE_MSG instead of SUCCESS. outMsg
            // then carries the error text with the daemon's code.
            Assert.Equal(ECOMMON_PAYMENT_RETURN.COMMON_DISPLAY_RECEIVE_MSG, CKICC_Deamon.Approval_CreditCard(0, "0", "0", "", "", false, false, "", false, false, null, ref inMsg, ref outMsg));
            Assert.StartsWith("[승인 오류] ERROR CODE:8001", outMsg);
        }
    }

    /// <summary>
    /// The terminals that answer through an ActiveX control's events: the program makes the control on its form's
    /// thread and waits for the reply on a worker, while the form's modal loop (here the test thread's) lets it run.
    /// </summary>
    public class ActiveXDeviceTests : IClassFixture<StandInServerFixture>, IDisposable
    {
        /// <summary>
        /// Kept from the fixture for its BaseUrl, which signIn uses.
        /// </summary>
        private readonly StandInServerFixture _server;
        /// <summary>
        /// The screen whose Answer callback handles the modal windows the payment flow opens.
        /// </summary>
        private readonly ShopScreen _screen = new ShopScreen("20261215");
        /// <summary>
        /// DAO on the program's shop DB, used to store the order and read back its payment.
        /// </summary>
        private readonly DaoBaseCRM _dao = new DaoBaseCRM();

        public ActiveXDeviceTests(StandInServerFixture server)
        {
            _server = server;
        }

        /// <summary>
        /// Undoes what these tests change in shared statics: the screen, the loaded payment module,
        /// the device company, the provision URL and the signed-in identity. Later test classes
        /// therefore start without them.
        /// </summary>
        public void Dispose()
        {
            _screen.Dispose();
            CPaymentMgr.ReleaseDeviceModule();
            Settings.Data.Payment.PAYMENT_DEVICE_COMPANY_INDEX = 0;
            AppSetting.Set("ProvisionBaseUrl", null);
            GlobalValue.LoginAuthorization = null;
            GlobalValue.ProfileData = null;
        }

        /// <summary>The account's plan set by the stand-in's admin route, and the profile the program signs in with.</summary>
        private void signIn(string plan)
        {
            using (var web = new System.Net.WebClient())
            {
                // The plan is written before provisioning and signing in, so the login and profile
                // that follow already reflect it.
                web.UploadString(_server.BaseUrl + "admin/account", "{\"subs_service\":\"" + plan + "\"}");
            }
            // Provision must return 0 before the login, since the login goes to the URL it sets.
            Assert.Equal(0, AppSetting.Provision(_server.BaseUrl));
            GlobalValue.LoginAuthorization = Auth.login(new LoginRequest { id = StandInServerFixture.Account, pw = StandInServerFixture.Password, product_code = "mainPos", device_id = "test-device" }).response.authorization;
            GlobalValue.ProfileData = Auth.getProfile(GlobalValue.LoginAuthorization).response.data;
        }

        [Theory]
        [InlineData(EPAYMENT_DEVICE_COMPANY.KFTC, 0)]  // CAT terminal
        [InlineData(EPAYMENT_DEVICE_COMPANY.KIS, 1)]   // KIS-POS-AGENT
        public void APackageOrderIsPaidByCardOnTheTerminalOnlyOnThePaidPlan(EPAYMENT_DEVICE_COMPANY company, int model)
        {
            // The program's UI thread runs with Windows Forms' context (Application.Run), so the terminal's replies are
            // posted to the payment window's loop; xunit's own context would hand them to a pool thread, and Mono's
            // WindowsFormsSynchronizationContext posts to the thread that first made it, which may be another test's.
            SynchronizationContext.SetSynchronizationContext(new ThisThreadContext());
            // The company index selects the terminal family and the sub-index selects the model
            // within it, as listed in the InlineData rows.
            Settings.Data.Payment.PAYMENT_DEVICE_COMPANY_INDEX = (int)company;
            Settings.Data.Payment.PAYMENT_DEVICE_NAME_SUB_INDEX = model;
            // The terminal's port, whatever port an earlier test saved (this machine lists /dev/ttyS0, which is port 0: none).
            Settings.Data.Payment.PAYMENT_DEVICE_COM_PORT = "COM1";
            // A package order of one line at 11000, numbered by the DAO's generator with prefix
            // "D". SaveOrderInfor takes it by ref.
            var order = new Order { ORDER_UUID = Guid.NewGuid().ToString("N"), ORDER_NO = OrderUtils.generateOrderNo(_dao, "D"), SALES_DATE = "20261215", ORDER_TYPE = "D", ORDER_STATUS = "S", ORDER_PACKAGE_FLAG = "P", AMOUNT = 11000, PAYMENT = 11000 };
            Assert.True(_dao.SaveOrderInfor(ref order));
            Assert.Equal(0, _dao.V2SaveOrderGoods(new V2OrderGoods { ORDER_NO = order.ORDER_NO, ORDER_ITEM_ID = "i1", GOODS_ID = "g1", NAME = "족발", QUANTITY = 1, PRICE = 11000, AMOUNT = 11000, TOTAL_AMOUNT = 11000, DISPLAY_ORDER = 1 }));
            // The goods are read back from the DB, so the order carries the stored rows when it
            // reaches the payment UI.
            order.OrderGoodsList = _dao.V2SelectOrderGoods(order);
            var shown = new List<Form>();
            // The payment window's 카드 is pressed once; the local payment choice, and a payment window still open after
            // its 카드, are left.
            _screen.Answer = box =>
            {
                if (!(box is FormPayment) && !(box is FormPaymentSelect)) return false;
                // The first time a FormPayment appears, 카드 is pressed on it. A FormPaymentSelect,
                // or a FormPayment seen again, is closed, so the flow cannot keep reopening.
                if (!shown.Contains(box) && box is FormPayment) ShopScreen.Click(box, "buttonCard_Click");
                else box.Close();
                shown.Add(box);
                return true;
            };

            // On FREE the package payment returns false and never shows a FormPayment.
            signIn("FREE");
            Assert.False(CPaymentMgr.CallPaymentUI_PackageOrder(order, _dao, null, false));
            Assert.DoesNotContain(shown, box => box is FormPayment);

            // On PREMIUM it returns true, and Single requires exactly one non-cancelled payment
            // row: none or two both fail.
            signIn("PREMIUM");
            Assert.True(CPaymentMgr.CallPaymentUI_PackageOrder(order, _dao, null, false));
            PaymentDetail paid = _dao.SelectPaymentDetailList_ExcludeCancel(order.ORDER_NO).Single();
            Assert.Equal("11000", paid.APPROVAL_AMOUNT);
            Assert.False(string.IsNullOrEmpty(paid.APPROVAL_NO));
        }

        /// <summary>
        /// The call manager takes its call file and account from environment variables. A wrong
        /// password must fail and the right one succeed, and a line appended to the file must
        /// become a stored call.
        /// </summary>
        [Fact]
        public void KtCallManagerSignsInWithTheAccount_AndARingingCallIsKeptInTheMainWindowsCallHistory()
        {
            string calls = Path.Combine(PtyShim.TempDir(), "cid-calls");
            File.WriteAllText(calls, "");
            // The file starts empty, so the only call the manager can see is the line appended
            // below.
            Environment.SetEnvironmentVariable("CID_CALL_FILE", calls);
            Environment.SetEnvironmentVariable("CID_ACCOUNT", "kt1:secret");
            GlobalValue.ProfileData = new ProfileData { id = "shop1" };
            using (var main = new FormMain())
            {
                // Reading Handle creates the form's window before the control is added to it.
                Assert.NotEqual(IntPtr.Zero, main.Handle);
                // The control that FormMain_Load hosts once the sign-in is done.
                var control = new AxKTPCBizLib.AxKTPCBizX();
                main.Controls.Add(control);
                // initKTCallManager works on the control held in this private field, which is set
                // here by reflection as FormMain_Load would set it.
                typeof(FormMain).GetField("_axKTPCBizX1", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, control);
                Assert.False(KtCallManagerError.isSuccess(main.initKTCallManager(KtCallManager.encryptUserInformation("shop1", "kt1", "wrong"))));
                Assert.True(KtCallManagerError.isSuccess(main.initKTCallManager(KtCallManager.encryptUserInformation("shop1", "kt1", "secret"))));

                // One line holding two numbers. The first, 01012345678, is the one expected as
                // CUSTOMER_TEL_NUM.
                File.AppendAllText(calls, "01012345678 0212345678\n");
                // The call is kept in the call history and the phone icon blinks for it.
                Assert.True(ShopScreen.WaitFor(() => ShopScreen.Field<System.Windows.Forms.Timer>(main, "m_PhoneTimer") != null));
                // Stops the blinking before the history check and the close.
                ShopScreen.Field<System.Windows.Forms.Timer>(main, "m_PhoneTimer").Stop();
                Assert.Equal("01012345678", _dao.SelectRecentCallHistory(1, 14).Single().CUSTOMER_TEL_NUM);
                main.closeKTCallManager();
            }
            // The call file lives in a directory of its own from TempDir, so deleting that
            // directory removes the file as well.
            Directory.Delete(Path.GetDirectoryName(calls), true);
        }
    }

    /// <summary>
    /// Each printer name picks a print path, and both paths must write the title and the body text
    /// into PRINTER_OUTPUT_DIR.
    /// </summary>
    public class PrinterTests
    {
        [Theory]
        [InlineData("BIXOLON SRP-350III")]   // BXLAPI
        [InlineData("POS-80")]               // any other name: LKPrint
        public void TestPrintLandsInPrinterOutput(string printer)
        {
            string dir = PtyShim.TempDir();
            Environment.SetEnvironmentVariable("PRINTER_OUTPUT_DIR", dir);
            // Only the first configured printer is renamed; that is the entry testPrint is
            // expected to print to.
            Settings.Data.Print.PRINTER_DATA_LIST[0].PRINTER_SELECT_NAME = printer;

            Program.testPrint("모두의포스", new List<string> { "땡겨요 테스트 인쇄 확인 하였습니다." });

            string text = "";
            // Polls up to 100 times at 100 ms, about 10 seconds, rereading every file in the
            // directory each time. Output written after testPrint returns is therefore still seen.
            for (int i = 0; i < 100 && !text.Contains("땡겨요 테스트 인쇄 확인 하였습니다."); i++)
            {
                Thread.Sleep(100);
                text = string.Concat(Directory.GetFiles(dir).Select(File.ReadAllText));
            }
            Assert.Contains("모두의포스", text);
            Assert.Contains("땡겨요 테스트 인쇄 확인 하였습니다.", text);
            // The directory is deleted only after both asserts pass.
            Directory.Delete(dir, true);
        }
    }

    /// <summary>Posts to the thread that made it, through a control of its own (the loop of a window on that thread runs it).</summary>
    internal sealed class ThisThreadContext : SynchronizationContext
    {
        /// <summary>
        /// A control kept only for its window, so callbacks can be marshalled onto the thread that
        /// made it.
        /// </summary>
        private readonly Control _control = new Control();

        public ThisThreadContext()
        {
            // Reading Handle creates the window on the constructing thread. BeginInvoke and Invoke
            // then run their callbacks through that thread's message loop.
            _ = _control.Handle;
        }

        /// <summary>
        /// Queues the callback and returns at once; it runs when the owning thread's loop next
        /// pumps.
        /// </summary>
        public override void Post(SendOrPostCallback callback, object state) => _control.BeginInvoke(callback, state);

        /// <summary>
        /// Blocks the caller until the callback has run on the owning thread.
        /// </summary>
        public override void Send(SendOrPostCallback callback, object state) => _control.Invoke(callback, state);
    }

    /// <summary>
    /// A socat pty pair: the program opens ProgramEnd as its serial port, Write sends to it from the other end.
    /// </summary>
    internal sealed class PtyPair : IDisposable
    {
        /// <summary>
        /// The socat process that holds both ptys open; killing it in Dispose closes them.
        /// </summary>
        private readonly Process _socat;
        /// <summary>
        /// A fresh directory for each pair, so concurrent pairs never share link names.
        /// </summary>
        private readonly string _dir = PtyShim.TempDir();

        public string ProgramEnd => Path.Combine(_dir, "program");
        public string DeviceEnd => Path.Combine(_dir, "device");

        public PtyPair()
        {
            // Both ends are raw with echo off, so bytes pass unchanged and nothing written is
            // echoed back. The link option names the two symlinks in the pair's own directory.
            _socat = Process.Start(new ProcessStartInfo("socat", string.Format("pty,raw,echo=0,link={0}/program pty,raw,echo=0,link={0}/device", _dir)) { UseShellExecute = false });
            // Waits up to 5 seconds, 50 times 100 ms, for both links to appear. If they never do,
            // the constructor still returns and the first open of a link fails.
            for (int i = 0; i < 50 && !(File.Exists(ProgramEnd) && File.Exists(Path.Combine(_dir, "device"))); i++)
            {
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Opens the device end for this one write and closes it again, so no handle stays open
        /// between writes.
        /// </summary>
        public void Write(byte[] bytes)
        {
            using (var device = new FileStream(DeviceEnd, FileMode.Open, FileAccess.Write))
            {
                device.Write(bytes, 0, bytes.Length);
            }
        }

        public void Dispose()
        {
            // Kills socat before deleting the directory that holds its links.
            _socat.Kill();
            _socat.Dispose();
            Directory.Delete(_dir, true);
        }
    }

    internal static class PtyShim
    {
        /// <summary>
        /// True only when LD_PRELOAD names the shim, which Run sets only for the child runner.
        /// </summary>
        public static bool Loaded => (Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "").Contains("ptyshim");

        /// <summary>
        /// Each call makes a new, uniquely named directory under the system temp path; callers
        /// delete it themselves.
        /// </summary>
        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "meltetix-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Builds the shim and runs the named test of SerialDeviceTests in a child xunit runner with it preloaded.
        /// </summary>
        public static void RunInChild(string test)
        {
            string dll = typeof(PtyShim).Assembly.Location;
            // Goes five directories up from the test assembly's directory to reach the root that
            // holds stubs/Vendor/pty.
            string root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(dll), "..", "..", "..", "..", ".."));
            string home = TempDir();
            string shim = Path.Combine(home, "ptyshim.so");
            // gcc must print nothing: any output, warnings included, fails this assert. The shim
            // is built into the child's HOME, so it is deleted with that directory.
            Assert.Equal("", Run("gcc", string.Format("-shared -fPIC -o \"{0}\" \"{1}\" -ldl", shim, Path.Combine(root, "stubs", "Vendor", "pty", "ptyshim.c")), null, null, out _));

            // The runner beside the test assembly, so that the program's directory (Application.StartupPath, the base
            // directory) is the one that holds its SqlMap.config, sql/ and db/.
            string bin = Path.GetDirectoryName(dll);
            // Uses the entry assembly when the tests already run under the console runner.
            // Otherwise it takes the runner from the NuGet package cache, from NUGET_PACKAGES or
            // from ~/.nuget/packages.
            string runner = Assembly.GetEntryAssembly()?.Location ?? Path.Combine(Environment.GetEnvironmentVariable("NUGET_PACKAGES")
                ?? Path.Combine(Environment.GetEnvironmentVariable("HOME"), ".nuget", "packages"), "xunit.runner.console", "2.9.3", "tools", "net48", "xunit.console.exe");
            // Copies the runner's xunit files beside the test assembly, skipping any already
            // there, so the child runs from the program's own directory.
            foreach (string file in Directory.GetFiles(Path.GetDirectoryName(runner), "xunit.*").Where(f => !File.Exists(Path.Combine(bin, Path.GetFileName(f)))))
            {
                File.Copy(file, Path.Combine(bin, Path.GetFileName(file)));
            }
            // Runs only the named test, fully qualified by SerialDeviceTests' type name.
            // -noappdomain and -parallel none keep it in one domain, one test at a time.
            string output = Run("mono", string.Format("\"{0}\" \"{1}\" -method \"{2}.{3}\" -noappdomain -parallel none",
                Path.Combine(bin, "xunit.console.exe"), dll, typeof(SerialDeviceTests).FullName, test), shim, home, out int exit);
            Directory.Delete(home, true);
            // Both the exit code and the summary line must show one test run with no errors or
            // failures. The child's whole output is the failure message.
            Assert.True(exit == 0 && output.Contains("Total: 1, Errors: 0, Failed: 0"), output);
        }

        private static string Run(string file, string arguments, string preload, string home, out int exit)
        {
            // Both streams are redirected, so the child's output can be returned as the result.
            var info = new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            // HOME is set together with LD_PRELOAD, so only the child runner gets its own HOME and
            // therefore its own DB.
            if (preload != null)
            {
                info.EnvironmentVariables["LD_PRELOAD"] = preload;
                info.EnvironmentVariables["HOME"] = home;
            }
            using (var process = Process.Start(info))
            {
                // Standard error is read asynchronously while standard output is read to its end,
                // so a full error pipe cannot stall the child while output is being read.
                var error = process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                exit = process.ExitCode;
                return output + error.Result;
            }
        }
    }
}
