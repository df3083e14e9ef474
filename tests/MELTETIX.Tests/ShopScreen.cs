using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MELTETIX.ModooPos.App;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.model.openapi.acct.data;
using MELTETIX.ModooPos.App.ui.common;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace MELTETIX.Tests
{
    /// <summary>
    /// What the screen tests share: the shop DB as Program.Main makes it (a fresh copy of the template, migrated; HOME is a
    /// temporary directory, test.sh), an open sales day, the program's own message boxes answered Yes / OK with their text
    /// noted, and the private members of a form that its handlers use.
    /// </summary>
    public sealed class ShopScreen : IDisposable
    {
        private readonly Timer _dialogWatch = new Timer { Interval = 100 };
        public readonly List<string> Dialogs = new List<string>();

        /// <summary>Asked first about each modal window; true when it answered the window itself. It may throw to leave
        /// the window's caller.</summary>
        public Func<Form, bool> Answer;

        /// <summary>A window of the test's thread that stands for FormMain as the toasts' owner.</summary>
        [ThreadStatic] private static Form _toastsOwner;

        public ShopScreen(string salesDay)
        {
            // The program's toasts from other threads go to FormMain's thread (ToastsManager's bounds form); without one,
            // a toast was made on a pool thread, and Xlib called from two threads crashed Mono.
            if (_toastsOwner == null)
            {
                _toastsOwner = new Form();
                _ = _toastsOwner.Handle;
            }
            ToastsManager.setBouns(_toastsOwner);
            FreshDb();
            GlobalValue.LoginData = new LoginData { device_no = "01" };
            GlobalValue.SalesClose = new TSalesClose { sales_close_date = salesDay, sales_close_flag = "N" };
            GlobalValue.IsLocalLogin = true;
            _dialogWatch.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    if (Answer != null && Answer(box)) continue;
                    Dialogs.Add(Text(box));
                    // Mono's message box sets its result in the Yes button's click, not through the button's DialogResult.
                    Button yes = box.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.Yes || b.DialogResult == DialogResult.OK || new[] { "Yes", "OK", "예", "확인" }.Contains(b.Text));
                    if (yes != null) yes.PerformClick(); else box.Close();
                }
            };
            _dialogWatch.Start();
        }

        /// <summary>
        /// The shop DB as Program.Main makes it: a fresh copy of the template, migrated. HOME is a temporary directory
        /// (test.sh), so the DB replaced is the test run's own.
        /// </summary>
        public static void FreshDb()
        {
            string dbFile = PathUtils.getDbFile();
            Assert.True(dbFile.StartsWith(Path.GetTempPath()), "HOME must be a temporary directory: the tests replace " + dbFile);
            Directory.CreateDirectory(PathUtils.getContentsPath());
            // A print thread that an earlier test began reads the DB under the print lock: the DB is not replaced under
            // it (it read a malformed DB and waited on an error box for ever).
            lock (Program.g_PrinterThreadlock)
            {
                File.Copy(PathUtils.getTemplateDbFile(), dbFile, true);
            }
            Assert.Equal(0, new DBMigration().doMigration(out string message));
        }

        public void Dispose()
        {
            _dialogWatch.Dispose();
            // The toasts of this test go with it, so they are not counted by the next.
            foreach (FormToasts toast in Application.OpenForms.OfType<FormToasts>().ToList())
            {
                toast.Close();
            }
        }

        /// <summary>
        /// One goods on the order screen's menu, registered as the goods screens register it, and the menu read as the
        /// program reads it at the start (GlobalValue.OrderDisplayMenus).
        /// </summary>
        public static TOrderDisplayGoods SeedMenu(string name, int price, string barcode)
        {
            var dao = new DaoBaseCRM();
            Assert.Equal(0, dao.insertGoodsSet("set1", "기본", "main", "category", ""));
            Assert.Equal(0, dao.insertGoodsCategory("set1", "cat1", "분식", "", "", 0, "Y"));
            Assert.Equal(0, dao.insertGoods("cat1", "goods1", name, "", "", price, "", 0, "N", "Y", "OnSale", "", "", "", "N", "N", barcode));
            Assert.Equal(0, dao.insertDisplayMenuCategory("", 0, "cat1"));
            Assert.Equal(0, dao.insertDisplayMenuGoods("", 0, 0, "cat1", "goods1"));
            GoodsUtils.refreshDisplayMenus(dao);
            return GlobalValue.OrderDisplayMenus.OrderDisplayCategoryList.Single().GoodsList.Single();
        }

        /// <summary>The text of a message box.</summary>
        public static string Text(Form box)
        {
            return box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box) as string ?? box.Text;
        }

        /// <summary>The messages of the toasts on the screen.</summary>
        public static string[] Toasts()
        {
            Application.DoEvents();
            return Application.OpenForms.OfType<FormToasts>().Select(t => Field<Label>(t, "labelMessage").Text).ToArray();
        }

        /// <summary>Pumps the UI thread until the condition holds or ten seconds pass.</summary>
        public static bool WaitFor(Func<bool> done)
        {
            for (DateTime until = DateTime.Now.AddSeconds(10); !done() && DateTime.Now < until; Thread.Sleep(20))
            {
                Application.DoEvents();
            }
            return done();
        }

        public static T Field<T>(object target, string name)
        {
            return (T)member(target.GetType(), name, t => t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            try
            {
                return member(target.GetType(), name, t => t.GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length)).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>A click handler of the form, called as its control calls it.</summary>
        public static void Click(object form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }

        private static TMember member<TMember>(Type type, string name, Func<Type, TMember> find) where TMember : class
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                TMember m = find(t);
                if (m != null) return m;
            }
            throw new MissingMemberException(type.Name, name);
        }
    }
}
