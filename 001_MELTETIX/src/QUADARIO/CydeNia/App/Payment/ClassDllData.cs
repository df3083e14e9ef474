using System;

namespace QUADARIO.CydeNia.App.Payment
{    /// <summary>
     /// 카드 DLL 함수에 보내는 데이터 클래
     /// </summary>
    public class ClassDllData
    {
        /// <summary>
        /// TR 코드
        /// </summary>
        public string TR_CODE { get; set; } //2
        /// <summary>
        /// 업무 구분
        /// </summary>
        public string PROC_CODE { get; set; }//2

        /// <summary>
        /// 단말기 ID
        /// </summary>
        public string TERM_ID { get; set; }//10
        /// <summary>
        /// 업종 코드
        /// </summary>
        public string BUSI_CD { get; set; }//4
        /// <summary>
        /// POS 시리얼 넘버
        /// </summary>
        public string POS_SN { get; set; }//16
        /// <summary>
        /// POS 인증번호
        /// </summary>
        public string SW_CERT { get; set; }//12
        /// <summary>
        /// POS 버전
        /// </summary>
        public string SW_VER { get; set; }//4

        /// <summary>
        /// 고정 ==static
        /// </summary>
        //L = 5000만원한정, N = 5천만원초
        public string USALE_NO_YN { get; set; } //"N" //1         

        /// <summary>
        /// 비밀번호 숨김 여부  
        /// </summary>
        public string FORM_HIDE_YN { get; set; } //"N" //1

        /// <summary>
        /// 거래 구분   10 : 전체 취소
        /// </summary>
        public string TX_TYPE { get; set; }//2
        /// <summary>
        /// 할부 개월
        /// </summary>
        public string INS_MON { get; set; }//2

        ////별도로 있는 유효성검사
        ////01:일시불 00:OTC
        //# 결제금액 합계  : X(9)
        // 1차 체크
        // 결제금액 합계 = 공급가 + 봉사료 + 부가세 
        // 2차 체크
        // 거래구분 = 10, 20 일때  결제금액(공급가 + 봉사료 + 부가세) != 0 
        //              할부개월 == "" or 00 일때 할부개월에는 01로 전송됨
        //                          할부개월 != 00 할부개월 != 01 할부개월은 결제금액(공급가 + 봉사료 + 부가세) >= 50000 이어야 한다.
        // 그외 오류
        public string TOT_AMT { get; set; }//9

        // "본 승인시 : 결재 요청 금액 - 면세 금액(공급가)"
        //     단, KB국민 OTC 면세 가능(결제단에서 체크1번)
        //     
        // "본 승인취소시 : 원 승인 거래금액 - 면세금액"
        public string ORG_AMT { get; set; }//9


        //"본 승인시 : 영수증상의 부가가치세 금액"
        //    승인 금액의 10%.단, 면세가 아닌부분만
        // "본 승인취소시 : 원 승인 거래 부가세 금액"
        public string DUTY_AMT { get; set; }//9

        //OTC 구매 금액 - (면세 공급 가액 + 부가세)
        //= 결제 요청 금액 - (결제요청금액(결제금액합계 = 공급가+봉사료+부가세) - 봉사료)
        //
        // 또는
        //
        //승인시 : 비저장 가능
        //승인 취소시 : 원 승인 거래 봉사료 금액
        public string SVC_AMT { get; set; }//9


        /// <summary>
        ///   + <param name="TAX_AMT">유류세(개별소비세 +교육세 + 교통세) 금액</param>
	    //＋유류세 = 개별소비세 + 교육세 + 교통세
        //＋ “본 승인시 : (업종코드가 ‘OIl ’인경우만) 결재금액”
        //    단, KB국민 OTC 면세 기능(결제단에서 체크1번)
        //“본 승인취소시 : 원 승인 거래 유류세 금액”
        /// </summary>
        public string TAX_AMT { get; set; }//9
                                           /// <summary>
                                           /// 원거래일자
                                           /// </summary>
        public string OTX_DT { get; set; }//6
                                          /// <summary>
                                          /// 원거래승인번호
                                          /// </summary>
        public string APP_NO { get; set; }//12
        /// <summary>
        /// JCB 화물 카드 여부 == static 0
        /// </summary>
        public string PG_YN { get; set; }//1

        /// <summary>
        /// 부가 업무 필드 
        /// </summary>전화번호, 차량번호, 운전자 비번 등 
        /// 형식 : "전화번호=1111111111#DDD=222222"  
        public string USER_DATA { get; set; }//256

        /// <summary>
        /// 접수 번호 == 벤사 제공
        /// </summary>
        public string V_PDT_NAME { get; set; }//3

        /// <summary>
        /// 키오스크 여부  == static N
        /// </summary>
        public string KIOSK_YN { get; set; }//1
                                            /// <summary>
                                            /// 예비보고용 여분 필드
                                            /// </summary>
        public string RESERVED { get; set; }//256

        /// <summary>
        /// 판매상품명
        /// </summary>상품명, 가맹점 구·신버전 구분자(신버전 : 2    그외 : 공백 or "00") 
        //  형식 : " 상품명 #B2#  "
        public string SALE_NO { get; set; }//16
        /// <summary>
        /// OIL 결제 정보
        /// </summary>
        public string OIL_INFO { get; set; }//32

        //KB국민 OTC 사용여부
        // “카드 한도 금액 체크 및 고객 사인패드 생략을 위한 조건 값”
        // “Y : 카드한도 금액 이내이므로 사인패드 나오면 안됨”
        // “N : 카드 한도금액 미만(사인패드 재출력 가능)”
        // 
        // EX) OTC -> "Y"
        //     OTC OIL -> "N"
        public string SIGN_IMG { get; set; }//1
        /// <summary>
        /// 모바일 결제 여부
        /// </summary>
        public string MP_GBN { get; set; }//2

        /// <summary>
        /// MP타입 구분 필드
        /// </summary>
        public string POINT_CASH_GBN { get; set; }//1
                                                  /// <summary>
                                                  /// OTC , OIL 거래 구분자 == 숫자로 할지 
                                                  /// </summary>
        public string OTC_NO { get; set; }//2
        /// <summary>
        /// 카드 BIN 체크
        /// </summary>
        public string CARD_BIN { get; set; }//12

        #region 현금영수증 파트
        /// <summary>
        /// 트랙 데이터
        /// </summary>
        public string MS_DATA { get; set; } //48
        /// <summary>
        /// 현금영수증 거래 구분
        /// </summary>
        public string CASH_GBN { get; set; }//1
        /// <summary>
        /// 취소 사유 코드
        /// </summary>
        public string CANCEL_CD { get; set; }//1
        #endregion

        #region 은련 벤사 전용
        /// <summary>
        /// 수표,어음 구분
        /// </summary>
        public string CHECK_TYPE { get; set; }//1           
        /// <summary>
        /// 수표,어음 번호
        /// </summary>
        public string CHECK_NO { get; set; }//10        
        /// <summary>
        /// 수표,어음 금액
        /// </summary>
        public string CHECK_AMT { get; set; }//8        
        /// <summary>
        /// 수표,어음 만기일자
        /// </summary>
        public string CHECK_DATE { get; set; }//8        
        /// <summary>
        /// 수표,어음 계좌번호
        /// </summary>
        public string CHECK_ACCNO { get; set; }//16        
        /// <summary>
        /// 주민번호(뒤 1자리 제외)
        /// </summary>
        public string CHECK_ID { get; set; }//12
        #endregion

        #region 일부 취소시 사용
        /// <summary>
        /// 원거래일자(당일 또는 익일 이상 출력)
        /// </summary>
        public string TX_DT { get; set; }
        #endregion
        ///<summary>
        /// 부가 업무 팝업 메시지
        /// </summary>
        public string POP_TITLE { get; set; } //1024

        /// <summary>
        /// 카드번호 회피
        /// </summary>
        public string POP_MSG { get; set; } //1024

        /// <summary>
        /// 기명식
        /// </summary>
        public string MST_YN { get; set; }
        /// <summary>
        /// Every field starts as an empty string or "0" so the Make* builders never concatenate
        /// null. The numeric fields need "0" because Convert.ToInt32 throws FormatException on ""
        /// but parses "0".
        /// </summary>
        public ClassDllData()
        {
            TR_CODE = "";
            PROC_CODE = "";

            /// <param name="TERM_ID">단말기 ID</param>
            TERM_ID = "";
            /// <param name="BUSI_CD">업종 코드</param>
            BUSI_CD = "";
            /// <param name="POS_SN">POS 시리얼 넘버</param>
            POS_SN = "";
            /// <param name="SW_CERT">POS 인증 번호</param>
            SW_CERT = "";
            /// <param name="SW_VER">POS 버전</param>
            SW_VER = "";

            //고정 정보
            USALE_NO_YN = "N"; //1
            FORM_HIDE_YN = "N"; //1

            TX_TYPE = "";
            // INS_MON is formatted with {0:D2}, so "0" becomes "00" in the body. An empty value
            // here would throw instead.
            INS_MON = "0";


            // The amount fields go through Convert.ToInt32 and {0:D9}. For example, "15000"
            // becomes "000015000". A value above int.MaxValue or a non-numeric string throws. A
            // negative value gets a leading '-' and no longer fits nine digits.
            TOT_AMT = "0";
            ORG_AMT = "0";
            DUTY_AMT = "0";
            SVC_AMT = "0";
            TAX_AMT = "0";
            OTX_DT = "";
            APP_NO = "";
            PG_YN = ""; //1
            USER_DATA = ""; //256
            V_PDT_NAME = ""; //3
            KIOSK_YN = ""; //1
            RESERVED = "";
            SALE_NO = "";
            OIL_INFO = "";
            SIGN_IMG = ""; //1
            MP_GBN = ""; //2
            POINT_CASH_GBN = ""; //1
            OTC_NO = "";
            CARD_BIN = "";
            #region 현금영수증 파트
            MS_DATA = ""; //48
            CASH_GBN = ""; //1
            CANCEL_CD = ""; //1
            #endregion

            #region 은련 벤사 전용
            // CHECK_AMT is left as "" here, unlike the other amounts. MakeCheckBody calls
            // Convert.ToInt32 on it, so a caller must set a number before building a check body.
            CHECK_TYPE = "";           //1 
            CHECK_NO = "";            //10 
            CHECK_AMT = "";           //8 
            CHECK_DATE = "";          //8 
            CHECK_ACCNO = "";            //16 
            CHECK_ID = "";            //12
            #endregion


            TX_DT = "";

            #region 부가 업무 파트
            POP_TITLE = ""; //1024
            POP_MSG = ""; //1024
            #endregion
            
        }
        /// <summary>
        /// This resets the instance for reuse. It leaves CARD_BIN and MST_YN unchanged, so values
        /// from the previous transaction stay in those two fields.
        /// </summary>
        public void ClassDLLInit()
        {
            TR_CODE = ""; //2
            PROC_CODE = ""; //2


            TERM_ID = ""; //10
            BUSI_CD = ""; //4
            POS_SN = ""; //16
            SW_CERT = ""; //12
            SW_VER = ""; //4

            //고정 정보
            USALE_NO_YN = "N"; //1
            FORM_HIDE_YN = "N"; //1

            TX_TYPE = "";
            INS_MON = "0";


            TOT_AMT = "0";
            ORG_AMT = "0";
            DUTY_AMT = "0";
            SVC_AMT = "0";
            TAX_AMT = "0";
            OTX_DT = "";
            APP_NO = "";
            PG_YN = ""; //1
            USER_DATA = ""; //256
            V_PDT_NAME = ""; //3
            KIOSK_YN = ""; //1
            RESERVED = "";
            SALE_NO = "";
            OIL_INFO = "";
            SIGN_IMG = ""; //1
            MP_GBN = ""; //2
            POINT_CASH_GBN = ""; //1
            OTC_NO = "";

            MS_DATA = ""; //48
            CASH_GBN = ""; //1
            CANCEL_CD = ""; //1
            CHECK_TYPE = "";           //1 
            CHECK_NO = "";            //10 
            CHECK_AMT = "";           //8 
            CHECK_DATE = "";          //8 
            CHECK_ACCNO = "";            //16 
            CHECK_ID = "";            //12
            TX_DT = "";

            POP_TITLE = ""; //1024
            POP_MSG = ""; //1024

        }
        /// <summary>
        /// 카드 DLL 보내는 헤더 부분
        /// </summary>
        /// <returns>헤더 데이터 String</returns>
        public string MakeHeader()
        {
            // The header is positional. TR_CODE, PROC_CODE, USALE_NO_YN and FORM_HIDE_YN are not
            // padded, so a value of the wrong length shifts every later column. The other fields
            // are padded on the right but not truncated, so an overlong value also shifts the
            // columns.
            string STR_OUT = "";

            STR_OUT = ClassUtil.STX;
            // The header opens with STX and then four blanks. That slot is always sent as spaces.
            STR_OUT += ClassUtil.SPACE(4); //보내지 않음

            STR_OUT += TR_CODE;
            STR_OUT += PROC_CODE;
            STR_OUT += TERM_ID.PadRight(10, ' ');
            STR_OUT += BUSI_CD.PadRight(4, ' ');

            STR_OUT += POS_SN.PadRight(16, ' ');

            // The SW_CERT slot is always filled with 12 blanks. The SW_CERT property is never
            // written into the header.
            STR_OUT += ClassUtil.SPACE(12);
            STR_OUT += SW_VER.PadRight(4, ' ');
            STR_OUT += USALE_NO_YN;
            STR_OUT += FORM_HIDE_YN;
            STR_OUT += ClassUtil.SPACE(4);

            // FS closes the header. The body builders append their own fields after it and end
            // with ETX.
            STR_OUT += ClassUtil.FS;

            return STR_OUT;
        }
        /// <summary>
        /// 카드  DLL 보내는 바디 파트
        /// </summary>
        /// <returns></returns>
        public string MakeCreditBody()
        {
            //거래구분 2 
            //할부기간 2
            //총금액 9
            //원금액 9
            //부가세9
            //봉사료 9
            //유류세 9           


            //원거래일자6
            //원승인번호12


            //별표시 1        

            string strTemp = "";

            // The body fields are separated by FS and are not padded, except the amounts and
            // installment month. The receiver therefore splits on FS, and the order of fields is
            // the contract.
            strTemp += TX_TYPE;
            strTemp += ClassUtil.FS;

            // The installment month is zero-filled to two digits, so "3" is sent as "03".
            strTemp += String.Format("{0:D2}", Convert.ToInt32(INS_MON));
            strTemp += ClassUtil.FS;

            strTemp += String.Format("{0:D9}", Convert.ToInt32(TOT_AMT));
            strTemp += ClassUtil.FS;

            strTemp += String.Format("{0:D9}", Convert.ToInt32(ORG_AMT));
            strTemp += ClassUtil.FS;

            strTemp += String.Format("{0:D9}", Convert.ToInt32(DUTY_AMT));
            strTemp += ClassUtil.FS;

            strTemp += String.Format("{0:D9}", Convert.ToInt32(SVC_AMT));
            strTemp += ClassUtil.FS;

            strTemp += String.Format("{0:D9}", Convert.ToInt32(TAX_AMT));
            strTemp += ClassUtil.FS;

            strTemp += OTX_DT;
            strTemp += ClassUtil.FS;

            strTemp += APP_NO;
            strTemp += ClassUtil.FS;

            strTemp += OIL_INFO;
            strTemp += ClassUtil.FS;


            // This slot is a fixed "Y" and no property controls it.
            strTemp += "Y";
            strTemp += ClassUtil.FS;

            strTemp += SIGN_IMG;
            strTemp += ClassUtil.FS;

            strTemp += MP_GBN;
            strTemp += ClassUtil.FS;

            strTemp += POINT_CASH_GBN;
            strTemp += ClassUtil.FS;

            strTemp += PG_YN;
            strTemp += ClassUtil.FS;

            strTemp += USER_DATA;
            strTemp += ClassUtil.FS;

            // The two bare FS appends here and below keep empty positional slots. Removing either
            // one would move every later field back by one position.
            strTemp += ClassUtil.FS;

            strTemp += V_PDT_NAME;
            strTemp += ClassUtil.FS;

            strTemp += ClassUtil.FS;

            strTemp += KIOSK_YN;
            strTemp += ClassUtil.FS;

            strTemp += RESERVED;
            strTemp += ClassUtil.FS;

            strTemp += OTC_NO;
            strTemp += ClassUtil.FS;

            strTemp += SALE_NO;
            strTemp += ClassUtil.FS;

            // CARD_BIN is the last field and is followed directly by ETX, with no separating FS.
            strTemp += CARD_BIN;

            strTemp += ClassUtil.ETX;

            return strTemp;
        }
        /// <summary>
        /// 현금취소 만들기
        /// </summary>
        /// <returns></returns>
        public string MakeCashBody()
        {
            string strTemp = "";

            strTemp += TX_TYPE;
            strTemp += ClassUtil.FS;

            // This layout differs from the credit body. MS_DATA and CASH_GBN come between TX_TYPE
            // and the amounts, and there is no installment field.
            strTemp += MS_DATA;
            strTemp += ClassUtil.FS;

            strTemp += CASH_GBN;
            strTemp += ClassUtil.FS;


            strTemp += String.Format("{0:D9}", Convert.ToInt32(TOT_AMT));
            strTemp += ClassUtil.FS;

            strTemp += String.Format("{0:D9}", Convert.ToInt32(ORG_AMT));
            strTemp += ClassUtil.FS;

            strTemp += String.Format("{0:D9}", Convert.ToInt32(DUTY_AMT));
            strTemp += ClassUtil.FS;

            strTemp += String.Format("{0:D9}", Convert.ToInt32(SVC_AMT));
            strTemp += ClassUtil.FS;

            strTemp += String.Format("{0:D9}", Convert.ToInt32(TAX_AMT));
            strTemp += ClassUtil.FS;

            strTemp += OTX_DT;
            strTemp += ClassUtil.FS;

            strTemp += APP_NO;
            strTemp += ClassUtil.FS;

            strTemp += CANCEL_CD;
            strTemp += ClassUtil.FS;

            strTemp += PG_YN;
            strTemp += ClassUtil.FS;

            strTemp += USER_DATA;
            strTemp += ClassUtil.FS;

            strTemp += KIOSK_YN;
            strTemp += ClassUtil.FS;

            strTemp += RESERVED;
            strTemp += ClassUtil.FS;

            // SALE_NO is followed directly by ETX.
            strTemp += SALE_NO;
            strTemp += ClassUtil.ETX;

            return strTemp;
        }
        /// <summary>
        /// 은련 벤처 사용자가 추가로 보내는 파트
        /// </summary>
        /// <returns></returns>
        public string MakeCheckBody()
        {
            string strTemp = "";

            strTemp += CHECK_TYPE;
            strTemp += ClassUtil.FS;

            strTemp += CHECK_NO;
            strTemp += ClassUtil.FS;

            // The check amount is zero-filled to eight digits, so 12000 becomes "00012000". An
            // empty CHECK_AMT throws.
            strTemp += string.Format("{0:D8}", Convert.ToInt32(CHECK_AMT));
            strTemp += ClassUtil.FS;

            strTemp += CHECK_DATE;
            strTemp += ClassUtil.FS;

            strTemp += CHECK_ACCNO;
            strTemp += ClassUtil.FS;

            strTemp += CHECK_ID;
            strTemp += ClassUtil.FS;

            strTemp += RESERVED;
            strTemp += ClassUtil.ETX;

            return strTemp;
        }
        /// <summary>
        /// 일부 취소시만 필요한거임
        /// </summary>
        /// <returns></returns>
        public string MakeBeforeCanBody()
        {
            // This body carries only TX_DT and ETX.
            string strTemp = "";
            strTemp += TX_DT;
            strTemp += ClassUtil.ETX;
            return strTemp;
        }
        /// <summary>
        /// 부가 업무
        /// </summary>
        /// <returns></returns>
        public string MakeRFUIDBody()
        {
            // This body has no ETX, and POP_MSG is the final field with no trailing separator.
            string strTemp = "";
            strTemp += POP_TITLE;
            strTemp += ClassUtil.FS;
            strTemp += POP_MSG;            

            return strTemp;
        }
        /// <summary>
        /// This returns MST_YN unchanged. It stays null unless a caller sets it, because neither
        /// the constructor nor ClassDLLInit assigns it.
        /// </summary>
        public string MakeInputSchBody()
        {
            string strTemp = "";
            strTemp += MST_YN;
            return strTemp;
        }
    }
}
