using System;
using System.ComponentModel;

namespace MELTETIX.ModooPos.App.common
{
    /// <summary>
    /// 작업 함수, 진행 함수, 완료 함수를 한 번에 등록하고 실행하는 BackgroundWorker.
    /// 작업 함수의 sender 는 이 BackgroundWorker 이다.
    /// </summary>
    public class BackgroundWorkerEx : BackgroundWorker
    {
        private bool mCreated = false;

        /// <summary>
        /// 작업을 등록한다. 작업 함수가 없으면 false.
        /// </summary>
        public bool Create(bool reportsProgress, bool supportsCancellation, DoWorkEventHandler doWork, ProgressChangedEventHandler progressChanged, RunWorkerCompletedEventHandler runWorkerCompleted)
        {
            try
            {
                if (doWork == null || mCreated)
                {
                    return false;
                }
                WorkerReportsProgress = reportsProgress;
                WorkerSupportsCancellation = supportsCancellation;
                DoWork += doWork;
                if (progressChanged != null)
                {
                    ProgressChanged += progressChanged;
                }
                if (runWorkerCompleted != null)
                {
                    RunWorkerCompleted += runWorkerCompleted;
                }
                mCreated = true;
                return true;
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }

        /// <summary>
        /// 등록된 작업을 argument 로 시작한다. 등록 전이거나 이미 실행 중이면 false.
        /// </summary>
        public bool Start(object argument)
        {
            try
            {
                if (!mCreated || IsBusy)
                {
                    return false;
                }
                RunWorkerAsync(argument);
                return true;
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return false;
        }

        /// <summary>
        /// 실행 중인 작업에 취소를 요청한다. 작업 함수는 CancellationPending 으로 확인한다.
        /// </summary>
        public void Cancel()
        {
            if (IsBusy && WorkerSupportsCancellation)
            {
                CancelAsync();
            }
        }
    }
}
