namespace MELTETIX.ModooPos.App.model.juso
{
    /// <summary>
    /// 주소 검색 결과에서 선택한 주소. isRoadNameAddress 가 true 이면 도로명 주소를 선택한 것이다.
    /// 즐겨찾기에 JSON 으로 저장된다.
    /// </summary>
    public class AddressSearchData
    {
        public JusoData juso { get; set; }
        public bool isRoadNameAddress { get; set; }
        public string roadNameAddress { get; set; }
        public string landLotBasedAddress { get; set; }

        /// <summary>
        /// 상세 주소 (동/호수 등)
        /// </summary>
        public string detailAddress { get; set; }
    }

    /// <summary>
    /// 주소 검색 API 의 주소 한 건
    /// </summary>
    public class JusoData
    {
        /// <summary>
        /// 도로명 주소
        /// </summary>
        public string roadAddr { get; set; }

        /// <summary>
        /// 지번 주소
        /// </summary>
        public string jibunAddr { get; set; }

        /// <summary>
        /// 우편번호
        /// </summary>
        public string zipNo { get; set; }

        /// <summary>
        /// 도로명
        /// </summary>
        public string rn { get; set; }

        /// <summary>
        /// 읍면동 이름
        /// </summary>
        public string emdNm { get; set; }
    }
}
