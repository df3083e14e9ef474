using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using MELTETIX.ModooPos.App.common;
using System.IO;

namespace MELTETIX.ModooPos.App
{
    class DBMigration
    {
        /// <summary>
        /// Connection every step runs on. doMigration replaces it with a freshly opened one, and
        /// closeDB closes, disposes and nulls it, so between runs it is null unless the path
        /// constructor built an unopened one. getPKCount and getColumnNames build their commands on
        /// this field rather than on a passed connection, so they need doMigration to have opened
        /// it first.
        /// </summary>
        private SQLiteConnection _sqlite;
        /// <summary>
        /// Path of the database file. doMigration prefixes it with "Data Source=" to form the
        /// connection string, so a path pos.db becomes Data Source=pos.db. Both constructors set it
        /// and nothing else changes it afterwards.
        /// </summary>
        private string _dbFile = string.Empty;

        /// <summary>
        /// Takes the file path from PathUtils.getDbFile and opens nothing; no connection exists
        /// until doMigration makes one, so the object is cheap to create and hold.
        /// </summary>
        public DBMigration()
        {
            _dbFile = PathUtils.getDbFile();
        }

        /// <summary>
        /// Keeps the given path and also builds a connection object from it without opening it.
        /// doMigration calls closeDB before doing anything else, so this object is disposed before
        /// any SQL runs and a new connection made from "Data Source=" plus the path takes its
        /// place.
        /// </summary>
        public DBMigration(string strDBFile)
        {
            _dbFile = strDBFile;
            _sqlite = new SQLiteConnection(_dbFile);
        }

        /// <summary>
        /// Runs when the garbage collector finalizes the object and releases any connection still
        /// held. After doMigration has returned, its finally block has already nulled _sqlite, so
        /// closeDB finds nothing to close here.
        /// </summary>
        ~DBMigration()
        {
            this.closeDB();
        }

        /// <summary>
        /// Closes and disposes the current connection, then clears the field. The null check
        /// together with the reset makes repeated calls harmless, which doMigration relies on by
        /// calling this both before opening its own connection and again in its finally block, and
        /// the finalizer relies on after that.
        /// </summary>
        private void closeDB()
        {
            if (_sqlite != null)
            {
                _sqlite.Close();
                _sqlite.Dispose();
                _sqlite = null;
            }
        }


        /// <summary>
        /// Answers whether sqlite_master lists an object of type 'table' with exactly this name, by
        /// counting matching rows: a count of 1 gives true, 0 gives false. The name is bound as a
        /// parameter, not pasted into the SQL. A null connection or an SQLiteException, which is
        /// logged, also yields false, so a caller that creates on false will attempt its CREATE
        /// after a failed lookup, and that CREATE then fails too if the table is really there.
        /// </summary>
        private bool isTableExist(SQLiteConnection sqlite, string table)
        {
            try
            {
                string sqlIsExistTable = "SELECT COUNT(*) FROM sqlite_master WHERE name = @name and type='table'";
                if (sqlite != null)
                {
                    SQLiteCommand command = sqlite.CreateCommand();
                    command.CommandText = sqlIsExistTable;
                    command.Parameters.AddWithValue("@name", table);
                    // ExecuteScalar hands back the COUNT as a 64-bit value; Convert.ToInt32
                    // narrows it for the test, which is enough because a name can be listed at
                    // most once in sqlite_master.
                    int iResult = Convert.ToInt32(command.ExecuteScalar());
                    return iResult > 0 ? true : false;
                }
            }
            catch (SQLiteException ex)
            {
                MELTETIX.ModooPos.App.common.Log.Error(ex);
            }
            return false;
        }

        /// <summary>
        /// Same counting lookup as isTableExist, restricted to type 'index'. SQLite also lists the
        /// indexes it makes on its own for PRIMARY KEY and UNIQUE constraints there, under
        /// sqlite_autoindex_ names, but createTables, createOrderPosTables and createIndexs only
        /// ask about names they create themselves, so those entries never answer a check.
        /// </summary>
        private bool isIndexExist(SQLiteConnection sqlite, string index)
        {
            try
            {
                string sqlIsExistIndex = "SELECT COUNT(*) FROM sqlite_master WHERE name = @name and type='index'";
                if (sqlite != null)
                {
                    SQLiteCommand command = sqlite.CreateCommand();
                    command.CommandText = sqlIsExistIndex;
                    command.Parameters.AddWithValue("@name", index);
                    int iResult = Convert.ToInt32(command.ExecuteScalar());
                    return iResult > 0 ? true : false;
                }
            }
            catch (SQLiteException ex)
            {
                MELTETIX.ModooPos.App.common.Log.Error(ex);
            }
            return false;
        }

        /// <summary>
        /// Same counting lookup restricted to type 'trigger'; true only when a trigger with exactly
        /// this name is listed, false on a null connection or a logged SQLiteException.
        /// </summary>
        private bool isTriggerExist(SQLiteConnection sqlite, string trigger)
        {
            try
            {
                string sqlIsExistTrigger = "SELECT COUNT(*) FROM sqlite_master WHERE name = @name and type='trigger'";
                if (sqlite != null)
                {
                    SQLiteCommand command = sqlite.CreateCommand();
                    command.CommandText = sqlIsExistTrigger;
                    command.Parameters.AddWithValue("@name", trigger);
                    int iResult = Convert.ToInt32(command.ExecuteScalar());
                    return iResult > 0 ? true : false;
                }
            }
            catch (SQLiteException ex)
            {
                MELTETIX.ModooPos.App.common.Log.Error(ex);
            }
            return false;
        }


        /// <summary>
        /// Decides whether a column exists by searching the text of the CREATE TABLE statement
        /// SQLite keeps in sqlite_master, not by reading the table's column list. It is true when
        /// the column name appears wrapped in double quotes, single quotes or backticks. When the
        /// table is missing no row is read and the answer is false, so the calling alter step then
        /// runs its ALTER TABLE, which fails, and reports -1 for that step.
        /// </summary>
        private bool isColumnExist(SQLiteConnection sqlite, string table, string column)
        {
            try
            {
                string sqlIsExistColumn = "SELECT sql FROM sqlite_master WHERE type = 'table' AND name = @name";
                if (sqlite != null)
                {
                    SQLiteCommand command = sqlite.CreateCommand();
                    command.CommandText = sqlIsExistColumn;
                    command.Parameters.AddWithValue("@name", table);
                    // Reads at most one row, since a table name occurs once in sqlite_master; a
                    // view or index of the same name is excluded by the type filter.
                    SQLiteDataReader reader = command.ExecuteReader();
                    if (reader.Read())
                    {
                        // ALTER TABLE ... ADD COLUMN appends the column text as written to the
                        // stored statement, so a column added as 'COOKING_STATUS' shows up
                        // single-quoted and one added as `SALES_DATE` shows up in backticks; the
                        // three forms cover both styles used in this class. The closing quote
                        // keeps prefixes apart: looking for ORDER_MEMO does not match
                        // `ORDER_MEMO_STORE`. A name written bare or in square brackets is not
                        // found, and the comparison is case-sensitive.
                        bool isResult = reader.GetString(0).Contains(string.Format("\"{0}\"", column)) || reader.GetString(0).Contains(string.Format("'{0}'", column)) || reader.GetString(0).Contains(string.Format("`{0}`", column));
                        reader.Close();
                        return isResult;
                    }
                    reader.Close();
                    return false;
                }
            }
            catch (SQLiteException ex)
            {
                MELTETIX.ModooPos.App.common.Log.Error(ex);
            }

            return false;
        }

        /// <summary>
        /// Runs the text with ExecuteNonQuery and reports success. Any returned count of zero or
        /// more counts as success, so CREATE, ALTER and DROP statements that change no rows pass.
        /// Only SQLiteException is caught and logged, giving false; any other exception reaches the
        /// caller, whose own catch turns it into false or -99. The rebuild scripts hand it several
        /// statements separated by semicolons; they run in order, and each one that ran before a
        /// failing one has already taken effect.
        /// </summary>
        private bool isCanSQLExecute(SQLiteConnection sqlite, string query)
        {
            try
            {
                if (sqlite != null)
                {
                    SQLiteCommand command = sqlite.CreateCommand();
                    command.CommandText = query;
                    int iResult = command.ExecuteNonQuery();
                    return iResult >= 0 ? true : false;
                }
            }
            catch (SQLiteException ex)
            {
                MELTETIX.ModooPos.App.common.Log.Error(ex);
            }
            return false;
        }

        /// <summary>
        /// Same execution as isCanSQLExecute but hands no result back; an SQLiteException is only
        /// logged, so a caller cannot tell success from failure and gets no chance to stop.
        /// </summary>
        private void isCanSQLExecuteVoid(SQLiteConnection sqlite, string query)
        {
            try
            {
                if (sqlite != null)
                {
                    SQLiteCommand command = sqlite.CreateCommand();
                    command.CommandText = query;
                    command.ExecuteNonQuery();
                }
            }
            catch (SQLiteException ex)
            {
                MELTETIX.ModooPos.App.common.Log.Error(ex);
            }
        }

        private int getPKCount(SQLiteConnection sqlite, string table)
        {
            int nResult = 0;
            try
            {
                var sqlGetTableInfo = new SQLiteCommand(_sqlite);
                // The table name is placed into the statement text rather than bound; the one
                // caller passes the fixed name t_goods.
                sqlGetTableInfo.CommandText = string.Format("PRAGMA table_info({0});", table);

                using (var columnCommand = sqlGetTableInfo)
                {
                    SQLiteDataReader reader = columnCommand.ExecuteReader();
                    while (reader.Read())
                    {
                        if (reader.GetInt32(reader.GetOrdinal("pk")) > 0) nResult++;
                    }

                    reader.Close();
                }

                return nResult;
            }
            catch (Exception ex)
            {
                MELTETIX.ModooPos.App.common.Log.Error(ex);
            }

            return -1;
        }

        private List<string> getColumnNames(SQLiteConnection sqlite, string table, string prfix="", string suffix="")
        {
            List<string> listResult = new List<string>();
            try
            {
                var sqlGetTableInfo = new SQLiteCommand(_sqlite);
                sqlGetTableInfo.CommandText = string.Format("PRAGMA table_info({0});", table);

                using (var columnCommand = sqlGetTableInfo)
                {
                    SQLiteDataReader reader = columnCommand.ExecuteReader();
                    while (reader.Read())
                    {
                        listResult.Add(prfix + reader.GetString(reader.GetOrdinal("name")) + suffix);

                    }

                    reader.Close();
                }
            }
            catch (Exception ex)
            {
                MELTETIX.ModooPos.App.common.Log.Error(ex);
            }
            return listResult;
        }


        /// <summary>
        /// Joins names with ", " into a SQL column list, so [`a`, `b`] becomes `a`, `b` and a
        /// single name comes back unchanged. An empty list gives an empty string. A null list makes
        /// string.Join throw ArgumentNullException, which is logged and also ends in an empty
        /// string.
        /// </summary>
        private string getQueryColumnNames(List<string> columns)
        {
            try
            {
                string strResult = string.Join(", ", columns?.ToArray());
                return strResult;
            }
            catch (Exception ex)
            {
                MELTETIX.ModooPos.App.common.Log.Error(ex);
            }
            return string.Empty;
        }

        /// <summary>
        /// Holds the one definition of the current t_goods layout, shared by createTables for a
        /// file without t_goods and by tableMigrationTGoods when it rebuilds an older one, so both
        /// paths end with the same columns, defaults and key. goods_price and display_order are NOT
        /// NULL with no default, so every insert, including the copy during a rebuild, must give
        /// them a value.
        /// </summary>
        private static string getQeryTgoodsCreateTable()
        {
            string strSql = "CREATE TABLE `t_goods` ";
            strSql += "( ";
            strSql += "`goods_category_id` Varchar(24) DEFAULT(null), ";
            strSql += "`goods_id` Varchar(24), ";
            strSql += "`goods_name` Varchar(200) DEFAULT(''), ";
            strSql += "`goods_description` Varchar(500) DEFAULT(''), ";
            strSql += "`goods_image` Varchar(500) DEFAULT(''), ";
            strSql += "`goods_image_thumbnail` Varchar(500) DEFAULT(''), ";
            strSql += "`goods_price` Integer NOT NULL, ";
            strSql += "`goods_market_price_flag` Varchar(500) DEFAULT('N'), ";
            strSql += "`goods_taxation_flag` Varchar(500) DEFAULT('Y'), ";
            strSql += "`goods_status` Varchar(10) DEFAULT('OnSale'), ";
            strSql += "`goods_out_of_stock` Char(1) DEFAULT('N'), ";
            strSql += "`goods_hide` Char(1) DEFAULT('N'), ";
            strSql += "`goods_pids` Varchar(128) DEFAULT(''), ";
            strSql += "`goods_option_categories` Varchar(128) DEFAULT(null), ";
            strSql += "`display_order` Integer NOT NULL, ";
            strSql += "`goods_time_limit_flag` Char(1) DEFAULT('N'), ";
            strSql += "`goods_time_limit_begin` Varchar(10) DEFAULT(null), ";
            strSql += "`goods_time_limit_end` Varchar(10) DEFAULT(null), ";
            strSql += "`goods_day_limit_flag` Char(1) DEFAULT('N'), ";
            strSql += "`goods_day_limit` Varchar(50) DEFAULT(''), ";
            strSql += "`goods_recommend_flag` Char(1) DEFAULT('N'), ";
            strSql += "`goods_new_flag` Char(1) DEFAULT('N'), ";
            strSql += "`goods_best_flag` Char(1) DEFAULT('N'), ";
            strSql += "`goods_star_rating` Double DEFAULT(0), ";
            strSql += "`goods_first_class_code` Varchar(20) DEFAULT(null), ";
            strSql += "`goods_second_class_code` Varchar(20) DEFAULT(null), ";
            strSql += "`goods_third_class_code` Varchar(20) DEFAULT(null), ";
            strSql += "`goods_check_adult_flag` Char(1) DEFAULT('N'), ";
            strSql += "`goods_alcohol_flag` Char(1) DEFAULT('N'), ";
            strSql += "`goods_barcode` TEXT DEFAULT NULL,";
            strSql += "`use_flag` Char(1) DEFAULT('Y'), ";
            // create_date is filled with local time when a row is inserted without it; update_date
            // stays null until a writer sets it.
            strSql += "`create_date` Datetime DEFAULT (datetime('now','localtime')), ";
            strSql += "`update_date` Datetime DEFAULT (null), ";
            // The two-column key lets the same goods_id appear under several categories, one row
            // per pair. Two key columns is also what getPKCount looks for: tableMigrationTGoods
            // rebuilds any existing t_goods whose key has fewer than two columns.
            strSql += "PRIMARY KEY(`goods_category_id`, `goods_id`)";
            strSql += ")";
            return strSql;
        }

        /// <summary>
        /// Creates each application table and its secondary indexes only when sqlite_master does
        /// not list it yet, in a fixed order where every index follows the table it covers. The
        /// first CREATE that fails returns false at once; there is no transaction, so objects
        /// already made stay and the next run skips them and resumes at the one that failed.
        /// Existing tables are never compared with these definitions, so a column change to a table
        /// that already exists has to go through the alterTable methods.
        /// </summary>
        private bool createTables(SQLiteConnection sqlite)
        {
            try
            {
                // goods_set_id alone is the key. goods_set_struct defaults to 'S1', the same
                // default alterTableTGoodsSet gives files whose table predates that column, so old
                // and new files agree on its value for rows that never set it.
                if (!this.isTableExist(sqlite, "t_goods_set"))
                {
                    string strSql = "CREATE TABLE `t_goods_set` ";
                    strSql += "( ";
                    strSql += "`goods_set_id` Varchar(24) PRIMARY KEY, ";
                    strSql += "`goods_set_name` Varchar(200) DEFAULT(''), ";
                    strSql += "`goods_set_description` Varchar(500) DEFAULT(''), ";
                    strSql += "`goods_set_type` Char(1) DEFAULT('U'), ";
                    strSql += "`goods_set_struct` Char(2) DEFAULT('S1'), ";
                    strSql += "`default_goods_image` Varchar(500) DEFAULT(''), ";
                    strSql += "`default_option_image` Varchar(500) DEFAULT(''), ";
                    strSql += "`use_flag` Char(1) DEFAULT('Y'), ";
                    strSql += "`create_date` Datetime DEFAULT (datetime('now','localtime')), ";
                    strSql += "`update_date` Datetime DEFAULT (null) ";
                    strSql += ")";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }
                // goods_set_id is nullable with no foreign key, so a category may belong to no
                // set. display_order is NOT NULL without a default, so every insert must give it.
                // The thumbnail, group status and time and day limit columns declared here are the
                // ones alterTableTGoodsCategory adds to older files, with the same defaults.
                if (!this.isTableExist(sqlite, "t_goods_category"))
                {
                    string strSql = "CREATE TABLE `t_goods_category` ";
                    strSql += "( ";
                    strSql += "`goods_set_id` Varchar(24) DEFAULT(NULL), ";
                    strSql += "`goods_category_id` Varchar(24) PRIMARY KEY, ";
                    strSql += "`goods_category_name` Varchar(200) DEFAULT(''), ";
                    strSql += "`goods_category_description` Varchar(500) DEFAULT(''), ";
                    strSql += "`goods_category_image` Varchar(500) DEFAULT(''), ";
                    strSql += "`goods_category_image_thumbnail` Varchar(500) DEFAULT(''), ";
                    strSql += "`goods_group_status` Varchar(10) DEFAULT(''), ";
                    strSql += "`display_order` Integer NOT NULL, ";
                    strSql += "`goods_category_time_limit_flag` Char(1) DEFAULT('N'), ";
                    strSql += "`goods_category_time_limit_begin` Varchar(10) DEFAULT(null), ";
                    strSql += "`goods_category_time_limit_end` Varchar(10) DEFAULT(null), ";
                    strSql += "`goods_category_day_limit_flag` Char(1) DEFAULT('N'), ";
                    strSql += "`goods_category_day_limit` Varchar(50) DEFAULT(''), ";
                    strSql += "`use_flag` Char(1) DEFAULT('Y'), ";
                    strSql += "`create_date` Datetime DEFAULT (datetime('now','localtime')), ";
                    strSql += "`update_date` Datetime DEFAULT (null) ";
                    strSql += ")";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }
                // The index is checked separately from its table, so a file whose table exists but
                // whose index was never made, or was lost, still gets it on this run.
                if (!this.isIndexExist(sqlite, "idx_t_goods_category"))
                {
                    string strSql = "CREATE INDEX idx_t_goods_category ON t_goods_category(goods_set_id)";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }
                // On a file that already held t_goods, tableMigrationTGoods ran earlier in
                // doMigration and left it with the same statement, so this branch only creates the
                // table on a file that does not have it at all.
                if (!this.isTableExist(sqlite, "t_goods"))
                {
                    string strSql = getQeryTgoodsCreateTable();
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }
                // When tableMigrationTGoods rebuilt t_goods, SQLite carried the old table's
                // indexes along with the rename to t_goods_backup and removed them with its DROP,
                // so this check finds no idx_t_goods afterwards and makes it again on the new
                // table.
                if (!this.isIndexExist(sqlite, "idx_t_goods"))
                {
                    string strSql = "CREATE INDEX idx_t_goods ON t_goods(goods_category_id)";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }

                // goods_option_category_max_choice and display_order are NOT NULL without
                // defaults; goods_option_category_required defaults to 'Y', so a category inserted
                // without it reads 'Y'. The image columns are also added to older files by
                // alterTableTGoodsOptionCategory.
                if (!this.isTableExist(sqlite, "t_goods_option_category"))
                {
                    string strSql = "CREATE TABLE `t_goods_option_category` ";
                    strSql += "( ";
                    strSql += "`goods_set_id` Varchar(24) DEFAULT(null), ";
                    strSql += "`goods_option_category_id` Varchar(24) PRIMARY KEY, ";
                    strSql += "`goods_option_category_name` Varchar(200) DEFAULT(''), ";
                    strSql += "`goods_option_category_description` Varchar(500) DEFAULT(''), ";
                    strSql += "`goods_option_category_image` Varchar(500) DEFAULT(''), ";
                    strSql += "`goods_option_category_image_thumbnail` Varchar(500) DEFAULT(''), ";
                    strSql += "`goods_option_category_required` Char(1) DEFAULT('Y'), ";
                    strSql += "`goods_option_category_max_choice` Integer NOT NULL, ";
                    strSql += "`display_order` Integer NOT NULL, ";
                    strSql += "`use_flag` Char(1) DEFAULT('Y'), ";
                    strSql += "`create_date` Datetime DEFAULT (datetime('now','localtime')), ";
                    strSql += "`update_date` Datetime DEFAULT (null) ";
                    strSql += ")";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }
                if (!this.isIndexExist(sqlite, "idx_t_goods_option_category"))
                {
                    string strSql = "CREATE INDEX idx_t_goods_option_category ON t_goods_option_category(goods_set_id)";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }

                // goods_option_price and display_order must be given on insert. The out of stock,
                // hide, flag, rating and goods link columns here match those
                // alterTableTGoodsOption adds to older files. goods_option_count_flag and
                // goods_option_count_max are not part of this statement, so on a new file
                // alterTableTGoodsOption adds them later in the same run.
                if (!this.isTableExist(sqlite, "t_goods_option"))
                {
                    string strSql = "CREATE TABLE `t_goods_option` ";
                    strSql += "( ";
                    strSql += "`goods_option_category_id` Varchar(24) DEFAULT(null), ";
                    strSql += "`goods_option_id` Varchar(24) PRIMARY KEY, ";
                    strSql += "`goods_option_name` Varchar(200) DEFAULT(''), ";
                    strSql += "`goods_option_description` Varchar(500) DEFAULT(''), ";
                    strSql += "`goods_option_image` Varchar(500) DEFAULT(null), ";
                    strSql += "`goods_option_image_thumbnail` Varchar(500) DEFAULT(null), ";
                    strSql += "`goods_option_price` Integer NOT NULL, ";
                    strSql += "`goods_option_market_price_flag` Varchar(500) DEFAULT('N'), ";
                    strSql += "`goods_option_taxation_flag` Varchar(500) DEFAULT('Y'), ";
                    strSql += "`goods_option_status` Varchar(10) DEFAULT('OnSale'), ";
                    strSql += "`goods_option_out_of_stock` Char(1) DEFAULT('N'), ";
                    strSql += "`goods_option_hide` Char(1) DEFAULT('N'), ";
                    strSql += "`goods_option_pids` Varchar(128) DEFAULT(''), ";
                    strSql += "`display_order` Integer NOT NULL, ";
                    strSql += "`goods_option_recommend_flag` Char(1) DEFAULT('N'), ";
                    strSql += "`goods_option_new_flag` Char(1) DEFAULT('N'), ";
                    strSql += "`goods_option_best_flag` Char(1) DEFAULT('N'), ";
                    strSql += "`goods_option_star_rating` Double DEFAULT(0), ";
                    strSql += "`goods_option_goods_link_flag` Char(1) DEFAULT('N'), ";
                    strSql += "`goods_option_goods_link_id` Varchar(24) DEFAULT(null), ";
                    strSql += "`use_flag` Char(1) DEFAULT('Y'), ";
                    strSql += "`create_date` Datetime DEFAULT (datetime('now','localtime')), ";
                    strSql += "`update_date` Datetime DEFAULT (null) ";
                    strSql += ")";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }
                // Made right after its table for the same reason as the other index checks: an
                // existing table without the index still gets one.
                if (!this.isIndexExist(sqlite, "idx_t_goods_option"))
                {
                    string strSql = "CREATE INDEX idx_t_goods_option ON t_goods_option(goods_option_category_id)";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }


                // The key (shop_id, display_order) allows one category per display slot per shop,
                // so placing a second category in an occupied slot of the same shop fails. shop_id
                // defaults to the empty string, so rows written without it all share that single
                // value and compete for the same slots.
                if (!this.isTableExist(sqlite, "t_display_menu_category"))
                {
                    string strSql = "CREATE TABLE `t_display_menu_category` ";
                    strSql += "( ";
                    strSql += "`shop_id`				Varchar(64) NOT NULL DEFAULT (''), ";
                    strSql += "`display_order`         Integer NOT NULL, ";
                    strSql += "`goods_category_id`		Varchar(24) NOT NULL, ";
                    strSql += "`use_flag`				Char(1) DEFAULT('Y'), ";
                    strSql += "PRIMARY KEY(`shop_id`, `display_order`) ";
                    strSql += ")";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }
                // The key (shop_id, category_display_order, display_order) gives each shop one
                // goods entry per slot inside each category slot. use_flag defaults to 'N' here,
                // while the category table above defaults it to 'Y', so a goods row inserted
                // without use_flag starts as 'N'.
                if (!this.isTableExist(sqlite, "t_display_menu_goods"))
                {
                    string strSql = "CREATE TABLE `t_display_menu_goods` ";
                    strSql += "( ";
                    strSql += "`shop_id`					Varchar(64) NOT NULL DEFAULT (''), ";
                    strSql += "`category_display_order`    Integer NOT NULL, ";
                    strSql += "`display_order`          	Integer NOT NULL, ";
                    strSql += "`goods_category_id`			Varchar(24) NOT NULL, ";
                    strSql += "`goods_id`					Varchar(24) NOT NULL, ";
                    strSql += "`use_flag`					Char(1) DEFAULT('N'), ";
                    strSql += "PRIMARY KEY(`shop_id`, `category_display_order`, `display_order`) ";
                    strSql += ")";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }
                // The index leads with the three key columns and adds goods_category_id after
                // them.
                if (!this.isIndexExist(sqlite, "idx_t_display_menu_goods"))
                {
                    string strSql = "CREATE INDEX `idx_t_display_menu_goods` ON `t_display_menu_goods`(`shop_id`, `category_display_order`, `display_order`, `goods_category_id`)";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }
                // Column names in this statement are written bare, with no quote marks, so
                // isColumnExist cannot see them; no alter step in this class targets t_floor.
                // floor_id defaults to the empty string and is the only key column.
                if (!this.isTableExist(sqlite, "t_floor"))
                {
                    string strSql = @"CREATE TABLE t_floor (
	                    floor_id CHAR(16) NOT NULL DEFAULT '',
	                    floor_name VARCHAR(100) DEFAULT '',
	                    floor_status VARCHAR(10) DEFAULT '',
	                    floor_color VARCHAR(10) DEFAULT '',
	                    floor_rows INTEGER,
	                    floor_cols INTEGER,
	                    display_order INTEGER,
	                    create_date DATETIME,
	                    update_date DATETIME,
	                    PRIMARY KEY (floor_id)
                    );";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }
                // The key pairs floor_id with table_id, and UNIQUE (table_id) on its own also
                // forbids the same table_id under a second floor, so inserting an existing
                // table_id with another floor_id fails while the first row is there. Position,
                // size and seat columns are NOT NULL with defaults, e.g. table_seats 4 and table_x
                // 0.
                if (!this.isTableExist(sqlite, "t_table"))
                {
                    string strSql = @"CREATE TABLE t_table (
	                    floor_id CHAR(16) NOT NULL DEFAULT '',
	                    table_id CHAR(16) NOT NULL DEFAULT '',
	                    table_name VARCHAR(100) NOT NULL DEFAULT '',
	                    table_status VARCHAR(10) NOT NULL DEFAULT '',
	                    table_time DATETIME,
	                    table_color VARCHAR(10) NOT NULL DEFAULT '',
	                    table_seats INTEGER NOT NULL DEFAULT 4,
	                    table_x INTEGER NOT NULL DEFAULT 0,
	                    table_y INTEGER NOT NULL DEFAULT 0,
	                    table_width INTEGER NOT NULL DEFAULT 0,
	                    table_height INTEGER NOT NULL DEFAULT 0,
                        display_order INTEGER NOT NULL DEFAULT 1,
                        device_id VARCHAR(50) NOT NULL DEFAULT '', 
	                    create_date DATETIME,
	                    update_date DATETIME,
                        PRIMARY KEY(floor_id, table_id),
                        UNIQUE  (table_id)
                    );";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }

                // seq is the single key column; product_code, device_id and device_explain default
                // to the empty string and use_flag to 'Y'. create_date and update_date have no
                // default, so they stay null unless the writer fills them.
                if (!this.isTableExist(sqlite, "t_device"))
                {
                    string strSql = @"CREATE TABLE t_device (
                      seq INTEGER NOT NULL DEFAULT 0,
                      product_code TEXT NOT NULL DEFAULT '',
                      device_id TEXT NOT NULL DEFAULT '',
                      device_explain TEXT NOT NULL DEFAULT '',
                      use_flag TEXT NOT NULL DEFAULT 'Y',
	                  create_date DATETIME,
	                  update_date DATETIME,
                      PRIMARY KEY (seq)
                    );";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }

                // code must be unique across the whole table, not only within its code_group, so a
                // second row with an existing code fails even under another group. Each code
                // carries two string and two integer value slots, defaulting to '' and 0, so an
                // unset slot never reads null.
                if (!this.isTableExist(sqlite, "t_common_value"))
                {
                    string strSql = @"CREATE TABLE t_common_value (
	                    seq INTEGER NOT NULL DEFAULT 0,
						code VARCHAR(50) NOT NULL DEFAULT '',
	                    code_group VARCHAR(50) NOT NULL DEFAULT '',						                    
						str_value0 VARCHAR(500) NOT NULL DEFAULT '',
						str_value1 VARCHAR(500) NOT NULL DEFAULT '',
						int_value0 INTEGER NOT NULL DEFAULT 0,
						int_value1 INTEGER NOT NULL DEFAULT 0,
                        code_desc VARCHAR(500) NOT NULL DEFAULT '',
	                    create_date DATETIME,
	                    update_date DATETIME,
                        PRIMARY KEY(seq),
                        UNIQUE  (code)
                    );";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }
                // seq is AUTOINCREMENT, so SQLite hands out increasing numbers and never reuses
                // one after a delete. create_date defaults to CURRENT_TIMESTAMP, which is UTC,
                // while most other tables here default to datetime('now','localtime'), so the two
                // kinds of timestamps differ by the local offset.
                if (!this.isTableExist(sqlite, "t_cancel_payment_another"))
                {
                    string strSql = @"CREATE TABLE t_cancel_payment_another (
	                    seq INTEGER PRIMARY KEY AUTOINCREMENT,
	                    cpa_approval_no VARCHAR(50) NOT NULL DEFAULT '',
                        cpa_approval_date VARCHAR(50) NOT NULL DEFAULT '',
	                    cpa_cancel_date VARCHAR(50) NOT NULL DEFAULT '',
	                    cpa_van VARCHAR(50) NOT NULL DEFAULT '',
	                    cpa_amount INTEGER NOT NULL DEFAULT 0,
                        cpa_tax INTEGER NOT NULL DEFAULT 0,
	                    cpa_month INTEGER NOT NULL DEFAULT 0,
	                    cpa_terminal_id VARCHAR(50) NOT NULL DEFAULT '',
                        cpa_card_corp_name VARCHAR(50) NOT NULL DEFAULT '',
                        cpa_card_no VARCHAR(50) NOT NULL DEFAULT '',
	                    create_date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
                    );";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }

                // data is required and types may be null; create_date takes local time at insert.
                // seq is declared as the key together with AUTOINCREMENT inside the table
                // constraint.
                if (!this.isTableExist(sqlite, "t_address_search_favorite"))
                {
                    var strSql = @"CREATE TABLE `t_address_search_favorite` (
	`seq`	Integer NOT NULL,
	`types`	VARCHAR(32) DEFAULT NULL,
	`data`	TEXT NOT NULL,
	`create_date`	Datetime DEFAULT (datetime('now', 'localtime')),
	PRIMARY KEY(`seq` AUTOINCREMENT))";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }

                // keyword is required and carries no uniqueness rule, so the same keyword can be
                // stored more than once, each row with its own seq and create_date.
                if (!this.isTableExist(sqlite, "t_address_search_recent"))
                {
                    var strSql = @"CREATE TABLE `t_address_search_recent` (
	`seq`	Integer NOT NULL,
	`keyword`	VARCHAR(256) NOT NULL,
	`create_date`	Datetime DEFAULT (datetime('now', 'localtime')),
	PRIMARY KEY(`seq` AUTOINCREMENT))";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }

                //정산
                if (!this.isTableExist(sqlite, "t_sales_close"))
                {
                    // sales_close_date is a Char(8) key, so there is one closing row per date
                    // string and a second row for the same date fails. sales_begin_date defaults
                    // to the insert time and sales_end_date to null. Every amount and count
                    // defaults to 0; the discount, point, simple payment and vault cash columns
                    // are the ones alterTableTSalesClose adds to older files.
                    string strSql = "CREATE TABLE `t_sales_close` (";
                    strSql += "`sales_close_date` Char(8) NOT NULL PRIMARY KEY,";
                    strSql += "`sales_close_flag` Char(1) DEFAULT('N'),";
                    strSql += "`sales_begin_date` Datetime DEFAULT (datetime('now','localtime')),";
                    strSql += "`sales_end_date` Datetime DEFAULT (null),";
                    strSql += "`sales_total_amount` Integer DEFAULT 0,";
                    strSql += "`sales_total_count` Integer DEFAULT 0,";
                    strSql += "`sales_amount` Integer DEFAULT 0,";
                    strSql += "`sales_count` Integer DEFAULT 0,";
                    strSql += "`sales_cancel_amount` Integer DEFAULT 0,";
                    strSql += "`sales_cancel_count` Integer DEFAULT 0,";
                    strSql += "`sales_cash_amount` Integer DEFAULT 0,";
                    strSql += "`sales_cash_count` Integer DEFAULT 0,";
                    strSql += "`sales_card_amount` Integer DEFAULT 0,";
                    strSql += "`sales_card_count` Integer DEFAULT 0,";
                    strSql += "`sales_simple_amount` Integer DEFAULT 0,";      //간편결제 총금액
                    strSql += "`sales_simple_count` Integer DEFAULT 0,";       //간편결제 총수
                    strSql += "`sales_fintech_amount` Integer DEFAULT 0,";
                    strSql += "`sales_fintech_count` Integer DEFAULT 0,";
                    strSql += "`sales_prepaid_amount` Integer DEFAULT 0,";
                    strSql += "`sales_prepaid_count` Integer DEFAULT 0,";
                    strSql += "`sales_unpaid_amount` Integer DEFAULT 0,";
                    strSql += "`sales_unpaid_count` Integer DEFAULT 0,";
                    strSql += "`sales_discount_amount` Integer DEFAULT 0,";     //할인 정산총액
                    strSql += "`sales_discount_count` Integer DEFAULT 0,";     //할인 주문 카운트
                    strSql += "`sales_point_earn_amount` Integer DEFAULT 0,";  //포인트 적립 정산총액
                    strSql += "`sales_point_earn_count` Integer DEFAULT 0,";  //포인트 적립 주문 카운트
                    strSql += "`sales_point_use_amount` Integer DEFAULT 0,";  //포인트 사용 정산총액
                    strSql += "`sales_point_use_count` Integer DEFAULT 0,";  //포인트 사용 주문 카운트
                    strSql += "`sales_vault_cash_open` Integer DEFAULT 0,";  //영업시작시 시재금(영업준비금)
                    strSql += "`sales_vault_cash_close` Integer DEFAULT 0,";  //영업종료시 시재금(영업준비금)
                    strSql += "`crate_date` Datetime DEFAULT (datetime('now','localtime')),";
                    strSql += "`update_date` Datetime DEFAULT (datetime('now','localtime'))";
                    strSql += ")";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }
                if (!this.isTableExist(sqlite, "t_sales_close_detail"))
                {
                    // The key is (sales_close_date, order_category, order_from). order_from is
                    // allowed to be NULL, and SQLite does not treat two NULLs in a key column of
                    // an ordinary table as equal, so several rows with the same date and category
                    // and a NULL order_from can coexist. This table has no vault cash columns,
                    // unlike t_sales_close.
                    string strSql = "CREATE TABLE `t_sales_close_detail` (";
                    strSql += "`sales_close_date` Char(8) NOT NULL,";
                    strSql += "`order_category` varchar(16) NOT NULL,";
                    strSql += "`order_from` varchar(16) DEFAULT(NULL),";
                    strSql += "`sales_total_amount` Integer DEFAULT 0,";
                    strSql += "`sales_total_count` Integer DEFAULT 0,";
                    strSql += "`sales_amount` Integer DEFAULT 0,";
                    strSql += "`sales_count` Integer DEFAULT 0,";
                    strSql += "`sales_cancel_amount` Integer DEFAULT 0,";
                    strSql += "`sales_cancel_count` Integer DEFAULT 0,";
                    strSql += "`sales_cash_amount` Integer DEFAULT 0,";
                    strSql += "`sales_cash_count` Integer DEFAULT 0,";
                    strSql += "`sales_card_amount` Integer DEFAULT 0,";
                    strSql += "`sales_card_count` Integer DEFAULT 0,";
                    strSql += "`sales_simple_amount` Integer DEFAULT 0,";      //간편결제 총금액
                    strSql += "`sales_simple_count` Integer DEFAULT 0,";       //간편결제 총수
                    strSql += "`sales_fintech_amount` Integer DEFAULT 0,";
                    strSql += "`sales_fintech_count` Integer DEFAULT 0,";
                    strSql += "`sales_prepaid_amount` Integer DEFAULT 0,";
                    strSql += "`sales_prepaid_count` Integer DEFAULT 0,";
                    strSql += "`sales_unpaid_amount` Integer DEFAULT 0,";
                    strSql += "`sales_unpaid_count` Integer DEFAULT 0,";
                    strSql += "`sales_discount_amount` Integer DEFAULT 0,";     //할인 정산총액
                    strSql += "`sales_discount_count` Integer DEFAULT 0,";     //할인 주문 카운트
                    strSql += "`sales_point_earn_amount` Integer DEFAULT 0,";  //포인트 적립 정산총액
                    strSql += "`sales_point_earn_count` Integer DEFAULT 0,";   //포인트 적립 주문 카운트
                    strSql += "`sales_point_use_amount` Integer DEFAULT 0,";  //포인트 사용 정산총액
                    strSql += "`sales_point_use_count` Integer DEFAULT 0,";    //포인트 사용 주문 카운트
                    strSql += "`crate_date` Datetime DEFAULT (datetime('now','localtime')),";
                    strSql += "`update_date` Datetime DEFAULT (datetime('now','localtime')),";
                    strSql += "PRIMARY KEY (`sales_close_date`, `order_category`, `order_from`)";
                    strSql += ")";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }

                //팝업 게시판
                if (!this.isTableExist(sqlite, "t_popup_board_read"))
                {
                    // board_post_id alone is the key, so recording the same post a second time
                    // fails rather than adding another row; board_id is stored alongside but is
                    // not part of the key.
                    string strSql = "CREATE TABLE `t_popup_board_read` (`board_post_id` Integer NOT NULL PRIMARY KEY, `board_id` Integer NOT NULL, `create_date` Datetime DEFAULT(datetime('now','localtime')))";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }

                //POSM5 시재금
                if (!this.isTableExist(sqlite, "t_vault_cash"))
                {
                    // No key: each entry is a new row, and deposit, withdraw and balance are NOT
                    // NULL with no default, so every insert must give all three. The index on
                    // sales_date for this table is made later, in createIndexs.
                    string strSql = "CREATE TABLE `t_vault_cash` (`sales_date` Char(8) NOT NULL, `item` Varchar(64) DEFAULT(null), `employee` Varchar(64) DEFAULT(null), `deposit` INTEGER NOT NULL, `withdraw` INTEGER NOT NULL, `balance` INTEGER NOT NULL, `detail` Varchar(256) DEFAULT(null), `raw_data` TEXT DEFAULT (null), `create_date` Datetime DEFAULT (datetime('now','localtime')))";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }

                //호출기 호출
                if (!this.isTableExist(sqlite, "t_did_call"))
                {
                    // One row per order number within a sales date. The order, cooking and serving
                    // status columns start as empty strings rather than null, and both datetimes
                    // default to local insert time.
                    string strSql = "CREATE TABLE `t_did_call` ";
                    strSql += "( `sales_date` Char(8) NOT NULL, `order_no` Varchar(32) NOT NULL, `order_id` Varchar(64) NOT NULL, `order_waiting_no` Varchar(16) DEFAULT (''), `order_status` Varchar(32) DEFAULT(''), `cooking_status` Varchar(32) DEFAULT(''), `serving_status` Varchar(32) DEFAULT(''), `order_datetime` Datetime DEFAULT (datetime('now','localtime')), `update_datetime` Datetime DEFAULT (datetime('now','localtime')), PRIMARY KEY(`sales_date`, `order_no`))";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }

                //웨이팅
                if (!this.isTableExist(sqlite, "t_waiting_number"))
                {
                    // The key (sales_date, number) lets waiting numbers start over with each sales
                    // date while never repeating within one, so number 5 can occur once per
                    // sales_date value. The head counts default to 0; name, phone, memo, device_no
                    // and status default to null.
                    string strSql = 
                        "CREATE TABLE `t_waiting_number` " +
                    "(`sales_date` Varchar(8) NOT NULL, " +
                    "`number` Integer NOT NULL, " +
                    "`name` Varchar(32) default(NULL), " +
                    "`phone` Varchar(32) default(NULL), " +
                    "`persons` Integer DEFAULT (0), " +
                    "`adults` Integer DEFAULT (0), " +
                    "`students` Integer DEFAULT (0), " +
                    "`kids` Integer DEFAULT (0), " +
                    "`memo` Varchar(512) DEFAULT (NULL), " +
                    "`device_no` Varchar(16) DEFAULT (NULL), " +
                    "`status` Varchar(16) DEFAULT (NULL), " +
                    "`create_datetime` Datetime DEFAULT (datetime('now', 'localtime')), " +
                    "`update_datetime` Datetime DEFAULT (datetime('now', 'localtime')), " +
                    "PRIMARY KEY(`sales_date`,`number`))";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }

                //포인트 적립
                if (!this.isTableExist(sqlite, "t_reward"))
                {
                    // No primary key; approval_no, phone, action, amount, point, product_code and
                    // device_id are required, and balance defaults to 0. raw_data is stored as a
                    // BLOB.
                    string strSql = "CREATE TABLE `t_reward` ";
                    strSql += "( ";
                    strSql += "`approval_no` Varchar(32) NOT NULL, ";
                    strSql += "`order_no` Varchar(24) DEFAULT (null), ";
                    strSql += "`order_id` Varchar(32) DEFAULT (null), ";
                    strSql += "`payment_id` Varchar(32) DEFAULT (null), ";
                    strSql += "`phone` Varchar(32) NOT NULL, ";
                    strSql += "`action` Varchar(32) NOT NULL, ";
                    strSql += "`amount` Integer NOT NULL, ";
                    strSql += "`point` Integer NOT NULL, ";
                    strSql += "`balance` Integer DEFAULT(0), ";
                    strSql += "`origin_arppoval_no` Varchar(32) DEFAULT (null), ";
                    strSql += "`product_code` Varchar(50) NOT NULL, ";
                    strSql += "`device_id` Varchar(50) NOT NULL, ";
                    strSql += "`approval_datetime` Varchar(32) DEFAULT (null), ";
                    strSql += "`raw_data` BLOB DEFAULT(null), ";
                    strSql += "`create_date` Datetime DEFAULT (datetime('now', 'localtime')), ";
                    strSql += "`update_date` Datetime DEFAULT (null) ";
                    strSql += ")";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }
                // The five reward indexes are each checked by name, so a file missing only some of
                // them gets just those; the fifth combines approval_no, order_no, payment_id and
                // action in that order.
                if (!this.isIndexExist(sqlite, "idx_t_reward01"))
                {
                    string strSql = "CREATE INDEX `idx_t_reward01` ON `t_reward`(`phone`)";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }
                if (!this.isIndexExist(sqlite, "idx_t_reward02"))
                {
                    string strSql = "CREATE INDEX `idx_t_reward02` ON `t_reward`(`order_no`)";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }
                if (!this.isIndexExist(sqlite, "idx_t_reward03"))
                {
                    string strSql = "CREATE INDEX `idx_t_reward03` ON `t_reward`(`order_id`)";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }
                if (!this.isIndexExist(sqlite, "idx_t_reward04"))
                {
                    string strSql = "CREATE INDEX `idx_t_reward04` ON `t_reward`(`payment_id`)";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }
                if (!this.isIndexExist(sqlite, "idx_t_reward05"))
                {
                    string strSql = "CREATE INDEX `idx_t_reward05` ON `t_reward`(`approval_no`, `order_no`, `payment_id`, `action`)";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }

                // No key: every call is a new row. message, product_code and device_id are
                // required; read_flag is an INTEGER starting at 0, and callstaff_datetime and
                // create_datetime both default to local insert time.
                if (!this.isTableExist(sqlite, "t_staff_call"))
                {
                    string strSql = "CREATE TABLE `t_staff_call` " +
                    "( `staff_call_id` Varchar(32) NOT NULL, " +
                    "`sales_date` Char(8) DEFAULT (null), " +
                    "`message` Varchar(256) NOT NULL, " +
                    "`floor_id` Char(16) DEFAULT (null), " +
                    "`table_id` Char(16) DEFAULT (null), " +
                    "`floor_table_name` Varchar(256) DEFAULT (null), " +
                    "`product_code` Varchar(50) NOT NULL, " +
                    "`device_id` Varchar(50) NOT NULL, " +
                    "`read_flag` INTEGER DEFAULT(0), " +
                    "`callstaff_datetime` Datetime DEFAULT (datetime('now', 'localtime')), " +
                    "`create_datetime` Datetime DEFAULT (datetime('now', 'localtime')), " +
                    "`update_datetime` Datetime DEFAULT (null) )";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }

                //배달주소
                if (!this.isTableExist(sqlite, "t_order_address"))
                {
                    // No key. The three indexes on order_no, order_id and order_from are made
                    // later by createIndexs. delivery_status and extra_info_json are declared here
                    // and also added by alterTableOrderAddress to files whose table predates them.
                    string strSql = "CREATE TABLE `t_order_address` " +
                        "(`order_no` TEXT NOT NULL, " +
                        "`order_uuid` TEXT DEFAULT NULL, " +
                        "`order_id` TEXT DEFAULT NULL, " +
                        "`order_from` TEXT DEFAULT NULL, " +
                        "`address` TEXT DEFAULT NULL, " +
                        "`address_dong` TEXT DEFAULT NULL, " +
                        "`address_jibun` TEXT DEFAULT NULL, " +
                        "`address_road` TEXT DEFAULT NULL, " +
                        "`address_detail` TEXT DEFAULT NULL, " +
                        "`latitude` REAL DEFAULT NULL, " +
                        "`longitude` REAL DEFAULT NULL, " +
                        "`phone` TEXT DEFAULT NULL, " +
                        "`expire_minute` INTEGER DEFAULT(0), " +
                        "`delivery_status` TEXT DEFAULT NULL, " +
                        "`geocode_address` TEXT DEFAULT NULL, " +
                        "`extra_info_json` TEXT DEFAULT NULL, " +
                        "`create_datetime` Datetime DEFAULT (datetime('now', 'localtime')), " +
                        "`update_datetime` Datetime DEFAULT (datetime('now', 'localtime')))";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }

                /************************************/
                //t_relaid_order : 주문 연동 테이블
                if (!this.isTableExist(sqlite, "t_relaid_order"))
                {
                    // notice_count starts at 0; alterTableRelaidOrder adds it to files whose table
                    // lacks it, and createIndexs adds the table's two indexes.
                    var strSql = "CREATE TABLE `t_relaid_order` " +
                        "(`sales_date` TEXT NOT NULL, " +
                        "`order_id` TEXT NOT NULL, " +
                        "`place_order` TEXT NOT NULL, " +
                        "`product_code` TEXT NOT NULL, " +
                        "`notice_count` INTEGER DEFAULT 0," +
                        "`create_datetime` Datetime DEFAULT (datetime('now', 'localtime')))";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }
                // Reached only when every check found its object or every needed CREATE succeeded.
                return true;
            }
            catch (Exception exe)
            {
                // An exception other than SQLiteException, which isCanSQLExecute and the lookups
                // let through, ends up here, is logged and makes the method report false.
                MELTETIX.ModooPos.App.common.Log.Error(exe);
            }

            return false;
        }

        /// <summary>
        /// Creates the t_order_pos_* tables and the reward indexes that go with them, on the same
        /// skip-if-present, stop-at-first-failure pattern as createTables. doMigration runs it
        /// after tableMigrationPayment, so a t_order_pos_order_payment that step rebuilt is found
        /// here and left as it is.
        /// </summary>
        private bool createOrderPosTables(SQLiteConnection sqlite)
        {
            try
            {
                //POS 현재 주문
                if (!isTableExist(sqlite, "t_order_pos_order"))
                {
                    // ORDER_NO Char(14) is the only key. ADDRESS_GUBUN and DELIV_SMS take the
                    // bare-word defaults D and N. MPAIDSIMPLE and the two SIMPLE_TYPE columns are
                    // already declared, so alterTableOrder skips them on a new file, while
                    // TABLE_ACTIONS, TABLE_COLOR, PAGER_NO, ORDER_PAY_TYPE and the two delivery
                    // fee columns are not and get added by alterTableOrder in the same run.
                    string strSql = @"CREATE TABLE `t_order_pos_order` (
                                    `ORDER_NO` Char(14) PRIMARY KEY  NOT NULL ,
                                    `ORDER_UUID`   Varchar(32) DEFAULT (null),
                                    `CUSTOMER_TEL_NUM` Varchar(20),
                                    `ZIPCODE` Varchar(6),
                                    `CUSTOMER_ADDRESS_1` Varchar(200),
                                    `CUSTOMER_ADDRESS_2` Varchar(200),
                                    `ROAD_NAME_ADDRESS_1` Varchar(200),
                                    `ROAD_NAME_ADDRESS_2` Varchar(200),
                                    `DISPLAY_ADDR` Varchar(40),
                                    `PAYMENT_METHOD` Char(1),
                                    `AMOUNT` Double DEFAULT (null) ,
                                    `PAYMENT` Double DEFAULT (null) ,
                                    `PAID` Double DEFAULT (null) ,
                                    `UNPAID` Double DEFAULT (null) ,
                                    `ORDER_DATE` Datetime DEFAULT (null) ,
                                    `DELIVERY_START` Datetime DEFAULT (null) ,
                                    `DELIVERY_END` Datetime DEFAULT (null) ,
                                    `DELIVERY_MAN` Char(5),
                                    `ORDER_MEMO` Varchar(200),
                                    `ORDER_STATUS` Char(1),
                                    `CREATE_DATE` Datetime DEFAULT (datetime('now','localtime')) ,
                                    `UPDATE_DATE` Datetime DEFAULT (null), 
                                    `MPAIDCASH` Double DEFAULT (null),
                                    `MPAIDCARD` Double DEFAULT (null),
                                    `PREPAIDCMPID` INTEGER,
                                    `ORDER_TYPE` CHAR(1)  DEFAULT ('D'),
                                    `NEW_ZIPCODE` VARCHAR (6),
                                    `ADDRESS_GUBUN`  CHAR (1)	DEFAULT D,
                                    `RECOVERY_STATUS` CHAR(1)  DEFAULT ('N'),
                                    `RECOVERY_MAN` CHAR(5),
                                    `DELIV_SMS`   CHAR (1)	DEFAULT N,
                                    `DISCOUNT` Double DEFAULT (null),
                                    `DISCOUNT_TYPE` CHAR(1) DEFAULT ('W'),
                                    `MPAIDPOINT` Double DEFAULT (0),
                                    `PREPAIDCMPCODE` VARCHAR(100) DEFAULT (''),
                                    `ORDER_FROM` VARCHAR(16) DEFAULT (null),
                                    `ORDER_TEL_NUM` Varchar(20) DEFAULT (null),
                                    `LAND_LOT_BASED_ADDRESS` VARCHAR(512) DEFAULT (null),
                                    `ROAD_NAME_ADDRESS` VARCHAR(512) DEFAULT (null),
                                    `ORDER_NO_SUB` VARCHAR(64) DEFAULT (null),
                                    `ORDER_TYPE_SUB` CHAR(1) DEFAULT (null),
                                    `ORDER_PACKAGE_FLAG` CHAR(1) DEFAULT (null),
                                    `ORDERED_STORE` VARCHAR(64) DEFAULT (null),
                                    `PAYMENT_SUB_METHOD` CHAR(2)  DEFAULT (''),
                                    `PAYMENT_FINISH_FLAG` INTEGER  DEFAULT 0,
                                    `MPAIDFINTECH` Double DEFAULT(null),
                                    `FINTECH_TYPE` VARCHAR(16) DEFAULT(null),
                                    `FINTECH_TYPE_SUB` VARCHAR(16) DEFAULT(null),
                                    `LATITUDE` REAL DEFAULT (null),
                                    `LONGITUDE` REAL DEFAULT (null),
                                    `ORDER_NO_SUB2` VARCHAR(64) DEFAULT (null),
                                    `ORDERED_STORE_NAME` VARCHAR(64) DEFAULT(null),
                                    `ORDER_WAITING_NO` Varchar(5) DEFAULT(''),
                                    `SALES_DATE` CHAR(8) DEFAULT(''),
                                    `DISCOUNT_AMOUNT` Integer DEFAULT 0,
                                    `PRODUCT_CODE` Varchar(50) DEFAULT(''),
                                    `DEVICE_ID` Varchar(50) DEFAULT(''),
                                    `TEXTING_PHONE` Varchar(15) DEFAULT(null),
                                    `ORDER_NO_LINKED` Varchar(32) DEFAULT(null),
                                    `ORDER_MEMO_STORE` Varchar(200) DEFAULT(null),
                                    `ORDER_MEMO_RIDER` Varchar(200) DEFAULT(null),
                                    `ORDER_NO_ORIGNAL` Varchar(14) DEFAULT(null),
                                    `ORDER_ACTION_MODE` Char(1) DEFAULT(null),
                                    `COOKING_STATUS` Varchar(16) DEFAULT(null),
                                    `SERVING_STATUS` Varchar(16) DEFAULT(null),
                                    `PAYMENT_STATUS` Varchar(16) DEFAULT(null),
                                    `LINKED_ORDER_INFO` VARCHAR(2038) DEFAULT(null),
                                    `UPLOAD_SALES_DATA_FLAG` Varchar(1) DEFAULT(''),
                                    `UPLOAD_SALES_DATA_DATE` Datetime DEFAULT(null),
                                    `MPAIDSIMPLE` Double DEFAULT (null),
                                    `SIMPLE_TYPE` VARCHAR(16) DEFAULT (null),
                                    `SIMPLE_TYPE_SUB` VARCHAR(16) DEFAULT (null),
                                    `NOR_ORDER_SYNC_FLAG` Varchar(1) DEFAULT(''));";

                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }
                //POS 현재 주문 상품
                if (!isTableExist(sqlite, "t_order_pos_order_goods"))
                {
                    // The key (ORDER_NO, ORDER_ITEM_ID) means item ids only need to be unique
                    // within one order. GOODS_SERVING_STATUS and ORDER_NO_SUB are already declared
                    // here, so alterTableOrderPosOrderGoods only adds them to files whose table
                    // predates them.
                    string strSql = @"CREATE TABLE `t_order_pos_order_goods` (
                                    `ORDER_NO` CHAR(14) NOT NULL,
                                    `ORDER_NO_SUB` Varchar(64) DEFAULT (null),
                                    `ORDER_ITEM_ID` Varchar(32) NOT NULL,
                                    `DISPLAY_ORDER` INTEGER,
                                    `GOODS_ID` Varchar(32) NOT NULL,
                                    `RELATION_CODE` VARCHAR(32) DEFAULT (null),
                                    `NAME` Varchar(256) NOT NULL,
                                    `QUANTITY` INTEGER,
                                    `PRICE` Integer,
                                    `AMOUNT` INTEGER,
                                    `TOTAL_AMOUNT` INTEGER,
                                    `APPLYDISCOUNT` BOOL DEFAULT (null),
                                    `DISCOUNTRATE` INTEGER,
                                    `DISCOUNTED_AMOUNT` INTEGER,
                                    `DISCOUNTED_TOTAL_AMOUNT` INTEGER,
                                    `ORDER_TYPE_SUB` CHAR(1) DEFAULT(null),
                                    `SUB_MENU_NOTE`		VARCHAR(512) DEFAULT (null),
                                    `ORDER_GOODS_MEMO`	VARCHAR(512) DEFAULT (null),
                                    `CREATE_DATE`		Datetime DEFAULT (datetime('now', 'localtime')),
                                    `UPDATE_DATE`		DATETIME DEFAULT (null),
                                    `T_GOODS_DISPLAY_ORDER` Integer DEFAULT 0,
                                    `COOKING_STATUS` Varchar(16) DEFAULT(null),
                                    `SERVING_STATUS` Varchar(16) DEFAULT(null),
                                    `GOODS_CATEGORY_ID` Varchar(24) DEFAULT(null),
                                    `GOODS_COOKING_STATUS` Varchar(16) DEFAULT(null),
                                    `GOODS_SERVING_STATUS` Varchar(16) DEFAULT(null),
                                    PRIMARY KEY(`ORDER_NO`, `ORDER_ITEM_ID`)
                                    );";

                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }
                //POS 원본 주문 상품
                if (!isTableExist(sqlite, "t_order_pos_order_goods_history"))
                {
                    // No key and MODIFY_NO is nullable, so each stored revision of an item is a
                    // plain new row. PRICE, AMOUNT and TOTAL_AMOUNT default to 0, while
                    // DISPLAY_ORDER, GOODS_ID and NAME must be given.
                    string strSql = @"CREATE TABLE `t_order_pos_order_goods_history` (
                                    `ORDER_NO`	CHAR(14) NOT NULL,
                                    `MODIFY_NO`	INTEGER,
                                    `ORDER_ITEM_ID`			Varchar(32) NOT NULL,
                                    `DISPLAY_ORDER`	INTEGER NOT NULL,
                                    `GOODS_ID`		Varchar(32) NOT NULL,
                                    `ORDER_TYPE_SUB`	CHAR(1) DEFAULT(null),
                                    `NAME` Varchar(256) NOT NULL,
                                    `QUANTITY`	INTEGER,
                                    `PRICE` INTEGER NOT NULL DEFAULT(0),
                                    `AMOUNT`	INTEGER NOT NULL DEFAULT(0),
                                    `TOTAL_AMOUNT`		INTEGER NOT NULL DEFAULT(0),
                                    `APPLYDISCOUNT`	BOOL DEFAULT (null),
                                    `DISCOUNTRATE`	INTEGER,
                                    `SUB_MENU_NOTE` VARCHAR(512) DEFAULT (null),
                                    `ORDER_GOODS_MEMO`	VARCHAR(512) DEFAULT (null),
                                    `CREATE_DATE`	Datetime DEFAULT (datetime('now','localtime')));";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }
                //POS 현재 주문 상품 옵션
                if (!isTableExist(sqlite, "t_order_pos_order_goods_option"))
                {
                    // No key. DISPLAY_ORDER and OPTION_DISPLAY_ORDER default to -1 and QUANTITY to
                    // 1, so an option row written without them still meets its NOT NULL rules;
                    // both timestamps default to local insert time.
                    string strSql = @"CREATE TABLE `t_order_pos_order_goods_option` (
                                    `ORDER_NO` CHAR(14) NOT NULL,
                                    `ORDER_ITEM_ID`			Varchar(32) NOT NULL,
                                    `GOODS_ID`		Varchar(32) NOT NULL,
                                    `GOODS_OPTION_ID`		Varchar(32) NOT NULL,
                                    `RELATION_CODE` Varchar(14) DEFAULT(null),
                                    `DISPLAY_ORDER` INTEGER NOT NULL DEFAULT(-1),
                                    `OPTION_DISPLAY_ORDER` INTEGER NOT NULL DEFAULT(-1),
                                    `NAME` Varchar(256) NOT NULL,
                                    `QUANTITY` INTEGER NOT NULL DEFAULT(1),
                                    `PRICE` INTEGER NOT NULL DEFAULT(0),
                                    `AMOUNT` INTEGER NOT NULL DEFAULT(0),
                                    `APPLYDISCOUNT`		BOOL DEFAULT (null),
                                    `DISCOUNTRATE`		INTEGER,
                                    `DISCOUNTED_AMOUNT` INTEGER,
                                    `CREATE_DATE` Datetime DEFAULT (datetime('now','localtime')),
                                    `UPDATE_DATE` Datetime DEFAULT (datetime('now','localtime')),
                                    `GOODS_OPTION_CATEGORY_ID` Varchar(24) DEFAULT(null),
                                    `GOODS_OPTION_REQUIRED` CHAR(1) DEFAULT('N'),
                                    `T_GOODS_OPTION_DISPLAY_ORDER` Integer DEFAULT 0,
                                    `COOKING_STATUS` Varchar(16) DEFAULT(null),
                                    `SERVING_STATUS` Varchar(16) DEFAULT(null),
                                    `LINK_GOODS_ID` Varchar(24) DEFAULT(null));";

                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }
                //POS 원본 주문 상품 옵션
                if (!this.isTableExist(sqlite, "t_order_pos_order_goods_option_history"))
                {
                    // LINK_GOODS_ID is declared in single quotes rather than backticks;
                    // isColumnExist accepts that form, so a check for it would find the column.
                    string strSql = @"CREATE TABLE `t_order_pos_order_goods_option_history` (
                                    `ORDER_NO`	CHAR(14) NOT NULL,
                                    `MODIFY_NO`	INTEGER,
                                    `ORDER_ITEM_ID`			Varchar(32) NOT NULL,
                                    `GOODS_ID`		Varchar(32) NOT NULL,
                                    `GOODS_OPTION_ID`		Varchar(32) NOT NULL,
                                    `DISPLAY_ORDER`	INTEGER NOT NULL,
                                    `OPTION_DISPLAY_ORDER` INTEGER NOT NULL DEFAULT(-1),
                                    `NAME` Varchar(256) NOT NULL,
                                    `QUANTITY`	INTEGER,
                                    `PRICE` INTEGER NOT NULL DEFAULT(0),
                                    `AMOUNT`	INTEGER NOT NULL DEFAULT(0),
                                    `CREATE_DATE`	Datetime DEFAULT (datetime('now','localtime')),
                                    'LINK_GOODS_ID' Varchar(24) DEFAULT(null));";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }
                //POS 현재 주문 결제
                if (!this.isTableExist(sqlite, "t_order_pos_order_payment"))
                {
                    // PAYMENT_ID must be present but the table declares no key or unique rule on
                    // it. Approval amount and tax are VARCHAR, so amounts are stored as text. The
                    // table is created with ORDER_UUID, ORDER_NO_SUB, DEVICE_BUSINESS_NO, the
                    // SIMPLE_TYPE and the MULTI_VAN columns, so alterTablePayment's checks on this
                    // table find them all on a new file.
                    string strSql = @"CREATE TABLE `t_order_pos_order_payment` (
                                    `PAYMENT_ID` VARCHAR(32) NOT NULL,
                                    `ORDER_NO`	CHAR(14),
                                    `ORDER_UUID` VARCHAR(32) DEFAULT(null),
                                    `ORDER_NO_SUB` VARCHAR(64) DEFAULT(null),
                                    `PAYMENT_CHANGE_NO`	INTEGER,
                                    `DEAL_DATE`	VARCHAR(16),
                                    `APPROVAL_TYPE`	INTEGER,
                                    `APPROVAL_CHANGE_TYPE`	INTEGER,
                                    `APPROVAL_NO`	VARCHAR(12),
                                    `APPROVAL_AMOUNT`	VARCHAR(12),
                                    `APPROVAL_COMPANY_NAME`	VARCHAR(16),
                                    `APPROVAL_MONTH`	INTEGER,	
                                    `APPROVAL_CARD_NO`	VARCHAR(23),
                                    `APPROVAL_CASH_DEAL_SEPARATION`	CHAR(1),
                                    `APPROVAL_TAX`	VARCHAR(12), 
                                    `CREATE_DATE` Datetime DEFAULT (datetime('now','localtime')),
                                    `UPDATE_DATE` Datetime DEFAULT (null),
                                    `APPROVAL_NONE_TAX_AMOUNT`  INTEGER,
                                    `APPROVAL_RAW_DATA` BLOB DEFAULT(null),
                                    `APPROVAL_CANCEL_RAW_DATA` BLOB DEFAULT(null),
                                    `FINTECH_TYPE` VARCHAR(16) DEFAULT(null),
                                    `FINTECH_TYPE_SUB` VARCHAR(16) DEFAULT(null),
                                    `ISSUER_CODE` Varchar(12) DEFAULT(null),
                                    `ISSUER_NAME` Varchar(16) DEFAULT(null),
                                    `ACQUIRER_CODE` Varchar(12) DEFAULT(null),
                                    `ACQUIRER_NAME` Varchar(16) DEFAULT(null),
                                    `DEVICE_NO` Varchar(50) DEFAULT(''),
                                    `DEVICE_VAN_CODE` Varchar(50) DEFAULT(''),
                                    `DEVICE_BUSINESS_NO` Varchar(32) DEFAULT(null),
                                    `APPROVAL_PRODUCT_CODE` Varchar(50) DEFAULT(''),
                                    `APPROVAL_DEVICE_ID` Varchar(50) DEFAULT(''),
                                    `APPROVAL_DEVICE_NO` Varchar(2) DEFAULT(''),
                                    `CANCEL_PRODUCT_CODE` Varchar(50) DEFAULT(''),
                                    `CANCEL_DEVICE_ID` Varchar(50) DEFAULT(''),
                                    `CANCEL_DEVICE_NO` Varchar(2) DEFAULT(''),
                                    `HANDWRITING` Char(1) DEFAULT('N'),
                                    `SIMPLE_TYPE` VARCHAR(16) DEFAULT (null),
                                    `SIMPLE_TYPE_SUB` VARCHAR(16) DEFAULT (null),
                                    `MULTI_VAN_USE` VARCHAR(16) DEFAULT (null),
                                    `MULTI_VAN_DIVISION` VARCHAR(16) DEFAULT (null));";

                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }
                //POS 현재 주문 결제 분할
                if (!isTableExist(sqlite, "t_order_pos_order_payment_split"))
                {
                    // PAMENT_SPLIT_SEQ is an AUTOINCREMENT key, so split rows get increasing
                    // numbers that are never reused. Declared lengths such as VARCHAR(5000) for
                    // MENU_DATA are not enforced by SQLite; longer text is stored as given.
                    string strSql = @"CREATE TABLE `t_order_pos_order_payment_split` (
                                    `PAMENT_SPLIT_SEQ`	INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                    `ORDER_NO`	CHAR(14),
                                    `PAYMENT_ID` VARCHAR(32) DEFAULT(null),
                                    `SPLIT_NO`	INTEGER,
                                    `SPLIT_TYPE`	VARCHAR(16),
                                    `STATUS`	INTEGER,
                                    `AMOUNT`	INTEGER,
                                    `MENU_DATA`	VARCHAR(5000),
                                    `SPLIT_PAYMENT_TYPE`	VARCHAR(10),
                                    `PAYMENT_CHANGE_NO`	INTEGER,
                                    `DISCOUNT_MONEY`	INTEGER,
                                    `CREATE_DATE` Datetime DEFAULT (datetime('now','localtime')),
                                    `UPDATE_DATE` Datetime DEFAULT (null),
                                    `FINTECH_TYPE` VARCHAR(16) DEFAULT(null),
                                    `FINTECH_TYPE_SUB` VARCHAR(16) DEFAULT(null),
                                    `SIMPLE_TYPE` VARCHAR(16) DEFAULT (null),
                                    `SIMPLE_TYPE_SUB` VARCHAR(16) DEFAULT (null));";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }

                //t_order_pos_order_issue_cash_receipt
                if (!isTableExist(sqlite, "t_order_pos_order_issue_cash_receipt"))
                {
                    // Same columns as the IssueCashReceipt layout tableMigrationIssueCashReceipt
                    // builds, with PAYMENT_ID in place of PAYMENT_NO; no key is declared, and the
                    // cancel fields default to null until a cancel is recorded.
                    string strSql = @"CREATE TABLE `t_order_pos_order_issue_cash_receipt` (
                                    `ORDER_NO`	CHAR(14) NOT NULL,
                                    `PAYMENT_ID` VARCHAR(32) NOT NULL,
                                    `APPROVAL_STATUS`	CHAR(1) NOT NULL,
                                    `APPROVAL_NO`	VARCHAR(12),
                                    `APPROVAL_CANCEL_NO`	VARCHAR(12) DEFAULT(null),
                                    `APPROVAL_ID_NO`	VARCHAR(32),
                                    `APPROVAL_DEAL_SEPARATION`	CHAR(1),
                                    `APPROVAL_TOTAL_AMOUNT`	INTEGER,
                                    `APPROVAL_SALE_AMOUNT`	INTEGER,
                                    `APPROVAL_TAX`	INTEGER,
                                    `APPROVAL_RAW_DATA` BLOB DEFAULT(null),
                                    `APPROVAL_CANCEL_RAW_DATA` BLOB DEFAULT(null),
                                    `APPROVAL_DATETIME`	VARCHAR(32),	
                                    `APPROVAL_CANCEL_DATETIME`	VARCHAR(32) DEFAULT(null),	
                                    `CREATE_DATE` Datetime DEFAULT (datetime('now','localtime')) ,
                                    `UPDATE_DATE` Datetime DEFAULT (null));";

                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }

                //t_order_pos_reward
                if (!this.isTableExist(sqlite, "t_order_pos_reward"))
                {
                    // Same columns and defaults as t_reward in createTables, with its own five
                    // indexes made just after it under separate names.
                    string strSql = "CREATE TABLE `t_order_pos_reward` ";
                    strSql += "( ";
                    strSql += "`approval_no` Varchar(32) NOT NULL, ";
                    strSql += "`order_no` Varchar(24) DEFAULT (null), ";
                    strSql += "`order_id` Varchar(32) DEFAULT (null), ";
                    strSql += "`payment_id` Varchar(32) DEFAULT (null), ";
                    strSql += "`phone` Varchar(32) NOT NULL, ";
                    strSql += "`action` Varchar(32) NOT NULL, ";
                    strSql += "`amount` Integer NOT NULL, ";
                    strSql += "`point` Integer NOT NULL, ";
                    strSql += "`balance` Integer DEFAULT(0), ";
                    strSql += "`origin_arppoval_no` Varchar(32) DEFAULT (null), ";
                    strSql += "`product_code` Varchar(50) NOT NULL, ";
                    strSql += "`device_id` Varchar(50) NOT NULL, ";
                    strSql += "`approval_datetime` Varchar(32) DEFAULT (null), ";
                    strSql += "`raw_data` BLOB DEFAULT(null), ";
                    strSql += "`create_date` Datetime DEFAULT (datetime('now', 'localtime')), ";
                    strSql += "`update_date` Datetime DEFAULT (null) ";
                    strSql += ")";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }
                // Each index is checked by name, so a file that has the table but only some of its
                // indexes gets just the missing ones.
                if (!this.isIndexExist(sqlite, "idx_t_order_pos_reward01"))
                {
                    string strSql = "CREATE INDEX `idx_t_order_pos_reward01` ON `t_order_pos_reward`(`phone`)";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }
                if (!this.isIndexExist(sqlite, "idx_t_order_pos_reward02"))
                {
                    string strSql = "CREATE INDEX `idx_t_order_pos_reward02` ON `t_order_pos_reward`(`order_no`)";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }
                if (!this.isIndexExist(sqlite, "idx_t_order_pos_reward03"))
                {
                    string strSql = "CREATE INDEX `idx_t_order_pos_reward03` ON `t_order_pos_reward`(`order_id`)";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }
                if (!this.isIndexExist(sqlite, "idx_t_order_pos_reward04"))
                {
                    string strSql = "CREATE INDEX `idx_t_order_pos_reward04` ON `t_order_pos_reward`(`payment_id`)";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }
                if (!this.isIndexExist(sqlite, "idx_t_order_pos_reward05"))
                {
                    string strSql = "CREATE INDEX `idx_t_order_pos_reward05` ON `t_order_pos_reward`(`approval_no`, `order_no`, `payment_id`, `action`)";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }

                // Reached only when every t_order_pos_* table and reward index is present.
                return true;
            }
            catch (Exception exe)
            {
                MELTETIX.ModooPos.App.common.Log.Error(exe);
                return false;
            }
        }

        /// <summary>
        /// Drops five tables the current schema no longer uses, each only if present, and stops at
        /// the first DROP that fails. Rows in those tables are lost. doMigration reports a failure
        /// here as the positive result 1 rather than a negative code, and returns it before any
        /// column is added.
        /// </summary>
        private bool dropTables(SQLiteConnection sqlite)
        {
            try
            {
                // Each table is looked up before its DROP, so a file that never had it, or dropped
                // it on an earlier run, passes through.
                if (this.isTableExist(sqlite, "SMS_Message"))
                {
                    string strSql = "DROP TABLE `SMS_Message`";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }
                if (this.isTableExist(sqlite, "SMS_Send"))
                {
                    string strSql = "DROP TABLE `SMS_Send`";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }
                if (this.isTableExist(sqlite, "SMS_Send_Detail"))
                {
                    string strSql = "DROP TABLE `SMS_Send_Detail`";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }
                if (this.isTableExist(sqlite, "V2_Display_Menu_Category"))
                {
                    string strSql = "DROP TABLE `V2_Display_Menu_Category`";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }
                if (this.isTableExist(sqlite, "V2_Display_Menu_Goods"))
                {
                    string strSql = "DROP TABLE `V2_Display_Menu_Goods`";
                    if (!this.isCanSQLExecute(sqlite, strSql)) return false;
                }
                return true;
            }
            catch (Exception exe)
            {
                MELTETIX.ModooPos.App.common.Log.Error(exe);
            }
            return false;
        }

        /// <summary>
        /// Builds indexes on tables createTables does not create, such as Order, V2_Order_Goods and
        /// Payment, plus a few on tables it did. doMigration runs it last because some of these
        /// indexes cover columns that alterTableOrder and alterTablePayment add in the same run,
        /// e.g. UPLOAD_SALES_DATA_FLAG and ORDER_NO_SUB. Returns 0 when every index is present, -1
        /// with a message naming the first index whose CREATE failed, or -99 with the exception
        /// text.
        /// </summary>
        private int createIndexs(SQLiteConnection sqlite, out string message)
        {
            message = string.Empty;
            try
            {
                #region <<<<<<<<<< 주문 >>>>>>>>>>

                if (!this.isIndexExist(sqlite, "idx_Order_SalesDate"))
                {
                    // ORDER is an SQL keyword, so the table name is always quoted, with backticks
                    // here and with square brackets further down; both forms name the same table.
                    // The trailing newline is only whitespace to SQLite.
                    string strSql = "CREATE INDEX `idx_Order_SalesDate` ON `Order`(`SALES_DATE`)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "주문의 판매일 인덱스 생성 마이그레이션 오류";
                        return -1;
                    }
                }

                //시재금(영업준비금)
                if (!this.isIndexExist(sqlite, "idx_t_vault_cash_sales_date"))
                {
                    // t_vault_cash exists by this point because createTables ran earlier in
                    // doMigration.
                    string strSql = "CREATE INDEX `idx_t_vault_cash_sales_date` ON `t_vault_cash`(`sales_date`)";
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "시재금(영업준비금)의 판매일 인덱스 생성 마이그레이션 오류";
                        return -1;
                    }
                }

                // UPLOAD_SALES_DATA_FLAG reaches older Order tables through alterTableOrder;
                // making the index after the alters keeps this CREATE INDEX from failing on a
                // missing column.
                if (!this.isIndexExist(sqlite, "idx_order_upload_sales_data_flag"))
                {
                    string strSql = "CREATE INDEX `idx_order_upload_sales_data_flag` ON `Order`(`UPLOAD_SALES_DATA_FLAG`)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "판매 정보를 업로드 FLAG 인덱스 생성 마이그레이션 오류";
                        return -1;
                    }
                }

                if (!this.isIndexExist(sqlite, "idx_order_upload_sales_data_date"))
                {
                    string strSql = "CREATE INDEX `idx_order_upload_sales_data_date` ON `Order`(`UPLOAD_SALES_DATA_DATE`)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "판매 정보를 업로드 시간 인덱스 생성 마이그레이션 오류";
                        return -1;
                    }
                }

                // V2_Order_Goods is not created in this class, so this index and the V2 ones after
                // it need the table to be in the file already; if it is missing, the CREATE INDEX
                // fails and the step returns -1.
                if (!this.isIndexExist(sqlite, "idx_v2_Order_Goods_name"))
                {
                    string strSql = "CREATE INDEX `idx_v2_Order_Goods_name` ON `V2_Order_Goods`(`NAME`)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "주문 상품 이름 인덱스 생성 마이그레이션 오류";
                        return -1;
                    }
                }

                // QUANTITY, PRICE and AMOUNT each get a separate single-column index, checked and
                // made one by one, so a file missing only one of them gets just that one.
                if (!this.isIndexExist(sqlite, "idx_v2_Order_Goods_quantity"))
                {
                    string strSql = "CREATE INDEX `idx_v2_Order_Goods_quantity` ON `V2_Order_Goods`(`QUANTITY`)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "주문 상품 수량 인덱스 생성 마이그레이션 오류";
                        return -1;
                    }
                }

                if (!this.isIndexExist(sqlite, "idx_v2_Order_Goods_price"))
                {
                    string strSql = "CREATE INDEX `idx_v2_Order_Goods_price` ON `V2_Order_Goods`(`PRICE`)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "주문 상품 단가 인덱스 생성 마이그레이션 오류";
                        return -1;
                    }
                }

                if (!this.isIndexExist(sqlite, "idx_v2_Order_Goods_amount"))
                {
                    string strSql = "CREATE INDEX `idx_v2_Order_Goods_amount` ON `V2_Order_Goods`(`AMOUNT`)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "주문 상품 총액 인덱스 생성 마이그레이션 오류";
                        return -1;
                    }
                }
                // The option table gets the same pair of single-column indexes on QUANTITY and
                // AMOUNT, under names of their own.
                if (!this.isIndexExist(sqlite, "idx_V2_Order_Goods_Option_quantity"))
                {
                    string strSql = "CREATE INDEX `idx_V2_Order_Goods_Option_quantity` ON `V2_Order_Goods_Option`(`QUANTITY`)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "주문 상품 옵션 수량 인덱스 생성 마이그레이션 오류";
                        return -1;
                    }
                }

                if (!this.isIndexExist(sqlite, "idx_V2_Order_Goods_Option_amount"))
                {
                    string strSql = "CREATE INDEX `idx_V2_Order_Goods_Option_amount` ON `V2_Order_Goods_Option`(`AMOUNT`)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "주문 상품 옵션 총액 인덱스 생성 마이그레이션 오류";
                        return -1;
                    }
                }

                // t_goods exists here whether it was created or rebuilt earlier in the run.
                if (!this.isIndexExist(sqlite, "idx_t_goods_goods_name"))
                {
                    string strSql = "CREATE INDEX `idx_t_goods_goods_name` ON `t_goods`(`goods_name`)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "상품 이름 인덱스 생성 마이그레이션 오류";
                        return -1;
                    }
                }

                // [Order] in square brackets is the same table as `Order` in the backtick form
                // used above.
                if (!this.isIndexExist(sqlite, "idx_Order_table_payment_method"))
                {
                    string strSql = "CREATE INDEX `idx_Order_table_payment_method` ON [Order] (`PAYMENT_METHOD`)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "주문 payment_method 인덱스 생성 마이그레이션 오류";
                        return -1;
                    }
                }

                if (!this.isIndexExist(sqlite, "idx_Order_table_order_from"))
                {
                    string strSql = "CREATE INDEX `idx_Order_table_order_from` ON [Order] (`ORDER_FROM`)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "주문 order_from 인덱스 생성 마이그레이션 오류";
                        return -1;
                    }
                }

                // ORDER_NO_SUB on Payment comes from alterTablePayment; a Payment just rebuilt by
                // tableMigrationPayment has no such column until that alter runs, which it does
                // before this step.
                if (!this.isIndexExist(sqlite, "idx_Payment_order_no_sub"))
                {
                    string strSql = "CREATE INDEX `idx_Payment_order_no_sub` ON `Payment` (`ORDER_NO_SUB`)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "결제 ORDER_NO_SUB 인덱스 생성 마이그레이션 오류";
                        return -1;
                    }
                }

                // The three t_order_address indexes overlap: each starts with order_no and adds
                // one more column, so a lookup by order_no alone can use any of them.
                if (!this.isIndexExist(sqlite, "idx_t_order_address_1"))
                {
                    string strSql = "CREATE INDEX `idx_t_order_address_1` ON `t_order_address` (`order_no`)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "주문 주소 인덱스1 생성 마이그레이션 오류";
                        return -1;
                    }
                }

                if (!this.isIndexExist(sqlite, "idx_t_order_address_2"))
                {
                    string strSql = "CREATE INDEX `idx_t_order_address_2` ON `t_order_address` (`order_no`, `order_id`)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "주문 주소 인덱스2 생성 마이그레이션 오류";
                        return -1;
                    }
                }

                if (!this.isIndexExist(sqlite, "idx_t_order_address_3"))
                {
                    string strSql = "CREATE INDEX `idx_t_order_address_3` ON `t_order_address` (`order_no`, `order_id`, `order_from`)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "주문 주소 인덱스3 생성 마이그레이션 오류";
                        return -1;
                    }
                }

                /************************************/
                //t_relaid_order : 주문 연동 테이블
                if (!this.isIndexExist(sqlite, "idx_t_relaid_order_1"))
                {
                    // Made here rather than next to the table in createTables; the check by name
                    // means a file whose table was made on an earlier run still gets the index
                    // now.
                    string strSql = "CREATE INDEX `idx_t_relaid_order_1` ON `t_relaid_order` (`sales_date`)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "주문 연동 인덱스1 생성 마이그레이션 오류";
                        return -1;
                    }
                }
                // The second index pairs order_id with product_code, in that order.
                if (!this.isIndexExist(sqlite, "idx_t_relaid_order_2"))
                {
                    string strSql = "CREATE INDEX `idx_t_relaid_order_2` ON `t_relaid_order` (`order_id`, `product_code`)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "주문 연동 인덱스2 생성 마이그레이션 오류";
                        return -1;
                    }
                }

                // NOR_ORDER_SYNC_FLAG is the last column alterTableOrder adds, and this is the
                // last index made.
                if (!this.isIndexExist(sqlite, "idx_nor_order_sync_flag"))
                {
                    string strSql = "CREATE INDEX `idx_nor_order_sync_flag` ON `Order`(`NOR_ORDER_SYNC_FLAG`)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "주문 정계 정보 FLAG 인덱스 생성 마이그레이션 오류";
                        return -1;
                    }
                }

                #endregion

                // 0 means every index exists, whether made now or on an earlier run.
                return 0;
            }
            catch (Exception exe)
            {
                // Reached when an exception other than SQLiteException escapes a check; message
                // then holds the exception text instead of an index name.
                MELTETIX.ModooPos.App.common.Log.Error(exe);
                message = exe.Message;
            }
            return -99;
        }

        /// <summary>
        /// Adds columns missing from V2_Order_Goods, one ALTER TABLE ... ADD COLUMN per column,
        /// each behind an isColumnExist check. SQLite appends each new column at the end and
        /// existing rows read its DEFAULT, so after the upgrade T_GOODS_DISPLAY_ORDER reads 0 and
        /// the status, category and ORDER_NO_SUB columns read null. Returns 0, -1 with a message on
        /// the first failed ALTER, or -99 on an exception.
        /// </summary>
        private int alterTableV2OrderGoods(SQLiteConnection sqlite, out string message)
        {
            message = string.Empty;
            try
            {
                if (!this.isColumnExist(sqlite, "V2_Order_Goods", "T_GOODS_DISPLAY_ORDER"))
                {
                    // The column name is single-quoted; SQLite takes it as the name, stores it
                    // with those quotes, and isColumnExist matches that form on the next run.
                    string strSql = "alter table [V2_Order_Goods] add column 'T_GOODS_DISPLAY_ORDER' Integer DEFAULT 0" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "주문 상품의 상품 표시순서 정보 마이그레이션 오류";
                        return -1;
                    }
                }
                // The cooking and serving status columns are checked one by one, so a table that
                // already has COOKING_STATUS only gets the ones it lacks.
                if (!this.isColumnExist(sqlite, "V2_Order_Goods", "COOKING_STATUS"))
                {
                    string strSql = "alter table [V2_Order_Goods] add column 'COOKING_STATUS' Varchar(16) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "주문의 조리상태 정보 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "V2_Order_Goods", "SERVING_STATUS"))
                {
                    string strSql = "alter table [V2_Order_Goods] add column 'SERVING_STATUS' Varchar(16) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "주문의 서빙상태 정보 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "V2_Order_Goods", "GOODS_CATEGORY_ID"))
                {
                    string strSql = "alter table [V2_Order_Goods] add column 'GOODS_CATEGORY_ID' Varchar(24) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "주문 상품의 상품 카테고리 정보 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "V2_Order_Goods", "GOODS_COOKING_STATUS"))
                {
                    string strSql = "alter table [V2_Order_Goods] add column 'GOODS_COOKING_STATUS' Varchar(16) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "주문의 주문상품의 조리상태 정보 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "V2_Order_Goods", "GOODS_SERVING_STATUS"))
                {
                    string strSql = "alter table [V2_Order_Goods] add column 'GOODS_SERVING_STATUS' Varchar(16) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "주문의 주문상품의 픽업상태 정보 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "V2_Order_Goods", "ORDER_NO_SUB"))
                {
                    string strSql = "alter table [V2_Order_Goods] add column 'ORDER_NO_SUB' Varchar(64) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "주문의 주문상품의 보조 주문번호 마이그레이션 오류";
                        return -1;
                    }
                }
                return 0;
            }
            catch (Exception exe)
            {
                MELTETIX.ModooPos.App.common.Log.Error(exe);
                message = exe.Message;
            }
            return -99;
        }

        /// <summary>
        /// Same pattern for V2_Order_Goods_Option. The second and third columns fail with -2 and -3
        /// instead of -1; doMigration only tests for a negative result, so all of them become -207.
        /// </summary>
        private int alterTableV2OrderGoodsOption(SQLiteConnection sqlite, out string message)
        {
            message = string.Empty;
            try
            {
                if (!this.isColumnExist(sqlite, "V2_Order_Goods_Option", "GOODS_OPTION_CATEGORY_ID"))
                {
                    string strSql = "alter table [V2_Order_Goods_Option] add column 'GOODS_OPTION_CATEGORY_ID' Varchar(24) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "주문 옵션 상품의 카테고리 정보 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "V2_Order_Goods_Option", "GOODS_OPTION_REQUIRED"))
                {
                    // Existing option rows read 'N' for GOODS_OPTION_REQUIRED once the column is
                    // added, rather than null.
                    string strSql = "alter table [V2_Order_Goods_Option] add column 'GOODS_OPTION_REQUIRED' CHAR(1) DEFAULT('N')" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "주문 옵션 상품의 필수항목 정보 마이그레이션 오류";
                        return -2;
                    }
                }
                // T_GOODS_OPTION_DISPLAY_ORDER defaults to 0, so older option rows all share
                // display order 0 after the upgrade.
                if (!this.isColumnExist(sqlite, "V2_Order_Goods_Option", "T_GOODS_OPTION_DISPLAY_ORDER"))
                {
                    string strSql = "alter table [V2_Order_Goods_Option] add column 'T_GOODS_OPTION_DISPLAY_ORDER' Integer DEFAULT 0" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "주문 옵션 상품의 상품 옵션 표시순서 정보 마이그레이션 오류";
                        return -3;
                    }
                }
                if (!this.isColumnExist(sqlite, "V2_Order_Goods_Option", "COOKING_STATUS"))
                {
                    string strSql = "alter table [V2_Order_Goods_Option] add column 'COOKING_STATUS' Varchar(16) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "주문의 조리상태 정보 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "V2_Order_Goods_Option", "SERVING_STATUS"))
                {
                    string strSql = "alter table [V2_Order_Goods_Option] add column 'SERVING_STATUS' Varchar(16) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "주문의 서빙상태 정보 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "V2_Order_Goods_Option", "LINK_GOODS_ID"))
                {
                    string strSql = "alter table [V2_Order_Goods_Option] add column 'LINK_GOODS_ID' Varchar(24) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "주문 옵션 상품의 연결된 상품 정보 마이그레이션 오류";
                        return -1;
                    }
                }
                return 0;
            }
            catch (Exception exe)
            {
                MELTETIX.ModooPos.App.common.Log.Error(exe);
                message = exe.Message;
            }
            return -99;
        }

        /// <summary>
        /// Only LINK_GOODS_ID is checked; a failure is returned as -1, which doMigration reports as
        /// -208.
        /// </summary>
        private int alterTableV2OrderGoodsOptionHistory(SQLiteConnection sqlite, out string message)
        {
            message = string.Empty;
            try
            {
                if (!this.isColumnExist(sqlite, "V2_Order_Goods_Option_History", "LINK_GOODS_ID"))
                {
                    string strSql = "alter table [V2_Order_Goods_Option_History] add column 'LINK_GOODS_ID' Varchar(24) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "주문 옵션 상품의 연결된 상품 정보 마이그레이션 오류";
                        return -1;
                    }
                }
                return 0;
            }
            catch (Exception exe)
            {
                MELTETIX.ModooPos.App.common.Log.Error(exe);
                message = exe.Message;
            }
            return -99;
        }

        /// <summary>
        /// Brings both the Order table and t_order_pos_order up to the current column set. Order is
        /// not created in this class, so it must already be in the file; t_order_pos_order is,
        /// because createOrderPosTables ran before this step. Each block is skipped when
        /// isColumnExist finds its column, and the first failed ALTER returns -1 with a message
        /// naming that column, which doMigration passes on as -101.
        /// </summary>
        private int alterTableOrder(SQLiteConnection sqlite, out string message)
        {
            message = string.Empty;
            try
            {
                // Backtick quoting stores the name as `ORDER_WAITING_NO` in the table's CREATE
                // text, which isColumnExist finds on the next run.
                if (!this.isColumnExist(sqlite, "Order", "ORDER_WAITING_NO"))
                {
                    string strSql = "alter table `Order` add column `ORDER_WAITING_NO` Varchar(5) DEFAULT('')" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "주문 표시번호 마이그레이션 오류";
                        return -1;
                    }
                }

                // SALES_DATE is added as CHAR(8) with '' as its default, so orders saved before
                // the column existed read an empty string, not null; idx_Order_SalesDate in
                // createIndexs covers this column.
                if (!this.isColumnExist(sqlite, "Order", "SALES_DATE"))
                {
                    string strSql = "alter table `Order` add column `SALES_DATE` CHAR(8) DEFAULT('')" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "판매일 마이그레이션 오류";
                        return -1;
                    }
                }

                // Older orders read 0 for DISCOUNT_AMOUNT after the upgrade, so sums over it see 0
                // for them rather than null.
                if (!this.isColumnExist(sqlite, "Order", "DISCOUNT_AMOUNT"))
                {
                    string strSql = "alter table `Order` add column `DISCOUNT_AMOUNT` Integer DEFAULT 0" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "할인금액 마이그레이션 오류";
                        return -1;
                    }
                }

                // PRODUCT_CODE and DEVICE_ID default to '', so orders from before the upgrade read
                // an empty string for both.
                if (!this.isColumnExist(sqlite, "Order", "PRODUCT_CODE"))
                {
                    string strSql = "alter table `Order` add column `PRODUCT_CODE` Varchar(50) DEFAULT('')" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "제품코드 마이그레이션 오류";
                        return -1;
                    }
                }

                if (!this.isColumnExist(sqlite, "Order", "DEVICE_ID"))
                {
                    string strSql = "alter table `Order` add column `DEVICE_ID` Varchar(50) DEFAULT('')" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "디바이스 ID 마이그레이션 오류";
                        return -1;
                    }
                }

                // TEXTING_PHONE and ORDER_NO_LINKED default to null, so older orders have no value
                // for either until a writer sets one.
                if (!this.isColumnExist(sqlite, "Order", "TEXTING_PHONE"))
                {
                    string strSql = "alter table `Order` add column `TEXTING_PHONE` Varchar(15) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "알림 전화번호 마이그레이션 오류";
                        return -1;
                    }
                }

                // ORDER_NO_LINKED is Varchar(32), longer than the Char(14) ORDER_NO used elsewhere
                // in this schema.
                if (!this.isColumnExist(sqlite, "Order", "ORDER_NO_LINKED"))
                {
                    string strSql = "alter table `Order` add column `ORDER_NO_LINKED` Varchar(32) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "연계된 주문 번호 마이그레이션 오류";
                        return -1;
                    }
                }


                // The store and rider memo columns default to null, so older orders have neither.
                if (!this.isColumnExist(sqlite, "Order", "ORDER_MEMO_STORE"))
                {
                    string strSql = "alter table `Order` add column `ORDER_MEMO_STORE` Varchar(200) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "매장 요청사항 마이그레이션 오류";
                        return -1;
                    }
                }

                if (!this.isColumnExist(sqlite, "Order", "ORDER_MEMO_RIDER"))
                {
                    string strSql = "alter table `Order` add column `ORDER_MEMO_RIDER` Varchar(200) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "배달 요청사항 마이그레이션 오류";
                        return -1;
                    }
                }

                if (!this.isColumnExist(sqlite, "Order", "ORDER_MEMO_RIDER"))
                {
                    string strSql = "alter table `Order` add column `ORDER_MEMO_RIDER` Varchar(200) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "배달 요청사항 마이그레이션 오류";
                        return -1;
                    }
                }

                // ORDER_NO_ORIGNAL is Varchar(14), the same length as the Char(14) ORDER_NO used
                // in the t_order_pos tables.
                if (!this.isColumnExist(sqlite, "Order", "ORDER_NO_ORIGNAL"))
                {
                    string strSql = "alter table `Order` add column `ORDER_NO_ORIGNAL` Varchar(14) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "원본 주문번호 마이그레이션 오류";
                        return -1;
                    }
                }

                if (!this.isColumnExist(sqlite, "Order", "ORDER_ACTION_MODE"))
                {
                    string strSql = "alter table `Order` add column `ORDER_ACTION_MODE` Char(1) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "주문의 동작 모드 정보 마이그레이션 오류";
                        return -1;
                    }
                }
                // From here several columns are added to [Order] with single-quoted names; the
                // stored text then shows 'COOKING_STATUS', which isColumnExist also matches.
                if (!this.isColumnExist(sqlite, "Order", "COOKING_STATUS"))
                {
                    string strSql = "alter table [Order] add column 'COOKING_STATUS' Varchar(16) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "주문의 조리상태 정보 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "Order", "SERVING_STATUS"))
                {
                    string strSql = "alter table [Order] add column 'SERVING_STATUS' Varchar(16) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "주문의 서빙상태 정보 마이그레이션 오류";
                        return -1;
                    }
                }
                // PAYMENT_STATUS joins COOKING_STATUS and SERVING_STATUS as a Varchar(16) that
                // older orders read as null.
                if (!this.isColumnExist(sqlite, "Order", "PAYMENT_STATUS"))
                {
                    string strSql = "alter table [Order] add column 'PAYMENT_STATUS' Varchar(16) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "주문의 결제상태 정보 마이그레이션 오류";
                        return -1;
                    }
                }

                if (!this.isColumnExist(sqlite, "Order", "LINKED_ORDER_INFO"))
                {
                    string strSql = "alter table [Order] add column 'LINKED_ORDER_INFO' VARCHAR(2038) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "외부에서 접수된 주문 정보 마이그레이션 오류";
                        return -1;
                    }
                }

                // UPLOAD_SALES_DATA_FLAG defaults to '' for older rows; createIndexs later indexes
                // this column and UPLOAD_SALES_DATA_DATE, which is why both must exist before that
                // step.
                if (!this.isColumnExist(sqlite, "Order", "UPLOAD_SALES_DATA_FLAG"))
                {
                    string strSql = "alter table `Order` add column `UPLOAD_SALES_DATA_FLAG` Varchar(1) DEFAULT('')" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "판매 정보 업로드 FLAG 마이그레이션 오류";
                        return -1;
                    }
                }

                if (!this.isColumnExist(sqlite, "Order", "UPLOAD_SALES_DATA_DATE"))
                {
                    string strSql = "alter table `Order` add column `UPLOAD_SALES_DATA_DATE` Datetime DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "판매 정보 업로드 시간 마이그레이션 오류";
                        return -1;
                    }
                }
                // ORDER_UUID is Varchar(32) with a null default, so orders saved before the
                // upgrade have no unique id.
                if (!this.isColumnExist(sqlite, "Order", "ORDER_UUID"))
                {
                    string strSql = "alter table `Order` add column `ORDER_UUID` Varchar(32) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "주문 unique ID 마이그레이션 오류";
                        return -1;
                    }
                }

                // MPAIDSIMPLE is a Double with a null default, so existing orders read null, not
                // 0, for the simple payment amount.
                if (!this.isColumnExist(sqlite, "Order", "MPAIDSIMPLE"))
                {
                    string strSql = "alter table `Order` add column `MPAIDSIMPLE` Double DEFAULT (null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "분할결제(간편결제) 금액 마이그레이션 오류";
                        return -1;
                    }
                }

                if (!this.isColumnExist(sqlite, "Order", "SIMPLE_TYPE"))
                {
                    string strSql = "alter table `Order` add column `SIMPLE_TYPE` VARCHAR(16) DEFAULT (null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "간편결제 타입 마이그레이션 오류";
                        return -1;
                    }
                }

                if (!this.isColumnExist(sqlite, "Order", "SIMPLE_TYPE_SUB"))
                {
                    string strSql = "alter table `Order` add column `SIMPLE_TYPE_SUB` VARCHAR(16) DEFAULT (null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "간편결제 타입 서브 마이그레이션 오류";
                        return -1;
                    }
                }

                //TABLE ACTIONS 칼럼 추가
                if (!this.isColumnExist(sqlite, "Order", "TABLE_ACTIONS"))
                {
                    // TABLE_ACTIONS holds up to a declared 512 characters of text with a null
                    // default.
                    string strSql = "alter table `Order` add column `TABLE_ACTIONS` VARCHAR(512) DEFAULT (null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "TABLE ACTIONS 마이그레이션 오류";
                        return -1;
                    }
                }

                //TABLE COLOR 칼럼 추가
                if (!this.isColumnExist(sqlite, "Order", "TABLE_COLOR"))
                {
                    // TABLE_COLOR is an INT column with a null default, so older orders have no
                    // colour value.
                    string strSql = "alter table `Order` add column `TABLE_COLOR` INT DEFAULT (null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "TABLE COLOR 마이그레이션 오류";
                        return -1;
                    }
                }

                //PAGER NO 칼럼 추가
                if (!this.isColumnExist(sqlite, "Order", "PAGER_NO"))
                {
                    // PAGER_NO is Varchar(8), null for existing orders.
                    string strSql = "alter table `Order` add column `PAGER_NO` VARCHAR(8) DEFAULT (null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "호출기 번호 마이그레이션 오류";
                        return -1;
                    }
                }

                //ORDER PAY TYPE 칼럼 추가
                if (!this.isColumnExist(sqlite, "Order", "ORDER_PAY_TYPE"))
                {
                    // ORDER_PAY_TYPE is free TEXT with a null default.
                    string strSql = "alter table `Order` add column `ORDER_PAY_TYPE` TEXT DEFAULT (null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "선결제/후결제 정보 마이그레이션 오류";
                        return -1;
                    }
                }

                //배달료 칼럼 추가
                if (!this.isColumnExist(sqlite, "Order", "BASE_DELIVERY_FEE"))
                {
                    // Both delivery fee columns are INTEGER with a null default, so older orders
                    // carry no fee in either.
                    string strSql = "alter table `Order` add column `BASE_DELIVERY_FEE` INTEGER DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "주문 기본 배달료 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "Order", "EXTRA_DELIVERY_FEE"))
                {
                    string strSql = "alter table `Order` add column `EXTRA_DELIVERY_FEE` INTEGER DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "주문 기본 배달료 마이그레이션 오류";
                        return -1;
                    }
                }
                // From here the same kinds of columns go onto t_order_pos_order. MPAIDSIMPLE and
                // the two SIMPLE_TYPE columns are already in createOrderPosTables' statement, so
                // on a file made by it these three checks find them and skip.
                if (!this.isColumnExist(sqlite, "t_order_pos_order", "MPAIDSIMPLE"))
                {
                    string strSql = "alter table `t_order_pos_order` add column `MPAIDSIMPLE` Double DEFAULT (null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "t_order_pos_order : 분할결제(간편결제) 금액 마이그레이션 오류";
                        return -1;
                    }
                }

                if (!this.isColumnExist(sqlite, "t_order_pos_order", "SIMPLE_TYPE"))
                {
                    string strSql = "alter table `t_order_pos_order` add column `SIMPLE_TYPE` VARCHAR(16) DEFAULT (null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "t_order_pos_order : 간편결제 타입 마이그레이션 오류";
                        return -1;
                    }
                }

                if (!this.isColumnExist(sqlite, "t_order_pos_order", "SIMPLE_TYPE_SUB"))
                {
                    string strSql = "alter table `t_order_pos_order` add column `SIMPLE_TYPE_SUB` VARCHAR(16) DEFAULT (null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "t_order_pos_order : 간편결제 타입 서브 마이그레이션 오류";
                        return -1;
                    }
                }

                // TABLE_ACTIONS through EXTRA_DELIVERY_FEE are not in createOrderPosTables'
                // statement, so they are added here even on a brand-new file, the first time it is
                // migrated.
                if (!this.isColumnExist(sqlite, "t_order_pos_order", "TABLE_ACTIONS"))
                {
                    string strSql = "alter table `t_order_pos_order` add column `TABLE_ACTIONS` VARCHAR(512) DEFAULT (null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "t_order_pos_order : TABLE ACTIONS 마이그레이션 오류";
                        return -1;
                    }
                }

                if (!this.isColumnExist(sqlite, "t_order_pos_order", "TABLE_COLOR"))
                {
                    string strSql = "alter table `t_order_pos_order` add column `TABLE_COLOR` INT DEFAULT (null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "t_order_pos_order : TABLE COLOR 마이그레이션 오류";
                        return -1;
                    }
                }

                if (!this.isColumnExist(sqlite, "t_order_pos_order", "PAGER_NO"))
                {
                    string strSql = "alter table `t_order_pos_order` add column `PAGER_NO` VARCHAR(8) DEFAULT (null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "t_order_pos_order : 호출기 번호 마이그레이션 오류";
                        return -1;
                    }
                }

                if (!this.isColumnExist(sqlite, "t_order_pos_order", "ORDER_PAY_TYPE"))
                {
                    string strSql = "alter table `t_order_pos_order` add column `ORDER_PAY_TYPE` TEXT DEFAULT (null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "t_order_pos_order : 선결제/후결제 정보 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "t_order_pos_order", "BASE_DELIVERY_FEE"))
                {
                    string strSql = "alter table `t_order_pos_order` add column `BASE_DELIVERY_FEE` INTEGER DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "t_order_pos_order : 주문 기본 배달료 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "t_order_pos_order", "EXTRA_DELIVERY_FEE"))
                {
                    string strSql = "alter table `t_order_pos_order` add column `EXTRA_DELIVERY_FEE` INTEGER DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "t_order_pos_order : 주문 기본 배달료 마이그레이션 오류";
                        return -1;
                    }
                }

                // Added last on Order; idx_nor_order_sync_flag in createIndexs depends on this
                // column being there.
                if (!this.isColumnExist(sqlite, "Order", "NOR_ORDER_SYNC_FLAG"))
                {
                    string strSql = "alter table `Order` add column `NOR_ORDER_SYNC_FLAG` Varchar(1) DEFAULT('')" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "주문 중계 정보 전달 FLAG 마이그레이션 오류";
                        return -1;
                    }
                }

                return 0;
            }
            catch (Exception exe)
            {
                MELTETIX.ModooPos.App.common.Log.Error(exe);
                message = exe.Message;
            }
            return -99;
        }

        /// <summary>
        /// Adds goods_set_struct to a t_goods_set that predates it; the default 'S1' matches
        /// createTables, so older sets read 'S1'. A failure maps to -201 in doMigration.
        /// </summary>
        private int alterTableTGoodsSet(SQLiteConnection sqlite, out string message)
        {
            message = string.Empty;
            try
            {
                if (!this.isColumnExist(sqlite, "t_goods_set", "goods_set_struct"))
                {
                    string strSql = "alter table `t_goods_set` add column `goods_set_struct` Char(2) DEFAULT('S1')" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "상품 세트 구조 마이그레이션 오류";
                        return -1;
                    }
                }
                return 0;
            }
            catch (Exception exe)
            {
                MELTETIX.ModooPos.App.common.Log.Error(exe);
                message = exe.Message;
            }
            return -99;
        }

        /// <summary>
        /// Adds up to seven columns that createTables already declares for new files, with the same
        /// defaults, so old and new files end up with the same t_goods_category columns. Every
        /// failure returns -1, which doMigration turns into -202.
        /// </summary>
        private int alterTableTGoodsCategory(SQLiteConnection sqlite, out string message)
        {
            message = string.Empty;
            try
            {
                if (!this.isColumnExist(sqlite, "t_goods_category", "goods_category_image_thumbnail"))
                {
                    string strSql = "alter table `t_goods_category` add column `goods_category_image_thumbnail` Varchar(500) DEFAULT('')" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "상품 카테고리 이미지 썸네일 url 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "t_goods_category", "goods_group_status"))
                {
                    string strSql = "alter table `t_goods_category` add column `goods_group_status` Varchar(10) DEFAULT('')" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "상품 카테고리 이미지 썸네일 url 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "t_goods_category", "goods_category_time_limit_flag"))
                {
                    string strSql = "alter table `t_goods_category` add column `goods_category_time_limit_flag` Char(1) DEFAULT('N')" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "상품 카테고리 이미지 썸네일 url 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "t_goods_category", "goods_category_time_limit_begin"))
                {
                    string strSql = "alter table `t_goods_category` add column `goods_category_time_limit_begin` Varchar(10) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "상품 카테고리 이미지 썸네일 url 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "t_goods_category", "goods_category_time_limit_end"))
                {
                    string strSql = "alter table `t_goods_category` add column `goods_category_time_limit_end` Varchar(10) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "상품 카테고리 이미지 썸네일 url 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "t_goods_category", "goods_category_day_limit_flag"))
                {
                    string strSql = "alter table `t_goods_category` add column `goods_category_day_limit_flag` Char(1) DEFAULT('N')" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "상품 카테고리 이미지 썸네일 url 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "t_goods_category", "goods_category_day_limit"))
                {
                    string strSql = "alter table `t_goods_category` add column `goods_category_day_limit` Varchar(50) DEFAULT('')" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "상품 카테고리 이미지 썸네일 url 마이그레이션 오류";
                        return -1;
                    }
                }
                return 0;
            }
            catch (Exception exe)
            {
                MELTETIX.ModooPos.App.common.Log.Error(exe);
                message = exe.Message;
            }
            return -99;
        }

        /// <summary>
        /// Adds columns to a t_goods that lacks them. A t_goods already keyed on two columns is not
        /// rebuilt by tableMigrationTGoods, so its missing columns come from here; a new or rebuilt
        /// t_goods already declares every column checked below and passes through unchanged. A
        /// failure maps to -203.
        /// </summary>
        private int alterTableTGoods(SQLiteConnection sqlite, out string message)
        {
            message = string.Empty;
            try
            {
                // goods_out_of_stock and goods_hide default to 'N', so every existing goods row
                // reads 'N' for both once the columns appear.
                if (!this.isColumnExist(sqlite, "t_goods", "goods_out_of_stock"))
                {
                    string strSql = "alter table `t_goods` add column `goods_out_of_stock` Char(1) DEFAULT('N')" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "상품의 일시품절 정보 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "t_goods", "goods_hide"))
                {
                    string strSql = "alter table `t_goods` add column `goods_hide` Char(1) DEFAULT('N')" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "상품의 숨기기 정보 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "t_goods", "goods_image_thumbnail"))
                {
                    string strSql = "alter table `t_goods` add column `goods_image_thumbnail` Varchar(500) DEFAULT('')" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "상품 이미지 썸네일 url 마이그레이션 오류";
                        return -1;
                    }
                }
                // The time limit flag defaults to 'N' and the begin and end values are Varchar(10)
                // text that stays null until set.
                if (!this.isColumnExist(sqlite, "t_goods", "goods_time_limit_flag"))
                {
                    string strSql = "alter table `t_goods` add column `goods_time_limit_flag` Char(1) DEFAULT('N')" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "상품 판매 시간 제한 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "t_goods", "goods_time_limit_begin"))
                {
                    string strSql = "alter table `t_goods` add column `goods_time_limit_begin` Varchar(10) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "상품 판매 시작 시간 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "t_goods", "goods_time_limit_end"))
                {
                    string strSql = "alter table `t_goods` add column `goods_time_limit_end` Varchar(10) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "상품 판매 종료 시간 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "t_goods", "goods_day_limit_flag"))
                {
                    string strSql = "alter table `t_goods` add column `goods_day_limit_flag` Char(1) DEFAULT('N')" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "요일제한 마이그레이션 오류";
                        return -1;
                    }
                }
                // goods_day_limit is Varchar(50) defaulting to '', so existing goods read an empty
                // string rather than null.
                if (!this.isColumnExist(sqlite, "t_goods", "goods_day_limit"))
                {
                    string strSql = "alter table `t_goods` add column `goods_day_limit` Varchar(50) DEFAULT('')" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "요일제한 리스트 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "t_goods", "goods_recommend_flag"))
                {
                    string strSql = "alter table `t_goods` add column `goods_recommend_flag` Char(1) DEFAULT('N')" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "추천 플래그 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "t_goods", "goods_new_flag"))
                {
                    string strSql = "alter table `t_goods` add column `goods_new_flag` Char(1) DEFAULT('N')" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "신규 플래그 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "t_goods", "goods_best_flag"))
                {
                    string strSql = "alter table `t_goods` add column `goods_best_flag` Char(1) DEFAULT('N')" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "베스트 플래그 마이그레이션 오류";
                        return -1;
                    }
                }
                // goods_star_rating is a Double defaulting to 0.
                if (!this.isColumnExist(sqlite, "t_goods", "goods_star_rating"))
                {
                    string strSql = "alter table `t_goods` add column `goods_star_rating` Double DEFAULT(0)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "별점 마이그레이션 오류";
                        return -1;
                    }
                }
                // The three class code columns are Varchar(20) with null defaults, added one at a
                // time.
                if (!this.isColumnExist(sqlite, "t_goods", "goods_first_class_code"))
                {
                    string strSql = "alter table `t_goods` add column `goods_first_class_code` Varchar(20) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "대분류 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "t_goods", "goods_second_class_code"))
                {
                    string strSql = "alter table `t_goods` add column `goods_second_class_code` Varchar(20) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "중분류 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "t_goods", "goods_third_class_code"))
                {
                    string strSql = "alter table `t_goods` add column `goods_third_class_code` Varchar(20) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "소분류 마이그레이션 오류";
                        return -1;
                    }
                }
                // The adult check and alcohol flags default to 'N' for existing goods.
                if (!this.isColumnExist(sqlite, "t_goods", "goods_check_adult_flag"))
                {
                    string strSql = "alter table `t_goods` add column `goods_check_adult_flag` Char(1) DEFAULT('N')" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "성인확인 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "t_goods", "goods_alcohol_flag"))
                {
                    string strSql = "alter table `t_goods` add column `goods_alcohol_flag` Char(1) DEFAULT('N')" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "주류 마이그레이션 오류";
                        return -1;
                    }
                }
                // goods_barcode is TEXT with a NULL default, so existing goods carry no barcode
                // until one is written.
                if (!this.isColumnExist(sqlite, "t_goods", "goods_barcode"))
                {
                    string strSql = "alter table `t_goods` add column `goods_barcode` TEXT DEFAULT NULL" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "상품 바코드 마이그레이션 오류";
                        return -1;
                    }
                }
                return 0;
            }
            catch (Exception exe)
            {
                MELTETIX.ModooPos.App.common.Log.Error(exe);
                message = exe.Message;
            }
            return -99;
        }

        /// <summary>
        /// Adds the two image columns to an older t_goods_option_category, both defaulting to ''; a
        /// failure maps to -204.
        /// </summary>
        private int alterTableTGoodsOptionCategory(SQLiteConnection sqlite, out string message)
        {
            message = string.Empty;
            try
            {
                if (!this.isColumnExist(sqlite, "t_goods_option_category", "goods_option_category_image"))
                {
                    string strSql = "alter table `t_goods_option_category` add column `goods_option_category_image` Varchar(500) DEFAULT('')" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "이미지 url 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "t_goods_option_category", "goods_option_category_image_thumbnail"))
                {
                    string strSql = "alter table `t_goods_option_category` add column `goods_option_category_image_thumbnail` Varchar(500) DEFAULT('')" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "이미지 썸네일 url 마이그레이션 오류";
                        return -1;
                    }
                }
                return 0;
            }
            catch (Exception exe)
            {
                MELTETIX.ModooPos.App.common.Log.Error(exe);
                message = exe.Message;
            }
            return -99;
        }

        /// <summary>
        /// Adds columns to an older t_goods_option; a failure maps to -205. The last two,
        /// goods_option_count_flag and goods_option_count_max, are not in createTables'
        /// t_goods_option statement, so they are added here on every file the first time it is
        /// migrated, new or old.
        /// </summary>
        private int alterTableTGoodsOption(SQLiteConnection sqlite, out string message)
        {
            message = string.Empty;
            try
            {
                if (!this.isColumnExist(sqlite, "t_goods_option", "goods_option_out_of_stock"))
                {
                    string strSql = "alter table `t_goods_option` add column `goods_option_out_of_stock` Char(1) DEFAULT('N')" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "상품옵션의 일시품절 정보 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "t_goods_option", "goods_option_hide"))
                {
                    string strSql = "alter table `t_goods_option` add column `goods_option_hide` Char(1) DEFAULT('N')" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "상품옵션의 숨기기 정보 마이그레이션 오류";
                        return -1;
                    }
                }
                // The option thumbnail defaults to null here, while the goods thumbnail column
                // defaults to ''.
                if (!this.isColumnExist(sqlite, "t_goods_option", "goods_option_image_thumbnail"))
                {
                    string strSql = "alter table `t_goods_option` add column `goods_option_image_thumbnail` Varchar(500) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "상품 옵션 이미지 썸네일 url 정보 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "t_goods_option", "goods_option_recommend_flag"))
                {
                    string strSql = "alter table `t_goods_option` add column `goods_option_recommend_flag` Char(1) DEFAULT('N')" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "추천 플래그 정보 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "t_goods_option", "goods_option_new_flag"))
                {
                    string strSql = "alter table `t_goods_option` add column `goods_option_new_flag` Char(1) DEFAULT('N')" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "신규 플래그 정보 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "t_goods_option", "goods_option_best_flag"))
                {
                    string strSql = "alter table `t_goods_option` add column `goods_option_best_flag` Char(1) DEFAULT('N')" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "베스트 플래그 정보 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "t_goods_option", "goods_option_star_rating"))
                {
                    string strSql = "alter table `t_goods_option` add column `goods_option_star_rating` Double DEFAULT(0)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "별점 정보 마이그레이션 오류";
                        return -1;
                    }
                }
                // The link flag defaults to 'N' and the linked goods id to null, so existing
                // options read as not linked.
                if (!this.isColumnExist(sqlite, "t_goods_option", "goods_option_goods_link_flag"))
                {
                    string strSql = "alter table `t_goods_option` add column `goods_option_goods_link_flag` Char(1) DEFAULT('N')" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "상품옵션을 상품으로 연결 하는지 정보 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "t_goods_option", "goods_option_goods_link_id"))
                {
                    string strSql = "alter table `t_goods_option` add column `goods_option_goods_link_id` Varchar(24) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "연결된 상품 id 정보 마이그레이션 오류";
                        return -1;
                    }
                }
                // goods_option_count_flag is TEXT defaulting to null and goods_option_count_max an
                // INTEGER defaulting to 0.
                if (!this.isColumnExist(sqlite, "t_goods_option", "goods_option_count_flag"))
                {
                    string strSql = "alter table `t_goods_option` add column `goods_option_count_flag` TEXT DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "옵션 상품 수량 사용 여부 정보 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "t_goods_option", "goods_option_count_max"))
                {
                    string strSql = "alter table `t_goods_option` add column `goods_option_count_max` INTEGER DEFAULT(0)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "옵션 상품 최대 적용 개수 정보 마이그레이션 오류";
                        return -1;
                    }
                }
                return 0;
            }
            catch (Exception exe)
            {
                MELTETIX.ModooPos.App.common.Log.Error(exe);
                message = exe.Message;
            }
            return -99;
        }

        /// <summary>
        /// Adds the discount, point, simple payment and vault cash columns to an older
        /// t_sales_close. All are Integer with default 0, so closing rows written before the
        /// upgrade read 0 for every new total and count. A failure maps to -301.
        /// </summary>
        private int alterTableTSalesClose(SQLiteConnection sqlite, out string message)
        {
            message = string.Empty;
            try
            {
                // Each amount column is followed by its count column, checked separately, so a
                // table that has only one of the pair gets the other.
                if (!this.isColumnExist(sqlite, "t_sales_close", "sales_discount_amount"))
                {
                    string strSql = "alter table `t_sales_close` add column `sales_discount_amount` Integer DEFAULT 0" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "할인 총금액 정보 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "t_sales_close", "sales_discount_count"))
                {
                    string strSql = "alter table `t_sales_close` add column `sales_discount_count` Integer DEFAULT 0" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "할인 주문 카운트 정보 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "t_sales_close", "sales_point_earn_amount"))
                {
                    string strSql = "alter table `t_sales_close` add column `sales_point_earn_amount` Integer DEFAULT 0" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "포인트적립 총합 정보 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "t_sales_close", "sales_point_earn_count"))
                {
                    string strSql = "alter table `t_sales_close` add column `sales_point_earn_count` Integer DEFAULT 0" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "포인트적립 주문 카운트 정보 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "t_sales_close", "sales_point_use_amount"))
                {
                    string strSql = "alter table `t_sales_close` add column `sales_point_use_amount` Integer DEFAULT 0" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "포인트사용 총합 정보 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "t_sales_close", "sales_point_use_count"))
                {
                    string strSql = "alter table `t_sales_close` add column `sales_point_use_count` Integer DEFAULT 0" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "포인트사용 주문 카운트 정보 마이그레이션 오류";
                        return -1;
                    }
                }

                //간편결제 추가
                if (!this.isColumnExist(sqlite, "t_sales_close", "sales_simple_amount"))
                {
                    // Simple payment totals join the other payment kinds as an amount and count
                    // pair, both 0 for older closing rows.
                    string strSql = "alter table `t_sales_close` add column `sales_simple_amount` Integer DEFAULT 0" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "정산 간편결제 총금액 정보 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "t_sales_close", "sales_simple_count"))
                {
                    string strSql = "alter table `t_sales_close` add column `sales_simple_count` Integer DEFAULT 0" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "정산 간편결제 총 주문수 마이그레이션 오류";
                        return -1;
                    }
                }
                //시재금(영업준비금)
                if (!this.isColumnExist(sqlite, "t_sales_close", "sales_vault_cash_open"))
                {
                    // The opening and closing vault cash columns exist only on t_sales_close;
                    // alterTableTSalesCloseDetail has no counterpart.
                    string strSql = "alter table `t_sales_close` add column `sales_vault_cash_open` Integer DEFAULT 0" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "영업시작시 시재금(영업준비금) 정보 마이그레이션 오류";
                        return -1;
                    }
                }

                //시재금(영업준비금)
                if (!this.isColumnExist(sqlite, "t_sales_close", "sales_vault_cash_close"))
                {
                    string strSql = "alter table `t_sales_close` add column `sales_vault_cash_close` Integer DEFAULT 0" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "영업종료시 시재금(영업준비금) 정보 마이그레이션 오류";
                        return -1;
                    }
                }
                return 0;
            }
            catch (Exception exe)
            {
                MELTETIX.ModooPos.App.common.Log.Error(exe);
                message = exe.Message;
            }
            return -99;
        }

        /// <summary>
        /// Same discount, point and simple payment columns as alterTableTSalesClose, for
        /// t_sales_close_detail, without the vault cash pair; older detail rows read 0 for each. A
        /// failure maps to -302.
        /// </summary>
        private int alterTableTSalesCloseDetail(SQLiteConnection sqlite, out string message)
        {
            message = string.Empty;
            try
            {
                if (!this.isColumnExist(sqlite, "t_sales_close_detail", "sales_discount_amount"))
                {
                    string strSql = "alter table `t_sales_close_detail` add column `sales_discount_amount` Integer DEFAULT 0" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "할인 총금액 정보 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "t_sales_close_detail", "sales_discount_count"))
                {
                    string strSql = "alter table `t_sales_close_detail` add column `sales_discount_count` Integer DEFAULT 0" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "할인 주문 카운트 정보 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "t_sales_close_detail", "sales_point_earn_amount"))
                {
                    string strSql = "alter table `t_sales_close_detail` add column `sales_point_earn_amount` Integer DEFAULT 0" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "포인트적립 총합 정보 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "t_sales_close_detail", "sales_point_earn_count"))
                {
                    string strSql = "alter table `t_sales_close_detail` add column `sales_point_earn_count` Integer DEFAULT 0" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "포인트적립 주문 카운트 정보 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "t_sales_close_detail", "sales_point_use_amount"))
                {
                    string strSql = "alter table `t_sales_close_detail` add column `sales_point_use_amount` Integer DEFAULT 0" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "포인트사용 총합 정보 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "t_sales_close_detail", "sales_point_use_count"))
                {
                    string strSql = "alter table `t_sales_close_detail` add column `sales_point_use_count` Integer DEFAULT 0" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "포인트사용 주문 카운트 정보 마이그레이션 오류";
                        return -1;
                    }
                }

                //간편결제 추가
                if (!this.isColumnExist(sqlite, "t_sales_close_detail", "sales_simple_amount"))
                {
                    string strSql = "alter table `t_sales_close_detail` add column `sales_simple_amount` Integer DEFAULT 0" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "정산 상세 간편결제 총금액 정보 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "t_sales_close_detail", "sales_simple_count"))
                {
                    string strSql = "alter table `t_sales_close_detail` add column `sales_simple_count` Integer DEFAULT 0" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "정산 상세 간편결제 총 주문수 마이그레이션 오류";
                        return -1;
                    }
                }
                return 0;
            }
            catch (Exception exe)
            {
                MELTETIX.ModooPos.App.common.Log.Error(exe);
                message = exe.Message;
            }
            return -99;
        }

        /// <summary>
        /// Customer is not created in this class; if it is missing, isColumnExist answers false,
        /// the ALTER fails, this returns -1, and doMigration returns -501.
        /// </summary>
        private int alterTableCustomer(SQLiteConnection sqlite, out string message)
        {
            message = string.Empty;
            try
            {
                if (!this.isColumnExist(sqlite, "Customer", "CUSTOMER_MEMO"))
                {
                    string strSql = "alter table `Customer` add column `CUSTOMER_MEMO` Varchar(256) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "고객 메모 마이그레이션 오류";
                        return -1;
                    }
                }
                return 0;
            }
            catch (Exception exe)
            {
                MELTETIX.ModooPos.App.common.Log.Error(exe);
                message = exe.Message;
            }
            return -99;
        }

        /// <summary>
        /// Adds columns to four tables: Payment, PaymentSplit, t_order_pos_order_payment and
        /// t_order_pos_order_payment_split. It runs after tableMigrationPayment, whose rebuilt
        /// Payment lacks ORDER_UUID, and whose rebuilt tables both lack ORDER_NO_SUB and the
        /// SIMPLE_TYPE and MULTI_VAN columns, so those are filled in here. Any failure returns -1,
        /// which doMigration turns into -601.
        /// </summary>
        private int alterTablePayment(SQLiteConnection sqlite, out string message)
        {
            message = string.Empty;
            try
            {
                // Issuer and acquirer code and name default to null; on a Payment rebuilt by
                // tableMigrationPayment all four are already declared and these checks pass.
                if (!this.isColumnExist(sqlite, "Payment", "ISSUER_CODE"))
                {
                    string strSql = "alter table `Payment` add column `ISSUER_CODE` Varchar(12) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "Payment: 발급사 코드 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "Payment", "ISSUER_NAME"))
                {
                    string strSql = "alter table `Payment` add column `ISSUER_NAME` Varchar(16) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "Payment: 발급사 이름 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "Payment", "ACQUIRER_CODE"))
                {
                    string strSql = "alter table `Payment` add column `ACQUIRER_CODE` Varchar(12) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "Payment: 매입사 코드 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "Payment", "ACQUIRER_NAME"))
                {
                    string strSql = "alter table `Payment` add column `ACQUIRER_NAME` Varchar(16) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "Payment: 매입사 이름 마이그레이션 오류";
                        return -1;
                    }
                }
                // The device columns from DEVICE_NO through CANCEL_DEVICE_NO default to '', so
                // Payment rows written before read an empty string rather than null.
                if (!this.isColumnExist(sqlite, "Payment", "DEVICE_NO"))
                {
                    string strSql = "alter table `Payment` add column `DEVICE_NO` Varchar(50) DEFAULT('')" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "Payment: 터미널 아이디 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "Payment", "DEVICE_VAN_CODE"))
                {
                    string strSql = "alter table `Payment` add column `DEVICE_VAN_CODE` Varchar(50) DEFAULT('')" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "Payment: 터미널 밴코드 마이그레이션 오류";
                        return -1;
                    }
                }

                if (!this.isColumnExist(sqlite, "Payment", "DEVICE_BUSINESS_NO"))
                {
                    string strSql = "alter table `Payment` add column `DEVICE_BUSINESS_NO` Varchar(32) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "Payment: 터미널 사업자번호 마이그레이션 오류";
                        return -1;
                    }
                }

                // The approval and cancel product code, device id and device no columns are added
                // independently, so one missing column does not affect the others.
                if (!this.isColumnExist(sqlite, "Payment", "APPROVAL_PRODUCT_CODE"))
                {
                    string strSql = "alter table `Payment` add column `APPROVAL_PRODUCT_CODE` Varchar(50) DEFAULT('')" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "Payment: APPROVAL_PRODUCT_CODE 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "Payment", "APPROVAL_DEVICE_ID"))
                {
                    string strSql = "alter table `Payment` add column `APPROVAL_DEVICE_ID` Varchar(50) DEFAULT('')" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "Payment: APPROVAL_DEVICE_ID 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "Payment", "APPROVAL_DEVICE_NO"))
                {
                    string strSql = "alter table `Payment` add column `APPROVAL_DEVICE_NO` Varchar(2) DEFAULT('')" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "Payment: APPROVAL_DEVICE_NO 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "Payment", "CANCEL_PRODUCT_CODE"))
                {
                    string strSql = "alter table `Payment` add column `CANCEL_PRODUCT_CODE` Varchar(50) DEFAULT('')" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "Payment: CANCEL_PRODUCT_CODE 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "Payment", "CANCEL_DEVICE_ID"))
                {
                    string strSql = "alter table `Payment` add column `CANCEL_DEVICE_ID` Varchar(50) DEFAULT('')" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "Payment: CANCEL_DEVICE_ID 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "Payment", "CANCEL_DEVICE_NO"))
                {
                    string strSql = "alter table `Payment` add column `CANCEL_DEVICE_NO` Varchar(2) DEFAULT('')" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "Payment: CANCEL_DEVICE_NO 마이그레이션 오류";
                        return -1;
                    }
                }
                // HANDWRITING defaults to 'N', the same default the rebuilt Payment layout uses.
                if (!this.isColumnExist(sqlite, "Payment", "HANDWRITING"))
                {
                    string strSql = "alter table `Payment` add column `HANDWRITING` Char(1) DEFAULT('N')" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "Payment: 수기입력 여부 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "Payment", "SIMPLE_TYPE"))
                {
                    string strSql = "alter table `Payment` add column `SIMPLE_TYPE` VARCHAR(16) DEFAULT (null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "간편결제 타입 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "Payment", "SIMPLE_TYPE_SUB"))
                {
                    string strSql = "alter table `Payment` add column `SIMPLE_TYPE_SUB` VARCHAR(16) DEFAULT (null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "간편결제 타입 서브 마이그레이션 오류";
                        return -1;
                    }
                }

                //멀티 VAN 결제 여부 추가
                if (!this.isColumnExist(sqlite, "Payment", "MULTI_VAN_USE"))
                {
                    // Both MULTI_VAN columns are VARCHAR(16) with null defaults.
                    string strSql = "alter table `Payment` add column `MULTI_VAN_USE` VARCHAR(16) DEFAULT (null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "멀티 VAN 결제 여부 마이그레이션 오류";
                        return -1;
                    }
                }

                //멀티VAN 결제 구분 추가
                if (!this.isColumnExist(sqlite, "Payment", "MULTI_VAN_DIVISION"))
                {
                    string strSql = "alter table `Payment` add column `MULTI_VAN_DIVISION` VARCHAR(16) DEFAULT (null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "멀티VAN 결제 구분 마이그레이션 오류";
                        return -1;
                    }
                }


                // ORDER_UUID and ORDER_NO_SUB are not in the rebuilt Payment layout, so they
                // arrive through these two checks; idx_Payment_order_no_sub in createIndexs needs
                // ORDER_NO_SUB.
                if (!this.isColumnExist(sqlite, "Payment", "ORDER_UUID"))
                {
                    string strSql = "alter table `Payment` add column `ORDER_UUID` VARCHAR(32) DEFAULT (null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "주문 UUID 마이그레이션 오류";
                        return -1;
                    }
                }

                if (!this.isColumnExist(sqlite, "Payment", "ORDER_NO_SUB"))
                {
                    string strSql = "alter table `Payment` add column `ORDER_NO_SUB` VARCHAR(64) DEFAULT (null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "보조 주문번호 마이그레이션 오류";
                        return -1;
                    }
                }

                // PaymentSplit is not created in this class; these three checks need it to be
                // present in the file, otherwise the first ALTER fails and the step returns -1.
                if (!this.isColumnExist(sqlite, "PaymentSplit", "PAYMENT_ID"))
                {
                    string strSql = "alter table `PaymentSplit` add column `PAYMENT_ID` VARCHAR(32) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "분할결제 결제ID 마이그레이션 오류";
                        return -1;
                    }
                }

                if (!this.isColumnExist(sqlite, "PaymentSplit", "SIMPLE_TYPE"))
                {
                    string strSql = "alter table `PaymentSplit` add column `SIMPLE_TYPE` VARCHAR(16) DEFAULT (null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "분할결제 간편결제 타입 마이그레이션 오류";
                        return -1;
                    }
                }

                if (!this.isColumnExist(sqlite, "PaymentSplit", "SIMPLE_TYPE_SUB"))
                {
                    string strSql = "alter table `PaymentSplit` add column `SIMPLE_TYPE_SUB` VARCHAR(16) DEFAULT (null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "분할결제 간편결제 타입 서브 마이그레이션 오류";
                        return -1;
                    }
                }


                // t_order_pos_order_payment exists by now, made by createOrderPosTables or rebuilt
                // by tableMigrationPayment; on a rebuilt one DEVICE_BUSINESS_NO and ORDER_UUID are
                // already present and only the remaining columns are added.
                if (!this.isColumnExist(sqlite, "t_order_pos_order_payment", "DEVICE_BUSINESS_NO"))
                {
                    string strSql = "alter table `t_order_pos_order_payment` add column `DEVICE_BUSINESS_NO` Varchar(32) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "t_order_pos_order_payment: 터미널 사업자번호 마이그레이션 오류";
                        return -1;
                    }
                }

                if (!this.isColumnExist(sqlite, "t_order_pos_order_payment", "SIMPLE_TYPE"))
                {
                    string strSql = "alter table `t_order_pos_order_payment` add column `SIMPLE_TYPE` VARCHAR(16) DEFAULT (null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "t_order_pos_order_payment : 간편결제 타입 마이그레이션 오류";
                        return -1;
                    }
                }

                if (!this.isColumnExist(sqlite, "t_order_pos_order_payment", "SIMPLE_TYPE_SUB"))
                {
                    string strSql = "alter table `t_order_pos_order_payment` add column `SIMPLE_TYPE_SUB` VARCHAR(16) DEFAULT (null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "t_order_pos_order_payment : 간편결제 타입 서브 마이그레이션 오류";
                        return -1;
                    }
                }

                if (!this.isColumnExist(sqlite, "t_order_pos_order_payment", "MULTI_VAN_USE"))
                {
                    string strSql = "alter table `t_order_pos_order_payment` add column `MULTI_VAN_USE` VARCHAR(16) DEFAULT (null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "t_order_pos_order_payment : 멀티 VAN 결제 여부 마이그레이션 오류";
                        return -1;
                    }
                }

                if (!this.isColumnExist(sqlite, "t_order_pos_order_payment", "MULTI_VAN_DIVISION"))
                {
                    string strSql = "alter table `t_order_pos_order_payment` add column `MULTI_VAN_DIVISION` VARCHAR(16) DEFAULT (null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "t_order_pos_order_payment : 멀티VAN 결제 구분 마이그레이션 오류";
                        return -1;
                    }
                }

                if (!this.isColumnExist(sqlite, "t_order_pos_order_payment", "ORDER_UUID"))
                {
                    string strSql = "alter table `t_order_pos_order_payment` add column `ORDER_UUID` VARCHAR(32) DEFAULT (null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "t_order_pos_order_payment : 주문 unique ID 마이그레이션 오류";
                        return -1;
                    }
                }

                if (!this.isColumnExist(sqlite, "t_order_pos_order_payment", "ORDER_NO_SUB"))
                {
                    string strSql = "alter table `t_order_pos_order_payment` add column `ORDER_NO_SUB` VARCHAR(64) DEFAULT (null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "t_order_pos_order_payment : 보조 주문번호 마이그레이션 오류";
                        return -1;
                    }
                }

                // t_order_pos_order_payment_split from createOrderPosTables already declares these
                // three columns, so these checks only add them to a table that predates them.
                if (!this.isColumnExist(sqlite, "t_order_pos_order_payment_split", "PAYMENT_ID"))
                {
                    string strSql = "alter table `t_order_pos_order_payment_split` add column `PAYMENT_ID` VARCHAR(32) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "t_order_pos_order_payment_split : 분할결제 결제ID 마이그레이션 오류";
                        return -1;
                    }
                }

                if (!this.isColumnExist(sqlite, "t_order_pos_order_payment_split", "SIMPLE_TYPE"))
                {
                    string strSql = "alter table `t_order_pos_order_payment_split` add column `SIMPLE_TYPE` VARCHAR(16) DEFAULT (null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "t_order_pos_order_payment_split : 간편결제 타입 마이그레이션 오류";
                        return -1;
                    }
                }

                if (!this.isColumnExist(sqlite, "t_order_pos_order_payment_split", "SIMPLE_TYPE_SUB"))
                {
                    string strSql = "alter table `t_order_pos_order_payment_split` add column `SIMPLE_TYPE_SUB` VARCHAR(16) DEFAULT (null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "t_order_pos_order_payment_split : 간편결제 타입 서브 마이그레이션 오류";
                        return -1;
                    }
                }
                return 0;
            }
            catch (Exception exe)
            {
                MELTETIX.ModooPos.App.common.Log.Error(exe);
                message = exe.Message;
            }
            return -99;
        }

        /// <summary>
        /// Adds delivery_status and extra_info_json to an older t_order_address; both are TEXT with
        /// NULL defaults. A failure maps to -701.
        /// </summary>
        private int alterTableOrderAddress(SQLiteConnection sqlite, out string message)
        {
            message = string.Empty;
            try
            {
                if (!this.isColumnExist(sqlite, "t_order_address", "delivery_status"))
                {
                    string strSql = "alter table `t_order_address` add column `delivery_status` TEXT DEFAULT NULL" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "배달주소 배달상태 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "t_order_address", "extra_info_json"))
                {
                    string strSql = "alter table `t_order_address` add column `extra_info_json` TEXT DEFAULT NULL" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "배달주소 부가정보 마이그레이션 오류";
                        return -1;
                    }
                }
                return 0;
            }
            catch (Exception exe)
            {
                MELTETIX.ModooPos.App.common.Log.Error(exe);
                message = exe.Message;
            }
            return -99;
        }

        /// <summary>
        /// Adds notice_count, starting at 0 for existing rows, to an older t_relaid_order; a
        /// failure maps to -711.
        /// </summary>
        private int alterTableRelaidOrder(SQLiteConnection sqlite, out string message)
        {
            message = string.Empty;
            try
            {

                if (!isColumnExist(sqlite, "t_relaid_order", "notice_count"))
                {
                    string strSql = "alter table `t_relaid_order` add column `notice_count` INTEGER DEFAULT 0" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "주문 연동 알림 수 마이그레이션 오류";
                        return -1;
                    }
                }
                return 0;
            }
            catch (Exception exe)
            {
                MELTETIX.ModooPos.App.common.Log.Error(exe);
                message = exe.Message;
            }
            return -99;
        }

        private int alterTableOrderPosOrder(SQLiteConnection sqlite, out string message)
        {
            message = string.Empty;
            try
            {
                return 0;
            }
            catch (Exception exe)
            {
                MELTETIX.ModooPos.App.common.Log.Error(exe);
                message = exe.Message;
            }
            return -99;
        }

        /// <summary>
        /// Adds GOODS_SERVING_STATUS and ORDER_NO_SUB to a t_order_pos_order_goods that predates
        /// them; a table made by createOrderPosTables already has both. A failure maps to -1102.
        /// </summary>
        private int alterTableOrderPosOrderGoods(SQLiteConnection sqlite, out string message)
        {
            message = string.Empty;
            try
            {
                if (!this.isColumnExist(sqlite, "t_order_pos_order_goods", "GOODS_SERVING_STATUS"))
                {
                    string strSql = "alter table `t_order_pos_order_goods` add column 'GOODS_SERVING_STATUS' Varchar(16) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "t_order_pos_order_goods : 주문의 주문상품의 픽업상태 정보 마이그레이션 오류";
                        return -1;
                    }
                }
                if (!this.isColumnExist(sqlite, "t_order_pos_order_goods", "ORDER_NO_SUB"))
                {
                    string strSql = "alter table `t_order_pos_order_goods` add column 'ORDER_NO_SUB' Varchar(64) DEFAULT(null)" + Environment.NewLine;
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "t_order_pos_order_goods : 주문의 주문상품의 보조 주문번호 마이그레이션 오류";
                        return -1;
                    }
                }
                return 0;
            }
            catch (Exception exe)
            {
                MELTETIX.ModooPos.App.common.Log.Error(exe);
                message = exe.Message;
            }
            return -99;
        }

        private int alterTableOrderPosOrderGoodsHistory(SQLiteConnection sqlite, out string message)
        {
            message = string.Empty;
            try
            {
                return 0;
            }
            catch (Exception exe)
            {
                MELTETIX.ModooPos.App.common.Log.Error(exe);
                message = exe.Message;
            }
            return -99;
        }

        private int alterTableOrderPosOrderGoodsOption(SQLiteConnection sqlite, out string message)
        {
            message = string.Empty;
            try
            {
                return 0;
            }
            catch (Exception exe)
            {
                MELTETIX.ModooPos.App.common.Log.Error(exe);
                message = exe.Message;
            }
            return -99;
        }

        private int alterTableOrderPosOrderGoodsOptionHistory(SQLiteConnection sqlite, out string message)
        {
            message = string.Empty;
            try
            {
                return 0;
            }
            catch (Exception exe)
            {
                MELTETIX.ModooPos.App.common.Log.Error(exe);
                message = exe.Message;
            }
            return -99;
        }

        private int alterTableOrderPosPayment(SQLiteConnection sqlite, out string message)
        {
            message = string.Empty;
            try
            {
                return 0;
            }
            catch (Exception exe)
            {
                MELTETIX.ModooPos.App.common.Log.Error(exe);
                message = exe.Message;
            }
            return -99;
        }

        private int alterTableOrderPosPaymentSplit(SQLiteConnection sqlite, out string message)
        {
            message = string.Empty;
            try
            {
                return 0;
            }
            catch (Exception exe)
            {
                MELTETIX.ModooPos.App.common.Log.Error(exe);
                message = exe.Message;
            }
            return -99;
        }

        private int alterTableOrderPosIssueCashReceipt(SQLiteConnection sqlite, out string message)
        {
            message = string.Empty;
            try
            {
                return 0;
            }
            catch (Exception exe)
            {
                MELTETIX.ModooPos.App.common.Log.Error(exe);
                message = exe.Message;
            }
            return -99;
        }

        /// <summary>
        /// Rebuilds an existing t_goods whose primary key has fewer than two columns into the
        /// layout of getQeryTgoodsCreateTable, keeping its rows. Returns 1 when nothing needs
        /// doing, which covers a missing table and one already keyed on two columns; 0 after a
        /// rebuild; -99 after any exception. getPKCount's -1 for a failed read is also below 2, so
        /// an existing table whose key could not be read is rebuilt as well.
        /// </summary>
        private int tableMigrationTGoods(SQLiteConnection sqlite, out string message)
        {
            message = string.Empty;
            try
            {
                // Read before the existence test, so for a file without t_goods getPKCount returns
                // 0 and the table test then sends the method to its return of 1.
                int iPkCount = getPKCount(sqlite, "t_goods");
                if (iPkCount < 2 && isTableExist(sqlite, "t_goods"))
                {
                    using (var command = new SQLiteCommand(sqlite))
                    using (var transaction = sqlite.BeginTransaction())
                    {
                        // Column names are read from the old t_goods before the rename, each in
                        // backticks. The INSERT names exactly these columns and SELECT * gives the
                        // backup's columns in the same order, so each value lands in the column of
                        // the same name; an old table with goods_id, goods_name and goods_price
                        // fills just those three, and every column it lacks takes its default from
                        // the new statement.
                        string columns = this.getQueryColumnNames(getColumnNames(_sqlite, "t_goods", "`", "`"));

                        // Renaming first frees the name so the shared statement can create t_goods
                        // anew; SQLite moves the old table's indexes onto t_goods_backup with the
                        // rename, and they are removed with its DROP below, which is why
                        // createTables makes idx_t_goods again later.
                        command.CommandText = "ALTER TABLE t_goods RENAME TO t_goods_backup;";
                        command.ExecuteNonQuery();
                        command.CommandText = getQeryTgoodsCreateTable();
                        command.ExecuteNonQuery();
                        // Rows that clash on the new composite key make this INSERT throw. The
                        // transaction is then rolled back, so t_goods keeps its old layout and
                        // rows. The catch returns -99.
                        command.CommandText = "INSERT INTO t_goods(" + columns + ")SELECT * FROM t_goods_backup;";
                        command.ExecuteNonQuery();
                        command.CommandText = "DROP TABLE t_goods_backup;";
                        command.ExecuteNonQuery();
                        transaction.Commit();

                        //optimize
                        command.CommandText = "PRAGMA optimize;";
                        command.ExecuteNonQuery();

                    }
                    return 0;
                }
                else
                {
                    // doMigration only stops on a negative result, so 1 and 0 both let the run
                    // continue.
                    return 1; //get out
                }
            }
            catch (Exception exe)
            {
                // Any failure inside the using blocks reaches here after the uncommitted
                // transaction has been disposed, and message takes the exception text.
                MELTETIX.ModooPos.App.common.Log.Error(exe);
                message = exe.Message;
            }
            return -99;
        }

        /// <summary>
        /// Rebuilds IssueCashReceipt when it has no PAYMENT_ID column, copying every row with
        /// PAYMENT_NO renamed to PAYMENT_ID, and keeps the old table as IssueCashReceipt_old rather
        /// than dropping it. The script reads IssueCashReceipt and its PAYMENT_NO column, so the
        /// table must be present in that older shape whenever the check finds no PAYMENT_ID.
        /// Returns 0 when the column exists or the rebuild ran, -1 when a statement failed, -99 on
        /// another exception.
        /// </summary>
        private int tableMigrationIssueCashReceipt(SQLiteConnection sqlite, out string message)
        {
            message = string.Empty;

            try
            {
                // The new layout declares `PAYMENT_ID` in backticks, so after a successful rebuild
                // this check finds it and the script never runs again.
                if (!isColumnExist(sqlite, "IssueCashReceipt", "PAYMENT_ID"))
                {
                    //임시 테이블 생성
                    string strSql = @"DROP TABLE IF EXISTS `IssueCashReceipt_V2`;
                                    CREATE TABLE `IssueCashReceipt_V2`
                                    (
                                    `ORDER_NO`	CHAR(14) NOT NULL,
                                    `PAYMENT_ID`	VARCHAR(32) NOT NULL,
                                    `APPROVAL_STATUS`	CHAR(1) NOT NULL,
                                    `APPROVAL_NO`	VARCHAR(12),
                                    `APPROVAL_CANCEL_NO`	VARCHAR(12) DEFAULT(null),
                                    `APPROVAL_ID_NO`	VARCHAR(32),
                                    `APPROVAL_DEAL_SEPARATION`	CHAR(1),
                                    `APPROVAL_TOTAL_AMOUNT`	INTEGER,
                                    `APPROVAL_SALE_AMOUNT`	INTEGER,
                                    `APPROVAL_TAX`	INTEGER,
                                    `APPROVAL_RAW_DATA` BLOB DEFAULT(null),
                                    `APPROVAL_CANCEL_RAW_DATA` BLOB DEFAULT(null),
                                    `APPROVAL_DATETIME`	VARCHAR(32),	
                                    `APPROVAL_CANCEL_DATETIME`	VARCHAR(32) DEFAULT(null),	
                                    `CREATE_DATE` Datetime DEFAULT (datetime('now','localtime')) ,
                                    `UPDATE_DATE` Datetime DEFAULT (null)
                                    );
                                    INSERT INTO `IssueCashReceipt_V2`(`ORDER_NO`, `PAYMENT_ID`, `APPROVAL_STATUS`, `APPROVAL_NO`, `APPROVAL_CANCEL_NO`, `APPROVAL_ID_NO`, `APPROVAL_DEAL_SEPARATION`, `APPROVAL_TOTAL_AMOUNT`, `APPROVAL_SALE_AMOUNT`, `APPROVAL_TAX`, `APPROVAL_RAW_DATA`, `APPROVAL_CANCEL_RAW_DATA`, `APPROVAL_DATETIME`, `APPROVAL_CANCEL_DATETIME`, `CREATE_DATE`, `UPDATE_DATE`)
                                    SELECT `ORDER_NO`, `PAYMENT_NO` as `PAYMENT_ID`, `APPROVAL_STATUS`, `APPROVAL_NO`, `APPROVAL_CANCEL_NO`, `APPROVAL_ID_NO`, `APPROVAL_DEAL_SEPARATION`, `APPROVAL_TOTAL_AMOUNT`, `APPROVAL_SALE_AMOUNT`, `APPROVAL_TAX`, `APPROVAL_RAW_DATA`, `APPROVAL_CANCEL_RAW_DATA`, `APPROVAL_DATETIME`, `APPROVAL_CANCEL_DATETIME`, `CREATE_DATE`, `UPDATE_DATE`
                                    FROM `IssueCashReceipt`;
                                    ALTER TABLE `IssueCashReceipt` RENAME TO `IssueCashReceipt_old`;
                                    ALTER TABLE `IssueCashReceipt_V2` RENAME TO `IssueCashReceipt`;
                                    PRAGMA optimize;";

                    // The script runs statement by statement without a transaction. Its leading
                    // DROP TABLE IF EXISTS clears a copy table that a stopped run may have left,
                    // so a retry that stopped before the renames starts clean.
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "IssueCashReceipt: 마이그레이션 오류";
                        return -1;
                    }
                }

                return 0; //results OK / not need
            }
            catch (Exception exe)
            {
                MELTETIX.ModooPos.App.common.Log.Error(exe);
                message = exe.Message;
            }
            return -99;
        }

        /// <summary>
        /// Rebuilds Payment, and t_order_pos_order_payment when present, into layouts built around
        /// a PAYMENT_ID column, copying PAYMENT_NO into it and keeping each old table under an _old
        /// name. Payment has no existence check, so it must be present in the PAYMENT_NO shape when
        /// its PAYMENT_ID check fails; t_order_pos_order_payment is skipped when absent, since
        /// createOrderPosTables runs later and makes it with PAYMENT_ID. Returns 0 when done or not
        /// needed, -1 on a failed script, -99 otherwise.
        /// </summary>
        private int tableMigrationPayment(SQLiteConnection sqlite, out string message)
        {
            message = string.Empty;
            try
            {
                //PAYMENT 테이블 처리
                if (!isColumnExist(sqlite, "Payment", "PAYMENT_ID"))
                {
                    // Order of the script: drop any leftover Payment_V2, create it, copy the rows,
                    // rename Payment to Payment_old, rename Payment_V2 to Payment, then optimize.
                    // DEVICE_BUSINESS_NO is declared but not in the copy lists, so copied rows
                    // read null there.
                    string strSql = @"DROP TABLE IF EXISTS `Payment_V2`;
                                    CREATE TABLE `Payment_V2`
                                    (
                                    `PAYMENT_ID` VARCHAR(32) NOT NULL,
                                    `ORDER_NO` CHAR(14),
                                    `PAYMENT_CHANGE_NO`	INTEGER,
                                    `DEAL_DATE`	VARCHAR(16),
                                    `APPROVAL_TYPE`	INTEGER,
                                    `APPROVAL_CHANGE_TYPE`	INTEGER,
                                    `APPROVAL_NO`	VARCHAR(12),
                                    `APPROVAL_AMOUNT`	VARCHAR(12),
                                    `APPROVAL_COMPANY_NAME`	VARCHAR(16),
                                    `APPROVAL_MONTH`	INTEGER,
                                    `APPROVAL_CARD_NO`	VARCHAR(23),
                                    `APPROVAL_CASH_DEAL_SEPARATION`	CHAR(1),
                                    `APPROVAL_TAX`	VARCHAR(12),
                                    `CREATE_DATE`	Datetime DEFAULT (datetime('now', 'localtime')),
                                    `UPDATE_DATE`	Datetime DEFAULT (null),
                                    `APPROVAL_NONE_TAX_AMOUNT`	INTEGER,
                                    `APPROVAL_RAW_DATA`	BLOB DEFAULT (null),
                                    `APPROVAL_CANCEL_RAW_DATA`	BLOB DEFAULT (null),
                                    `FINTECH_TYPE`	VARCHAR(16) DEFAULT (null),
                                    `FINTECH_TYPE_SUB`	VARCHAR(16) DEFAULT (null),
                                    `ISSUER_CODE`	Varchar(12) DEFAULT (null),
                                    `ISSUER_NAME`	Varchar(16) DEFAULT (null),
                                    `ACQUIRER_CODE`	Varchar(12) DEFAULT (null),
                                    `ACQUIRER_NAME`	Varchar(16) DEFAULT (null),
                                    `DEVICE_NO`	Varchar(50) DEFAULT (''),
                                    `DEVICE_VAN_CODE`	Varchar(50) DEFAULT (''),
                                    `DEVICE_BUSINESS_NO`	Varchar(32) DEFAULT (null),
                                    `APPROVAL_PRODUCT_CODE`	Varchar(50) DEFAULT (''),
                                    `APPROVAL_DEVICE_ID`	Varchar(50) DEFAULT (''),
                                    `APPROVAL_DEVICE_NO`	Varchar(2) DEFAULT (''),
                                    `CANCEL_PRODUCT_CODE`	Varchar(50) DEFAULT (''),
                                    `CANCEL_DEVICE_ID`	Varchar(50) DEFAULT (''),
                                    `CANCEL_DEVICE_NO`	Varchar(2) DEFAULT (''),
                                    `HANDWRITING`	Char(1) DEFAULT ('N')
                                    );
                                    INSERT INTO `Payment_V2`(`PAYMENT_ID`, `ORDER_NO`, `PAYMENT_CHANGE_NO`, `DEAL_DATE`, `APPROVAL_TYPE`, `APPROVAL_CHANGE_TYPE`, `APPROVAL_NO`, `APPROVAL_AMOUNT`, `APPROVAL_COMPANY_NAME`, `APPROVAL_MONTH`, `APPROVAL_CARD_NO`, `APPROVAL_CASH_DEAL_SEPARATION`, `APPROVAL_TAX`, `CREATE_DATE`, `UPDATE_DATE`, `APPROVAL_NONE_TAX_AMOUNT`, `APPROVAL_RAW_DATA`, `APPROVAL_CANCEL_RAW_DATA`, `FINTECH_TYPE`, `FINTECH_TYPE_SUB`, `ISSUER_CODE`, `ISSUER_NAME`, `ACQUIRER_CODE`, `ACQUIRER_NAME`, `DEVICE_NO`, `DEVICE_VAN_CODE`, `APPROVAL_PRODUCT_CODE`, `APPROVAL_DEVICE_ID`, `APPROVAL_DEVICE_NO`, `CANCEL_PRODUCT_CODE`, `CANCEL_DEVICE_ID`, `CANCEL_DEVICE_NO`, `HANDWRITING`)
                                    SELECT `PAYMENT_NO` as `PAYMENT_ID`, `ORDER_NO`, `PAYMENT_CHANGE_NO`, `DEAL_DATE`, `APPROVAL_TYPE`, `APPROVAL_CHANGE_TYPE`, `APPROVAL_NO`, `APPROVAL_AMOUNT`, `APPROVAL_COMPANY_NAME`, `APPROVAL_MONTH`, `APPROVAL_CARD_NO`, `APPROVAL_CASH_DEAL_SEPARATION`, `APPROVAL_TAX`, `CREATE_DATE`, `UPDATE_DATE`, `APPROVAL_NONE_TAX_AMOUNT`, `APPROVAL_RAW_DATA`, `APPROVAL_CANCEL_RAW_DATA`, `FINTECH_TYPE`, `FINTECH_TYPE_SUB`, `ISSUER_CODE`, `ISSUER_NAME`, `ACQUIRER_CODE`, `ACQUIRER_NAME`, `DEVICE_NO`, `DEVICE_VAN_CODE`, `APPROVAL_PRODUCT_CODE`, `APPROVAL_DEVICE_ID`, `APPROVAL_DEVICE_NO`, `CANCEL_PRODUCT_CODE`, `CANCEL_DEVICE_ID`, `CANCEL_DEVICE_NO`, `HANDWRITING`
                                    FROM `Payment`;
                                    ALTER TABLE `Payment` RENAME TO `Payment_old`;
                                    ALTER TABLE `Payment_V2` RENAME TO `Payment`;
                                    PRAGMA optimize;";
                    // Read before the script runs, so the list reflects the old Payment; the loop
                    // below prunes the copy lists against it.
                    List<string> oldColumns = getColumnNames(sqlite, "Payment", "`", "`");
                    // Each name is removed as ", `NAME`", which appears only in the INSERT column
                    // list and the SELECT list, never in the CREATE part where names follow a line
                    // break. Both lists lose the same entry and stay aligned: an old Payment
                    // without HANDWRITING goes from 33 copied columns to 32 on each side, and the
                    // new HANDWRITING reads 'N'. The leading backtick keeps DEVICE_NO from
                    // matching inside `APPROVAL_DEVICE_NO`.
                    foreach (string column in new[] { "ISSUER_CODE", "ISSUER_NAME", "ACQUIRER_CODE", "ACQUIRER_NAME", "DEVICE_NO", "DEVICE_VAN_CODE", "APPROVAL_PRODUCT_CODE", "APPROVAL_DEVICE_ID", "APPROVAL_DEVICE_NO", "CANCEL_PRODUCT_CODE", "CANCEL_DEVICE_ID", "CANCEL_DEVICE_NO", "HANDWRITING" })
                    {
                        // A column the old table lacks is left out of the copy and takes its default.
                        if (!oldColumns.Contains("`" + column + "`")) strSql = strSql.Replace(", `" + column + "`", "");
                    }
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "Payment 마이그레이션 오류";
                        return -1;
                    }
                }
                // This copy is not pruned the way Payment's is, so an existing
                // t_order_pos_order_payment without PAYMENT_ID must hold every listed column.
                // ORDER_UUID is declared in the new layout but not copied, so moved rows read null
                // there.
                if (isTableExist(sqlite, "t_order_pos_order_payment") && !isColumnExist(sqlite, "t_order_pos_order_payment", "PAYMENT_ID"))
                {
                    //임시 테이블 생성
                    string strSql = @"DROP TABLE IF EXISTS `t_order_pos_order_payment_V2`;
                                    CREATE TABLE `t_order_pos_order_payment_V2`
                                    (
                                    `PAYMENT_ID` VARCHAR(32) NOT NULL,
                                    `ORDER_NO` CHAR(14),
                                    `ORDER_UUID` VARCHAR(32) DEFAULT (null),
                                    `PAYMENT_CHANGE_NO`	INTEGER,
                                    `DEAL_DATE`	VARCHAR(16),
                                    `APPROVAL_TYPE`	INTEGER,
                                    `APPROVAL_CHANGE_TYPE`	INTEGER,
                                    `APPROVAL_NO`	VARCHAR(12),
                                    `APPROVAL_AMOUNT`	VARCHAR(12),
                                    `APPROVAL_COMPANY_NAME`	VARCHAR(16),
                                    `APPROVAL_MONTH`	INTEGER,
                                    `APPROVAL_CARD_NO`	VARCHAR(23),
                                    `APPROVAL_CASH_DEAL_SEPARATION`	CHAR(1),
                                    `APPROVAL_TAX`	VARCHAR(12),
                                    `CREATE_DATE`	Datetime DEFAULT (datetime('now', 'localtime')),
                                    `UPDATE_DATE`	Datetime DEFAULT (null),
                                    `APPROVAL_NONE_TAX_AMOUNT`	INTEGER,
                                    `APPROVAL_RAW_DATA`	BLOB DEFAULT (null),
                                    `APPROVAL_CANCEL_RAW_DATA`	BLOB DEFAULT (null),
                                    `FINTECH_TYPE`	VARCHAR(16) DEFAULT (null),
                                    `FINTECH_TYPE_SUB`	VARCHAR(16) DEFAULT (null),
                                    `ISSUER_CODE`	Varchar(12) DEFAULT (null),
                                    `ISSUER_NAME`	Varchar(16) DEFAULT (null),
                                    `ACQUIRER_CODE`	Varchar(12) DEFAULT (null),
                                    `ACQUIRER_NAME`	Varchar(16) DEFAULT (null),
                                    `DEVICE_NO`	Varchar(50) DEFAULT (''),
                                    `DEVICE_VAN_CODE`	Varchar(50) DEFAULT (''),
                                    `DEVICE_BUSINESS_NO`	Varchar(32) DEFAULT (null),
                                    `APPROVAL_PRODUCT_CODE`	Varchar(50) DEFAULT (''),
                                    `APPROVAL_DEVICE_ID`	Varchar(50) DEFAULT (''),
                                    `APPROVAL_DEVICE_NO`	Varchar(2) DEFAULT (''),
                                    `CANCEL_PRODUCT_CODE`	Varchar(50) DEFAULT (''),
                                    `CANCEL_DEVICE_ID`	Varchar(50) DEFAULT (''),
                                    `CANCEL_DEVICE_NO`	Varchar(2) DEFAULT (''),
                                    `HANDWRITING`	Char(1) DEFAULT ('N')
                                    );
                                    INSERT INTO `t_order_pos_order_payment_V2`(`PAYMENT_ID`, `ORDER_NO`, `PAYMENT_CHANGE_NO`, `DEAL_DATE`, `APPROVAL_TYPE`, `APPROVAL_CHANGE_TYPE`, `APPROVAL_NO`, `APPROVAL_AMOUNT`, `APPROVAL_COMPANY_NAME`, `APPROVAL_MONTH`, `APPROVAL_CARD_NO`, `APPROVAL_CASH_DEAL_SEPARATION`, `APPROVAL_TAX`, `CREATE_DATE`, `UPDATE_DATE`, `APPROVAL_NONE_TAX_AMOUNT`, `APPROVAL_RAW_DATA`, `APPROVAL_CANCEL_RAW_DATA`, `FINTECH_TYPE`, `FINTECH_TYPE_SUB`, `ISSUER_CODE`, `ISSUER_NAME`, `ACQUIRER_CODE`, `ACQUIRER_NAME`, `DEVICE_NO`, `DEVICE_VAN_CODE`, `APPROVAL_PRODUCT_CODE`, `APPROVAL_DEVICE_ID`, `APPROVAL_DEVICE_NO`, `CANCEL_PRODUCT_CODE`, `CANCEL_DEVICE_ID`, `CANCEL_DEVICE_NO`, `HANDWRITING`)
                                    SELECT `PAYMENT_NO` as `PAYMENT_ID`, `ORDER_NO`, `PAYMENT_CHANGE_NO`, `DEAL_DATE`, `APPROVAL_TYPE`, `APPROVAL_CHANGE_TYPE`, `APPROVAL_NO`, `APPROVAL_AMOUNT`, `APPROVAL_COMPANY_NAME`, `APPROVAL_MONTH`, `APPROVAL_CARD_NO`, `APPROVAL_CASH_DEAL_SEPARATION`, `APPROVAL_TAX`, `CREATE_DATE`, `UPDATE_DATE`, `APPROVAL_NONE_TAX_AMOUNT`, `APPROVAL_RAW_DATA`, `APPROVAL_CANCEL_RAW_DATA`, `FINTECH_TYPE`, `FINTECH_TYPE_SUB`, `ISSUER_CODE`, `ISSUER_NAME`, `ACQUIRER_CODE`, `ACQUIRER_NAME`, `DEVICE_NO`, `DEVICE_VAN_CODE`, `APPROVAL_PRODUCT_CODE`, `APPROVAL_DEVICE_ID`, `APPROVAL_DEVICE_NO`, `CANCEL_PRODUCT_CODE`, `CANCEL_DEVICE_ID`, `CANCEL_DEVICE_NO`, `HANDWRITING`
                                    FROM `t_order_pos_order_payment`;
                                    ALTER TABLE `t_order_pos_order_payment` RENAME TO `t_order_pos_order_payment_old`;
                                    ALTER TABLE `t_order_pos_order_payment_V2` RENAME TO `t_order_pos_order_payment`;
                                    PRAGMA optimize;";
                    if (!this.isCanSQLExecute(sqlite, strSql))
                    {
                        message = "t_order_pos_order_payment 마이그레이션 오류";
                        return -1;
                    }
                }

                return 0; //results OK / not need
            }
            catch (Exception exe)
            {
                MELTETIX.ModooPos.App.common.Log.Error(exe);
                message = exe.Message;
            }
            return -99;
        }

        /// <summary>
        /// Creates the trigger tables by running an SQL file when t_trigger and t_trigger_revision
        /// are not both present; if only one of them exists, the whole file runs again. The file is
        /// located through PathUtils.getSqlFile. A missing or unreadable file throws, is logged and
        /// gives -99, while a failing statement gives -1. doMigration returns -1 for either, with
        /// this method's message.
        /// </summary>
        private int tableMigrationTrigger(SQLiteConnection sqlite, out string message)
        {
            message = string.Empty;

            try
            {
                //if table t_trigger and t_trigger_revision exist, skip
                if (isTableExist(sqlite, "t_trigger") && isTableExist(sqlite, "t_trigger_revision"))
                {
                    // 1 is non-negative, so doMigration goes on to the next step.
                    return 1; //nothing to do
                }

                //read a sql from sql file
                string strSql = System.IO.File.ReadAllText(PathUtils.getSqlFile("trigger_table_create.sql"));  //trigger table sql

                // The whole file goes to isCanSQLExecute as one text, so it may hold several
                // statements; each one that runs before a failing one stays applied.
                if (!isCanSQLExecute(sqlite, strSql))
                {
                    message = "trigger table query execute error";
                    return -1;
                }

                return 0; //results OK 
            }
            catch (Exception exe)
            {
                MELTETIX.ModooPos.App.common.Log.Error(exe);
                message = exe.Message;
            }

            return -99;
        }

        /// <summary>
        /// Runs the whole migration on one fresh connection and returns 0 on success. Failure codes
        /// name the step: -2001 to -2003 for the three table rebuilds, -1 for table creation or the
        /// trigger script, -101 to -711 and -1101 to -1108 for the column steps, -1001 for indexes,
        /// -99 for an unexpected exception. A failed drop of old tables returns 1 instead, before
        /// any column is added. message carries the failing step's text and is empty on success.
        /// </summary>
        public int doMigration(out string message)
        {
            try
            {
                message = string.Empty;

                // Any connection left by the path constructor or an earlier run is closed before a
                // new one is opened; every step below receives this one, and getPKCount and
                // getColumnNames reach it through _sqlite.
                this.closeDB();
                _sqlite = new SQLiteConnection("Data Source=" + _dbFile);
                _sqlite.Open();

                // The three rebuilds come first: t_goods must have its two-column key before
                // createTables looks for it, and Payment must have PAYMENT_ID before
                // alterTablePayment adds columns to it and createIndexs indexes one of them.
                if (this.tableMigrationTGoods(_sqlite, out message) < 0)
                {
                    return -2001;
                }

                // A -1 or -99 from the IssueCashReceipt rebuild both become -2002, with the step's
                // own message kept.
                if (this.tableMigrationIssueCashReceipt(_sqlite, out message) < 0)
                {
                    return -2002;
                }

                // t_order_pos_order_payment is only rebuilt here if it already exists;
                // createOrderPosTables, which runs after, makes it when it does not.
                if (this.tableMigrationPayment(_sqlite, out message) < 0)
                {
                    return -2003;
                }

                // createTables sets no message of its own, so the text is filled in here.
                if (!createTables(_sqlite))
                {
                    message = "테이블 마이그레이션 중 오류가 발생 하였습니다.";
                    return -1;
                }

                // Runs after createTables and the rebuilds, and before the column steps, so every
                // t_order_pos table those steps alter is present.
                if (!createOrderPosTables(_sqlite))
                {
                    message = "오더포스 테이블 마이그레이션 중 오류가 발생 하였습니다.";
                    return -1;
                }

                // On failure message already holds the trigger step's own text.
                if (this.tableMigrationTrigger(_sqlite, out message) < 0)
                {
                    return -1;
                }

                // Placed before the column steps, so a failure here returns 1 with a message and
                // skips every ALTER and index after it.
                if (!dropTables(_sqlite))
                {
                    message = "필요없는 테이블 정리 중 오류가 발생 하였습니다.";
                    return 1;
                }

                /**  추가 컬럼 시작 */
                if (this.alterTableOrder(_sqlite, out message) < 0)
                {
                    // Each column step reports -1, -2, -3 or -99; only the sign is tested, and the
                    // code returned is the step's own, e.g. a failed ALTER on t_goods returns -203
                    // with the message naming that column.
                    return -101;
                }
                if (this.alterTableTGoodsSet(_sqlite, out message) < 0)
                {
                    return -201;
                }
                if (this.alterTableTGoodsCategory(_sqlite, out message) < 0)
                {
                    return -202;
                }
                if (this.alterTableTGoods(_sqlite, out message) < 0)
                {
                    return -203;
                }
                if (this.alterTableTGoodsOptionCategory(_sqlite, out message) < 0)
                {
                    return -204;
                }
                if (this.alterTableTGoodsOption(_sqlite, out message) < 0)
                {
                    return -205;
                }

                // The V2_Order_Goods steps run after the goods table steps; a missing V2 table
                // stops the run with -206, -207 or -208.
                if (this.alterTableV2OrderGoods(_sqlite, out message) < 0)
                {
                    return -206;
                }

                if (this.alterTableV2OrderGoodsOption(_sqlite, out message) < 0)
                {
                    return -207;
                }

                if (this.alterTableV2OrderGoodsOptionHistory(_sqlite, out message) < 0)
                {
                    return -208;
                }

                // The sales close tables were created or left as they were by createTables, so
                // these steps only add columns to older ones.
                if (this.alterTableTSalesClose(_sqlite, out message) < 0)
                {
                    return -301;
                }

                if (this.alterTableTSalesCloseDetail(_sqlite, out message) < 0)
                {
                    return -302;
                }
                if (this.alterTableCustomer(_sqlite, out message) < 0)
                {
                    return -501;
                }

                // Runs after tableMigrationPayment and createOrderPosTables, so all four tables it
                // touches are in their current base layout before it adds columns.
                if (this.alterTablePayment(_sqlite, out message) < 0)
                {
                    return -601;
                }
                if (this.alterTableOrderAddress(_sqlite, out message) < 0)
                {
                    return -701;
                }

                if (this.alterTableRelaidOrder(_sqlite, out message) < 0)
                {
                    return -711;
                }

                // The t_order_pos column steps follow, each mapped to its own code from -1101 to
                // -1108.
                if (this.alterTableOrderPosOrder(_sqlite, out message) < 0)
                {
                    return -1101;
                }

                if (this.alterTableOrderPosOrderGoods(_sqlite, out message) < 0)
                {
                    return -1102;
                }
                if (this.alterTableOrderPosOrderGoodsHistory(_sqlite, out message) < 0)
                {
                    return -1103;
                }
                if (this.alterTableOrderPosOrderGoodsOption(_sqlite, out message) < 0)
                {
                    return -1104;
                }
                if (this.alterTableOrderPosOrderGoodsOptionHistory(_sqlite, out message) < 0)
                {
                    return -1105;
                }
                if (this.alterTableOrderPosPayment(_sqlite, out message) < 0)
                {
                    return -1106;
                }
                if (this.alterTableOrderPosPaymentSplit(_sqlite, out message) < 0)
                {
                    return -1107;
                }
                if (this.alterTableOrderPosIssueCashReceipt(_sqlite, out message) < 0)
                {
                    return -1108;
                }
                /**  추가 컬럼 끝 */

                //index 생성
                if (this.createIndexs(_sqlite, out message) < 0)
                {
                    // Indexes come after every column step, so the columns they cover exist by the
                    // time each CREATE INDEX runs.
                    return -1001;
                }



                // 0 only when every step returned a non-negative result and dropTables succeeded.
                return 0;
            }
            catch (Exception exe)
            {
                // An exception outside the steps' own handlers, such as failing to open the file,
                // lands here: it is logged, message takes its text, and -99 is returned after the
                // finally block.
                MELTETIX.ModooPos.App.common.Log.Error(exe);
                message = exe.Message;
            }
            finally
            {
                // Runs on every return path, including the early error returns, so the connection
                // is closed and _sqlite is null whenever doMigration returns.
                this.closeDB();
            }

            return -99;
        }
    }
}
