/*
 * Provides string helpers used across the app: parsing flags, formatting values for display,
 * reading fixed-length message fields, and creating ids. Some methods do their own work, such as
 * the Y/N checks, the order summary, the field reader and the revision builder. The others forward
 * directly to StringUtil from the shared library, so callers in this namespace have a single entry
 * point. The two field readers share one offset passed by reference. Each call moves that offset
 * forward by its length, so calling them in order walks through a message field by field.
 */
using System;
using System.Globalization;
using System.Linq;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Utils;

namespace MELTETIX.ModooPos.App.common
{
    /// <summary>
    /// 문자열 변환/판정. 전화번호, 결제수단, 암호화 등은 QUADARIO.CydeNia.App.Utils.StringUtil 을 쓴다.
    /// </summary>
    public static class StringUtils
    {
        // 알림 표시 시간 등에 쓰는 1초(ms)
        public const int SECONDS = 1000;

        #region 플래그 값
        /// <summary>
        /// "Y", "1", "true" 이면 사용. 값이 없으면 defaultValue.
        /// </summary>
        public static bool isUse(this string value, bool defaultValue = false)
        {
            // Only null or "" reaches the default. A non-empty value that matches nothing, such as
            // "yes", gives false even when defaultValue is true.
            if (string.IsNullOrEmpty(value))
            {
                return defaultValue;
            }
            // "Y" and "true" are matched ignoring case, but "1" is matched exactly. So "y" and
            // "TRUE" count as on, and " 1" does not.
            return string.Compare("Y", value, true) == 0 || string.Compare("1", value) == 0 || string.Compare("true", value, true) == 0;
        }

        /// <summary>
        /// "Y" 이면 true, "N" 이면 false, 그 밖의 값이면 defaultValue.
        /// </summary>
        public static bool isYes(string value, bool defaultValue = false)
        {
            // Case is ignored, so "y" and "n" work too. Null, "" and any other text fall through
            // to defaultValue.
            if (string.Compare("Y", value, true) == 0)
            {
                return true;
            }
            if (string.Compare("N", value, true) == 0)
            {
                return false;
            }
            return defaultValue;
        }

        /// <summary>
        /// The mirror of isYes: "N" gives true and "Y" gives false, ignoring case. Anything else
        /// gives defaultValue.
        /// </summary>
        public static bool isNo(string value, bool defaultValue = false)
        {
            if (string.Compare("N", value, true) == 0)
            {
                return true;
            }
            if (string.Compare("Y", value, true) == 0)
            {
                return false;
            }
            return defaultValue;
        }

        /// <summary>
        /// Case-sensitive, culture-aware comparison. Two nulls count as a match, while null against
        /// "" does not.
        /// </summary>
        public static bool isMatch(string value1, string value2)
        {
            return string.Compare(value1, value2) == 0;
        }
        #endregion

        #region 표시
        /// <summary>
        /// "yyyyMMdd" 를 "yyyy-MM-dd" 로. 날짜가 아니면 그대로.
        /// </summary>
        public static string getDisplayYYYYMMDD(this string yyyyMMdd)
        {
            DateTime date;
            // The input must be exactly eight digits that form a real day in yyyyMMdd. Anything
            // else, including null, is returned unchanged rather than causing an error.
            if (DateTime.TryParseExact(yyyyMMdd, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                return date.ToString("yyyy-MM-dd");
            }
            return yyyyMMdd;
        }

        /// <summary>
        /// Maps the three known store states to labels. Any other value shows as "확인중".
        /// </summary>
        internal static string getBusinessStatusDisplayStrig(GlobalValue.StoreStatusValue status)
        {
            switch (status)
            {
                case GlobalValue.StoreStatusValue.Open: return "영업중";
                case GlobalValue.StoreStatusValue.Pause: return "영업 일시중지";
                case GlobalValue.StoreStatusValue.Close: return "영업 종료";
                default: return "확인중";
            }
        }

        /// <summary>
        /// 주문 상품 요약. maxLines 가 0 이면 모든 상품을, 아니면 maxLines 줄까지 보이고 나머지는 "외 N건".
        /// </summary>
        public static string getOrderMenuSummary(Order order, int maxLines, string separator)
        {
            // Returns an empty summary for a null order or a null goods list.
            if (order?.OrderGoodsList == null)
            {
                return string.Empty;
            }

            // Null goods entries are removed before counting, so they neither appear in the
            // summary nor count toward the overflow.
            var goodsList = order.OrderGoodsList.Where(o => o != null).ToList();
            // When the list is too long, one line is saved for the "외 N건" tail, so the result
            // never goes over maxLines. For example, with 5 goods and maxLines 3, the first 2 are
            // shown and then "외 3건". A maxLines of 0 or less shows every item.
            bool overflow = maxLines > 0 && goodsList.Count > maxLines;
            var lines = goodsList.Take(overflow ? maxLines - 1 : goodsList.Count)
                                 .Select(o => o.NAME + " x " + o.QUANTITY.ToString("#,##0"))
                                 .ToList();
            if (overflow)
            {
                lines.Add("외 " + (goodsList.Count - (maxLines - 1)).ToString("#,##0") + "건");
            }
            return string.Join(separator, lines);
        }

        /// <summary>
        /// This method and the wrappers below it forward their arguments to StringUtil unchanged
        /// and return its result.
        /// </summary>
        public static string toPhoneNumFormat(this string phoneNumber)
        {
            return StringUtil.toPhoneNumFormat(phoneNumber);
        }

        public static string convPayMethodStr(string paymentMethod)
        {
            return StringUtil.convPayMethodStr(paymentMethod);
        }

        public static string convPayMethodStr(string paymentMethod, string defaultPaymentMethod)
        {
            return StringUtil.convPayMethodStr(paymentMethod, defaultPaymentMethod);
        }
        #endregion

        #region 변환
        public static string RemoveDash(string text)
        {
            return StringUtil.RemoveDash(text);
        }

        public static int GetTextLength(this string text)
        {
            return StringUtil.GetTextLength(text);
        }

        public static int StringToIntWithoutExcept(string text)
        {
            return StringUtil.StringToIntWithoutExcept(text);
        }

        public static string Decrypt(string text)
        {
            return StringUtil.Decrypt(text);
        }

        public static bool isEncryptedPhoneNumber(this string phoneNumber)
        {
            return StringUtil.isEncryptedPhoneNumber(phoneNumber);
        }

        /// <summary>
        /// 전문(고정 길이 문자열)의 offset 위치에서 length 만큼 잘라내고 offset 을 옮긴다.
        /// </summary>
        public static string substring(string text, int length, ref int offset)
        {
            // When the text is null or the offset is already past the end, the offset still
            // advances by length. That keeps the later fields in step with their positions while
            // returning empty values.
            if (text == null || offset >= text.Length)
            {
                offset += length;
                return string.Empty;
            }
            // A final field that is shorter than expected is clipped rather than causing an error.
            // For example, with "ABCDE", offset 3 and length 4, the result is "DE" and the offset
            // becomes 7.
            string value = text.Substring(offset, Math.Min(length, text.Length - offset));
            offset += length;
            return value;
        }

        /// <summary>
        /// substring 한 값을 숫자로. 숫자가 아니면 defaultValue.
        /// </summary>
        public static int substringInt(string text, int length, ref int offset, int defaultValue)
        {
            int value;
            // The field is trimmed before parsing, so " 42" becomes 42. The offset moves forward
            // even when parsing fails and defaultValue is returned.
            return int.TryParse(substring(text, length, ref offset).Trim(), out value) ? value : defaultValue;
        }

        /// <summary>
        /// 영업일자와 순번으로 시간 순서대로 정렬되는 리비전 문자열을 만든다.
        /// </summary>
        public static string makeRevision(string salesDate, long seq)
        {
            // The sequence is zero-padded to 12 digits; for example, 42 becomes "000000000042".
            // Revisions with the same salesDate then sort as strings in numeric order, as long as
            // the sequence stays non-negative and under twelve digits.
            return string.Format("{0}-{1:D12}", salesDate, seq);
        }
        #endregion

        #region 아이디
        public static string generateDeviceId()
        {
            // Returns a new GUID as 32 hex characters with no hyphens.
            return Guid.NewGuid().ToString("N");
        }

        public static string GetNanoID(int size)
        {
            // Returns a random Nano ID that is size characters long.
            return NanoidDotNet.Nanoid.Generate(size: size);
        }
        #endregion
    }
}
