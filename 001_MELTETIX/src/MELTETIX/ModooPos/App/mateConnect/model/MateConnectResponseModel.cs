using System.Collections.Generic;

namespace MELTETIX.ModooPos.App.mateConnect.model
{
    /// <summary>
    /// MATE CONNECT 응답 공통. status 가 "200" 이면 성공이고, 실패 사유는 errMsg 에 온다.
    /// 속성 이름이 JSON 키이다.
    /// </summary>
    public class ResponseBase
    {
        public string status { get; set; }                              // 처리 결과 코드
        public string errMsg { get; set; }                              // 오류 메시지
    }

    // 매장 연결 생성
    public class ResponseMateCreate : ResponseBase {}
    // 매장 연결 해제
    public class ResponseMateDestory : ResponseBase {}
    // 연결 상태 확인
    public class ResponseMateCheck : ResponseBase
    {
        public MateCheckData data { get; set; }
    }
    // 에이전트 상태
    public class ResponseMateStatus : ResponseBase {}
    // 영업 개시
    public class ResponseMateStrOpen : ResponseBase {}
    // 영업 마감
    public class ResponseMateStrClose : ResponseBase {}
    // 매장 등록
    public class ResponseMateStrReg : ResponseBase {}
    // 이벤트 등록
    public class ResponseMateEvent : ResponseBase {}
    // 광고 전송
    public class ResponseMateAdtSend : ResponseBase {}
    // 메뉴 파일 전송
    public class ResponseMateMenuFileSend : ResponseBase {}
    // 매출 전송
    public class ResponseMateTrSend : ResponseBase {}
    // 매장 정보
    public class ResponseMateStrInfo : ResponseBase
    {
        public MateMateStrInfoData data { get; set; }
    }
    // 주문 직접 확인
    public class ResponseMateOrdCheckDirect : ResponseBase {}
    // 주문 확인 시작
    public class ResponseMateOrdCheckStart : ResponseBase {}
    // 주문 확인 종료
    public class ResponseMateOrdCheckEnd : ResponseBase {}
    // 주문 상세
    public class ResponseMateOrdInfo : ResponseBase
    {
        public MateOrdInfoData data { get; set; }
    }
    // 주문 리스트: 주문 목록은 ordListFilePath 파일(UTF-16)에 MateOrdInfoDatas 형식으로 저장된다.
    public class ResponseMateOrdList : ResponseBase
    {
        public MateOrdListFileData data { get; set; }
    }
    // 배달 주문 전송
    public class ResponseMateOrdDelivery : ResponseBase {}
    // 주문 수신 알림 (에이전트 콜백)
    public class ResponseMateOrdCallback : ResponseBase
    {
        public List<MateOrdCheckDirectData> data { get; set; }
    }

    public class MateCheckData
    {
        public string loginYN { get; set; }                             // 로그인 여부(Y/N)
        public string openStatus { get; set; }                          // 영업 상태
    }
    public class MateMateStrInfoData
    {
        public string strCode { get; set; }                             // 매장 코드
    }
    public class MateOrdListFileData
    {
        public string ordListFilePath { get; set; }                     // 주문 리스트 응답 파일 경로
    }
    public class MateOrdInfoDatas
    {
        public List<MateOrdInfoData> orders { get; set; }               // 주문 목록
    }
    public class MateOrdCheckDirectData
    {
        public string ftkOrderNo { get; set; }                          // MATE 주문번호
        public string extPosOrderNo { get; set; }                       // 외부포스 주문번호
        public string orderStatus { get; set; }                         // 주문 상태
    }
    public class MateOrdInfoData
    {
        public string ftkOrderNo { get; set; }                          // MATE 주문번호
        public string orderNo { get; set; }                             // 주문채널 주문번호
        public string displayOrderNo { get; set; }                      // 표시용 주문번호
        public string customerNo { get; set; }                          // 고객 번호
        public string storeCode { get; set; }                           // 매장 코드
        public string orderChannel { get; set; }                        // 주문 채널 코드
        public string orderChannelDetail { get; set; }                  // 주문 채널 상세 코드
        public string orderChannelName { get; set; }                    // 주문 채널명
        public string orderType { get; set; }                           // 주문 유형
        public string orderState { get; set; }                          // 주문 상태
        public string orderStatus { get; set; }                         // 주문 처리 상태
        public string phoneNo { get; set; }                             // 고객 전화번호
        public string safePhoneNo { get; set; }                         // 안심번호
        public string reserveDate { get; set; }                         // 예약 일자
        public string reserveTime { get; set; }                         // 예약 시간
        public int deliveryTimeMinutes { get; set; }                    // 배달 소요 시간(분)
        public int maxRiderCount { get; set; }                          // 추가 배달 라이더 수
        public string hookingPrtYn { get; set; }                        // 배달 영수증 출력 여부(Y/N)
        public int totalAmount { get; set; }                            // 주문 금액
        public int discountAmount { get; set; }                         // 할인 금액
        public int saleAmount { get; set; }                             // 결제 금액
        public MateAddressData address { get; set; }                    // 배달 주소
        public MateMessagesData messages { get; set; }                  // 요청 사항
        public List<MateMenuData> menu { get; set; }                    // 메뉴
        public List<MatePaymentData> payments { get; set; }             // 결제
    }
    public class MateMenuData
    {
        public string menuCode { get; set; }                            // 메뉴코드
        public string menuName { get; set; }                            // 메뉴명
        public int channelMenuLevel { get; set; }                       // 메뉴 계층(0,1: 메뉴, 2: 옵션)
        public int quantity { get; set; }                               // 수량
        public int price { get; set; }                                  // 단가
        public int totalAmount { get; set; }                            // 금액
        public int discountAmount { get; set; }                         // 할인금액
        public int saleAmount { get; set; }                             // 판매금액
        public List<MateMenuOptionData> option { get; set; }            // 옵션
    }
    public class MateMenuOptionData
    {
        public string optionCode { get; set; }                          // 옵션코드
        public string optionName { get; set; }                          // 옵션명
        public int quantity { get; set; }                               // 수량
        public int price { get; set; }                                  // 단가
    }
    public class MatePaymentData
    {
        public string tenderCode { get; set; }                          // 결제 수단 코드
        public string isPrepaid { get; set; }                           // 선결제(Y/N)
    }
}
