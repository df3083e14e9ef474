/*
 * Stores and changes rows of the t_common_value table, each keyed by the pair (code_group, code)
 * and holding two text values, two integer values and a description. Every public method opens its
 * own SQLiteMgr connection and skips the work when that connection is null. Each one builds one
 * parameterised statement and hands it to ExecuteWithParams, which binds the parameters and runs
 * it. InitCommonValue has to run before either update method, because the updates only change an
 * existing row and never create one. The public methods return nothing and discard any exception,
 * so a failed write is invisible to the caller.
 */
using System;
using System.Data.SQLite;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.common;

namespace MELTETIX.ModooPos.App.db
{
    /// <summary>
    /// 공유값(그룹: shared_value) 처리
    /// </summary>
    public class CCommonValueMgr
    {    
        /// <summary>
        /// Parameter order is code first, then code_group, the reverse of the table's key order, so
        /// swapping them at a call site writes a different row. Insert-if-absent: a second call
        /// with the same pair changes nothing, not even the values or code_desc.
        /// </summary>
        public static void InitCommonValue(string code, string code_group, string str_value0, string str_value1, int int_val0, int int_val1, string code_desc) 
        {
            try
            {
                // The using block closes the connection whether the insert finishes or throws.
                using (var sqliteMgr = new SQLiteMgr())
                {
                    if (sqliteMgr.m_con != null)
                    {
                        // INSERT ... SELECT with WHERE NOT EXISTS makes the insert conditional
                        // within a single statement, and datetime('now') stamps both dates with
                        // SQLite's current UTC time.
                        string query = @"
                            INSERT INTO t_common_value (code_group, code, str_value0, str_value1, int_value0, int_value1, code_desc, create_date, update_date)
                            SELECT @code_group, @code, @str_value0, @str_value1, @int_value0, @int_value1, @code_desc, datetime('now'), datetime('now')
                            WHERE NOT EXISTS (
                                SELECT 1
                                FROM t_common_value AS aa
                                WHERE aa.code_group = @code_group AND aa.code = @code
                            );
                        ";

                        ExecuteWithParams(sqliteMgr, query,
                            new SQLiteParameter("@code_group", code_group),
                            new SQLiteParameter("@code", code),
                            new SQLiteParameter("@str_value0", str_value0),
                            new SQLiteParameter("@str_value1", str_value1),
                            new SQLiteParameter("@int_value0", int_val0),
                            new SQLiteParameter("@int_value1", int_val1),
                            new SQLiteParameter("@code_desc", code_desc));
                    }
                }
            }
            catch (Exception ) 
            {                
            }
        }


        /// <summary>
        /// Overwrites all four value columns of the matching row and refreshes update_date, leaving
        /// code_desc and create_date as they were. When no row matches, zero rows change and
        /// nothing is inserted.
        /// </summary>
        public static void UpdateCommonValue(string code, string code_group, string str_value0, string str_value1, int int_value0, int int_value1)
        {
            try
            {
                using (var sqliteMgr = new SQLiteMgr())
                {
                    if (sqliteMgr.m_con != null)
                    {
                        string query = @"
                            UPDATE t_common_value
                            SET 
                                str_value0 = @str_value0,
                                str_value1 = @str_value1,
                                int_value0 = @int_value0,
                                int_value1 = @int_value1,
                                update_date = datetime('now')
                            WHERE 
                                code_group = @code_group AND 
                                code = @code;
                        ";

                        ExecuteWithParams(sqliteMgr, query,
                            new SQLiteParameter("@str_value0", str_value0),
                            new SQLiteParameter("@str_value1", str_value1),
                            new SQLiteParameter("@int_value0", int_value0),
                            new SQLiteParameter("@int_value1", int_value1),
                            new SQLiteParameter("@code_group", code_group),
                            new SQLiteParameter("@code", code));
                    }
                }
            }
            catch (Exception )
            {
            }
        }

        /// <summary>
        /// Updates one column chosen by name. Only the four names in the switch are accepted. Any
        /// other name throws ArgumentException, which this method's own catch absorbs, so no SQL
        /// runs and the caller sees nothing.
        /// </summary>
        public static void UpdateCommonOneValue(string code, string code_group, string updateField, object updateValue)
        {
            try
            {
                using (var sqliteMgr = new SQLiteMgr())
                {
                    if (sqliteMgr.m_con != null)
                    {
                        string updateValueStr;
                        // 문자 타입 or 숫자 타입에 따라 처리
                        switch (updateField)
                        {
                            case "str_value0":
                            case "str_value1":
                                // string.Format turns a null value into an empty string instead of
                                // throwing.
                                updateValueStr = string.Format("{0}", updateValue);
                                break;
                            case "int_value0":
                            case "int_value1":
                                // Integer fields are also bound as a string, so both branches pass
                                // text to @update_value.
                                updateValueStr = updateValue.ToString();
                                break;
                            default:
                                throw new ArgumentException("Invalid field name");
                        }

                        // The column name is joined into the SQL text because a parameter cannot
                        // name a column; the switch above limits it to four known names.
                        string query = @"
                            UPDATE t_common_value
                            SET " + updateField + @" = @update_value,
                                update_date = datetime('now')
                            WHERE 
                                code_group = @code_group AND 
                                code = @code;
                        ";

                        ExecuteWithParams(sqliteMgr, query,
                            new SQLiteParameter("@update_value", updateValueStr),
                            new SQLiteParameter("@code_group", code_group),
                            new SQLiteParameter("@code", code));
                    }
                }
            }
            catch (Exception )
            {
            }
        }

        /// <summary>
        /// Adds the given parameters to a new command on the caller's open connection and runs it.
        /// Returns the number of affected rows, or -99 on SQLiteException. None of the three
        /// callers here use the result.
        /// </summary>
        private static int ExecuteWithParams(SQLiteMgr sqliteMgr, string query, params SQLiteParameter[] parameters)
        {
            try
            {
                using (SQLiteCommand sql_cmd = sqliteMgr.m_con.CreateCommand())
                {
                    sql_cmd.CommandText = query;
                    foreach (SQLiteParameter param in parameters)
                    {
                        // A null value is bound as an empty string, so a null argument is stored
                        // as '' rather than SQL NULL.
                        if (param.Value == null)
                        {
                            param.Value = "";
                        }
                        sql_cmd.Parameters.Add(param);
                    }

                    return sql_cmd.ExecuteNonQuery();
                }
            }
            catch (SQLiteException e)
            {
                // Only SQLiteException is caught here; other exceptions reach the caller's own
                // catch.
                Log.Error(e);
                return -99;
            }
        }
    }
}
