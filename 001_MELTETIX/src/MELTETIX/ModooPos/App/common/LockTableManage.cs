/*
 * Keeps one process-wide list of table locks, each keyed by a floor id and table id pair. Lookup,
 * add and remove all match on both ids. addLockTable returns the existing entry for a pair instead
 * of adding another, so entries added through it stay unique per pair.
 */
using MELTETIX.ModooPos.App.model.db;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MELTETIX.ModooPos.App.common
{
    public class LockTableManage
    {
        public static List<LockTable> LockTables { get; private set; } = new List<LockTable>();

        /// <summary>
        /// Returns the first entry whose floor and table ids both compare equal, or null when none
        /// match.
        /// </summary>
        public static LockTable getLockTable(string floor_id , string table_id )
        {
            if ( LockTables == null)
            {
                return null;
            }

            var queryLockTalbes = LockTables.Where( o => String.Compare(o.floor_id, floor_id) == 0 &&  String.Compare(o.table_id, table_id) == 0);
            if ( queryLockTalbes == null )
            {
                return null;
            }
            return queryLockTalbes.FirstOrDefault();
        }

        /// <summary>
        /// If the pair is already locked, the existing entry comes back unchanged, so the product
        /// code, device id and time passed here are stored only when a new entry is created.
        /// </summary>
        public static LockTable addLockTable(string floor_id, string table_id, string from_product_code = null, string from_device_id = null,DateTime? dateTime = null)
        {
            try
            {
                var lockTable = getLockTable(floor_id, table_id);
                if ( lockTable == null )
                {
                    lockTable = new LockTable()
                    {
                        floor_id = floor_id,
                        table_id = table_id,
                        from_product_code = from_product_code,
                        from_device_id = from_device_id,
                        dateTime = dateTime
                    };

                    LockTables.Add(lockTable);
                }

                return lockTable ;
            }
            catch (Exception ex)
            {
                // Failures are logged and surface to the caller as null.
                Log.Error(ex);
                return null;
            }
        }

        
        /// <summary>
        /// 테이블 잠금 제거
        /// </summary>
        public static int removeLockTable(string floor_id , string table_id)
        {
            try
            {
                // RemoveAll returns how many entries matched, so 0 means the table was not locked,
                // while -99 below marks an exception rather than a count.
                return LockTables.RemoveAll( o => String.Compare(o.floor_id , floor_id) == 0 && String.Compare(o.table_id , table_id) == 0); 
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return -99;
            }
        }
    }
}
