using System;
using System.Globalization;

namespace MELTETIX.ModooPos.App.common
{
    /// <summary>
    /// 날짜/시간 변환
    /// </summary>
    public static class DateTimeUtils
    {
        // 결제 승인일시 형식 (단말기/서버 응답)
        private static readonly string[] DEAL_DATE_FORMATS = { "yyyyMMddHHmmss", "yyMMddHHmmss", "yyyy-MM-dd HH:mm:ss", "yyyyMMddHHmm", "yyMMddHHmm", "yyyyMMdd", "yyMMdd" };

        private static readonly TimeZoneInfo KOREA_TIME_ZONE = findKoreaTimeZone();

        public static DateTime? getDateTime(string value, string format, DateTimeStyles style)
        {
            DateTime dateTime;
            if (!string.IsNullOrEmpty(value) && DateTime.TryParseExact(value, format, CultureInfo.InvariantCulture, style, out dateTime))
            {
                return dateTime;
            }
            return null;
        }

        /// <summary>
        /// format 형식의 날짜/시간 문자열. 읽을 수 없으면 null.
        /// </summary>
        public static DateTime? parseDateTime(this string value, string format)
        {
            return getDateTime(value, format, DateTimeStyles.AssumeLocal);
        }

        /// <summary>
        /// 분을 "N시간 N분" 으로 표시 (1시간 미만은 "N분")
        /// </summary>
        public static string getMinuteToDisplayText(this int minutes)
        {
            if (minutes < 60)
            {
                return string.Format("{0}분", minutes);
            }
            return (minutes % 60 == 0) ? string.Format("{0}시간", minutes / 60) : string.Format("{0}시간 {1}분", minutes / 60, minutes % 60);
        }

        public static string getDisplayTime(DateTime? dateTime, string format = "yyyy-MM-dd HH:mm:ss")
        {
            return dateTime?.ToString(format);
        }

        /// <summary>
        /// 지금 한국 시각 (yyyy-MM-dd HH:mm:ss)
        /// </summary>
        public static string getDisplayTimeNowKorea()
        {
            DateTime now = (KOREA_TIME_ZONE == null) ? DateTime.UtcNow.AddHours(9) : TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow, KOREA_TIME_ZONE);
            return now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// 결제 거래일시 문자열. 읽을 수 없으면 null.
        /// </summary>
        public static DateTime? parsePaymentDealDate(string dealDate)
        {
            DateTime dateTime;
            if (!string.IsNullOrEmpty(dealDate) && DateTime.TryParseExact(dealDate.Trim(), DEAL_DATE_FORMATS, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out dateTime))
            {
                return dateTime;
            }
            return null;
        }

        /// <summary>
        /// 키오스크/주문서버 결제 정보의 승인일시를 결제 상세의 거래일시(yyyyMMddHHmmss)로. 승인일시가 없으면 null.
        /// </summary>
        public static string convertToDealDate(MELTETIX.ModooPos.App.model.orderServer.PaymentData payment)
        {
            DateTime? dateTime = parsePaymentDealDate(payment?.res_approval_datetime);
            return dateTime?.ToString("yyyyMMddHHmmss");
        }

        /// <summary>
        /// 데이터 보관 기간 설정(0 : 1년, 1 : 2년 ...)에 따라 이 날짜 이전의 데이터를 정리한다.
        /// </summary>
        public static DateTime getDataRetentionDate()
        {
            return DateTime.Today.AddYears(-(Math.Max(0, Settings.Data.KeepData.RetentionPeriod) + 1));
        }

        private static TimeZoneInfo findKoreaTimeZone()
        {
            foreach (string id in new[] { "Korea Standard Time", "Asia/Seoul" })
            {
                try
                {
                    return TimeZoneInfo.FindSystemTimeZoneById(id);
                }
                catch (Exception)
                {
                }
            }
            return null;
        }
    }
}
