/*
 * Deletes data dated before a retention date and records when this cleanup last ran. The order is
 * fixed: count the orders, delete, then write the time to the settings. The optional wait form
 * shows progress at each stage. Failures return -1, -2 or -3 with a message in error, and success
 * returns the count, also boxed into objectResult.
 */
using System;
using MELTETIX.ModooPos.App.db;
using QUADARIO.CydeNia.App;

namespace MELTETIX.ModooPos.App.common
{
    /// <summary>
    /// 데이터 관리 (보관 기간이 지난 데이터 정리)
    /// </summary>
    public static class ManagementUtils
    {
        /// <summary>
        /// retentionDate 이전의 데이터를 지우고 정리 일시를 설정에 남긴다.
        /// </summary>
        /// <returns>지운 주문 수, -1 : 날짜 없음, -2 : 건수 조회 실패, -3 : 삭제 실패</returns>
        public static int doDataCleaning(FormWaitJob formWaitJob, DaoBaseCRM dao, DateTime? retentionDate, out string error, out object objectResult)
        {
            objectResult = null;
            error = string.Empty;

            if (dao == null || !retentionDate.HasValue)
            {
                error = "정리할 기준 날짜를 확인 할 수 없습니다.";
                return -1;
            }

            formWaitJob?.updateMessage(string.Format("{0} 이전 데이터를 확인 중 입니다.", retentionDate.Value.ToString("yyyy년 MM월 dd일")));
            int count = dao.GetOrderCleaningCount(retentionDate.Value);
            // A negative count from the query means failure, and its value is put into the
            // message.
            if (count < 0)
            {
                error = string.Format("정리할 데이터를 확인 할 수 없습니다.({0})", count);
                return -2;
            }

            formWaitJob?.updateMessage(string.Format("주문 {0:#,##0}건을 정리 중 입니다.\r\n잠시만 기다려 주십시오.", count));
            if (!dao.DeleteDataCleaning(retentionDate.Value))
            {
                error = "데이터를 정리 할 수 없습니다.";
                return -3;
            }

            // The settings are only changed after the delete succeeds, so a failed run leaves the
            // earlier cleanup time in place.
            Settings.Data.KeepData.LastCleanUpDateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            Settings.save(false);
            objectResult = count;
            return count;
        }
    }
}
