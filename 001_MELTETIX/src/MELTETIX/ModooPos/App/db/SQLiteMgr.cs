/*
 * Wraps one SQLite connection to the application's database file and provides helpers to run
 * commands and read results. Each instance opens its connection in the constructor and closes it
 * in Dispose, so callers create it in a using block. A failed open leaves m_con null instead of
 * throwing, so callers check m_con before use. The static GetInt, GetStr and GetDTStr read one
 * column from a caller's reader and turn NULL, wrong types or errors into 0 or an empty string.
 * The instance helpers run raw SQL text with no parameters and return counts, a single value, one
 * row or all rows as dictionaries keyed by column name.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using MELTETIX.ModooPos.App.model.db;

using MELTETIX.ModooPos.App.common;

namespace MELTETIX.ModooPos.App.db
{
	public class SQLiteMgr : IDisposable
	{
		/// <summary>
		/// Null when the open failed or after CloseDB; the instance query helpers use it directly.
		/// </summary>
		public SQLiteConnection m_con;

        
		public SQLiteMgr()
		{
			// Open errors are written to the console and swallowed, leaving m_con null for the
			// caller to check.
			try
			{
				//// DB 파일명 설정
				string dbFile = PathUtils.getDbFile();

				m_con = new SQLiteConnection("" + "Data Source=" + dbFile);
				m_con.Open();

				if (m_con.State != System.Data.ConnectionState.Open)
				{
					Console.WriteLine("데이터베이스에 연결할 수 없습니다.");
					m_con = null;
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine("데이터베이스에 연결하는 동안 오류가 발생했습니다: " + ex.Message);
				m_con = null;
			}
		}

		public void Dispose()
		{
			this.CloseDB();
		}


		/// <summary>
		/// A second call does nothing, because m_con is set to null after the first.
		/// </summary>
		public void CloseDB()
		{
			if (m_con != null)
			{
				m_con.Close();
				m_con.Dispose();
				m_con = null;
			}
		}


        /// <summary>
        /// DB(SQLite) 데이터 읽기 API
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
		public static int GetInt(SQLiteDataReader reader, string columnName)
		{
			// DBNull, a missing column or a value Convert.ToInt32 cannot handle all give 0, so a
			// stored 0 looks the same as a failure.
			try
			{
				Object val = reader[columnName];
				if (val is System.DBNull)
				{
					return 0;
				}
				else
				{
					return Convert.ToInt32(val);
				}
			}
			catch (Exception)
			{
			}
			return 0;
		}


        /// <summary>
        /// DB(SQLite) 데이터 읽기 
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
		public static string GetStr(SQLiteDataReader reader, string columnName)
		{
			try
			{
				Object val = reader[columnName];
				if (val is System.DBNull)
				{
					return "";
				}
				else if (val is string)
				{
					// Only values already held as string are returned; a number or date in the
					// column falls through to the empty string below.
					return val.ToString();
				}
			}
			catch (Exception)
			{
			}
			return "";
		}


        /// <summary>
        /// DB(SQLite) 데이터 읽기 
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="columnName"></param>
        /// <param name="format_opt"></param>
        /// <returns></returns>
		public static string GetDTStr(SQLiteDataReader reader, string columnName, int format_opt=0)
		{
			try
			{
				Object val = reader[columnName];
				if (val is System.DBNull)
				{
					return "";
				}
				else if (val is DateTime)
				{
					// format_opt 1 gives yyyy-MM-dd HH:mm:ss; 0 and every other value give the
					// compact yyyyMMddHHmmss. A value that is not a DateTime, such as a date kept
					// as text, returns an empty string.
					if(format_opt == 0)
					{
						return ((DateTime)val).ToString("yyyyMMddHHmmss");
					}
					else if (format_opt == 1)
					{
						return ((DateTime)val).ToString("yyyy-MM-dd HH:mm:ss");						
					}
					else
					{
						return ((DateTime)val).ToString("yyyyMMddHHmmss");
					}
				}

        	}
			catch (Exception)
			{
			}
			return "";
		}


		/// <summary>
		/// Runs a statement without parameters and returns the affected row count. Returns -1 when
		/// there is no connection and -99 on SQLiteException.
		/// </summary>
		public int execute(string query)
		{
			try
			{
				if (m_con == null)
				{
					return -1;
				}

				SQLiteCommand sql_cmd = m_con.CreateCommand();
				sql_cmd.CommandText = query;

				return sql_cmd.ExecuteNonQuery();
			}
			catch (SQLiteException e)
			{
				Log.Error(e);
				
				return -99;
			}
		}


        public int executeFile(string filePathName)
        {
            try
            {
                // The whole file becomes one command text. File-read errors are not
                // SQLiteException, so they reach the caller.
                string query = System.IO.File.ReadAllText(filePathName);
                return this.execute(query);
            }
            catch (SQLiteException e)
            {
                Log.Error(e);
                return -99;
            }
        }


        /// <summary>
        /// Reads the named column of the first row. For DateTime values, format_opt picks the
        /// layout: ymd gives yyyyMMdd, ymdhms_trim gives yyyyMMddHHmmss, and ymdhms or any unknown
        /// option gives yyyy-MM-dd HH:mm:ss. There is no catch, so SQL errors reach the caller.
        /// </summary>
        public string excute_SelectFirst_Str(string strSQL, string colName, string format_opt="ymd")
        {
            using (SQLiteCommand cmd = new SQLiteCommand(strSQL, this.m_con))
            {
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    if (reader != null && reader.HasRows)
                    {
                        reader.Read(); // 결과 세트에 커서 이동
                        object res = reader[colName];
                        if( res is DateTime)
                        {
                            DateTime resultDate = (DateTime)res;
                            switch(format_opt)
                            {
                                case "ymd":
                                    return resultDate.ToString("yyyyMMdd");

                                case "ymdhms":
                                    return resultDate.ToString("yyyy-MM-dd HH:mm:ss");

                                case "ymdhms_trim":
                                    return resultDate.ToString("yyyyMMddHHmmss");

                                default:
                                    return resultDate.ToString("yyyy-MM-dd HH:mm:ss");
                            }
                        }
                        // Values that are not dates use ToString; a NULL column arrives as DBNull,
                        // whose ToString is an empty string.
                        return res.ToString();
                    }
                }
            }
            // No rows gives an empty string, the same result as a NULL value.
            return "";
        }


        /// <summary>
        /// 첫번째 로우만 가져 온다.
        /// </summary>
        /// <param name="strSQL"></param>
        /// <returns></returns>
        public Dictionary<string, object> ExecuteSelectFirstRow(string strSQL)
        {
            Dictionary<string, object> result = new Dictionary<string, object>();

            try
            {
                using (SQLiteCommand cmd = new SQLiteCommand(strSQL, this.m_con))
                {
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader != null && reader.Read()) // 첫 번째로 읽는 시점에서 읽기 시도
                        {
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                // NULL columns become C# null. If two columns share a name, as in
                                // SELECT a.code, b.code, the later one overwrites the earlier
                                // under the single key code.
                                object value = reader.IsDBNull(i) ? null : reader.GetValue(i);
                                result[reader.GetName(i)] = value;
                            }

                            return result;
                        }
                    }
                }
            }
            catch (SQLiteException e)
            {
                Console.WriteLine("Database error: " + e.Message);
            }
            catch (Exception e)
            {
                Console.WriteLine("Unexpected error: " + e.Message);
            }

            // Null means either no row or an error. A found row is returned above, so an empty
            // dictionary is never returned.
            return null;
        }


        /// <summary>
        /// SELECT * FROM _NAME_
        /// 모든 로우를 가져 온다.
        /// </summary>
        /// <param name="strSQL"></param>
        /// <returns></returns>
        public List<Dictionary<string, object>> ExecuteSelectAllRows(string strSQL)
        {
            List<Dictionary<string, object>> results = new List<Dictionary<string, object>>();

            try
            {
                using (SQLiteCommand cmd = new SQLiteCommand(strSQL, this.m_con))
                {
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        // Each row gets its own dictionary, built the same way as in
                        // ExecuteSelectFirstRow.
                        while (reader != null && reader.HasRows && reader.Read()) // 모든 행을 루프하며 데이터 읽기
                        {
                            Dictionary<string, object> row = new Dictionary<string, object>();

                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                object value = reader.IsDBNull(i) ? null : reader.GetValue(i);
                                row[reader.GetName(i)] = value;
                            }

                            results.Add(row);
                        }
                    }
                }
            }
            catch (SQLiteException e)
            {
                Console.WriteLine("Database error: " + e.Message);
            }
            catch (Exception e)
            {
                Console.WriteLine("Unexpected error: " + e.Message);
            }

            // An empty list means no rows. After an error, the rows read before it are still
            // returned, so an error cannot be told apart from a short result.
            return results;
        }

    }
}
