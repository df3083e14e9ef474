/*
 * Looks up addresses through the juso search endpoint, whose base URL comes from
 * ProvisionManager.Provision.juso, and splits the first match into a leading part and a remainder
 * for both the road-name and jibun forms. getSearchText builds the keyword from address1 plus the
 * leading tokens of address2. getDetail returns the tokens left over, which Load appends to both
 * second parts. The static helpers hold no state. Load writes the five public fields, resetting
 * them first on every call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model.juso;
using MELTETIX.ModooPos.App.prvision;

namespace QUADARIO.CydeNia.App
{
    /// <summary>
    /// 주소 검색 API (provision 의 juso 주소). search 는 검색 결과 목록을 돌려주고, Load 는 입력 주소로 검색하여
    /// 첫 결과의 도로명/지번 주소와 우편번호를 채웁니다.
    /// </summary>
    public class JusoApi
    {
        /// <summary>
        /// These private types mirror the JSON shape: results.common holds the error code, message
        /// and count as strings, and results.juso holds the matches.
        /// </summary>
        private class JusoCommon
        {
            public string errorCode { get; set; }
            public string errorMessage { get; set; }
            public string totalCount { get; set; }
        }

        private class JusoResults
        {
            public JusoCommon common { get; set; }
            public List<JusoData> juso { get; set; }
        }

        private class JusoResponse
        {
            public JusoResults results { get; set; }
        }

        // 시도 이름 줄임 (표시용)
        private static readonly Dictionary<string, string> _sidoDisplayNames = new Dictionary<string, string>()
        {
            {"서울특별시", "서울"},
            {"부산광역시", "부산"},
            {"대구광역시", "대구"},
            {"인천광역시", "인천"},
            {"광주광역시", "광주"},
            {"대전광역시", "대전"},
            {"울산광역시", "울산"},
            {"세종특별자치시", "세종"},
            {"경기도", "경기"},
            {"강원도", "강원"},
            {"강원특별자치도", "강원"},
            {"충청북도", "충북"},
            {"충청남도", "충남"},
            {"전라북도", "전북"},
            {"전북특별자치도", "전북"},
            {"전라남도", "전남"},
            {"경상북도", "경북"},
            {"경상남도", "경남"},
            {"제주특별자치도", "제주"},
        };

        /// <summary>
        /// Filled only by Load. All five are empty strings after a false return.
        /// </summary>
        public string mRoadAddr1 = string.Empty;
        public string mRoadAddr2 = string.Empty;
        public string mNewZipcode = string.Empty;
        public string mJibunAddr1 = string.Empty;
        public string mJibunAddr2 = string.Empty;

        /// <summary>
        /// 주소 앞의 시도 이름을 줄여서 돌려줍니다. (서울특별시 강남구 => 서울 강남구)
        /// </summary>
        public static string getDisplayName(string address)
        {
            if (string.IsNullOrEmpty(address))
            {
                return string.Empty;
            }
            // Only the first space-separated token is looked up. "서울특별시 강남구" becomes "서울 강남구", a
            // lone "경기도" becomes "경기", and any unmatched address is returned trimmed but otherwise
            // unchanged.
            string text = address.Trim();
            int space = text.IndexOf(' ');
            string sido = space < 0 ? text : text.Substring(0, space);
            string shortName;
            if (_sidoDisplayNames.TryGetValue(sido, out shortName))
            {
                return shortName + (space < 0 ? string.Empty : text.Substring(space));
            }
            return text;
        }

        /// <summary>
        /// 검색어 : 지번("D")은 주소1 + 번지, 도로명("R")은 주소1 + 도로명 + 건물번호. 상세 주소는 뺍니다.
        /// </summary>
        public static string getSearchText(string address1, string address2, string addressType)
        {
            // Example: type "R" with address2 "테헤란로 123 5층" keeps the first two tokens, giving
            // "address1 테헤란로 123". Type "D" with "123-4 101호" keeps only "123-4". The type
            // comparison ignores case, and a null type takes one token.
            string[] parts = (address2 ?? string.Empty).Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int take = string.Compare(addressType, "R", true) == 0 ? 2 : 1;
            // Math.Min handles an address2 shorter than take. An empty address2 leaves a trailing
            // space, which the final Trim removes.
            string number = string.Join(" ", parts, 0, Math.Min(take, parts.Length));
            return string.Format("{0} {1}", (address1 ?? string.Empty).Trim(), number).Trim();
        }

        /// <summary>
        /// This uses the same take rule as getSearchText and returns exactly the tokens that rule
        /// skipped, re-joined with single spaces. For example, "테헤란로 123 5층" with "R" gives "5층",
        /// and an address2 that is too short gives an empty string.
        /// </summary>
        private static string getDetail(string address2, string addressType)
        {
            string[] parts = (address2 ?? string.Empty).Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int take = string.Compare(addressType, "R", true) == 0 ? 2 : 1;
            return parts.Length > take ? string.Join(" ", parts, take, parts.Length - take) : string.Empty;
        }

        /// <summary>
        /// 검색어로 주소를 검색하여 countPerPage 건까지 돌려줍니다. 검색 API 가 오류 코드를 돌려주면
        /// "주소 검색 : 코드 - 메시지" 를 담은 예외를, 통신에 실패하면 그 예외를 던집니다.
        /// </summary>
        public static List<JusoData> search(string keyword, int countPerPage)
        {
            // The keyword is URI-escaped, and only the first page of countPerPage results is ever
            // requested.
            string query = string.Format("addrLinkApi.do?currentPage=1&countPerPage={0}&resultType=json&keyword={1}", countPerPage, Uri.EscapeDataString(keyword));
            string baseUrl = ProvisionManager.Provision.juso;
            // A trailing slash is added so the relative query resolves under the base path instead
            // of replacing its last segment.
            Uri url = new Uri(new Uri(baseUrl.EndsWith("/") ? baseUrl : baseUrl + "/"), query);

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            // Ten-second timeout. Network and HTTP failures throw out of search; Load catches
            // them.
            request.Timeout = 10 * 1000;
            string text;
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                text = reader.ReadToEnd();
            }

            JusoResponse jusoResponse = JsonConvert.DeserializeObject<JusoResponse>(text);
            // A missing error code, or "0", counts as success. Any other code becomes an exception
            // carrying the code and message.
            if (jusoResponse?.results?.common != null && jusoResponse.results.common.errorCode != null && jusoResponse.results.common.errorCode != "0")
            {
                throw new Exception(string.Format("주소 검색 : {0} - {1}", jusoResponse.results.common.errorCode, jusoResponse.results.common.errorMessage));
            }
            // Returns an empty list rather than null when the body has no results or no juso
            // array.
            return jusoResponse?.results?.juso ?? new List<JusoData>();
        }

        /// <summary>
        /// 주소를 검색하여 첫 결과로 멤버를 채웁니다. 결과가 없거나 실패하면 false (멤버는 빈 문자열).
        /// </summary>
        public bool Load(string address1, string address2, string addressType)
        {
            // Cleared first, so every false return below leaves all fields empty.
            mRoadAddr1 = mRoadAddr2 = mNewZipcode = mJibunAddr1 = mJibunAddr2 = string.Empty;
            try
            {
                string keyword = getSearchText(address1, address2, addressType);
                if (string.IsNullOrEmpty(keyword))
                {
                    return false;
                }
                // Up to ten matches are fetched, but only the first is used.
                List<JusoData> list = search(keyword, 10);
                JusoData juso = list.Count > 0 ? list[0] : null;
                if (juso == null)
                {
                    return false;
                }

                string detail = getDetail(address2, addressType);
                mNewZipcode = juso.zipNo ?? string.Empty;
                string roadAddr = juso.roadAddr ?? string.Empty;
                // The road address is split at the road name. For example, "서울특별시 강남구 테헤란로 123"
                // with rn "테헤란로" gives "서울특별시 강남구" and "테헤란로 123 5층". The test requires index > 0,
                // so a road name at the very start, or one not found, leaves the whole address in
                // part 1 and puts only the detail in part 2.
                int roadIndex = string.IsNullOrEmpty(juso.rn) ? -1 : roadAddr.IndexOf(juso.rn);
                if (roadIndex > 0)
                {
                    mRoadAddr1 = roadAddr.Substring(0, roadIndex).Trim();
                    mRoadAddr2 = (roadAddr.Substring(roadIndex).Trim() + " " + detail).Trim();
                }
                else
                {
                    mRoadAddr1 = roadAddr;
                    mRoadAddr2 = detail;
                }
                string jibunAddr = juso.jibunAddr ?? string.Empty;
                // The jibun address is split just after the dong name. For example, "서울특별시 강남구 역삼동
                // 123-4" with emdNm "역삼동" gives "서울특별시 강남구 역삼동" and "123-4" plus the detail.
                // Unlike the road split, index 0 is accepted here.
                int jibunIndex = string.IsNullOrEmpty(juso.emdNm) ? -1 : jibunAddr.IndexOf(juso.emdNm);
                if (jibunIndex >= 0)
                {
                    int end = jibunIndex + juso.emdNm.Length;
                    mJibunAddr1 = jibunAddr.Substring(0, end).Trim();
                    mJibunAddr2 = (jibunAddr.Substring(end).Trim() + " " + detail).Trim();
                }
                else
                {
                    mJibunAddr1 = jibunAddr;
                    mJibunAddr2 = detail;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Network errors, JSON errors and API error codes all end here. They are logged,
                // and Load returns false with the fields still empty.
                Log.Error(ex);
            }
            return false;
        }
    }
}
