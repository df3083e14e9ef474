using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MELTETIX.ModooPos.App;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.prvision;
using MELTETIX.ModooPos.App.ui;
using Xunit;
using Images = MELTETIX.ModooPos.App.ui.common.Images;

namespace MELTETIX.Tests
{
    /// <summary>
    /// A first start through the steps Program.Main joins, in its order, against the stand-in server. Program.Main
    /// itself ends in FormMain and holds Windows-only steps (registry .NET check, OCX, CID registration, auto-updates), so the
    /// test calls the methods it calls: provisioning, settings load, template DB copy and migration, images, then FormLogin
    /// shown as a dialog and signed in through its own login button.
    /// </summary>
    public sealed class StartPathTests : IClassFixture<StandInServerFixture>, IDisposable
    {
        private readonly StandInServerFixture _server;

        public StartPathTests(StandInServerFixture server)
        {
            _server = server;
        }

        public void Dispose()
        {
            AppSetting.Set("ProvisionBaseUrl", null);
        }

        [Fact]
        public void FirstStart_ProvisionsMigratesTheDbAndSignsIn()
        {
            // A first start: no settings file, no shop DB (HOME is a temporary directory: test.sh).
            string dbFile = PathUtils.getDbFile();
            Assert.True(dbFile.StartsWith(Path.GetTempPath()), "HOME must be a temporary directory: the test deletes " + dbFile);
            Directory.CreateDirectory(PathUtils.getContentsPath());
            // Not under a print thread that an earlier test began (as ShopScreen.FreshDb).
            lock (Program.g_PrinterThreadlock)
            {
                File.Delete(dbFile);
                File.Delete(PathUtils.getSettingsFile());
                GlobalValue.IsLogin = false;
                GlobalValue.LoginAuthorization = null;

                AppSetting.Set("ProvisionBaseUrl", _server.BaseUrl);
                Assert.Equal(0, ProvisionManager.provisioning());
                Settings.load();
                File.Copy(PathUtils.getTemplateDbFile(), dbFile);
                Assert.Equal(0, new DBMigration().doMigration(out string message));
            }
            Images.initialize();
            Assert.Equal(11, Images.ImageListOrder.Images.Count);

            // FormLogin as Program.Main shows it: a wrong password first (its error box is closed), then the right one.
            List<string> dialogs = new List<string>();
            string refused = null;
            DialogResult result;
            using (FormLogin form = new FormLogin())
            using (Timer driver = new Timer { Interval = 100 })
            {
                Func<string, Control> control = name => (Control)typeof(FormLogin).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                bool busy = false;
                int step = 0;
                Action<string> signIn = password =>
                {
                    control("textBoxId").Text = StandInServerFixture.Account;
                    control("textBoxPassword").Text = password;
                    busy = true;
                    form.BeginInvoke((Action)(() => { ((Button)control("buttonLogin")).PerformClick(); busy = false; }));
                };
                driver.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Modal);
                    if (box != null)
                    {
                        dialogs.Add(box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box) as string);
                        box.Close();
                    }
                    else if (!busy && form.Visible)
                    {
                        switch (step++)
                        {
                            case 0: signIn("wrong"); break;
                            case 1: refused = GlobalValue.IsLogin + " " + GlobalValue.LoginAuthorization + " " + dialogs.Count; signIn(StandInServerFixture.Password); break;
                            default: form.Close(); break;   // the sign-in did not close the form
                        }
                    }
                };
                driver.Start();
                result = form.ShowDialog();
            }

            Assert.True(result == DialogResult.OK, string.Join(Environment.NewLine, dialogs));
            Assert.Equal("False  1", refused);
            Assert.True(GlobalValue.IsLogin);
            Assert.False(string.IsNullOrEmpty(GlobalValue.LoginAuthorization));
            Assert.Equal(StandInServerFixture.Account, GlobalValue.ProfileData.id);
            Assert.Equal(new[] { "STANDIN_TT", "STANDIN_GN" }, GlobalValue.UserDeliveryCompanies.Select(c => c.ID));

            // What the next start reads: the saved settings file and the shop DB at the current schema.
            Settings.load();
            Assert.Equal(StandInServerFixture.Account, Settings.Data.Login.Id);
            using (SQLiteConnection db = new SQLiteConnection("Data Source=" + dbFile))
            {
                db.Open();
                Assert.Equal(1L, new SQLiteCommand("select count(*) from pragma_table_info('Order') where name = 'SALES_DATE'", db).ExecuteScalar());
            }
        }
    }
}
