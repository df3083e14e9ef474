using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.ui.settings;
using Xunit;
using UserSettings = MELTETIX.ModooPos.App.Properties.Settings;

namespace MELTETIX.Tests
{
    /// <summary>
    /// 설정 → 주문 연동 → 배달의 민족 연결 (com0com) makes the capture port pair through com0com's setupc (its
    /// stand-in stubs/Vendor/com0com, which the build puts beside the program), shows the OUT end to give the delivery
    /// app and saves both ends. Reading a paper from the IN end is SerialDeviceTests' (DeviceTests.cs).
    /// </summary>
    public sealed class CapturePortTests : IDisposable
    {
        private readonly ShopScreen _screen = new ShopScreen("20261108");

        public void Dispose()
        {
            _screen.Dispose();
            // The pair's socat ends with the test, as start.sh ends it with the program.
            string setupc = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "com0com", "setupc.exe");
            Process.Start(new ProcessStartInfo("mono", "\"" + setupc + "\" disable all") { UseShellExecute = false }).WaitForExit();
            UserSettings.Default.Reset();
        }

        [Fact]
        public void BaeminConnectMakesTheComPortPairAndSavesItsEnds()
        {
            // The wait dialog runs the job and closes itself.
            _screen.Answer = box => box is QUADARIO.CydeNia.App.FormWaitJob;
            using (FormManager manager = SettingsDataTests.OpenSettings("tabPageMgrOrderIn"))
            {
                ShopScreen.Click(manager, "buttonDeliveryAppBaeminPortInit_Click");
                string dir = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "com0com");
                Assert.Equal(new[] { Path.Combine(dir, "COM_BAEMIN_IN"), Path.Combine(dir, "COM_BAEMIN_OUT") },
                    new[] { UserSettings.Default.DELIVERY_APP_BAEMIN_IN, UserSettings.Default.DELIVERY_APP_BAEMIN_OUT });
                Assert.Equal("\"배달의 민족 PC접수\" 프로그램 포트 : " + Path.Combine(dir, "COM_BAEMIN_OUT"), ShopScreen.Field<Label>(manager, "labelDeliveryAppBaeminPortInfo").Text);
            }
        }
    }
}
