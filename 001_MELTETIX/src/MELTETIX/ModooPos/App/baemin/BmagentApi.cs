/*
 * Wraps the Bmagentlib functions that return string pointers, so callers get typed results instead
 * of raw memory. Each service method calls one Bmagentlib function and reads the returned pointer
 * as a NUL-terminated UTF-16 string through getJson. It then logs that text, deserializes it with
 * Json.NET into a response model and packs it into an ApiResult: retcode 0 when the model's code
 * is non-negative, -1 when it is negative, and -99 with apiResult -99 when anything throws.
 * Callers test that result with isSuccess<T>, which needs both retcode and apiResult to be
 * non-negative. The static UseResponseJson flag is shared by every method and decides whether the
 * raw JSON text is kept in the result.
 */
using Newtonsoft.Json;
using MELTETIX.ModooPos.App.baemin.model;
using MELTETIX.ModooPos.App.common;
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace MELTETIX.ModooPos.App.baemin
{
    /// <summary>
    /// Every member is static, so the serializer settings, the UseResponseJson flag and the charset
    /// size are process-wide and shared by all callers and threads.
    /// </summary>
    public class BmagentApi
    {
        /// <summary>
        /// Used only by controlView to build request JSON. Properties that are null, and properties
        /// equal to their type's default (0 for numbers, false for bool), are left out of the
        /// output entirely. A request field deliberately set to 0 or false is therefore not sent at
        /// all.
        /// </summary>
        public static readonly JsonSerializerSettings SettingsIgnorNull = new JsonSerializerSettings
        {
            DefaultValueHandling = DefaultValueHandling.Ignore,
            NullValueHandling = NullValueHandling.Ignore
        };

        /// <summary>
        /// 응답 json 문자열을 결과에 포함할지 여부
        /// </summary>
        public static bool UseResponseJson { get; set; } = false;

        /// <summary>
        /// Bytes per character of the JSON buffers; 2 matches the UTF-16 Encoding.Unicode used by
        /// _toString and Marshal.PtrToStringUni. ToJson multiplies a character count by this to get
        /// the byte count it copies.
        /// </summary>
        private const int _jsonCharSetSize = 2;

        /// <summary>
        /// json문자열의 바이트 배열의 문자셋 크기를 리턴한다
        /// </summary>
        public static int JsonCharSetSize
        {
            get { return _jsonCharSetSize; }
        }



        /// <summary>
        /// byte배열 형태의 json문자열을 받는 함수의 리턴값을 string 으로 변환
        /// </summary>
        public static string getJson(IntPtr json)
        {
            try
            {
                // Reads UTF-16 characters from the pointer up to the first NUL; IntPtr.Zero yields
                // null. The service methods then pass that null to JsonConvert.DeserializeObject,
                // which throws, so their catch returns the -99 result.
                return Marshal.PtrToStringUni(json);
            }
            catch (Exception ex)
            {
                // Only the exception is logged; the caller sees null and cannot tell it apart from
                // a zero pointer.
                Log.Error(ex);
            }
            return null;
        }





        /// <summary>
        /// 리턴값으로 주어지는 code값이 API처리가 성공했는지 판단한다
        /// </summary>
        /// <param name="code">리턴값으로 주어지는 code값</param>
        public static bool isSuccessResponseCode(int code)
        {
            try
            {
                // Only exactly 200 passes, so 0 or 201 return false. isSuccess(ResponseCommonBase)
                // instead accepts any non-negative code, so the two checks can disagree, for
                // example on 0.
                return code == 200;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return false;
        }

        /// <summary>
        /// 리턴값으로 주어지는 code값이 지시하는 값을 리턴
        /// </summary>
        /// <param name="code">리턴값으로 주어지는 code값</param>
        public static string getResponseCodeMessage(int code)
        {
            try
            {
                string message;
                // ResponseCode.CODE_MESSAGES maps a numeric code to its display text; a known code
                // returns its mapped message unchanged.
                if (ResponseCode.CODE_MESSAGES.TryGetValue(code, out message))
                    return message;
                // An unmapped code still yields text rather than null, e.g. 999 gives "알 수 없는 응답
                // 코드(999)", so callers can always show the message.
                return string.Format("알 수 없는 응답 코드({0})", code);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                // On failure the exception text itself becomes the message, so this overload never
                // returns null from the catch path.
                return ex.Message;
            }
        }

        /// <summary>
        /// json 문자열에 포함하고 있는 code 를 읽어 해당하는 메시지를 리턴
        /// </summary>
        /// <param name="response">응답 문자열</param>
        public static string getResponseCodeMessage(ResponseCommonBase response)
        {
            try
            {
                // A null model, for example JSON that deserialized to nothing, gets a fixed
                // message instead of a lookup.
                if (response == null)
                    return "응답정보를 확인 할 수 없습니다.";
                // Delegates to the int overload, so unknown codes get the same formatted fallback.
                return getResponseCodeMessage(response.code);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return ex.Message;
            }
        }

        

        #region byte[] or IntPtr 전용함수

        private static string _toString(byte[] bytes)
        {
            // Decodes the bytes as UTF-16 and strips trailing NUL characters, which appear when
            // the buffer is larger than the text it holds. NULs in the middle of the text are
            // kept.
            string message = Encoding.Unicode.GetString(bytes).TrimEnd('\0');
            // The full decoded text goes to the debug log on every call, however large it is.
            Log.Debug("bmagent toString :\r\n" + message);
            return message;
        }
        /// <summary>
        /// byte[] -> string
        /// IntPtr -> string
        /// </summary>
        public static string ToString(byte[] bytes)
        {
            // There is no try/catch here, so an exception from decoding, such as for a null array,
            // reaches the caller.
            return _toString(bytes);
        }

        private static string _toJson(object jsonObject)
        {
            try
            {
                // Uses Json.NET's default settings, so null and default-valued properties are
                // written out, unlike the overload that takes settings.
                string message = JsonConvert.SerializeObject(jsonObject);
                Log.Debug("bmagent toJson :\r\n" + message);
                return message;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            // Serialization errors are logged and turned into null, so callers must check for null
            // before sending.
            return null;
        }

        //  기본 JsonSerializerSettings 정보를 상속받아 재정의하여 json을 생성함
        private static string _toJson(object jsonObject, Formatting formatting, JsonSerializerSettings settings)
        {
            try
            {
                // The caller chooses formatting and settings; controlView passes Formatting.None
                // with SettingsIgnorNull to get compact JSON without null or default fields.
                string message = JsonConvert.SerializeObject(jsonObject, formatting, settings);
                Log.Debug("bmagent toJson :\r\n" + message);
                return message;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return null;
        }

        /// <summary>
        /// byte[] -> string
        /// IntPtr -> string
        /// </summary>
        /// <param name="recvJson">응답받은 Json이 저장된 참조 포인터</param>
        /// <param name="recvLen">응답받은 Json의 메모리 크기</param>
        public static string ToJson(IntPtr recvJson, ref int recvLen)
        {
            try
            {
                // recvLen is a character count, and it is converted to bytes here. For example,
                // recvLen 10 copies 20 bytes, which decode to up to 10 characters. recvLen is
                // passed by ref but never changed.
                int recvBufLen = recvLen * _jsonCharSetSize;

                // Unicode 2바이트, ASCII 1바이트 
                byte[] aBuffer = new byte[recvBufLen];

                // IntPtr to byte[] 
                Marshal.Copy(recvJson, aBuffer, 0, recvBufLen);

                // byte[] to string
                return _toString(aBuffer);

            }
            catch (Exception ex)
            {
                // A zero pointer or a negative length makes the copy or the allocation throw; the
                // error is logged and null is returned.
                Log.Error(ex);
            }
            return null;
        }
        #endregion

        /// <summary>
        /// 리턴값으로 받은 code(int) 정보를 이용해  API가 정상적으로 처리되었는지 판단
        /// </summary>
        /// <param name="response">리턴받은 code(int)정보를 포함하는 문자열</param>
        public static bool isSuccess(ResponseCommonBase response)
        {
            // Only a negative code counts as failure, so 0, 200 or any other non-negative value
            // passes. With a null response the lifted comparison is false, so null also passes
            // this check. The calling methods then read response2.code, which throws, and their
            // catch produces the -99 result.
            return !(response?.code < 0);
        }







        #region 바로대행 서비스 제어

        /// <summary>
        /// API 처리 결과의 성공 여부를 판단
        /// </summary>
        /// <typeparam name="T"></typeparam>
        public static bool isSuccess<T>(ApiResult<T> apiResult)
        {
            try
            {
                // Both fields must be non-negative: retcode carries the wrapper's own verdict (0,
                // -1 or -99) and apiResult carries the service code. A result with retcode -1 or
                // -99 therefore always fails.
                return apiResult.retcode >= 0 && apiResult.apiResult >= 0;
            }
            catch (Exception ex)
            {
                // If reading the fields throws, for instance on a null reference, the catch logs
                // it and the result counts as failure.
                Log.Error(ex);
            }
            return false;
        }

        /// <summary>
        /// 바로대행 서비스 초기화
        /// </summary>
        /// <param name="partnerCompanyCode">경유회사 코드</param>
        /// <param name="executeFileName">배달의민족 실행 파일명</param>
        /// <param name="token">연동인증코드</param>
        /// <param name="eventProc">바로대행에게 전달받은 값을 처리하는 함수를 등록하는 인터페이스</param>
        /// <param name="responseProc">API 호출에서 응답 받은 결과를 처리하는 함수를 등록하는 인터페이스</param>
        /// <param name="reqTokenProc">바로대행의 갱신된 토큰값을 리턴받는 함수를 등록하는 인터페이스</param>
        public static ApiResult<ResponseCommonBase> initializeService(string partnerCompanyCode, string executeFileName, string token, Bmagentlib.OnServiceStatusChangedProc eventProc, Bmagentlib.OnResponseProc responseProc, Bmagentlib.OnRequestTokenProc reqTokenProc)
        {
            try
            {
                // The three callbacks are handed directly to Bmagentlib.InitializeService; the
                // returned pointer is read as UTF-16 JSON.
                string response = getJson(Bmagentlib.InitializeService(partnerCompanyCode, executeFileName, token, eventProc, responseProc, reqTokenProc));
                Log.Debug("BmagentApi : initializeService response :\r\n" + response);

                // Deserializes into the common base model, whose code decides success; the same
                // parse-check-wrap pattern repeats in every service method below.
                ResponseCommonBase response2 = JsonConvert.DeserializeObject<ResponseCommonBase>(response);
                // A negative code produces retcode -1, with message looked up from the code and
                // the parsed model still attached so callers can inspect it.
                if (!isSuccess(response2))
                    return new ApiResult<ResponseCommonBase> { retcode = -1, message = getResponseCodeMessage(response2), apiResult = response2.code, response = response2, json = UseResponseJson ? response : null };
                // On success the message is empty rather than null, and json holds the raw text
                // only when UseResponseJson is true.
                return new ApiResult<ResponseCommonBase> { retcode = 0, message = string.Empty, apiResult = response2.code, response = response2, json = UseResponseJson ? response : null };
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                // Any exception, including a null or unparsable response, gives retcode and
                // apiResult -99 and no json, even when UseResponseJson is set.
                return new ApiResult<ResponseCommonBase> { retcode = -99, message = ex.Message, apiResult = -99, response = null };
            }
        }

        /// <summary>
        /// 바로대행 서비스 종료
        /// </summary>
        public static ApiResult<ResponseCommonBase> finalizeService()
        {
            try
            {
                // Takes no arguments; the outcome is judged only by the code in the returned JSON.
                string response = getJson(Bmagentlib.FinalizeService());
                Log.Debug("BmagentApi : finalizeService response :\r\n" + response);

                ResponseCommonBase response2 = JsonConvert.DeserializeObject<ResponseCommonBase>(response);
                if (!isSuccess(response2))
                    return new ApiResult<ResponseCommonBase> { retcode = -1, message = getResponseCodeMessage(response2), apiResult = response2.code, response = response2, json = UseResponseJson ? response : null };
                return new ApiResult<ResponseCommonBase> { retcode = 0, message = string.Empty, apiResult = response2.code, response = response2, json = UseResponseJson ? response : null };
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return new ApiResult<ResponseCommonBase> { retcode = -99, message = ex.Message, apiResult = -99, response = null };
            }
        }

        /// <summary>
        /// 연동인증코드 갱신
        /// </summary>
        /// <param name="AToken">갱신된 연동인증코드</param>
        public static ApiResult<ResponseCommonBase> updateToken(string AToken)
        {
            try
            {
                // Sends the new token through Bmagentlib.UpdateToken and wraps the reply with the
                // same -1 / 0 / -99 rules as initializeService.
                string response = getJson(Bmagentlib.UpdateToken(AToken));
                Log.Debug("BmagentApi : updateToken response :\r\n" + response);

                ResponseCommonBase response2 = JsonConvert.DeserializeObject<ResponseCommonBase>(response);
                if (!isSuccess(response2))
                    return new ApiResult<ResponseCommonBase> { retcode = -1, message = getResponseCodeMessage(response2), apiResult = response2.code, response = response2, json = UseResponseJson ? response : null };
                return new ApiResult<ResponseCommonBase> { retcode = 0, message = string.Empty, apiResult = response2.code, response = response2, json = UseResponseJson ? response : null };
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return new ApiResult<ResponseCommonBase> { retcode = -99, message = ex.Message, apiResult = -99, response = null };
            }
        }

        /// <summary>
        /// 바로대행 클라이언트 UI의 출력 옵션 제어
        /// </summary>
        /// <returns></returns>
        public static ApiResult<ResponseCommonBase> controlView(RequestControlView request)
        {
            try
            {
                // The request is serialized before the call, so any null or default field in
                // RequestControlView is omitted. If serialization fails, requestJson is null and
                // that null is still passed to Bmagentlib.ControlView.
                string requestJson = _toJson(request, Formatting.None, SettingsIgnorNull);
                string response = getJson(Bmagentlib.ControlView(requestJson));
                // Logs the request and the response together so that each reply can be matched
                // with the JSON that produced it.
                Log.Debug("BmagentApi : controlView : \r\nrequest : " + requestJson + "\r\nresponse : " + response);
                ResponseCommonBase response2 = JsonConvert.DeserializeObject<ResponseCommonBase>(response);
                if (!isSuccess(response2))
                    return new ApiResult<ResponseCommonBase> { retcode = -1, message = getResponseCodeMessage(response2), apiResult = response2.code, response = response2, json = UseResponseJson ? response : null };
                return new ApiResult<ResponseCommonBase> { retcode = 0, message = string.Empty, apiResult = response2.code, response = response2, json = UseResponseJson ? response : null };
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return new ApiResult<ResponseCommonBase> { retcode = -99, message = ex.Message, apiResult = -99, response = null };
            }
        }

        /// <summary>
        /// UI 상태 바뀜에 대한 콜백 등록
        /// </summary>
        /// <param name="eventProc">UI 상태 바뀜을 인지하는 콜백 함수 지정</param>
        public static ApiResult<ResponseCommonBase> registerChangedViewProc(Bmagentlib.ChangedViewProc eventProc)
        {
            try
            {
                Log.Debug("BmagentApi : registerChangedViewProc request");
                // The callback delegate is passed through unchanged, and the reply is handled like
                // every other method here: a negative code gives -1, an exception gives -99.
                string response = getJson(Bmagentlib.RegisterChangedViewProc(eventProc));
                Log.Debug("BmagentApi : registerChangedViewProc response :\r\n" + response);

                ResponseCommonBase response2 = JsonConvert.DeserializeObject<ResponseCommonBase>(response);
                if (!isSuccess(response2))
                    return new ApiResult<ResponseCommonBase> { retcode = -1, message = getResponseCodeMessage(response2), apiResult = response2.code, response = response2, json = UseResponseJson ? response : null };
                return new ApiResult<ResponseCommonBase> { retcode = 0, message = string.Empty, apiResult = response2.code, response = response2, json = UseResponseJson ? response : null };
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return new ApiResult<ResponseCommonBase> { retcode = -99, message = ex.Message, apiResult = -99, response = null };
            }
        }

        /// <summary>
        /// 윈도우 메모리 환경에서 이용 가능한 가용 메모리 사이즈핸들.
        /// 바로대행 클라이언트 초기화 처리 여하를 리턴.
        /// 바로대행 클라이언트의 이벤트 수집 처리 결과를 콜백으로 리턴. - 일시 정지
        /// </summary>
        public static ApiResult<ResponseGetWindowsAgentStatus> getWindowsAgentStatus()
        {
            try
            {
                // Deserializes into ResponseGetWindowsAgentStatus rather than the base model, so
                // status fields come back typed while code still drives isSuccess.
                string response = getJson(Bmagentlib.GetWindowsAgentStatus());
                Log.Debug("BmagentApi : getWindowsAgentStatus response :\r\n" + response);

                ResponseGetWindowsAgentStatus response2 = JsonConvert.DeserializeObject<ResponseGetWindowsAgentStatus>(response);
                if (!isSuccess(response2))
                    return new ApiResult<ResponseGetWindowsAgentStatus> { retcode = -1, message = getResponseCodeMessage(response2), apiResult = response2.code, response = response2, json = UseResponseJson ? response : null };
                return new ApiResult<ResponseGetWindowsAgentStatus> { retcode = 0, message = string.Empty, apiResult = response2.code, response = response2, json = UseResponseJson ? response : null };
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return new ApiResult<ResponseGetWindowsAgentStatus> { retcode = -99, message = ex.Message, apiResult = -99, response = null };
            }
        }

        /// <summary>
        /// 바로대행 PC key 전달, PC key는 바로대행 클라이언트를 이용하는 PC환경에서 고유한 값을 사용
        /// </summary>
        /// <param name="key">요청 Key : 고유한 64 이하의 길이가 긴 영문,숫자조합의 문자열(Completely unique string, Max count : 64)</param>
        public static ApiResult<ResponseCommonBase> setPCKey(string key)
        {
            try
            {
                // The key is passed through unchanged, with no length or character check in this
                // wrapper.
                string response = getJson(Bmagentlib.SetPCKey(key));
                Log.Debug("BmagentApi : setPCKey response :\r\n" + response);

                ResponseCommonBase response2 = JsonConvert.DeserializeObject<ResponseCommonBase>(response);
                if (!isSuccess(response2))
                    return new ApiResult<ResponseCommonBase> { retcode = -1, message = getResponseCodeMessage(response2), apiResult = response2.code, response = response2, json = UseResponseJson ? response : null };
                return new ApiResult<ResponseCommonBase> { retcode = 0, message = string.Empty, apiResult = response2.code, response = response2, json = UseResponseJson ? response : null };
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return new ApiResult<ResponseCommonBase> { retcode = -99, message = ex.Message, apiResult = -99, response = null };
            }
        }

        #endregion

        #region 주문관리

        /// <summary>
        /// 바로대행에서 수신한 주문 목록을 요청
        /// </summary>
        public static ApiResult<ResponseGetOrders> getOrders()
        {
            try
            {
                // The order list is parsed into ResponseGetOrders; on failure the parsed model is
                // still returned in response, with retcode -1.
                string response = getJson(Bmagentlib.GetOrders());
                Log.Debug("BmagentApi : GetOrders response :\r\n" + response);

                ResponseGetOrders response2 = JsonConvert.DeserializeObject<ResponseGetOrders>(response);
                if (!isSuccess(response2))
                    return new ApiResult<ResponseGetOrders> { retcode = -1, message = getResponseCodeMessage(response2), apiResult = response2.code, response = response2, json = UseResponseJson ? response : null };
                return new ApiResult<ResponseGetOrders> { retcode = 0, message = string.Empty, apiResult = response2.code, response = response2, json = UseResponseJson ? response : null };
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return new ApiResult<ResponseGetOrders> { retcode = -99, message = ex.Message, apiResult = -99, response = null };
            }
        }

        /// <summary>
        /// 바로대행에서 수신한 단일 주문 정보를 조회
        /// </summary>
        /// <param name="orderNo">조회할 주문 번호</param>
        public static ApiResult<ResponseGetOrder> GetOrder(string orderNo)
        {
            try
            {
                // orderNo is forwarded unchanged; a lookup for an unknown order surfaces only
                // through the returned code.
                string response = getJson(Bmagentlib.GetOrder(orderNo));
                Log.Debug("BmagentApi : GetOrder response :\r\n" + response);

                ResponseGetOrder response2 = JsonConvert.DeserializeObject<ResponseGetOrder>(response);
                if (!isSuccess(response2))
                    return new ApiResult<ResponseGetOrder> { retcode = -1, message = getResponseCodeMessage(response2), apiResult = response2.code, response = response2, json = UseResponseJson ? response : null };
                return new ApiResult<ResponseGetOrder> { retcode = 0, message = string.Empty, apiResult = response2.code, response = response2, json = UseResponseJson ? response : null };
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return new ApiResult<ResponseGetOrder> { retcode = -99, message = ex.Message, apiResult = -99, response = null };
            }
        }

        /// <summary>
        /// 주문 상태 변경에 대한 콜백을 바로대행 클라이언트에 등록
        /// </summary>
        /// <param name="eventProc">주문 상태 변경 이벤트 콜백</param>
        public static ApiResult<ResponseCommonBase> registerOrderStatusChangedProc(Bmagentlib.OrderStatusChangedProc eventProc)
        {
            try
            {
                Log.Debug("BmagentApi : registerOrderStatusChangedProc request");
                // As with the other register methods, the request is logged before the call and
                // the reply after it, so the log shows whether the call returned.
                string response = getJson(Bmagentlib.RegisterOrderStatusChangedProc(eventProc));
                Log.Debug("BmagentApi : registerOrderStatusChangedProc response :\r\n" + response);

                ResponseCommonBase response2 = JsonConvert.DeserializeObject<ResponseCommonBase>(response);
                if (!isSuccess(response2))
                    return new ApiResult<ResponseCommonBase> { retcode = -1, message = getResponseCodeMessage(response2), apiResult = response2.code, response = response2, json = UseResponseJson ? response : null };
                return new ApiResult<ResponseCommonBase> { retcode = 0, message = string.Empty, apiResult = response2.code, response = response2, json = UseResponseJson ? response : null };
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return new ApiResult<ResponseCommonBase> { retcode = -99, message = ex.Message, apiResult = -99, response = null };
            }
        }


        #endregion

        #region 배달관리

        /// <summary>
        /// 주문에 대한 단일 배달 처리 상태를 요청.  [A,B,P,D,X]
        /// </summary>
        /// <param name="orderNo">배달 상태를 변경할 주문번호</param>
        /// <param name="deliveryStatus">배차요청중[A], 배달원 배차완료[B], 픽업완료[P], 배달완료[D], 미배차[X].</param>
        /// <param name="riderId">배달원 아이디(전화번호 또는 PDA IMEI-12자리)</param>        
        public static ApiResult<ResponseCommonBase> updateDeliveryStatus(string orderNo, string deliveryStatus, string riderId)
        {
            try
            {
                // deliveryStatus and riderId are forwarded unchanged, so the A/B/P/D/X values
                // listed in the summary are not enforced here.
                string response = getJson(Bmagentlib.UpdateDeliveryStatus(orderNo, deliveryStatus, riderId));
                Log.Debug("BmagentApi : setPCKey response :\r\n" + response);

                ResponseCommonBase response2 = JsonConvert.DeserializeObject<ResponseCommonBase>(response);
                if (!isSuccess(response2))
                    return new ApiResult<ResponseCommonBase> { retcode = -1, message = getResponseCodeMessage(response2), apiResult = response2.code, response = response2, json = UseResponseJson ? response : null };
                return new ApiResult<ResponseCommonBase> { retcode = 0, message = string.Empty, apiResult = response2.code, response = response2, json = UseResponseJson ? response : null };
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return new ApiResult<ResponseCommonBase> { retcode = -99, message = ex.Message, apiResult = -99, response = null };
            }
        }

        /// <summary>
        /// 주문에 대한 단일 배달 처리 상태가 변경되었을 때 콜백을 받을 함수를 등록
        /// </summary>
        /// <param name="eventProc">배달 상태 변경 이벤트 콜백 인터페이스</param>
        public static ApiResult<ResponseCommonBase> registerDeliveryStatusChangeProc(Bmagentlib.DeliveryStatusChangedProc eventProc)
        {
            try
            {
                Log.Debug("BmagentApi : registerDeliveryStatusChangeProc request");
                // The delivery callback is passed through to Bmagentlib, and success depends only
                // on the code in the returned JSON.
                string response = getJson(Bmagentlib.RegisterDeliveryStatusChangeProc(eventProc));
                Log.Debug("BmagentApi : registerDeliveryStatusChangeProc response :\r\n" + response);

                ResponseCommonBase response2 = JsonConvert.DeserializeObject<ResponseCommonBase>(response);
                if (!isSuccess(response2))
                    return new ApiResult<ResponseCommonBase> { retcode = -1, message = getResponseCodeMessage(response2), apiResult = response2.code, response = response2, json = UseResponseJson ? response : null };
                return new ApiResult<ResponseCommonBase> { retcode = 0, message = string.Empty, apiResult = response2.code, response = response2, json = UseResponseJson ? response : null };
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return new ApiResult<ResponseCommonBase> { retcode = -99, message = ex.Message, apiResult = -99, response = null };
            }
        }

        /// <summary>
        /// 주문에 대한 단일 배달 처리 상태를 요청
        /// </summary>
        /// <param name="orderNo">배달 상태를 요청할 주문번호</param>
        public static ApiResult<ResponseGetDeliveryStatus> getDeliveryStatus(string orderNo)
        {
            try
            {
                // The reply is parsed into ResponseGetDeliveryStatus and wrapped with the same -1
                // / 0 / -99 rules; the status details are in the response field.
                string response = getJson(Bmagentlib.GetDeliveryStatus(orderNo));
                Log.Debug("BmagentApi : GetOrder response :\r\n" + response);

                ResponseGetDeliveryStatus response2 = JsonConvert.DeserializeObject<ResponseGetDeliveryStatus>(response);
                if (!isSuccess(response2))
                    return new ApiResult<ResponseGetDeliveryStatus> { retcode = -1, message = getResponseCodeMessage(response2), apiResult = response2.code, response = response2, json = UseResponseJson ? response : null };
                return new ApiResult<ResponseGetDeliveryStatus> { retcode = 0, message = string.Empty, apiResult = response2.code, response = response2, json = UseResponseJson ? response : null };
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return new ApiResult<ResponseGetDeliveryStatus> { retcode = -99, message = ex.Message, apiResult = -99, response = null };
            }
        }
        #endregion
    }
}
