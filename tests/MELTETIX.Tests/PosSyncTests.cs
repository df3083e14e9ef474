/*
 * Seeds two statements into the shop DB's t_trigger table and runs PosSyncManager against a local
 * Listener, whose /execute route answers with a status the test controls. The first run meets a
 * refusal and must leave both rows. After the status is switched to 200, a second run must send
 * the rest and empty the table. The constructor points the sync settings at the listener, and
 * Dispose restores them.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Threading.Tasks;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.posSync;
using Xunit;

namespace MELTETIX.Tests
{
    /// <summary>
    /// POS sync: the statements the shop DB recorded in t_trigger go to the sync server in their order, as the main
    /// window's timer runs PosSyncManager.execute(), and each leaves t_trigger only once the server took it.
    /// </summary>
    public sealed class PosSyncTests : IDisposable
    {
        private readonly ShopScreen _screen = new ShopScreen("20261102");
        private readonly Listener _listener = new Listener();
        private readonly List<string> _executed = new List<string>();
        /// <summary>
        /// Field initializers run before the constructor body, so these two keep the settings as
        /// they were before the constructor overwrites them.
        /// </summary>
        private readonly bool _use = Settings.Data.PosSyncServer.use;
        private readonly string _url = Settings.Data.PosSyncServer.sync_server_url;
        /// <summary>
        /// Volatile because the listener's reply runs on another thread; the starting 500 makes the
        /// server refuse until the test sets 200.
        /// </summary>
        private volatile int _executeStatus = 500;

        public PosSyncTests()
        {
            _listener.Reply = seen =>
            {
                // Paths other than /execute get 200 with an empty JSON object; only /execute
                // records its query and answers with the current status.
                if (seen.Path != "/execute")
                {
                    return Tuple.Create(200, "{}");
                }
                lock (_executed) _executed.Add(seen.Query["query"]);
                return Tuple.Create(_executeStatus, "{}");
            };
            Settings.Data.PosSyncServer.use = true;
            // The trailing slash is trimmed from the listener's URL before it becomes the sync
            // server URL.
            Settings.Data.PosSyncServer.sync_server_url = _listener.BaseUrl.TrimEnd('/');
        }

        public void Dispose()
        {
            _listener.Dispose();
            Settings.Data.PosSyncServer.use = _use;
            Settings.Data.PosSyncServer.sync_server_url = _url;
            _screen.Dispose();
        }

        /// <summary>
        /// Counts the rows left in t_trigger on a fresh connection each time.
        /// </summary>
        private static long triggers()
        {
            using (SQLiteConnection db = new SQLiteConnection("Data Source=" + PathUtils.getDbFile()))
            using (SQLiteCommand command = new SQLiteCommand("select count(*) from t_trigger", db))
            {
                db.Open();
                return (long)command.ExecuteScalar();
            }
        }

        [Fact]
        public void AStatementTheSyncServerRefusedIsSentAgainOnTheNextRun()
        {
            using (SQLiteConnection db = new SQLiteConnection("Data Source=" + PathUtils.getDbFile()))
            using (SQLiteCommand command = new SQLiteCommand("delete from t_trigger; insert into t_trigger (query_text) values (@p0), (@p1)", db))
            {
                db.Open();
                command.Parameters.AddWithValue("@p0", "DELETE FROM `Order` WHERE `ORDER_NO` IS 'A1';");
                command.Parameters.AddWithValue("@p1", "DELETE FROM `Order` WHERE `ORDER_NO` IS 'A2';");
                command.ExecuteNonQuery();
            }
            var sync = new PosSyncManager();
            Assert.Equal(0, sync.open(out string error));

            Assert.Equal(0, sync.execute());
            // The run works in a background task; the test waits for _task to return to null
            // before counting the rows.
            Assert.True(ShopScreen.WaitFor(() => ShopScreen.Field<Task>(sync, "_task") == null));
            Assert.Equal(2L, triggers());

            _executeStatus = 200;
            Assert.Equal(0, sync.execute());
            Assert.True(ShopScreen.WaitFor(() => ShopScreen.Field<Task>(sync, "_task") == null));
            Assert.Equal(0L, triggers());
            lock (_executed)
            {
                // Each query ends like 'A1'; so characters four and three from the end give the
                // order number. The server saw A1 refused, then A1 again and A2, so the first run
                // sent nothing past the refused statement.
                Assert.Equal(new[] { "A1", "A1", "A2" }, _executed.ConvertAll(q => q.Substring(q.Length - 4, 2)));
            }
        }
    }
}
