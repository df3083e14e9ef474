/*
 * Thin wrapper that passes trigger reads and deletes to a DaoBaseCRM created per instance. It logs
 * any exception and returns null or false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;

using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.common;

namespace MELTETIX.ModooPos.App.db
{
    public class TriggerManager
    {
        DaoBaseCRM _dao;

        public TriggerManager() 
        {
            _dao = new DaoBaseCRM();
        }

        /// <summary>
        /// Null signals a logged exception; otherwise the DAO's list is returned as is.
        /// </summary>
        public List<TTrigger> get()
        {
            try
            {
                return _dao.selectTTrigger();                
            }
            catch (Exception e)
            {
                Log.Error(e);
            }

            return null;
        }

       
        /// <summary>
        /// 트리거 삭제 
        /// </summary>
        /// <param name="seq"></param>
        /// <param name="sales_date"></param>
        /// <returns></returns>
        public bool delete(int seq, string sales_date=null)
        {
            // sales_date goes to the DAO as given, null by default. False means either the DAO
            // returned false or an exception was logged.
            try
            {
                return _dao.deleteTTrigger(seq, sales_date);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }
        
    }
}
