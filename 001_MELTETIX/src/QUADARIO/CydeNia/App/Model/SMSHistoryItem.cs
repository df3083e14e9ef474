namespace QUADARIO.CydeNia.App.Model
{
    /// <summary>
    ///NEIS MIS 에서 받아온 SMS 전송이력 항목
    ///(insert into de_sms_history select * from de_sms_history_temp)
    /// </summary>
    public class SMSHistoryItem
    {
        /// <summary>
        /// Each field maps one column of the history row. The names must keep matching the column
        /// names for the copy between tables to line up.
        /// </summary>
        public int ID { get; set; }

        public string USER_ID { get; set; }

        public string SMS_ID { get; set; }

        public string WORKCMP_ID { get; set; }  //사업장 ID

        public string TITLE { get; set; }

        public string DATA { get; set; }

        public string TYPE { get; set; }

        /// <summary>
        /// TO is a send target stored as plain text. Its format is not checked here.
        /// </summary>
        public string TO { get; set; }

        /// <summary>
        /// COUNT and USEDCOUPON are stored as given; nothing here checks them against each other.
        /// </summary>
        public int COUNT { get; set; }

        public int USEDCOUPON { get; set; }

        /// <summary>
        /// 알림톡 결과값(SUCESS/FAIL) - ==> tran_status 서버에 저장하는값
        /// </summary>
        public string SEND { get; set; }

        /// <summary>
        /// RESERVED, PAID and REPORT are flag strings that are passed through without being read
        /// here.
        /// </summary>
        public string RESERVED { get; set; }

        public string PAID { get; set; }

        public string REPORT { get; set; }

        /// <summary>
        /// 전송된 메시지 고유 ID
        /// </summary>
        public string CMID { get; set; }

        /// <summary>
        /// 발송결과 상세코드(성공 0000, 실패 그 외 결과코드)
        /// </summary>
        public string RESULT_CODE { get; set; }

        /// <summary>
        /// 예약일시(YYYYMMDD24hhmmss)
        /// </summary>
        public string RESERVE_DT { get; set; }

        /// <summary>
        /// 실제발송시간(YYYYMMDD24hhmmss)
        /// </summary>
        public string SEND_DT { get; set; }

        /// <summary>
        /// 등록시간(YYYYMMDD24hhmmss)
        /// </summary>
        public string CREATE_DT { get; set; }

        /// <summary>
        /// 수정시간(YYYYMMDD24hhmmss)
        /// </summary>
        public string UPDATE_DT { get; set; }
    }
}
