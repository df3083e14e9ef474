using System;
using System.Collections.Generic;
using System.Linq;

namespace MELTETIX.ModooPos.App.KTOpenApi
{
    /// <summary>
    /// Maps result codes from the call service to the Korean text shown to the user. Every code
    /// needs both a constant and an entry in _resultValues, or it reports as unknown.
    /// </summary>
    class KtCallManagerError
    {
        /// <summary>
        /// Only 200 counts as success. Every other code, including 1000 (already logged in), is
        /// treated as a failure here.
        /// </summary>
        public static bool isSuccess(int result)
        {
            return result == CALL_RESULT_200;
        }

        /// <summary>
        /// Never throws. A code missing from the table returns the "unknown error" text with the
        /// number appended, so callers can show the result directly.
        /// </summary>
        public static string getResultMessage(int result)
        {
            try
            {
                // First scans the entries in order and throws InvalidOperationException when no
                // key matches, which the second catch turns into the unknown-error message.
                var one = _resultValues.First(r => r.Key == result);
                return one.Value ;

            }
            catch (ArgumentNullException)
            {
                // Reached only when the source or the predicate passed to First is null.
                return string.Format("잘못된 결과 입니다.({0})", result);
            }
            catch (InvalidOperationException)
            {
                return string.Format("알 수 없는 에러입니다.({0})", result);
            }
            catch (Exception e)
            {
                // Any other exception is written to the console and its full text is returned as
                // the message, so the caller still gets a string.
                Console.WriteLine(e.ToString());
                return e.ToString();
            }
        }
        /// <summary>
        /// API예외발생.
        /// </summary>
        private const int CALL_RESULT_EXCEPTION = -99;

        /// <summary>
        /// 서버로 요청 성공함
        /// </summary>
        private const int CALL_RESULT_200 = 200;
        /// <summary>
        /// 다른 위치에서 로그인.
        /// </summary>
        private const int CALL_RESULT_301 = 301;
        /// <summary>
        /// 미등록 아이디로 로그인.
        /// </summary>
        private const int CALL_RESULT_401 = 401;
        /// <summary>
        /// 비밀번호 오류 횟수 초과(5회 제한).
        /// </summary>
        private const int CALL_RESULT_402 = 402;
        /// <summary>
        /// 임시비밀번호 로그인, 비밀번호 변경 창 표시
        /// </summary>
        private const int CALL_RESULT_403 = 403;
        /// <summary>
        /// 임시비밀번호 설정.
        /// </summary>
        private const int CALL_RESULT_404 = 404;
        /// <summary>
        /// 비밀번호 오류.
        /// </summary>
        private const int CALL_RESULT_405 = 405;
        /// <summary>
        /// 접속 IP 오류.
        /// </summary>
        private const int CALL_RESULT_407 = 407;
        /// <summary>
        /// 미등록 PC.
        /// </summary>
        private const int CALL_RESULT_408 = 408;
        /// <summary>
        /// 비밀번호 유효성 오류, 비밀번호 변경 창 표시
        /// </summary>
        private const int CALL_RESULT_409 = 409;
        /// <summary>
        /// 비밀번호 기간만료(비밀번호 변경창 표시)
        /// </summary>
        private const int CALL_RESULT_410 = 410;
        /// <summary>
        /// 비밀번호 기간만료(비밀번호 변경창 표시하지 않음, PasswdChange 함수로 변경 필요)
        /// </summary>
        private const int CALL_RESULT_411 = 411;
        /// <summary>
        /// 임시비밀번호 로그인후 비밀번호 변경
        /// </summary>
        private const int CALL_RESULT_413 = 413;
        /// <summary>
        /// 비밀번호 유효성 오류로 인해 비밀번호 변경
        /// </summary>
        private const int CALL_RESULT_419 = 419;
        /// <summary>
        /// 비밀번호 기간만료(사용자가 신규 비밀번호 변경)
        /// </summary>
        private const int CALL_RESULT_420 = 420;
        /// <summary>
        /// 기타(HTTPS/HTTP 요청 실패)
        /// </summary>
        private const int CALL_RESULT_500 = 500;

        /// <summary>
        /// 이미 로그인 중
        /// </summary>
        private const int CALL_RESULT_1000 = 1000;
        /// <summary>
        /// 서버 타입 에러
        /// </summary>
        private const int CALL_RESULT_1001 = 1001;
        /// <summary>
        /// 네트웍오류
        /// </summary>
        private const int CALL_RESULT_1600 = 1600;

        /// <summary>
        /// 협정 만료일이 지났음
        /// </summary>
        private const int CALL_RESULT_1502 = 1502;
        /// <summary>
        /// 인증키 유효기간이 지났음
        /// </summary>
        private const int CALL_RESULT_1503 = 1503;
        /// <summary>
        /// 인증키 비활성
        /// </summary>
        private const int CALL_RESULT_1504 = 1504;
        /// <summary>
        /// 인증키 타입이 틀릴 경우
        /// </summary>
        private const int CALL_RESULT_1505 = 1505;
        /// <summary>
        /// 개발 서버이나 상용 인증키, 상용 Flag일 경우
        /// </summary>
        private const int CALL_RESULT_1506 = 1506;
        /// <summary>
        /// 상용 서버이나 개발 인증키, 개발 Flag일 경우
        /// </summary>
        private const int CALL_RESULT_1507 = 1507;

        /// <summary>
        /// API 환경 정보 얻지 못함(실행되는 경로)
        /// </summary>
        private const int CALL_RESULT_1700 = 1700;
        /// <summary>
        /// KTA_API.dat / KTD_API.dat등의 data 파일 초기화 에러
        /// </summary>
        private const int CALL_RESULT_1701 = 1701;
        /// <summary>
        /// PC 메모리 부족(API 생성 에러)
        /// </summary>
        private const int CALL_RESULT_1702 = 1702;

        /// <summary>
        /// Keys must be unique. A duplicate key throws when the type initializes, which makes every
        /// member of this class fail. Entry order does not affect lookup.
        /// </summary>
        private static readonly Dictionary<int, string> _resultValues
            = new Dictionary<int, string>
                 {
                     { CALL_RESULT_EXCEPTION, "예외 발생 하였습니다." },
                     { CALL_RESULT_200, "서버로 요청 성공함" },
                     { CALL_RESULT_301, "다른 위치에서 로그인." },
                     { CALL_RESULT_401, "미등록 아이디로 로그인." },
                     { CALL_RESULT_402, "비밀번호 오류 횟수 초과(5회 제한)." },
                     { CALL_RESULT_403, "임시비밀번호 로그인, 비밀번호 변경 창 표시" },
                     { CALL_RESULT_404, "임시비밀번호 설정." },
                     { CALL_RESULT_405, "비밀번호 오류." },
                     { CALL_RESULT_407, "접속 IP 오류." },
                     { CALL_RESULT_408, "미등록 PC." },
                     { CALL_RESULT_409, "비밀번호 유효성 오류, 비밀번호 변경 창 표시" },
                     { CALL_RESULT_410, "비밀번호 기간만료(비밀번호 변경창 표시)" },
                     { CALL_RESULT_411, "비밀번호 기간만료(비밀번호 변경창 표시하지 않음, PasswdChange 함수로 변경 필요)" },
                     { CALL_RESULT_413, "임시비밀번호 로그인후 비밀번호 변경" },
                     { CALL_RESULT_419, "비밀번호 유효성 오류로 인해 비밀번호 변경" },
                     { CALL_RESULT_420, "비밀번호 기간만료(사용자가 신규 비밀번호 변경)" },
                     { CALL_RESULT_500, "기타(HTTPS/HTTP 요청 실패)" },
                     { CALL_RESULT_1000, "이미 로그인 중 " },
                     { CALL_RESULT_1001, "서버 타입 에러" },
                     { CALL_RESULT_1600, "네트웍오류" },
                     { CALL_RESULT_1502, "협정 만료일이 지났음" },
                     { CALL_RESULT_1503, "인증키 유효기간이 지났음" },
                     { CALL_RESULT_1504, "인증키 비활성" },
                     { CALL_RESULT_1505, "인증키 타입이 틀릴 경우" },
                     { CALL_RESULT_1506, "개발 서버이나 상용 인증키, 상용 Flag일 경우" },
                     { CALL_RESULT_1507, "상용 서버이나 개발 인증키, 개발 Flag일 경우" },
                     { CALL_RESULT_1700, "API 환경 정보 얻지 못함(실행되는 경로)" },
                     { CALL_RESULT_1701, "KTA_API.dat / KTD_API.dat등의 data 파일 초기화 에러" },
                     { CALL_RESULT_1702, "PC 메모리 부족(API 생성 에러)" }
                 };
    }
}
