using Newtonsoft.Json;
using System.Collections.Generic;
namespace MELTETIX.ModooPos.App.mateConnect.model
{
    /// <summary>
    /// Serialized by mateOrdDeliveryInfo. The property names are the JSON keys, so renaming one
    /// changes what the agent receives.
    /// </summary>
    public class RequestMateOrdDeliveryInfoData
    {
        public string operDt { get; set; }								// 주문일자
        public string extPosOrderNo { get; set; }						// 외부포스 주문번호(원천사 주문번호)
    }
    public class RequestMateOrdListData
    {
        /// <summary>
        /// The format is YYYYMMDDHHMMSS, passed through as text with no validation.
        /// </summary>
        public string reqDate { get; set; }							    // 요청 일시 (YYYYMMDDHHMMSS)
    }
    /// <summary>
    /// Amounts are int, so fractional currency values cannot be represented.
    /// </summary>
    public class RequestMateOrdDeliveryOrderItemData
    {
        public string menuCode { get; set; }							// 메뉴코드
        public string menuName { get; set; }							// 메뉴명
        public int saleQuantity { get; set; }							// 판매수량
        public int saleAmount { get; set; }								// 판매금액
        public int unitAmount { get; set; }								// 단가
        public int totalDcAmount { get; set; }							// 할인금액
    }
    /// <summary>
    /// Serialized whole by mateOrdDelivery. Because the property names become JSON keys, they have
    /// to keep their exact casing.
    /// </summary>
    public class RequestMateOrdDeliveryData
    {
        public string      operDt { get; set; }							// 주문일자
        public string      extPosOrderNo { get; set; }					// 외부포스 주문번호(원천사 주문번호)
        public string      orderDate { get; set; }						// 주문일자
        public string      orderTime { get; set; }						// 주문시간
        public string      orderState { get; set; }						// 주문상태
        public string      customerTelNo { get; set; }					// 고객 전화번호
        public string      address { get; set; }						// 주소
        public string      addressDetail { get; set; }					// 상세주소
        public string      roadAddress { get; set; }					// 도로명 주소
        public string      roadAddressDetail { get; set; }				// 도로명 상세주소
        public int         saleAmount { get; set; }						// 판매금액
        /// <summary>
        /// A "Y" or "N" string, not a bool.
        /// </summary>
        public string      isPrepaid { get; set; }                      // 선결제(Y/N)
        public string      paymentMethod { get; set; }					// 결제방법
        public string      orderMemo { get; set; }                      // 주문메모
        public string      riderMemo { get; set; }                      // 라이더 배달 지시사항
        /// <summary>
        /// When null, it serializes as JSON null rather than an empty array.
        /// </summary>
        public List<RequestMateOrdDeliveryOrderItemData>  orderItems { get; set; }// 매출 항목
    }
    // 매출 전송 요청 데이터
    public class RequestMateTrSendData {}

    /// <summary>
    /// Nested under data in RequestMateStrRegData, so the payload has the shape {"data":{...}}.
    /// </summary>
    public class RequestMateStrRegDataItem
    {
        public string posGrpId { get; set; }	// 연동 포스단말 ID
        public string strNm { get; set; } 		// 매장명
        public string brandStrCd { get; set; }	// 가맹사 매장 코드
        public string msStrId { get; set; }		// 본사 매장코드
        public string taxNo { get; set; }		// 사업자 번호
        public string repNm { get; set; }		// 대표자명
        public string strZipcode { get; set; }	// 매장 우편번호
        public string strAddressLand { get; set; }     // 지번주소
        public string strAddressDetail { get; set; }	// 지번 상세주소
        public string tellNo { get; set; }	    // 연락처
        public string strBizType { get; set; }	// 업종 코드 중분류 (ex: CFE)
        public string strBizSubType { get; set; }	// 업종 코드 소분류 (ex: CTB)
        public string vanCd { get; set; }        // VAN 사 코드
        public string posAgncNm { get; set; }    // 연동 포스사 명
        public string posAgncCd { get; set; }    // 연동 포스사 코드
    }
    /// <summary>
    /// When data is null, the payload is {"data":null}, which is different from passing a null
    /// request to mateStrReg.
    /// </summary>
    public class RequestMateStrRegData
    {
        public RequestMateStrRegDataItem data { get; set; }     // 매장 정보
    }
    // 광고 전송 요청 데이터
    public class RequestMateAdtSendData {}

    /// <summary>
    /// The department, line and class fields default to empty strings, so they serialize as ""
    /// instead of null when not set.
    /// </summary>
    public class MenuItemData
    {
        public string goodsCd { get; set; }							// 상품코드
        public string goodsNm { get; set; }							// 상품명
        public int menuPrc { get; set; }						    // 현재 판매가격
        public string deptCd { get; set; }  	= string.Empty;		// 상품 부서코드
        public string deptNm { get; set; }	    = string.Empty;		// 상품 부서명
        public string lineCd { get; set; }	    = string.Empty;		// 상품 라인코드
        public string lineNm { get; set; }	    = string.Empty;		// 상품 라인명
        public string classCd { get; set; }	    = string.Empty;		// 상품 카테고리 코드
        public string classNm { get; set; }	    = string.Empty;		// 상품 카테고리 명
        public string menuType { get; set; }					    // 메뉴 타입
        public string menuLevel { get; set; }		                // 메뉴 계층 정의
        public string msVatSp { get; set; }		                    // 부가세 계산 방식
        public int msVatRate { get; set; }                          // 부가세율
    }
    public class MateAddressData
    {
        public string addressJibun { get; set; }	    // 지번 주소
        public string addressDetail { get; set; }		// 상세지번
        public string addressRoad { get; set; }         // 도로명 주소
        public string addressRoadDetail { get; set; }	// 상세도로명
        public string siRoad { get; set; }          // 도로명주소 도/시 표준코드
        public string guRoad { get; set; }          // 도로명주소 시/군/구 표준코드
        public string dongRoad { get; set; }          // 도로명주소 읍/면/동 표준코드
        public string detailRoad { get; set; }	    // 도로명 상세
        public string siJibun { get; set; }          // 지번주소 시/군
        public string guJibun { get; set; }          // 지번주소 구
        public string dongJibun { get; set; }          // 지번주소 읍/면/동/리
        public string detailJibun { get; set; }	    // 지번 상세
    }
    public class MateMessagesData
    {
        public string message { get; set; }          // 기타정보(메세지)
        public string messageRider { get; set; }     // 라이더 메세지
        public string messageStore { get; set; }     // 매장 메세지
    }
}
