/*
 * Wraps a set of Magent entry points covering store linking, open/close, store info, orders,
 * delivery, advertising, menu and sales calls. Each call encodes its strings or JSON-serialized
 * request objects as UTF-16 byte arrays, and calls that return data decode a UTF-16 reply buffer
 * and bind it to a response type with Newtonsoft. Every public call returns an ApiResult whose
 * retcode is 0 when the wrapper ran to the end and -99 when it caught an exception, while
 * apiResult carries Magent's own code and message carries a Korean text for known negative codes.
 * Calls that read a reply start with a 4 MB buffer and call themselves again with exactly the
 * needed size when the reported length exceeds it. The isSuccess overloads and getErrorMessage are
 * how callers judge these results.
 */
using System;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.mateConnect.model;

namespace MELTETIX.ModooPos.App.mateConnect
{
    // [JsonApi 공통 result 모델]
    public class ApiResult<T>
    {
        // 처리 코드 (정상 0, 예외 -99)
        public int retcode { get; set; }
        // 처리 문구
        public string message { get; set; }
        // api dll 처리 코드
        public int apiResult { get; set; }
        // 응답 데이터
        public T response { get; set; }
    }

    /// <summary>
    /// Holds no instance state: every member is static, and the two size constants are the only
    /// values the calls share, so calls do not depend on each other's order inside this class.
    /// </summary>
    public class MateConnectApi
    {
        /// <summary>
        /// Default reply buffer in bytes, 4 × 1024 × 1024 = 4194304; at 2 bytes per character it
        /// holds 2097152 UTF-16 characters before the grow-and-retry path is taken.
        /// </summary>
        private const int _jsonDefaultBuffer = 4194304; // 4MB
        /// <summary>
        /// Factor that turns the character count Magent reports into a byte count; it has to stay 2
        /// while _toBytes and _toString use Encoding.Unicode, otherwise reply sizes would be halved
        /// or doubled against the decoded text.
        /// </summary>
        private const int _jsonCharSetSize = 2; // unicode UTF-16 을 사용할 경우 2, ANSI 를 사용할 경우 1

        // json 문자 크기
        public static int JsonCharSetSize
        {
            // Read-only view of the same factor that ToJson and the buffer checks use, recvLen ×
            // JsonCharSetSize.
            get { return _jsonCharSetSize; }
        }
        private static byte[] _toBytes(string s)
        {
            // Encodes as UTF-16 little-endian, two bytes per char, with no terminator added, so
            // "abcd" becomes 8 bytes; a null string makes Encoding.GetBytes throw, which every
            // public caller turns into a -99 result.
            return System.Text.Encoding.Unicode.GetBytes(s);
        }
        private static string _toString(byte[] bytes)
        {
            // Decodes the whole array, including the unused zero tail of the buffer; those zero
            // bytes become '\0' characters that TrimEnd strips, so a 4194304-byte buffer holding
            // 60 bytes of reply yields a 30-character string, while any NUL inside the text itself
            // is kept.
            string jsonStr = System.Text.Encoding.Unicode.GetString(bytes).TrimEnd('\0');
            // Every decoded reply is written to the debug log in full, so large replies produce
            // equally large log entries.
            Log.Debug("MATE CONNECT toString :\r\n" + jsonStr);
            return jsonStr;
        }

        // api 결과 문자열 변환
        public static string ToString(byte[] bytes)
        {
            // Public entry to the same decode, trim and log path, for byte arrays that did not
            // come through the calls below.
            return _toString(bytes);
        }

        // Newtonsoft Serialize 예외 없게 처리
        private static string _toJson(System.Object jsonObject)
        {
            // Never throws: a serialization failure is logged and null is returned, so each caller
            // receives null and then hands it to _toBytes.
            try
            {
                // Uses Newtonsoft's default settings, so property names go out exactly as
                // declared, for example operDt and extPosOrderNo, and properties holding null are
                // still written as null.
                string jsonStr = JsonConvert.SerializeObject(jsonObject);
                Log.Debug("MATE CONNECT toJson :\r\n" + jsonStr);
                return jsonStr;
            }
            catch (System.Exception e)
            {
                Log.Error(e);
            }
            // Reached only after the catch; passing this null on to _toBytes makes
            // Encoding.GetBytes throw, which the public callers report as -99.
            return null;
        }

        // form buffer bytes convert string
        public static string ToJson(System.IntPtr recvJson, ref int recvLen)
        {
            // Reads reply text from unmanaged memory: recvLen characters are copied from recvJson
            // into a managed array and decoded; recvLen is taken by ref but is not changed here.
            try
            {
                // recvLen counts characters, so 150 characters become 300 bytes to copy; a
                // negative recvLen gives a negative array size, the allocation throws and the
                // catch returns null.
                int jsonBufferSize = recvLen * _jsonCharSetSize;

                byte[] recvResult = new byte[jsonBufferSize];

                // Marshal.Copy reads exactly jsonBufferSize bytes starting at the pointer, so the
                // memory behind recvJson must hold at least that many readable bytes.
                Marshal.Copy(recvJson, recvResult, 0, jsonBufferSize);

                // Goes through _toString, so trailing NULs are trimmed and the text is
                // debug-logged just as for managed reply buffers.
                return _toString(recvResult);
            }
            catch (System.Exception e)
            {
                Log.Error(e);
            }

            // Null tells the caller that the copy or the decode failed and the exception has been
            // logged.
            return null;
        }

        // 결과 확인
        // api dll 처리 코드가 0 이상이면 성공
        public static bool isSuccess(int result)
        {
            // Any non-negative Magent code counts as success, so 0 and positive codes pass, while
            // -1, -100, -200, -300, -301, -400 and the wrapper's own -99 all fail.
            if (result >= 0)
                return true;

            return false;
        }
        public static bool isSuccess<T>(ApiResult<T> apiResult)
        {
            // Both layers must pass; for example retcode 0 with apiResult -300 returns false, and
            // so does retcode -99 from a caught exception.
            try
            {
                // retcode below zero means the wrapper itself caught an exception and apiResult is
                // also -99 in that case.
                if (apiResult.retcode < 0)
                    return false;

                if (apiResult.apiResult < 0)
                    return false;

                return true;
            }
            catch (System.Exception e)
            {
                // A null apiResult throws NullReferenceException on the first property read and
                // lands here, so a missing result is logged and reported as failure.
                Log.Error(e);
            }
            return false;
        }
        public static bool isSuccess(ResponseBase response)
        {
            try
            {
                // Only the exact status text "200" counts as success; a null response or null
                // status passes null to CompareTo, which returns a positive value for any string,
                // so the result is false without an exception.
                if ("200".CompareTo(response?.status) == 0)
                    return true;
            }
            catch (System.Exception e)
            {
                Log.Error(e);
            }
            return false;
        }
        public static string getErrorMessage(ResponseBase response)
        {
            // A null response gets a fixed message instead of the formatted pair below.
            if (response == null)
                return "응답 정보를 확인 할 수 없습니다.";
            // Formats the message followed by the status in parentheses, for example errMsg
            // "timeout" with status "500" gives "timeout(500)"; null parts format as empty text.
            return string.Format("{0}({1})", response.errMsg, response.status);
        }

        // [function interface]
        // 매장 연결 생성
        // param1 - posGrpId 	: 연동할 포스단말 ID
        // param2 - token 		: 매장 Token
        // return - json buffer, size : api dll 처리 코드, -1(실패), -100(설치 확인), -200(매장정보 /메뉴정보 전송 요청)
        public static ApiResult<ResponseMateCreate> mateCreate(string posGrpId, string token, int jsonBuffer = _jsonDefaultBuffer)
        {
            // Sends the POS group id and store token as UTF-16 bytes, receives the JSON reply into
            // recvResult and binds it to ResponseMateCreate; the reply is decoded and parsed even
            // when apiResult is negative, so response holds whatever Magent wrote in that case.
            try
            {
                string apiResultMessage = string.Empty;

                // Fresh byte array of jsonBuffer bytes for each attempt; its unused tail stays
                // zero, which _toString later trims.
                byte[] recvResult = new byte[jsonBuffer];

                // recvLen comes back from the call and is treated as a character count, not a byte
                // count.
                int recvLen = 0;
                int apiResult = Magent.MATE_CREATE(_toBytes(posGrpId), _toBytes(token), recvResult, out recvLen);
                // For example recvLen 2500000 gives 5000000 bytes, which is more than the default
                // 4194304.
                int bufferLen = recvLen * _jsonCharSetSize;
                // When the reply needs more bytes than were allocated, the whole call is repeated
                // with a buffer of exactly bufferLen, so Magent receives the request a second time
                // and the first attempt's apiResult is discarded; this repeats until the reply
                // fits.
                if (jsonBuffer < bufferLen)
                    return mateCreate(posGrpId, token, bufferLen);
                // Known negative codes map to Korean messages, every other negative code falls to
                // the unknown-error text, and message stays empty for non-negative codes.
                if (apiResult < 0)
                {
                    if (apiResult == -1)
                        apiResultMessage = "실패";
                    else if (apiResult == -100)
                        apiResultMessage = "설치 확인 ( DLL 에서 동일 폴더 내 Download 프로그램을 실행 하여 설치 진행 )";
                    else if (apiResult == -200)
                        apiResultMessage = "매장 정보 / 메뉴 정보 전송 요청";
                    else
                        apiResultMessage = "알 수 없는 오류";
                }

                // Decoded before success is judged, so an error reply's text is still parsed
                // below.
                string resultString = _toString(recvResult);
                // Logged again at info level, in addition to the debug entry _toString already
                // wrote for the same text.
                Log.Info(resultString);

                // Text that is not valid JSON makes DeserializeObject throw, which the catch turns
                // into retcode and apiResult -99 even if Magent itself returned success.
                ResponseMateCreate response = JsonConvert.DeserializeObject<ResponseMateCreate>(resultString);
                // retcode is 0 here whatever apiResult holds, so callers have to check apiResult
                // too, which isSuccess<T> does.
                return new ApiResult<ResponseMateCreate>
                {
                    retcode = 0,
                    message = apiResultMessage,
                    apiResult = apiResult,
                    response = response
                };
            }
            catch (System.Exception e)
            {
                // Any exception, from encoding, the Magent call, decoding or parsing, ends here
                // and is logged.
                Log.Error(e);

                // -99 in both codes with the exception text as message; since it is negative, both
                // isSuccess(int) and isSuccess<T> report failure.
                return new ApiResult<ResponseMateCreate>
                {
                    retcode = -99,
                    message = e.Message,
                    apiResult = -99,
                    response = null
                };
            }
        }

        // 매장 연결 해제
        // return - api dll 처리 코드
        public static ApiResult<ResponseMateDestory> mateDestory()
        {
            try
            {
                string apiResultMessage = string.Empty;
                // Takes no input and reads no reply, so response keeps its default null and only
                // the code and message carry information.
                int apiResult = Magent.MATE_DESTROY();
                if (apiResult < 0) {
                    // -1 is the only code given its own message for this call.
                    if (apiResult == -1)
                        apiResultMessage = "실패";
                    else
                        apiResultMessage = "알 수 없는 오류";
                }

                return new ApiResult<ResponseMateDestory>
                {
                    retcode = 0,
                    message = apiResultMessage,
                    apiResult = apiResult
                };
            }
            catch (System.Exception e)
            {
                Log.Error(e);

                return new ApiResult<ResponseMateDestory>
                {
                    retcode = -99,
                    message = e.Message,
                    apiResult = -99
                };
            }
        }

        // 개점 / 마감 일자 체크
        // param1 - setWindowOpt 	: 화면설정 (화면표시 = 1, 화면숨김 = 0)
        // param2 - openDate 		: 개점일자 (YYYYMMDD)
        // param3 - openStatus 	: 개점상태 (개점 = 01, 마감 = 02)
        // return - json buffer, size : api dll 처리 코드, -1(실패), -100(설치 확인), -300(로그인 실패)
        public static ApiResult<ResponseMateCheck> mateCheck(
                int setWindowOpt,
                string openDate,
                string openStatus,
                int jsonBuffer = _jsonDefaultBuffer
        )
        {
            // setWindowOpt goes through as an int, while openDate and openStatus become UTF-16
            // byte arrays; an openStatus such as "01" is encoded to 4 bytes.
            try
            {
                string apiResultMessage = string.Empty;

                byte[] recvResult = new byte[jsonBuffer];

                int recvLen = 0;
                int apiResult = Magent.MATE_CHECK(setWindowOpt,
                                _toBytes(openDate), _toBytes(openStatus),
                                recvResult, out recvLen);
                int bufferLen = recvLen * _jsonCharSetSize;
                // The retry passes the same three arguments with the larger size, so the check is
                // performed again on the Magent side.
                if (jsonBuffer < bufferLen)
                    return mateCheck(setWindowOpt, openDate, openStatus, bufferLen);
                if (apiResult < 0)
                {
                    // Besides -1 and -100, this call has its own code -300 for a failed login.
                    if (apiResult == -1)
                        apiResultMessage = "실패";
                    else if (apiResult == -100)
                        apiResultMessage = "설치 확인";
                    else if (apiResult == -300)
                        apiResultMessage = "로그인 실패";
                    else
                        apiResultMessage = "알 수 없는 오류";
                }

                string resultString = _toString(recvResult);
                Log.Info(resultString);

                ResponseMateCheck response = JsonConvert.DeserializeObject<ResponseMateCheck>(resultString);
                return new ApiResult<ResponseMateCheck>
                {
                    retcode = 0,
                    message = apiResultMessage,
                    apiResult = apiResult,
                    response = response
                };
            }
            catch (System.Exception e)
            {
                Log.Error(e);

                return new ApiResult<ResponseMateCheck>
                {
                    retcode = -99,
                    message = e.Message,
                    apiResult = -99,
                    response = null
                };
            }
        }

        // 매장 개점 / 마감 조회
        // param1 - checkType	 	: 조회구분
        // return - json buffer, size : api dll 처리 코드, -1(실패), -100(설치 확인)
        public static ApiResult<ResponseMateStatus> mateStatus(int checkType, int jsonBuffer = _jsonDefaultBuffer)
        {
            try
            {
                string apiResultMessage = string.Empty;

                // errorMsg is a 3-byte array handed to MATE_STATUS next to the reply buffer; the
                // wrapper builds message from apiResult rather than from this array.
                byte[] errorMsg = new byte[3];
                byte[] recvResult = new byte[jsonBuffer];

                int recvLen = 0;
                // checkType is passed through unchanged as an int.
                int apiResult = Magent.MATE_STATUS(checkType, errorMsg, recvResult, out recvLen);
                int bufferLen = recvLen * _jsonCharSetSize;
                // Same grow-and-retry rule as mateCreate: a reply larger than the buffer re-runs
                // the query with exactly bufferLen bytes.
                if (jsonBuffer < bufferLen)
                    return mateStatus(checkType, bufferLen);
                if (apiResult < 0)
                {
                    if (apiResult == -1)
                        apiResultMessage = "실패";
                    else if (apiResult == -100)
                        apiResultMessage = "설치 확인";
                    else
                        apiResultMessage = "알 수 없는 오류";
                }

                string resultString = _toString(recvResult);
                Log.Info(resultString);

                ResponseMateStatus response = JsonConvert.DeserializeObject<ResponseMateStatus>(resultString);
                return new ApiResult<ResponseMateStatus>
                {
                    retcode = 0,
                    message = apiResultMessage,
                    apiResult = apiResult,
                    response = response
                };
            }
            catch (System.Exception e)
            {
                Log.Error(e);

                return new ApiResult<ResponseMateStatus>
                {
                    retcode = -99,
                    message = e.Message,
                    apiResult = -99,
                    response = null
                };
            }
        }

        // 매장 개점 요청
        // param1 - storeCode 	: 매장 코드 (식별자)
        // param2 - openDate 	: 개점일자 (YYYYMMDD)
        // return - json buffer, size : api dll 처리 코드, -1(통신 실패), -300(Agent 로그인 확인), -301(이미 개점 / 마감 진행중)
        public static ApiResult<ResponseMateStrOpen> mateStrOpen(string storeCode, string openDate, int jsonBuffer = _jsonDefaultBuffer)
        {
            try
            {
                string apiResultMessage = string.Empty;

                byte[] errorMsg = new byte[3];
                byte[] recvResult = new byte[jsonBuffer];

                int recvLen = 0;
                // storeCode and openDate are encoded separately, so each is its own UTF-16 array;
                // an 8-character YYYYMMDD date becomes 16 bytes.
                int apiResult = Magent.MATE_STR_OPEN(_toBytes(storeCode), _toBytes(openDate), errorMsg, recvResult, out recvLen);
                int bufferLen = recvLen * _jsonCharSetSize;
                if (jsonBuffer < bufferLen)
                    return mateStrOpen(storeCode, openDate, bufferLen);
                if (apiResult < 0)
                {
                    // Here -1 is described as a communication failure, -300 asks to check the
                    // Agent login, and -301 marks that an open or close is already in progress.
                    if (apiResult == -1)
                        apiResultMessage = "통신 실패";
                    else if (apiResult == -300)
                        apiResultMessage = "Agent 로그인 확인";
                    else if (apiResult == -301)
                        apiResultMessage = "이미 개점 / 마감 진행중";
                    else
                        apiResultMessage = "알 수 없는 오류";
                }

                string resultString = _toString(recvResult);
                Log.Info(resultString);

                ResponseMateStrOpen response = JsonConvert.DeserializeObject<ResponseMateStrOpen>(resultString);
                return new ApiResult<ResponseMateStrOpen>
                {
                    retcode = 0,
                    message = apiResultMessage,
                    apiResult = apiResult,
                    response = response
                };
            }
            catch (System.Exception e)
            {
                Log.Error(e);

                return new ApiResult<ResponseMateStrOpen>
                {
                    retcode = -99,
                    message = e.Message,
                    apiResult = -99,
                    response = null
                };
            }
        }

        // 매장 마감 요청
        // param1 - storeCode 	: 매장 코드 (식별자)
        // param2 - openDate 	: 개점일자 (YYYYMMDD)
        // return - json buffer, size : api dll 처리 코드, -1(통신 실패), -300(Agent 로그인 확인), -301(이미 개점 / 마감 진행중)
        public static ApiResult<ResponseMateStrClose> mateStrClose(string storeCode, string openDate, int jsonBuffer = _jsonDefaultBuffer)
        {
            try
            {
                string apiResultMessage = string.Empty;

                byte[] errorMsg = new byte[3];
                byte[] recvResult = new byte[jsonBuffer];

                int recvLen = 0;
                // Same arguments, buffer handling and error codes as mateStrOpen; only the Magent
                // entry point and the response type differ.
                int apiResult = Magent.MATE_STR_CLOSE(_toBytes(storeCode), _toBytes(openDate), errorMsg, recvResult, out recvLen);
                int bufferLen = recvLen * _jsonCharSetSize;
                if (jsonBuffer < bufferLen)
                    return mateStrClose(storeCode, openDate, bufferLen);
                if (apiResult < 0)
                {
                    if (apiResult == -1)
                        apiResultMessage = "통신 실패";
                    else if (apiResult == -300)
                        apiResultMessage = "Agent 로그인 확인";
                    else if (apiResult == -301)
                        apiResultMessage = "이미 개점 / 마감 진행중";
                    else
                        apiResultMessage = "알 수 없는 오류";
                }

                string resultString = _toString(recvResult);
                Log.Info(resultString);

                ResponseMateStrClose response = JsonConvert.DeserializeObject<ResponseMateStrClose>(resultString);
                return new ApiResult<ResponseMateStrClose>
                {
                    retcode = 0,
                    message = apiResultMessage,
                    apiResult = apiResult,
                    response = response
                };
            }
            catch (System.Exception e)
            {
                Log.Error(e);

                return new ApiResult<ResponseMateStrClose>
                {
                    retcode = -99,
                    message = e.Message,
                    apiResult = -99,
                    response = null
                };
            }
        }

        // 매장 정보 원격 등록 및 변경
        // param1 - reqType 	: 요청 구분
        // param2 - request 	: 매장 정보 (null 가능)
        // return - api dll 처리 코드, -1(실패), -100(설치 확인)
        public static ApiResult<ResponseMateStrReg> mateStrReg(string reqType, RequestMateStrRegData request, int jsonBuffer = _jsonDefaultBuffer)
        {
            try
            {
                // A null request is allowed and sends a null array with length 0; otherwise the
                // request is serialized and encoded, and jsonLength counts bytes, so a
                // 40-character JSON text gives 80.
                byte[] jsonRequestBytes = (request == null) ? null : _toBytes(_toJson(request));
                int jsonLength = jsonRequestBytes?.Length ?? 0;

                string apiResultMessage = string.Empty;

                byte[] errorMsg = new byte[3];

                // reqType is UTF-16 text, and this call has no reply buffer, so response is null
                // on both the success and the exception path.
                int apiResult = Magent.MATE_STR_REG(_toBytes(reqType),
                                                    jsonRequestBytes,
                                                    jsonLength,
                                                    errorMsg);
                if (apiResult < 0)
                {
                    // -1 is read as no response from the program and -100 as an installation
                    // check.
                    if (apiResult == -1)
                        apiResultMessage = "실패 ( 프로그램 응답 없음 )";
                    else if (apiResult == -100)
                        apiResultMessage = "설치 확인";
                    else
                        apiResultMessage = "알 수 없는 오류";
                }

                return new ApiResult<ResponseMateStrReg>
                {
                    retcode = 0,
                    message = apiResultMessage,
                    apiResult = apiResult,
                    response = null
                };
            }
            catch (System.Exception e)
            {
                Log.Error(e);

                return new ApiResult<ResponseMateStrReg>
                {
                    retcode = -99,
                    message = e.Message,
                    apiResult = -99,
                    response = null
                };
            }
        }

        // 이벤트 발생시 콜백 함수 등록
        // param1 - returnType 	: 알림 확인 방식
        // param2 - callbackPtr 	: 콜백 함수
        // param3 - winUserHwnd : 윈도우 핸들
        // return - api dll 처리 코드 -1(통신 실패), -400(콜백함수 등록 실패)
        public static ApiResult<ResponseMateEvent> mateEvent(string returnType, Magent.MATE_CALLBACK_RET_VOID_T callbackPtr, System.IntPtr winUserHwnd)
        {
            try
            {
                string apiResultMessage = string.Empty;

                // Passes the callback delegate and window handle through unchanged; the result
                // only says whether registration worked, -400 meaning the callback could not be
                // registered.
                int apiResult = Magent.MATE_EVENT(_toBytes(returnType), callbackPtr, winUserHwnd);
                if (apiResult < 0)
                {
                    if (apiResult == -1)
                        apiResultMessage = "통신 실패";
                    else if (apiResult == -400)
                        apiResultMessage = "콜백함수 등록 실패";
                    else
                        apiResultMessage = "알 수 없는 오류";
                }

                return new ApiResult<ResponseMateEvent>
                {
                    retcode = 0,
                    message = apiResultMessage,
                    apiResult = apiResult,
                    response = null
                };
            }
            catch (System.Exception e)
            {
                Log.Error(e);

                return new ApiResult<ResponseMateEvent>
                {
                    retcode = -99,
                    message = e.Message,
                    apiResult = -99,
                    response = null
                };
            }
        }

        // [function interface]
        // 광고 전송
        // param1 - request 	: 요청 데이터
        // jsonBuffer : json response buffer
        // return - api dll 처리 코드, -1(실패), -100(설치 확인)
        public static ApiResult<ResponseMateAdtSend> mateAdtSend(RequestMateAdtSendData request, int jsonBuffer = _jsonDefaultBuffer)
        {
            try
            {
                // Unlike mateStrReg, a null request is not special-cased: Newtonsoft serializes
                // null as the text "null", which goes out as 8 bytes; RequestMateAdtSendData
                // declares no properties, so a non-null request serializes as "{}", 4 bytes.
                byte[] jsonRequestBytes = _toBytes(_toJson(request));
                int jsonLength = jsonRequestBytes?.Length ?? 0;

                string apiResultMessage = string.Empty;

                byte[] errorMsg = new byte[3];
                byte[] recvResult = new byte[jsonBuffer];

                int recvLen = 0;
                // The request goes in as bytes plus their byte count, and the reply comes back in
                // recvResult like the other read calls.
                int apiResult = Magent.MATE_ADT_SEND(jsonRequestBytes, jsonLength, errorMsg, recvResult, out recvLen);
                int bufferLen = recvLen * _jsonCharSetSize;
                // The retry re-serializes and re-sends request, so Magent receives the
                // advertisement request again whenever the reply outgrows the buffer.
                if (jsonBuffer < bufferLen)
                    return mateAdtSend(request, bufferLen);
                if (apiResult < 0)
                {
                    if (apiResult == -1)
                        apiResultMessage = "실패 (프로그램 응답 없음)";
                    else if (apiResult == -100)
                        apiResultMessage = "설치 확인";
                    else
                        apiResultMessage = "알 수 없는 오류";
                }

                // Decoded and logged before deserializing, so the logged text is what failed if
                // parsing throws.
                string resultString = _toString(recvResult);
                Log.Info(resultString);

                // The reply is deserialized, logged and returned to the caller.
                ResponseMateAdtSend response = JsonConvert.DeserializeObject<ResponseMateAdtSend>(resultString);
                return new ApiResult<ResponseMateAdtSend>
                {
                    retcode = 0,
                    message = apiResultMessage,
                    apiResult = apiResult,
                    response = response
                };
            }
            catch (System.Exception e)
            {
                Log.Error(e);

                return new ApiResult<ResponseMateAdtSend>
                {
                    retcode = -99,
                    message = e.Message,
                    apiResult = -99,
                    response = null
                };
            }
        }

        // 메뉴 정보 전송
        // param1 - jsonFilePathName : 메뉴 전송 파일명
        // return - api dll 처리 코드, -1(실패)
        public static ApiResult<ResponseMateMenuFileSend> mateMenuFileSend(string jsonFilePathName, int jsonBuffer = _jsonDefaultBuffer)
        {
            try
            {
                string apiResultMessage = string.Empty;

                // Only the file path is sent, as UTF-16 bytes; the file's content is not read here
                // and no reply is decoded, so response is null.
                int apiResult = Magent.MATE_MENU_FILE_SEND(_toBytes(jsonFilePathName));
                if (apiResult < 0)
                {
                    if (apiResult == -1)
                        apiResultMessage = "실패 (프로그램 응답 없음)";
                    else
                        apiResultMessage = "알 수 없는 오류";
                }

                return new ApiResult<ResponseMateMenuFileSend>
                {
                    retcode = 0,
                    message = apiResultMessage,
                    apiResult = apiResult,
                    response = null
                };
            }
            catch (System.Exception e)
            {
                Log.Error(e);

                return new ApiResult<ResponseMateMenuFileSend>
                {
                    retcode = -99,
                    message = e.Message,
                    apiResult = -99,
                    response = null
                };
            }
        }

        // 매장 정보 원격 조회
        // return - api dll 처리 코드, -1(실패), -100(설치 확인), -300(로그인 / 가입 정보 없음)
        public static ApiResult<ResponseMateStrInfo> mateStrInfo(int jsonBuffer = _jsonDefaultBuffer)
        {
            try
            {
                string apiResultMessage = string.Empty;

                byte[] errorMsg = new byte[3];
                byte[] recvResult = new byte[jsonBuffer];

                int recvLen = 0;
                // Takes no request data; only the error array and the reply buffer are passed, and
                // -300 means there is no login or registration information.
                int apiResult = Magent.MATE_STR_INFO(errorMsg, recvResult, out recvLen);
                int bufferLen = recvLen * _jsonCharSetSize;
                // The retry only changes the buffer size, since this call has no other arguments
                // to carry over.
                if (jsonBuffer < bufferLen)
                    return mateStrInfo(bufferLen);
                if (apiResult < 0)
                {
                    if (apiResult == -1)
                        apiResultMessage = "실패 ( 프로그램 응답 없음 )";
                    else if (apiResult == -100)
                        apiResultMessage = "설치 확인";
                    else if (apiResult == -300)
                        apiResultMessage = "로그인 / 가입 정보 없음";
                    else
                        apiResultMessage = "알 수 없는 오류";
                }

                string resultString = _toString(recvResult);
                Log.Info(resultString);

                ResponseMateStrInfo response = JsonConvert.DeserializeObject<ResponseMateStrInfo>(resultString);
                return new ApiResult<ResponseMateStrInfo>
                {
                    retcode = 0,
                    message = apiResultMessage,
                    apiResult = apiResult,
                    response = response,
                };
            }
            catch (System.Exception e)
            {
                Log.Error(e);

                return new ApiResult<ResponseMateStrInfo>
                {
                    retcode = -99,
                    message = e.Message,
                    apiResult = -99,
                    response = null
                };
            }
        }

        // 주문 정보 직접 확인
        // return - api dll 처리 코드, -1(통신 실패)
        public static ApiResult<ResponseMateOrdCheckDirect> mateOrdCheckDirect(int jsonBuffer = _jsonDefaultBuffer)
        {
            try
            {
                string apiResultMessage = string.Empty;

                byte[] errorMsg = new byte[3];
                byte[] recvResult = new byte[jsonBuffer];

                int recvLen = 0;
                // Same shape as mateStrInfo, with no request data and -1 read as a communication
                // failure.
                int apiResult = Magent.MATE_ORD_CHECK_DIRECT(errorMsg, recvResult, out recvLen);
                int bufferLen = recvLen * _jsonCharSetSize;
                if (jsonBuffer < bufferLen)
                    return mateOrdCheckDirect(bufferLen);
                if (apiResult < 0)
                {
                    if (apiResult == -1)
                        apiResultMessage = "통신 실패";
                    else
                        apiResultMessage = "알 수 없는 오류";
                }

                string resultString = _toString(recvResult);
                Log.Info(resultString);

                ResponseMateOrdCheckDirect response = JsonConvert.DeserializeObject<ResponseMateOrdCheckDirect>(resultString);
                return new ApiResult<ResponseMateOrdCheckDirect>
                {
                    retcode = 0,
                    message = apiResultMessage,
                    apiResult = apiResult,
                    response = response,
                };
            }
            catch (System.Exception e)
            {
                Log.Error(e);

                return new ApiResult<ResponseMateOrdCheckDirect>
                {
                    retcode = -99,
                    message = e.Message,
                    apiResult = -99,
                    response = null
                };
            }
        }

        // 주문 정보 상세조회
        // param1 - ftkOrderNo 	: 확인할 주문번호
        // return - api dll 처리 코드, -1(통신 실패)
        public static ApiResult<ResponseMateOrdInfo> mateOrdInfo(string ftkOrderNo, int jsonBuffer = _jsonDefaultBuffer)
        {
            try
            {
                string apiResultMessage = string.Empty;

                byte[] errorMsg = new byte[3];
                byte[] recvResult = new byte[jsonBuffer];

                int recvLen = 0;
                // ftkOrderNo is encoded as UTF-16 bytes, and the reply is bound to
                // ResponseMateOrdInfo, the same type mateOrdDeliveryInfo returns.
                int apiResult = Magent.MATE_ORD_INFO(_toBytes(ftkOrderNo), errorMsg, recvResult, out recvLen);
                int bufferLen = recvLen * _jsonCharSetSize;
                if (jsonBuffer < bufferLen)
                    return mateOrdInfo(ftkOrderNo, bufferLen);
                if (apiResult < 0)
                {
                    if (apiResult == -1)
                        apiResultMessage = "통신 실패";
                    else
                        apiResultMessage = "알 수 없는 오류";
                }

                string resultString = _toString(recvResult);
                Log.Info(resultString);

                ResponseMateOrdInfo response = JsonConvert.DeserializeObject<ResponseMateOrdInfo>(resultString);
                return new ApiResult<ResponseMateOrdInfo>
                {
                    retcode = 0,
                    message = apiResultMessage,
                    apiResult = apiResult,
                    response = response,
                };
            }
            catch (System.Exception e)
            {
                Log.Error(e);

                return new ApiResult<ResponseMateOrdInfo>
                {
                    retcode = -99,
                    message = e.Message,
                    apiResult = -99,
                    response = null
                };
            }
        }

        // [function interface]
        // 배달 주문 상세조회
        // [request data]
        //  - operDt			: 주문일자
        //  - extPosOrderNo		: 외부포스 주문번호(원천사 주문번호)
        public static ApiResult<ResponseMateOrdInfo> mateOrdDeliveryInfo(string operDt, string extPosOrderNo, int jsonBuffer = _jsonDefaultBuffer)
        {
            try
            {
                // request data
                RequestMateOrdDeliveryInfoData jsonRequest = new RequestMateOrdDeliveryInfoData
                {
                    operDt = operDt,
                    extPosOrderNo = extPosOrderNo
                };

                // The two parameters are wrapped in RequestMateOrdDeliveryInfoData so they
                // serialize as an object with operDt and extPosOrderNo keys; a null argument still
                // appears in the JSON as null.
                byte[] jsonRequestBytes = _toBytes(_toJson(jsonRequest));
                int jsonLength = jsonRequestBytes?.Length ?? 0;

                string apiResultMessage = string.Empty;

                byte[] errorMsg = new byte[3];
                byte[] recvResult = new byte[jsonBuffer];

                int recvLen = 0;
                int apiResult = Magent.MATE_ORD_DELIVERY_INFO(jsonRequestBytes, jsonLength, errorMsg, recvResult, out recvLen);
                int bufferLen = recvLen * _jsonCharSetSize;
                // The retry rebuilds and re-serializes the request from operDt and extPosOrderNo
                // rather than reusing these bytes.
                if (jsonBuffer < bufferLen)
                    return mateOrdDeliveryInfo(operDt, extPosOrderNo, bufferLen);
                if (apiResult < 0)
                {
                    if (apiResult == -1)
                        apiResultMessage = "통신 실패";
                    else
                        apiResultMessage = "알 수 없는 오류";
                }

                string resultString = _toString(recvResult);
                Log.Info(resultString);

                // Bound to ResponseMateOrdInfo, so callers handle this reply with the same type as
                // mateOrdInfo.
                ResponseMateOrdInfo response = JsonConvert.DeserializeObject<ResponseMateOrdInfo>(resultString);
                return new ApiResult<ResponseMateOrdInfo>
                {
                    retcode = 0,
                    message = apiResultMessage,
                    apiResult = apiResult,
                    response = response
                };
            }
            catch (System.Exception e)
            {
                Log.Error(e);

                return new ApiResult<ResponseMateOrdInfo>
                {
                    retcode = -99,
                    message = e.Message,
                    apiResult = -99,
                    response = null
                };
            }
        }

        // [function interface]
        // 배달 주문 다건 조회
        // [request data]
        //  - reqDate		: 요청 날짜 (YYYYMMDDHHMMSS, MM - 월, mm - 분)
        public static ApiResult<ResponseMateOrdList> mateOrdList(string reqDate, int jsonBuffer = _jsonDefaultBuffer)
        {
            try
            {
                // request data
                RequestMateOrdListData jsonRequest = new RequestMateOrdListData
                {
                    reqDate = reqDate
                };

                // The serialized string is kept in its own variable.
                string request = _toJson(jsonRequest);
                // If serialization failed, request is null and _toBytes throws here, so the call
                // ends as -99 before Magent is reached.
                byte[] jsonRequestBytes = _toBytes(request);

                string apiResultMessage = string.Empty;

                byte[] errorMsg = new byte[3];
                byte[] recvResult = new byte[jsonBuffer];

                int recvLen = 0;
                // Like the other JSON calls, this call passes the byte count of the data sent.
                int apiResult = Magent.MATE_ORD_LIST(jsonRequestBytes, jsonRequestBytes?.Length ?? 0, errorMsg, recvResult, out recvLen);
                int bufferLen = recvLen * _jsonCharSetSize;
                // A reply larger than the buffer re-runs the list query with the same reqDate and
                // exactly bufferLen bytes.
                if (jsonBuffer < bufferLen)
                    return mateOrdList(reqDate, bufferLen);
                if (apiResult < 0)
                {
                    if (apiResult == -1)
                        apiResultMessage = "통신 실패";
                    else
                        apiResultMessage = "알 수 없는 오류";
                }

                string resultString = _toString(recvResult);
                Log.Info(resultString);

                ResponseMateOrdList response = JsonConvert.DeserializeObject<ResponseMateOrdList>(resultString);
                return new ApiResult<ResponseMateOrdList>
                {
                    retcode = 0,
                    message = apiResultMessage,
                    apiResult = apiResult,
                    response = response
                };
            }
            catch (System.Exception e)
            {
                Log.Error(e);

                return new ApiResult<ResponseMateOrdList>
                {
                    retcode = -99,
                    message = e.Message,
                    apiResult = -99,
                    response = null
                };
            }
        }

        // [function interface]
        // 배달 접수 및 응답
        // param1 - request 	: 배달 주문 데이터
        // return - api dll 처리 코드, -1(실패), -100(설치 확인)
        public static ApiResult<ResponseMateOrdDelivery> mateOrdDelivery(RequestMateOrdDeliveryData request, int jsonBuffer = _jsonDefaultBuffer)
        {
            try
            {
                // The whole delivery order, including the orderItems list, goes out as one JSON
                // text; a null orderItems list is written as null.
                byte[]   jsonRequestBytes = _toBytes(_toJson(request));
                int      jsonLength = jsonRequestBytes?.Length ?? 0;

                string   apiResultMessage = string.Empty;

                byte[]   errorMsg = new byte[3];
                byte[]   recvResult = new byte[jsonBuffer];

                int      recvLen = 0;
                int      apiResult = Magent.MATE_ORD_DELIVERY(jsonRequestBytes, jsonLength, errorMsg, recvResult, out recvLen);
                int      bufferLen = recvLen * _jsonCharSetSize;
                // The retry serializes and sends the same order again with the larger reply
                // buffer.
                if (jsonBuffer < bufferLen)
                    return mateOrdDelivery(request, bufferLen);
                if (apiResult < 0)
                {
                    if (apiResult == -1)
                        apiResultMessage = "실패 (프로그램 응답 없음)";
                    else if (apiResult == -100)
                        apiResultMessage = "설치 확인";
                    else
                        apiResultMessage = "알 수 없는 오류";
                }

                string resultString = _toString(recvResult);
                Log.Info(resultString);

                ResponseMateOrdDelivery response = JsonConvert.DeserializeObject<ResponseMateOrdDelivery>(resultString);
                return new ApiResult<ResponseMateOrdDelivery>
                {
                    retcode = 0,
                    message = apiResultMessage,
                    apiResult = apiResult,
                    response = response
                };
            }
            catch (System.Exception e)
            {
                Log.Error(e);

                return new ApiResult<ResponseMateOrdDelivery>
                {
                    retcode = -99,
                    message = e.Message,
                    apiResult = -99,
                    response = null
                };
            }
        }

        // 주문 접수 CONNECT
        // param1 - returnType 	: 알림 확인 방식
        // param2 - callbackPtr 	: 콜백 함수
        // param3 - winUserHwnd : 윈도우 핸들
        // return - api dll 처리 코드 -1(통신 실패), -300(로그인 실패), -400(콜백함수 등록 실패)
        public static ApiResult<ResponseMateOrdCheckStart> mateOrdCheckStart(
                string returnType,
                Magent.MATE_CALLBACK_RET_INT_T callbackPtr,
                System.IntPtr winUserHwnd
        )
        {
            try
            {
                string apiResultMessage = string.Empty;

                // Registers callbackPtr together with winUserHwnd; -300 separates a login failure
                // from -400, a failed callback registration.
                int apiResult = Magent.MATE_ORD_CHECK_START(_toBytes(returnType), callbackPtr, winUserHwnd);
                if (apiResult < 0)
                {
                    if (apiResult == -1)
                        apiResultMessage = "통신 실패";
                    else if (apiResult == -300)
                        apiResultMessage = "로그인 실패";
                    else if (apiResult == -400)
                        apiResultMessage = "콜백함수 등록 실패";
                    else
                        apiResultMessage = "알 수 없는 오류";
                }

                return new ApiResult<ResponseMateOrdCheckStart>
                {
                    retcode = 0,
                    message = apiResultMessage,
                    apiResult = apiResult,
                    response = null
                };
            }
            catch (System.Exception e)
            {
                Log.Error(e);

                return new ApiResult<ResponseMateOrdCheckStart>
                {
                    retcode = -99,
                    message = e.Message,
                    apiResult = -99,
                    response = null
                };
            }
        }

        // 주문 접수 CONNECT 종료
        // return - api dll 처리 코드 -1(통신 실패)
        public static ApiResult<ResponseMateOrdCheckEnd> mateOrdCheckEnd()
        {
            try
            {
                string apiResultMessage = string.Empty;

                // Takes no arguments and reads no reply; -1 is the only code with its own message.
                int apiResult = Magent.MATE_ORD_CHECK_END();
                if (apiResult < 0)
                {
                    if (apiResult == -1)
                        apiResultMessage = "통신 실패";
                    else
                        apiResultMessage = "알 수 없는 오류";
                }

                return new ApiResult<ResponseMateOrdCheckEnd>
                {
                    retcode = 0,
                    message = apiResultMessage,
                    apiResult = apiResult,
                    response = null
                };
            }
            catch (System.Exception e)
            {
                Log.Error(e);

                return new ApiResult<ResponseMateOrdCheckEnd>
                {
                    retcode = -99,
                    message = e.Message,
                    apiResult = -99,
                    response = null
                };
            }
        }

        // 매출 전송
        // param1 - request    : 호출 데이터
        // return - api dll 처리 코드, -1(실패), -100(설치 확인)
        public static ApiResult<ResponseMateTrSend> mateTrSend(RequestMateTrSendData request, int jsonBuffer = _jsonDefaultBuffer)
        {
            try
            {
                // RequestMateTrSendData declares no properties, so a non-null request serializes
                // as "{}", 4 bytes, and a null one as "null", 8 bytes.
                byte[] jsonRequestBytes = _toBytes(_toJson(request));
                int jsonLength = jsonRequestBytes?.Length ?? 0;

                string apiResultMessage = string.Empty;

                // Only the request bytes and their byte count are passed; with no reply buffer
                // there is no retry path, and response stays null.
                int apiResult = Magent.MATE_TR_SEND(jsonRequestBytes,
                                                    jsonLength);
                if (apiResult < 0)
                {
                    if (apiResult == -1)
                        apiResultMessage = "실패 (프로그램 응답 없음)";
                    else if (apiResult == -100)
                        apiResultMessage = "설치 확인";
                    else
                        apiResultMessage = "알 수 없는 오류";
                }

                return new ApiResult<ResponseMateTrSend>
                {
                    retcode = 0,
                    message = apiResultMessage,
                    apiResult = apiResult,
                    response = null
                };
            }
            catch (System.Exception e)
            {
                Log.Error(e);

                return new ApiResult<ResponseMateTrSend>
                {
                    retcode = -99,
                    message = e.Message,
                    apiResult = -99,
                    response = null
                };
            }
        }
    }
}
