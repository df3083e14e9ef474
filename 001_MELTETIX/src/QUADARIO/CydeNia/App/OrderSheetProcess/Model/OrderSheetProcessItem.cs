using System.Collections.Generic;

namespace QUADARIO.CydeNia.App.OrderSheetProcess.Model
{
    /// <summary>
    /// One printable order sheet as exchanged with the order-sheet process; field meanings are
    /// given by the trailing comments.
    /// </summary>
    public class OrderSheet
    {
        public string name { get; set; }            // 가게 이름
        public string order_from { get; set; }      // 최초 발생 주문 플랫폼의 코드
        public string prepaid_code { get; set; }    // 선불결제 코드
        public int order_type { get; set; }         // 주문 형태
        public int order_type_detail { get; set; }  // 주문 형태 상세
        public int sheet_type { get; set; }         // 주문 시트 종류
        public bool sheet_pair { get; set; }        // 두개의 시트 합침 여부
        public string order_store { get; set; }     // 가게 전화번호 (주문시트에서는 기본 문서 프린터명)
        public string order_id { get; set; }        // 주문번호
        public string order_id_2 { get; set; }      // 주문번호2 (쿠팡이츠의 경우 배달번호) : 마이콜 연동/누락주문 처리 : 2023-03-09
        public string order_datetime { get; set; }  // 주문일시
        public int order_pay { get; set; }          // 결제타입 (에디터에서 구분됨 1:실시간배달-카드 2:현금 3:미결제
        public string order_pay_type { get; set; }  // '현금', '카드', '계좌이체', ...
        public string customer_phone { get; set; }  // 고객전화번호
        public string address_road { get; set; }    // 도로명주소+건물명
        public string address_jibun { get; set; }   // 지번주소+건물명
        public string pickup_datetime { get; set; } // 가게픽업예정시각 (일반 주문은 비어 있음)
        public string customer_request_store { get; set; } // 고객 가게 전달 사항(배달앱 주문만)
        public string customer_request_delivery { get; set; } // 배달 전달사항(배달앱 주문만)
        public List<MainMenu> order_detail { get; set; } // 주문 상세(메뉴, 옵션)
        public int order_amount { get; set; }       // 결제 금액
        public string order_status { get; set; }    // '결제 완료', '미결제', '예약 대기', '주문 대기', '주문 접수', '원격 접수', ...
        public string cooking_status { get; set; }  // '요리시작', '요리완료'(출력 또는 현황판 사용) : 서버에서는 현황판 미사용으로 출력에만 사용하도록
        public string serving_status { get; set; }  // '서빙시작', '서빙완료'(출력 또는 현황판 사용) : 서버에서는 현황판 미사용으로 출력에만 사용하도록
        public string payment_status { get; set; }  // '결제완료', '미결제' (의미적으로는 order_status와 중복, 출력에서는 미결제에 대한 처리가 사용됨)
        /// <summary>
        /// Holds -1 when no parse rate was set, so 0 means parsed with zero accuracy rather than
        /// unset.
        /// </summary>
        public int parse_rate { get; set; }         // 파싱 정확도 (0.0f~1.0f를 0~100으로 변환한 정수값, 기본값 -1)
        public bool test_print { get; set; }        // 점주 확인용 테스트 출력
    }

    /// <summary>
    /// Pairs an order company with its link settings and exposes null-tolerant accessors, so UI
    /// binding never has to check for missing parts.
    /// </summary>
    public class OrderSheetProcessItem
    {
        const string _portName = "COM_";

        public OrderCompany Company { get; set; }
        public MELTETIX.ModooPos.App.model.OrderAppData.LinkedData Linked { get; set; }

        /// <summary>
        /// Empty rather than null when no company is attached.
        /// </summary>
        public string ID
        {
            get
            {
                if (Company != null)
                    return Company.order_co_id;

                return string.Empty;
            }
        }
        public string Name
        {
            get
            { 
                if (Company != null)
                    return Company.order_co_name;

                return string.Empty;
            }
        }
        /// <summary>
        /// A missing link counts as unused.
        /// </summary>
        public bool IsUse
        {
            get
            {
                return Linked?.Use ?? false;
            }
        }
        /// <summary>
        /// Ports are reported only while the link is in use; a disabled link yields an empty string
        /// even if ports are stored.
        /// </summary>
        public string PortIn
        {
            get
            {
                if (Linked?.Use != true)
                    return string.Empty;

                return Linked.PortIn;
            }
        }
        public string PortOut
        {
            get
            {
                if (Linked?.Use != true)
                    return string.Empty;

                return Linked.PortOut;
            }
        }

        /// <summary>
        /// Built from the company id, e.g. id "7" gives "COM_7"; empty when there is no company.
        /// </summary>
        public string PortClassName
        {
            get {
                if (Company == null)
                    return string.Empty;

                return _portName + Company.order_co_id;
            }
        }

        /// <summary>
        /// -1 marks "no company", distinct from any port group the company reports.
        /// </summary>
        public int PortGroup
        {
            get
            {
                if (Company == null)
                    return -1;

                return Company.order_co_port;
            }
        }

        public string OrderIconFilePathName { get; set; }
        public string OrderAcceptSoundFilePathName { get; set; }
    }
}
