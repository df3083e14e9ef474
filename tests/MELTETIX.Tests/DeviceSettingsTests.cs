/*
 * Sets device, order-server and printer settings through FormManager's controls, reloads the
 * settings file with Settings.load and checks that the reopened screens show the same values, and
 * checks that a multi-VAN choice without a terminal number leaves the payment settings unchanged.
 * Each test owns a ShopScreen for that date; Dispose deletes the settings file and reloads it so
 * the next test begins from defaults. Screens are opened through SettingsDataTests.OpenSettings on
 * the named tab, and controls and handlers are reached by name through ShopScreen.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MELTETIX.Library.UIControls.control;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.Printer;
using MELTETIX.ModooPos.App.model.openapi.acct.data;
using MELTETIX.ModooPos.App.ui.settings;
using MELTETIX.ModooPos.App.ui.settings.device.printDevice;
using QUADARIO.CydeNia.App.Payment;
using Xunit;

namespace MELTETIX.Tests
{
    /// <summary>
    /// Device settings made on the settings screen (printer, cash drawer, order server) are saved to the settings
    /// file and shown again by the screen after the next start reads the file.
    /// </summary>
    public sealed class DeviceSettingsTests : IDisposable
    {
        /// <summary>
        /// One per test instance; its Dialogs list is what the multi-VAN test reads back.
        /// </summary>
        private readonly ShopScreen _screen = new ShopScreen("20261108");

        public void Dispose()
        {
            _screen.Dispose();
            GlobalValue.ProfileData = null;
            // The next tests start from the defaults again.
            System.IO.File.Delete(PathUtils.getSettingsFile());
            // Without this reload, the values written by this test would stay in Settings.Data for
            // the tests that follow.
            Settings.load();
        }

        /// <summary>
        /// The printer tab hosts its own settings form as a child control; Single throws unless
        /// there is exactly one.
        /// </summary>
        private static FormPrinterDeviceSetting printerScreen(FormManager manager)
        {
            return ShopScreen.Field<TabPage>(manager, "tabPagePrinter").Controls.OfType<FormPrinterDeviceSetting>().Single();
        }

        [Fact]
        public void PrinterDrawerAndOrderServerSettingsAreKeptOverARestart()
        {
            // The order server is a paid-plan feature; this test sets the plan itself. Its address is one of this machine's
            // other than the default 127.0.0.1.
            GlobalValue.ProfileData = new ProfileData { id = StandInServerFixture.Account, subs_service = "PREMIUM" };
            using (FormManager manager = SettingsDataTests.OpenSettings("tabPageMgrDevice"))
            {
                ShopScreen.Field<OnOffSwitch>(manager, "m_ctrlBoxUseMethodSwitch").On = true;
                ShopScreen.Field<OnOffSwitch>(manager, "m_ctrlAutoPaymentSwitch").On = true;
                // Index 1 is the second open method; the assertion after the restart checks this
                // same index.
                ShopScreen.Field<ComboBox>(manager, "m_ctrlOpenMethodCbx").SelectedIndex = 1;
            }
            using (FormManager manager = SettingsDataTests.OpenSettings("tabPageMgrMode"))
            {
                // 256 is outside an IPv4 octet's 0–255 range, so reconnecting must be refused with
                // the toast checked below.
                ShopScreen.Field<TextBox>(manager, "textBoxOrderServerIpAddress").Text = "127.0.0.256";
                ShopScreen.Click(manager, "buttonOrderServerReConnect_Click");
                Assert.Contains("'127.0.0.256'은 잘못된 IP 주소 입니다.", ShopScreen.Toasts());
                ShopScreen.Field<TextBox>(manager, "textBoxOrderServerIpAddress").Text = "127.0.0.2";
                ShopScreen.Click(manager, "buttonOrderServerReConnect_Click");
                ShopScreen.Field<CheckBox>(manager, "checkBoxUseOrderServer").Checked = true;
            }
            using (FormManager manager = SettingsDataTests.OpenSettings("tabPagePrinter"))
            {
                FormPrinterDeviceSetting printer = printerScreen(manager);
                // Slot index 1, the second printer; it is chosen again after the restart to show
                // what was saved there.
                ShopScreen.Field<ComboBox>(printer, "comboBoxPrinterIndex").SelectedIndex = 1;
                ShopScreen.Field<TextBox>(printer, "textBoxDisplayName").Text = "주방";
                // The fourth supported model, read back from the same table so the check doesn't
                // depend on its name.
                ShopScreen.Field<ComboBox>(printer, "comboBoxPrinter").SelectedItem = CPrinterStatic.PRINTER_SUPORTED[3];
                ShopScreen.Field<TextBox>(printer, "textBoxNetworkServer").Text = "127.0.0.1";
                ShopScreen.Field<TextBox>(printer, "textBoxNetworkPort").Text = "9100";
                ShopScreen.Click(printer, "buttonSave_Click");
                Assert.Contains("프린터 설정을 저장 하였습니다.", ShopScreen.Toasts());
            }

            // The next start: the settings file read again, the screen opened again.
            Settings.load();
            using (FormManager manager = SettingsDataTests.OpenSettings("tabPagePrinter"))
            {
                FormPrinterDeviceSetting printer = printerScreen(manager);
                ShopScreen.Field<ComboBox>(printer, "comboBoxPrinterIndex").SelectedIndex = 1;
                // The four printer fields are compared as one array, so one assertion shows every
                // value that wasn't kept.
                Assert.Equal(new[] { "주방", CPrinterStatic.PRINTER_SUPORTED[3], "127.0.0.1", "9100" },
                    new[] { ShopScreen.Field<TextBox>(printer, "textBoxDisplayName").Text, (string)ShopScreen.Field<ComboBox>(printer, "comboBoxPrinter").SelectedItem, ShopScreen.Field<TextBox>(printer, "textBoxNetworkServer").Text, ShopScreen.Field<TextBox>(printer, "textBoxNetworkPort").Text });
            }
            using (FormManager manager = SettingsDataTests.OpenSettings("tabPageMgrDevice"))
            {
                Assert.Equal(new object[] { true, true, 1 }, new object[] { ShopScreen.Field<OnOffSwitch>(manager, "m_ctrlBoxUseMethodSwitch").On, ShopScreen.Field<OnOffSwitch>(manager, "m_ctrlAutoPaymentSwitch").On, ShopScreen.Field<ComboBox>(manager, "m_ctrlOpenMethodCbx").SelectedIndex });
            }
            using (FormManager manager = SettingsDataTests.OpenSettings("tabPageMgrMode"))
            {
                Assert.Equal(new object[] { "127.0.0.2", true }, new object[] { ShopScreen.Field<TextBox>(manager, "textBoxOrderServerIpAddress").Text, ShopScreen.Field<CheckBox>(manager, "checkBoxUseOrderServer").Checked });
            }
        }

        [Fact]
        public void AMultiVanTerminalRejectedForItsMissingNumberLeavesTheMultiVanSettingAsItWas()
        {
            // JTNet's multi-VAN daemon chosen and the restart agreed to, with no terminal number given.
            using (FormManager manager = SettingsDataTests.OpenSettings("tabPageMgrDevice"))
            {
                // The list index is the enum value, so this selects JT_NET.
                ShopScreen.Field<ListBox>(manager, "m_lboxCompany").SelectedIndex = (int)EPAYMENT_DEVICE_COMPANY.JT_NET;
                ShopScreen.Field<RadioButton>(manager, "m_PaymentDetailDeviceInfoRadio02").Checked = true;
                ShopScreen.Click(manager, "m_SavePaymentSettingBtn_Click");
            }
            // The restart question is asked before the save goes on, and the missing terminal
            // number then stops it.
            Assert.Contains("다중밴 설정이 변경되었습니다.\r\n결제기 설정 저장 후 프로그램이 재시작 됩니다.\r\n계속하시겠습니까?", _screen.Dialogs);
            Assert.Contains("단말기 번호를 입력 해 주세요.", ShopScreen.Toasts());
            // Both are the defaults Dispose restores: multi-VAN off and company index 0, so the
            // rejected save wrote neither.
            Assert.Equal(new object[] { false, 0 }, new object[] { Settings.Data.Payment.USE_MULTI_VAN, Settings.Data.Payment.PAYMENT_DEVICE_COMPANY_INDEX });
        }
    }
}
