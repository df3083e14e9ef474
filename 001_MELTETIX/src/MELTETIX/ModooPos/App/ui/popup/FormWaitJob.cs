using System;

namespace MELTETIX.ModooPos.App.ui.popup
{
    /// <summary>
    /// 작업 중 화면 가림 처리. 창과 작업 실행은 QUADARIO.CydeNia.App.FormWaitJob 을 그대로 쓰고,
    /// 작업이 오류 메시지와 결과 값을 함께 돌려주는 콜백 형식만 더한다.
    /// </summary>
    public class FormWaitJob : QUADARIO.CydeNia.App.FormWaitJob
    {
        // 콜백(작업 및 결과 처리)
        public new delegate int callbackDoJob(FormWaitJob formWaitJob, object obj, int valueInt, out string error, out object objectResult);

        private string mError = string.Empty;
        private object mObjectResult = null;

        public FormWaitJob(callbackDoJob job, object obj, int valueInt, string message)
            : base((job == null) ? null : new QUADARIO.CydeNia.App.FormWaitJob.callbackDoJob((form, o, v) => ((FormWaitJob)form).doJob(job, o, v)), obj, valueInt, message)
        {
        }

        /// <summary>
        /// 작업이 돌려준 오류 메시지
        /// </summary>
        public string JobError
        {
            get
            {
                return mError;
            }
        }

        /// <summary>
        /// 작업이 돌려준 결과 값
        /// </summary>
        public object JobObjectResult
        {
            get
            {
                return mObjectResult;
            }
        }

        private int doJob(callbackDoJob job, object obj, int valueInt)
        {
            return job(this, obj, valueInt, out mError, out mObjectResult);
        }
    }
}
