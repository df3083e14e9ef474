using System.Collections.Generic;

namespace QUADARIO.CydeNia.App.Model.Naver.Geocoding
{
    /// <summary>
    /// Geocoding reply. Any status other than OK comes with an errorMessage, and the meta and
    /// addresses fields may then be absent.
    /// </summary>
    public class GeocodeResponse
    {
        /// <summary>
        /// OK: 정상<br />
        /// INVALID_REQUEST: 잘못된 요청일 경우<br />
        /// OVER_DAILY_LIMIT: 고객 할당량을 초과해서 사용했을때<br />
        /// OVER_QUERY_LIMIT: 일일 할당량을 초과하지 않았지만 "일정 시간당" 초과 쿼리 허용량을 초과 한 경우<br />
        /// REQUEST_DENIED: 관리자에 의하여 지오코딩 서비스 이용이 중지된 경우<br />
        /// UNKNOWN_ERROR: 짜 잘못된 문제<br />
        /// ZERO_RESULTS: 검색 결과가 없을 경우, status가 OK가 아닌 경우 무조건 error_message가 추가된다.
        /// </summary>
        public string status { get; set; }

        /// <summary>
        /// 검색 결과 요약<br />
        /// INVALID_REQUEST: 요청 Parameter가 잘못된 경우 호출 방법, Parameter의 이름 및 필수 파라미터인지를 친절하게 설명해 줍니다.<br />
        /// REQUEST_DENIED: 잘못된 Client ID로 요청한 경우 해당 목록에 없는 ID들에 대해서는 인증할 수 없습니다는 메시지를 출력합니다.<br />
        /// UNKNOWN_ERROR: 서버에 오류가 난 경우 관리자가 확인하고 있으니 잠시 후 다시 시도하라는 메시지를 출력합니다.
        /// </summary>
        public string errorMessage { get; set; }

        /// <summary>
        /// Each count is nullable, so a missing value stays distinct from 0.
        /// </summary>
        public Meta meta { get; set; }

        /// <summary>
        /// Can be null or empty when status is ZERO_RESULTS or any other error.
        /// </summary>
        public List<Address> addresses { get; set; }

        /// <summary>
        /// Paging data for the search. All three values are nullable because the service can leave
        /// them out.
        /// </summary>
        public class Meta
        {
            public int? totalCount { get; set; }
            public int? page { get; set; }
            public int? count { get; set; }
        }

        public class Address
        {
            public string roadAddress { get; set; }

            public string jibunAddress { get; set; }

            public string englishAddress { get; set; }

            /// <summary>
            /// 경도
            /// </summary>
            public string x { get; set; }

            /// <summary>
            /// 위도
            /// </summary>
            public string y { get; set; }

            /// <summary>
            /// Null when the service returns no distance for the address.
            /// </summary>
            public double? distance { get; set; }

            public List<Element> addressElements { get; set; }

            public class Element
            {
                /// <summary>
                /// Each element can carry several type tags in this list.
                /// </summary>
                public List<string> types { get; set; }

                public string longName { get; set; }

                public string shortName { get; set; }

                public string code { get; set; }
            }
        }  
    }
}
