/*
 * Runs mapped iBATIS.NET statements by ID, passing a Hashtable as the parameter object. Each
 * method catches any exception, reports it through MessageBox.Error with the statement ID, and
 * returns a fallback value instead of throwing. The public mSqlMapper field must be assigned
 * before any call, because the constructor leaves it null.
 */
using System.Collections.Generic;
using System.Collections;
using IBatisNet.DataMapper;
using MELTETIX.ModooPos.App.common;

namespace MELTETIX.ModooPos.App.db
{
    public class DaoBase
    {
        public ISqlMapper mSqlMapper;

        public DaoBase()
        {

        }

        /// <summary>
        /// The finalizer runs at a time the garbage collector chooses, then flushes the mapper's
        /// caches and drops the reference.
        /// </summary>
        ~DaoBase()
        {
            if (mSqlMapper != null)
            {
                mSqlMapper.FlushCaches();
                mSqlMapper = null;
            }
        }

        /// <summary>
        /// Sqlmap xml 접속
        /// </summary>
        public IList<Hashtable> SelectData(string sID, Hashtable ht)
        {
            // This stays null when the query throws, so callers get null rather than an empty list
            // and must check for it.
            IList<Hashtable> dt = null;

            try
            {
                dt = mSqlMapper.QueryForList<Hashtable>(sID, ht);
            }
            catch (System.Exception e)
            {
                MessageBox.Error("[DaoBase.SelectData] ID : " + sID + " / Exception " + e.Message);
            }

            return dt;
        }

        public bool InsertData(string sID, Hashtable ht)
        {
            // This starts true, and only an exception turns it false.
            bool isOK = true;

            try
            {
                mSqlMapper.Insert(sID, ht);
            }

            catch (System.Exception e)
            {
                isOK = false;
                MessageBox.Error("[DaoBase.InsertData] ID : " + sID + " / Exception " + e.Message);
            }

            return isOK;
        }

        /// <summary>
        /// Sqlmap xml 접속 update
        /// </summary>
        public bool UpdateData(string sID, Hashtable ht)
        {
            bool isOk = false;

            try
            {
                // Updates run through QueryForObject<int>, so success means the statement returned
                // an int of zero or more. A negative result or an exception leaves false.
                if (mSqlMapper.QueryForObject<int>(sID, ht) >= 0)
                {
                    isOk = true;
                }
            }

            catch (System.Exception e)
            {
                MessageBox.Error("[DaoBase.UpdateData] ID : " + sID + " / Exception " + e.Message);
            }

            return isOk;
        }

        /// <summary>
        /// Sqlmap xml 접속 delete
        /// </summary>
        public bool DeleteData(string sID, Hashtable ht)
        {
            bool isOk = false;

            try
            {
                // This uses the same rule as UpdateData, where a result of zero or more counts as
                // success.
                if (mSqlMapper.QueryForObject<int>(sID, ht) >= 0)
                {
                    isOk = true;
                }
            }

            catch (System.Exception e)
            {
                MessageBox.Error("[DaoBase.DeleteData] ID : " + sID + " / Exception " + e.Message);
            }

            return isOk;
        }
    }
}
