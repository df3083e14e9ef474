/*
 * Sends POS goods messages as JSON POST requests to the url in Interworking.load(). call
 * serializes the request, posts it, reads the UTF-8 body and deserializes it, then pulls the
 * Header out through a delegate. It maps the outcome to ApiResult.result: -2 when there is no url,
 * -1 when there is no header, -10 when MsgCd is not "0000", 0 on success and -99 on any exception.
 * The public methods only fill a Header with shopId and the TelexId/MsgCd defaults, adding a
 * detail for registration.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using QUADARIO.CydeNia.App.POS.Astems.Model;

namespace QUADARIO.CydeNia.App.POS.Astems
{
    /// <summary>
    /// 포스(아스템즈) 상품 전문 API. 전문을 JSON 으로 interworking.json 의 url 에 POST 합니다.
    /// 응답 header.MsgCd 가 "0000" 이 아니면 result 는 음수입니다.
    /// </summary>
    public class OpenApi
    {
        private const string SUCCESS = "0000";

        private static string getUrl()
        {
            // The as-cast yields null if load returns another type. getUrl then returns null and
            // call reports -2.
            Interworking interworking = Interworking.load() as Interworking;
            return interworking?.url;
        }

        /// <summary>
        /// The header delegate lets one method read the Header from any response type. response
        /// starts null so the out value is always set, and it keeps the deserialized object even on
        /// -1 or -10.
        /// </summary>
        private static ApiResult call<TRequest, TResponse>(TRequest request, Func<TResponse, Header> header, out TResponse response) where TResponse : class
        {
            response = null;
            try
            {
                string url = getUrl();
                if (string.IsNullOrEmpty(url))
                {
                    return new ApiResult() { result = -2, message = "연동 주소를 확인 할 수 없습니다." };
                }
                // ContentLength is taken from the UTF-8 byte count, not from the string length.
                // Korean goods names take several bytes per character, so this keeps the declared
                // length correct.
                byte[] body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(request));
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
                webRequest.Method = "POST";
                webRequest.ContentType = "application/json; charset=utf-8";
                // Thirty-second timeout, which covers both the connect and the response. Expiry
                // lands in the catch as -99.
                webRequest.Timeout = 30 * 1000;
                webRequest.ContentLength = body.Length;
                using (Stream stream = webRequest.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
                string text;
                using (HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse())
                using (StreamReader reader = new StreamReader(webResponse.GetResponseStream(), Encoding.UTF8))
                {
                    text = reader.ReadToEnd();
                }
                response = JsonConvert.DeserializeObject<TResponse>(text);
                // The header getter only runs when deserialization produced an object. Both an
                // empty body and a response without a header become -1.
                Header responseHeader = response == null ? null : header(response);
                if (responseHeader == null)
                {
                    return new ApiResult() { result = -1, message = "응답을 확인 할 수 없습니다." };
                }
                // A null MsgCd compares unequal to "0000", so it is reported as -10 with a null
                // valueString.
                if (string.Compare(responseHeader.MsgCd, SUCCESS) != 0)
                {
                    return new ApiResult() { result = -10, message = responseHeader.Message, valueString = responseHeader.MsgCd };
                }
                return new ApiResult() { result = 0, message = responseHeader.Message, valueString = responseHeader.MsgCd };
            }
            catch (Exception ex)
            {
                // Exceptions, including HttpWebRequest's exception for error HTTP statuses, are
                // never rethrown; only their message is returned.
                return new ApiResult() { result = -99, message = ex.Message };
            }
        }

        /// <summary>
        /// The request MsgCd defaults to "0000", and TelexId defaults differ per call: TR02S here,
        /// TR04S for printers, TR03S for registration.
        /// </summary>
        public static ApiResult getGoods(string shopId, out GoodsInformationResponse response, string TelexId = "TR02S", string MsgCd = "0000")
        {
            GoodsInformationRequest request = new GoodsInformationRequest()
            {
                header = new Header() { TelexId = TelexId, MsgCd = MsgCd, ShopId = shopId },
            };
            return call<GoodsInformationRequest, GoodsInformationResponse>(request, o => o.header, out response);
        }

        public static ApiResult inquiryPrinterPerGoods(string shopId, out InquiryPrinterPerGoodsResponse response, string TelexId = "TR04S", string MsgCd = "0000")
        {
            InquiryPrinterPerGoodsRequest request = new InquiryPrinterPerGoodsRequest()
            {
                header = new Header() { TelexId = TelexId, MsgCd = MsgCd, ShopId = shopId },
            };
            return call<InquiryPrinterPerGoodsRequest, InquiryPrinterPerGoodsResponse>(request, o => o.header, out response);
        }

        public static ApiResult registerGoods(string shopId, string goodsNm, string salePrice, out GoodsRegisterResponse response, string TelexId = "TR03S", string MsgCd = "0000")
        {
            GoodsRegisterRequest request = new GoodsRegisterRequest()
            {
                header = new Header() { TelexId = TelexId, MsgCd = MsgCd, ShopId = shopId },
                detail = new GoodsRegisterRequestDetail() { goodsNm = goodsNm, salePrice = salePrice },
            };
            return call<GoodsRegisterRequest, GoodsRegisterResponse>(request, o => o.header, out response);
        }
    }
}
