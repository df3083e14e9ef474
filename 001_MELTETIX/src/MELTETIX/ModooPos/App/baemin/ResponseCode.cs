/*
 * Maps the agent's numeric response codes to Korean messages for users. Only the eight codes
 * listed have an entry.
 */
using System.Collections.Generic;

namespace MELTETIX.ModooPos.App.baemin
{
    public class ResponseCode
    {
        /// <summary>
        /// The const fields below are compile-time values, so using them before their declarations
        /// is fine. The indexer throws KeyNotFoundException for any code not listed.
        /// </summary>
        public static readonly Dictionary<int, string> CODE_MESSAGES = new Dictionary<int, string> 
        { 
            { 200, CODE_200_MESSAGE }, 
            { 400, CODE_400_MESSAGE }, 
            { 401, CODE_401_MESSAGE }, 
            { 403, CODE_403_MESSAGE },
            { 410, CODE_410_MESSAGE }, 
            { 500, CODE_500_MESSAGE },
            { 503, CODE_503_MESSAGE },
            { 505, CODE_505_MESSAGE }
        };

        public const string CODE_200_MESSAGE = "성공";
        public const string CODE_400_MESSAGE = "잘못된 요청. 파라미터 점검 필요";
        public const string CODE_401_MESSAGE = "로그아웃 상태";
        public const string CODE_403_MESSAGE = "토큰이 유효하지 않음";
        public const string CODE_410_MESSAGE = "연결 해제됨";
        public const string CODE_500_MESSAGE = "내부 처리 오류(Dll 내부 또는, 서버 연결 오류 등)";
        public const string CODE_503_MESSAGE = "점검 중";
        public const string CODE_505_MESSAGE = "DLL 버전 지원 불가. 업데이트 필요";        
    }
}
