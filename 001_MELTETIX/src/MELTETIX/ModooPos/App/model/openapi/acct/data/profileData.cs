using System;
using System.Collections.Generic;

namespace MELTETIX.ModooPos.App.model.openapi.acct.data
{
    public class ProfileGroupData
    {
        public string group_id { get; set; }
        public string group_name { get; set; }
        public string group_logo_url { get; set; }
        /// <summary>
        /// Kept apart from group_logo_url so a changed value can trigger a fresh image load.
        /// </summary>
        public string group_logo_url_v { get; set; } // 버전에 따라 이미지 갱신: group_logo_url_v == group_logo_url + _v
        public string group_update_date { get; set; }
    }

    public class ProfileBoardData
    {
        public int group_board1_id { get; set; }
        public int group_board2_id { get; set; }
        public int group_notice_board_id { get; set; }
        public int group_qna_board_id { get; set; }
        public int mopo_notice_board_id { get; set; }
    }

    /// <summary>
    /// Account on an order platform; store_pw is held as plain text in this model.
    /// </summary>
    public class OrderPlatformAccount
    {
        public int order_co_acct_id { get; set; }
        public string api_url { get; set; } // 배달의민족일 때 신주소 (다른 업체는 api_url_local)
        public string api_url_local { get; set; } //요기요 배달은 이 옵션을 사용하면 안됨. 현재 배민만 사용중
        public string instance { get; set; }
        public string mode { get; set; }
        public string order_co_id { get; set; }
        public string order_co_name { get; set; }
        public string order_from { get; set; }
        public string settings { get; set; }
        public string store_id { get; set; }
        public string store_name { get; set; }
        public string store_pw { get; set; }

        /// <summary>
        /// Falls back to an empty string only if reading store_name throws; a null store_name is
        /// returned as null.
        /// </summary>
        public override string ToString()
        {
            try
            {
                return store_name;
            }
            catch (Exception ex)
            {
            }
            return string.Empty;
        }
    }

    /// <summary>
    /// Delivery company account; the raw settings strings travel alongside the typed Settings
    /// object.
    /// </summary>
    public class DeleveryCompanyAccount
    {
        public string api_url { get; set; } // 신주소
        public string api_url_local { get; set; }
        public string delivery_co_brand { get; set; } // 요기요 배달 브랜드. [a merchant option to send deliveries to a different free-standing delivery kitchen. If use_reserved is set to false, this must either be set to an empty string or not sent at all.]
        public string delivery_co_code { get; set; }
        public string delivery_co_company { get; set; }
        public string delivery_co_id { get; set; }
        public string delivery_co_instance { get; set; }
        public string delivery_co_logo { get; set; }
        public string delivery_co_mode { get; set; }
        public string delivery_co_name { get; set; }
        public string delivery_co_settings { get; set; }
        public string mode { get; set; }
        public string settings { get; set; }
        public string store_id { get; set; }
        public string store_name { get; set; }
        public string store_pw { get; set; }

        /// <summary>
        /// Separate from the lowercase settings string; the two are not kept in sync here.
        /// </summary>
        public DeliveryCompanySetting Settings { get; set; }
    }

    public class ProfileData
    {
        /// <summary>
        /// These defaults stay in place when the profile response leaves out the RMS fields.
        /// </summary>
        public ProfileData()
        {
            this.rms_server = "rms.posserver.example";
            this.rms_server_port = 6676;
            // "N" means the connection is off until the response sets it.
            this.is_connect_nor_server = "N";
        }

        public string ad_display_order_brand_first { get; set; } // 본사일 경우 우선 표시 가맹점 순번 (가맹점 목록의 가맹점 순번 조회에 사용)
        public string allow_kiosk_flag { get; set; } //BELL이지2_런처_pos키오스크에서 키오스크 페이지 접속 허용여부 (Y,N)
        public string allow_login_flag { get; set; } // 키오스켜페이지 로그인 허용여부 (Y,N)

        public ProfileBoardData board { get; set; }

        public string cid_kt_smart_id { get; set; } // KT CID용 ID
        public string cid_kt_smart_pw { get; set; } // KT CID용 비밀번호
        public int client_req_delay_mopo_notice { get; set; } //10 (모바폰 PC 요청 지연 시간(초))
        public string customer_center_email { get; set; } // 기기에 표시할 고객센터 이메일
        public string customer_center_info_discription { get; set; } // 기기에 표시할 고객센터 문구
        public string customer_center_info_title { get; set; } // 기기에 표시할 고객센터 정보 타이틀
        public string customer_center_tel { get; set; } // 기기에 표시할 고객센터 전화번호
        public string customer_center_url { get; set; } // 기기에 표시할 고객센터 URL
        public List<DeleveryCompanyAccount> delivery_co_acct { get; set; }
        public string delivery_connect_device_id { get; set; } // 배달가맹점 기기 id
        public string device_pw { get; set; }

        public string device_pw_check_flag { get; set; }
        public string goods_display_order_brand_first { get; set; } // 본사일 경우 우선 표시 상품 순번 (매장상품코드 조회에 사용)
        public string goods_place_of_origin_update_date { get; set; } // 육류 원산지 일괄 변경 시 사용할 일자
        public ProfileGroupData group { get; set; }
        public string id { get; set; }
        public int local_db_ver { get; set; }
        public List<OrderPlatformAccount> order_co_acct { get; set; }
        public string prepaid_update_date { get; set; } // [yyyyMMdd hh:mm:ss]	2021-07-12 15:21:49 오전	선불권 sync 기준 시간 (최소 시간)

        public string store_name { get; set; }
        /// <summary>
        /// 육포스 마켓에 등록한 매장 영업 시간
        /// </summary>
        public string store_open_time { get; set; }
        /// <summary>
        /// A float keeps only about 7 significant digits, so coordinates lose some precision.
        /// </summary>
        public float store_addr_lat { get; set; }
        public float store_addr_long { get; set; }

        public string subs_service { get; set; }
        public string subs_type { get; set; }
        public string user_goods_type { get; set; } // 명세서 다른 값 내려와서 주의
        public string user_setting_update_date { get; set; } // 사용자 할인 설정 업데이트 날짜 (yyyyMMdd hh:mm:ss)
        public string user_store_addr_1 { get; set; }
        public string user_store_addr_2 { get; set; }
        public string user_store_addr_type { get; set; }
        public string user_store_category { get; set; }
        public string user_store_ceo_name { get; set; }
        public string user_store_email { get; set; }
        public string user_store_name { get; set; }
        public string user_store_phone { get; set; }
        public string user_store_phone_extra { get; set; }
        public string user_store_reg_num { get; set; }
        public string user_store_zip_code { get; set; }
        public string user_vacct_bank { get; set; } // 사용자 가상계좌 은행명
        public string user_vacct_num { get; set; } // 사용자 가상계좌 계좌 번호
        public string user_vacct_owner { get; set; }// 사용자 가상계좌 예금주

        /// <summary>
        /// A bool, unlike the "Y"/"N" string flags used elsewhere in this profile.
        /// </summary>
        public bool use_rms_server { get; set; } // RMS 실시간 연계 기능 사용여부
        public string cash_receipt_voluntary { get; set; }
        public string rms_server { get; set; }
        public int rms_server_port { get; set; }
        public string is_connect_nor_server { get; set; }
        
    }


    public class MateConnectInterworkData
    {
        public bool use_mate_connect { get; set; } // 매트커넥트 USE_MATE_CONNECT
        public string mate_connect_posGrpId { get; set; } //매트커넥트 가맹점 약정ID (shop.store_regno)
        public string mate_connect_token { get; set; } // 매트커넥트 토큰 (clientkey)
    }

    public class BmagentInterworkData
    {
        public bool use_bmagent { get; set; } // 비엠에이전트 파일업로드 및 비엠백신 무료 이용 가능 여부
        public string bmagent_code { get; set; } // 비엠에이전트 독립기기 인증키
        public string bmagent_token { get; set; } //비엠에이전트 사이트 토큰
    }
}
