using System;

namespace DeliveryAgency
{
    public class CommonCode
    {
        /// <summary>
        /// 입출 구분 표시 : "I"/"in" 입금, "O"/"out" 출금 (대소문자 무시). 그 외는 값 그대로, null 은 빈 문자열.
        /// </summary>
        public static string getDisplayDepositInOut(string status)
        {
            try
            {
                if (string.Compare(status, "I", true) == 0 || string.Compare(status, "in", true) == 0) return "입금";
                if (string.Compare(status, "O", true) == 0 || string.Compare(status, "out", true) == 0) return "출금";
            }
            catch (Exception) { }
            return status ?? string.Empty;
        }
    }
}
