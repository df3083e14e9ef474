/*
 * Turns the string result codes in replies into a success check and Korean display text. Three
 * static tables map codes to messages: mError for the error field every ResponseBase carries,
 * mErrorCall for ResponseCall.resultcode and mErrorCallCancel for ResponseCancel.resultcode.
 * Because the same code can mean different things in different tables, the lookup must match the
 * field. Each overload taking a response object reads its field and forwards to the string
 * version.
 */
using System;
using System.Collections.Generic;
using DeliveryAgency.TurtleTool.Model;

namespace DeliveryAgency.TurtleTool
{
    public class TurtleToolError
    {
        public static bool IsSuccess(string code)
        {
            try
            {
                // Success means exactly "0000". String.Compare orders null before any string
                // without throwing, so a null code returns false, as do "0" or " 0000".
                return (String.Compare(code, "0000") == 0);
            }
            catch(Exception exeption)
            {

            }
            return false;
        }
        public static bool IsSuccess(ResponseBase responseBase)
        {
            // responseBase must not be null; its field is read here, outside the try block.
            return IsSuccess(responseBase.error);
        }

        public static string GetErrorString(string code)
        {
            string result = null;
            // Dictionary.TryGetValue throws ArgumentNullException on a null key, so code must not
            // be null; an unlisted code such as "0007" gets the unknown-error text instead.
            if (mError.TryGetValue(code, out result))
            {
                return result;
            }

            return "알 수 없는 에러";
        }

        public static string GetErrorString(ResponseBase responseBase)
        {
            return GetErrorString(responseBase.error);
        }

        public static string GetCallErrorString(string resultCode)
        {
            string result = null;
            // Uses the call table, where "0001" means something different from the general table;
            // codes "0100" through "0103" share one modification-failure message.
            if (mErrorCall.TryGetValue(resultCode, out result))
            {
                return result;
            }

            return "알 수 없는 에러";
        }

        public static string GetCallErrorString(ResponseCall responseCall)
        {
            return GetCallErrorString(responseCall.resultcode);
        }

        public static string GetCallCancelErrorString(string resultCode)
        {
            string result = null;
            // Cancel codes sit in the 02xx range plus "0000"; "0205" has no entry, so it returns
            // the unknown-error text.
            if (mErrorCallCancel.TryGetValue(resultCode, out result))
            {
                return result;
            }

            return "알 수 없는 에러";
        }

        public static string GetCallCancelErrorString(ResponseCancel responseCallCancel)
        {
            return GetCallCancelErrorString(responseCallCancel.resultcode);
        }

        static Dictionary<string, string> mError = new Dictionary<string, string>()
        {
            {"0000", "성공"},
            {"0001", "시스템 오류"},
            {"0002", "통신 오류"},
            {"0003", "가맹점 로그인정보가 확인되지 않음."},
            {"0004", "파트너사정보가 확인되지 않음."},
            {"0005", "파트너사정보가 존재하지 않음."},
            {"0006", "가맹점 로그인이 필요함."},
        };

        static Dictionary<string, string> mErrorCall = new Dictionary<string, string>()
        {
            {"0000", "성공"},
            {"0001", "콜등록실패"},
            {"0002", "상점정보 오류"},
            {"0003", "콜등록 실패"},
            {"0004", "목적지정보 누락"},
            {"0005", "배달대행 운영시간이 아님"},
            {"0006", "목적지좌표 조회 실패"},
            {"0007", "상점좌표 확인 안됨"},
            {"0100", "콜수정 실패"},
            {"0101", "콜수정 실패"},
            {"0102", "콜수정 실패"},
            {"0103", "콜수정 실패"},
            {"0104", "변경된 항목 없음"},
            {"0105", "콜정보 없음"},
            {"0106", "콜정보 없음"},
            {"0107", "목적지 없음"},
            {"0108", "상점위치 확인 안됨"},
            {"0109", "소속대행업체 조회실패"},
            {"0110", "목적지좌표 조회 실패"},
        };


        static Dictionary<string, string> mErrorCallCancel = new Dictionary<string, string>()
        {
            {"0000", "성공"},
            {"0201", "이미 취소되었음"},
            {"0202", "콜정보 조회안됨"},
            {"0203", "배정콜 취소불가(소속업체 문의요망)"},
            {"0204", "완료콜 취소불가"},
            {"0206", "가맹점정보가 콜 등록한 가맹점정보와 일치하지 않습니다"},
        };
    }
}
