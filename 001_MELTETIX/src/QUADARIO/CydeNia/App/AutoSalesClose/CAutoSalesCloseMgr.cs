/*
 * Runs once a minute to decide whether to request a sales close automatically, based on a setting
 * stored in t_common_value. Process checks main-POS mode, whether a close is needed, and the
 * stored option, in that order. It then requests the close through ApplyUserSelect for the last
 * sales-close date. It remembers that date so the same date is requested only once per manager
 * instance. The constructor registers the setting through CCommonValueMgr with manual as its
 * initial value.
 */
using System;
using System.Data.SQLite;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.events;
using MELTETIX.ModooPos.App.model.db;

namespace QUADARIO.CydeNia.App.AutoSalesClose
{
    /// <summary>
    /// 자동 영업마감 관리자. 설정(t_common_value 의 SALES_CLOSE / AUTO_SALES_CLOSE, int_value0 : EAutoSalesColseOption)이
    /// 자동마감이면 1분 타이머(Process)에서 지난 영업일이 마감되지 않은 것을 찾아 영업마감 화면을 띄웁니다.
    /// 한 영업일에 한 번만 띄웁니다.
    /// </summary>
    public class CAutoSalesCloseMgr
    {
        public const string CODE_GROUP = "SALES_CLOSE";
        public const string CODE = "AUTO_SALES_CLOSE";

        private readonly DaoBaseCRM m_Dao;
        /// <summary>
        /// The sales date requested last, which Process compares to avoid asking twice. It lives
        /// only in memory, so a restart can request the same date again.
        /// </summary>
        private string m_strLastRequestedSalesDate = null;

        public CAutoSalesCloseMgr(DaoBaseCRM dao)
        {
            m_Dao = dao;
            CCommonValueMgr.InitCommonValue(CODE, CODE_GROUP, "", "", (int)EAutoSalesColseOption.MANUAL, 0, "자동 영업마감 설정 (0:직접마감, 1:자동마감)");
        }

        /// <summary>
        /// 저장된 자동 영업마감 설정. 읽을 수 없으면 직접마감.
        /// </summary>
        public EAutoSalesColseOption Option
        {
            get
            {
                try
                {
                    using (SQLiteMgr sqliteMgr = new SQLiteMgr())
                    {
                        if (sqliteMgr.m_con == null)
                        {
                            return EAutoSalesColseOption.MANUAL;
                        }
                        using (SQLiteCommand command = sqliteMgr.m_con.CreateCommand())
                        {
                            command.CommandText = "SELECT int_value0 FROM t_common_value WHERE code_group = @code_group AND code = @code LIMIT 1;";
                            command.Parameters.Add(new SQLiteParameter("@code_group", CODE_GROUP));
                            command.Parameters.Add(new SQLiteParameter("@code", CODE));
                            object value = command.ExecuteScalar();
                            // Only a stored value equal to AUTO counts. A missing row, a NULL or
                            // any other number reads as MANUAL.
                            if (value != null && value != DBNull.Value && Convert.ToInt32(value) == (int)EAutoSalesColseOption.AUTO)
                            {
                                return EAutoSalesColseOption.AUTO;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Read errors are logged and fall back to manual, so a database error never
                    // triggers an automatic close.
                    Log.Error(e);
                }
                return EAutoSalesColseOption.MANUAL;
            }
            set
            {
                // The setter writes int_value0 directly. The getter reads it back from the
                // database on every access.
                CCommonValueMgr.UpdateCommonOneValue(CODE, CODE_GROUP, "int_value0", (int)value);
            }
        }

        /// <summary>
        /// 사용자 선택 처리. CHANGE_TO_NORMAL 은 마감하지 않고 설정을 직접마감으로 바꿉니다.
        /// </summary>
        public void ApplyUserSelect(EAutoSalesUserSelect select)
        {
            switch (select)
            {
                case EAutoSalesUserSelect.DO_SALES_CLOSE:
                    // Only this case and CHANGE_TO_NORMAL do anything; any other selection is
                    // ignored.
                    MainFormEvents.DoSalesClose(true);
                    break;
                case EAutoSalesUserSelect.CHANGE_TO_NORMAL:
                    Option = EAutoSalesColseOption.MANUAL;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 1분 타이머 : 메인포스이고 자동마감 설정이면, 마감되지 않은 지난 영업일에 대해 영업마감을 요청합니다.
        /// </summary>
        public void Process()
        {
            try
            {
                if (m_Dao == null || !GlobalValue.IsMainPosMode)
                {
                    return;
                }
                // Mode and need are checked before Option, which opens its own database connection
                // on every read.
                if (!SalesUtils.isNeedSalesClose(m_Dao))
                {
                    return;
                }
                if (Option != EAutoSalesColseOption.AUTO)
                {
                    return;
                }

                TSalesClose salesClose = m_Dao.getLastSalesClose();
                string salesDate = salesClose?.sales_close_date;
                // A date already stored in m_strLastRequestedSalesDate returns here. A different
                // date is recorded before the request, so even if the close throws, it is not
                // requested again each minute.
                if (string.IsNullOrEmpty(salesDate) || string.Compare(salesDate, m_strLastRequestedSalesDate) == 0)
                {
                    return;
                }
                m_strLastRequestedSalesDate = salesDate;

                Log.Info(string.Format("자동 영업마감 : {0}", salesDate));
                ApplyUserSelect(EAutoSalesUserSelect.DO_SALES_CLOSE);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }
    }
}
