/*
 * Keeps the client-side state of a sync session and turns PosSyncApi results into integer codes
 * and error strings. open must succeed before the execute overloads send any SQL, and close clears
 * that flag. Queued triggers from TriggerManager are replayed to the server on a background task,
 * one run at a time, each deleted after the server accepts it. Health, upload, download and rev
 * ask the server regardless of the open flag, and refreshHealth caches the latest health result.
 */
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.db;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.model.openapi;
using MELTETIX.ModooPos.App.posSync.model;
using System;
using System.Threading;
using System.Threading.Tasks;
using static MELTETIX.ModooPos.App.common.ApiUtils;

namespace MELTETIX.ModooPos.App.posSync
{
    public class PosSyncManager
    {
        /// <summary>
        /// Current background trigger run, or null when none; read and written only under
        /// _taskLock.
        /// </summary>
        Task _task;
        private readonly object _taskLock = new object();
        Thread _thread;

        #region 필드 

        private TriggerManager _triggerManager;
        private DaoBaseCRM _dao;
        /// <summary>
        /// Set only by a successful open and cleared by open and close; it gates the execute
        /// overloads that send SQL.
        /// </summary>
        private bool _open;
        #endregion

        #region 속성 
        /// <summary>
        /// 서버 상태 정보 
        /// </summary>
        public HealthResponse Health { get; private set; }

        /// <summary>
        /// 시작 여부 
        /// </summary>
        public bool IsOpen { get { return _open; } }
        #endregion
 
        #region 생성자 
        public PosSyncManager()
        {
            _triggerManager = new TriggerManager();
            _dao = new DaoBaseCRM();
        }
        #endregion

        #region public

        /// <summary>
        /// 시작 
        /// </summary>
        /// <param name="error"></param>
        /// <returns></returns>
        public int open(out string error)
        {
            // Return codes: 0 when the server accepted open, 1 when the sync server is disabled in
            // settings, -1 with the server message in error when it refused, -99 on an exception,
            // which is logged but leaves error empty.
            error = string.Empty;
            try
            {
                // Cleared first so a failed or skipped open leaves the manager closed.
                _open = false;
                if (common.Settings.UsePosSyncServer)
                {
                    var rsp = PosSyncApi.open();

                    if (!isSuccess<Response>(rsp))
                    {
                        error = getResultMessage(rsp);
                        return -1;
                    }
                    _open = true;
                    return 0;
                }
                else
                {
                    return 1;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
                return -99;
            }
        }

        /// <summary>
        /// 종료 
        /// </summary>
        /// <param name="error"></param>
        /// <returns></returns>
        public int close(out string error)
        {
            error = string.Empty;
            try
            {
                // The flag is dropped before the server call, so the manager counts as closed even
                // when close returns -1 or -99.
                _open = false;

                if (common.Settings.UsePosSyncServer)
                {
                    var rsp = PosSyncApi.close();

                    if (!isSuccess<Response>(rsp))
                    {
                        error = getResultMessage(rsp);
                        return -1;
                    }
                    return 0;
                }
                else
                {
                    return 1;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
                return -99;
            }
        }

        public int execute(string rev, string query)
        {
            try
            {
                // Returns 1 without sending when the server is disabled or open has not succeeded;
                // the background loop treats that 1 as a stop, so nothing gets deleted.
                if (common.Settings.UsePosSyncServer && _open)
                {
                    var rsp = PosSyncApi.execute(rev, query);

                    if (!isSuccess<Response>(rsp))
                    {
                        return -1;
                    }
                    return 0;
                }
                else
                {
                    return 1;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
                return -99;
            }
        }

        public int execute(TTrigger trigger)
        {
            try
            {
                // The revision string is built from the trigger's sales_date and seq, and the
                // trigger's stored query text is sent as the SQL.
                return execute(StringUtils.makeRevision(trigger.sales_date, trigger.seq), trigger.query_text);
            }
            catch (Exception e)
            {
                Log.Error(e);
                return -99;
            }
        }

        public int execute()
        {
            try
            {
                // -10 means not opened; this check runs before the lock and before any trigger is
                // read.
                if (!_open) return -10;

                lock (_taskLock)
                {
                    // A run already in progress makes this return 1 without starting another.
                    if (_task != null) return 1;

                    // _task is assigned while _taskLock is held, so the task's finally block,
                    // which takes the same lock, cannot clear it before it is set, even if the
                    // work finishes at once.
                    _task = Task.Run(() =>
                    {
                        try
                        {
                            var datas = _triggerManager.get();
                            if (datas?.Count > 0)
                            {
                                // Each trigger is deleted right after its own execute call
                                // succeeds, in list order; the run stops at the first failure. If
                                // get or delete throws, the remaining triggers stay stored for a
                                // later run.
                                foreach (var t in datas)
                                {
                                    // Example: with triggers seq 5, 6 and 7 where 6 fails, 5 is
                                    // sent and deleted, 6 returns -1 and the loop stops, leaving 6
                                    // and 7 stored.
                                    if (execute(t) != 0) break;
                                    _triggerManager.delete(t.seq);
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            Log.Error(e);
                        }
                        finally
                        {
                            lock (_taskLock) _task = null;
                        }
                    });
                }
                // 0 means a run was scheduled; the method returns without waiting for any trigger
                // to be sent.
                return 0;
            }
            catch (Exception e)
            {
                Log.Error(e);
                return -99;
            }
        }

        /// <summary>
        /// SYNC 서버 상태 확인 
        /// </summary>
        /// <param name="error"></param>
        /// <returns></returns>
        public HealthResponse health(out string error)
        {
            error = string.Empty;
            try
            {
                // Unlike open and close, this asks the server even when UsePosSyncServer is off;
                // refreshHealth checks the setting before calling it.
                var rsp = PosSyncApi.health();

                if (!isSuccess<HealthResponse>(rsp))
                {
                    error = getResultMessage(rsp);
                    return null;
                }
                return rsp.response;
            }
            catch (Exception e)
            {
                Log.Error(e);
                error = e.Message;
            }
            return null;
        }

        /// <summary>
        /// DB 파일 업로드
        /// </summary>
        /// <param name="rev">증가된 리비전</param>
        /// <param name="filePathName">업로드할 파일명</param>
        /// <returns></returns>
        public int upload(string rev, string filePathName, out string error)
        {
            error = string.Empty;
            try
            {
                // Neither this nor download checks _open or UsePosSyncServer; the codes follow
                // open: 0, -1 with the server message, -99 with the exception message.
                var rsp = PosSyncApi.upload(rev, filePathName);

                if (!isSuccess<Response>(rsp))
                {
                    error = getResultMessage(rsp);
                    return -1;
                }

                return 0;
            }
            catch (Exception e)
            {
                Log.Error(e);
                error = e.Message;
                return -99;
            }
        }

        /// <summary>
        /// mirror DB 다운로드
        /// </summary>
        /// <param name="rev"></param>
        /// <param name="filePathName"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public int download(string rev, string filePathName, out string error)
        {
            error = string.Empty;
            try
            {
                // A -1 here can still mean the previous file at filePathName was removed, since
                // PosSyncApi.download deletes it first.
                var rsp = PosSyncApi.download(rev, filePathName);

                if (!isSuccess<Response>(rsp))
                {
                    error = getResultMessage(rsp);
                    return -1;
                }

                return 0;
            }
            catch (Exception e)
            {
                Log.Error(e);
                error = e.Message;
                return -99;
            }
        }

        /// <summary>
        /// 마지막 리비전 조회 
        /// </summary>
        /// <returns></returns>
        public string rev()
        {
            try
            {
                var rsp = PosSyncApi.rev();

                if (!isSuccess<RevResponse>(rsp))
                {
                    return null;
                }
                // null comes back for a failed call, an exception, or a successful reply with no
                // body or no rev, so callers cannot tell these apart.
                return rsp.response?.rev;
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return null;
        }

        public void refreshHealth()
        {
            if (common.Settings.UsePosSyncServer)
            {
                // On failure Health becomes null and the error text is dropped; when the server is
                // disabled the previous value stays.
                Health = health(out string errMsg);
            }
        }
        #endregion
    }
}
