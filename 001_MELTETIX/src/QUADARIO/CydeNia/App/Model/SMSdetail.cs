using System;

namespace QUADARIO.CydeNia.App.Model
{
    /// <summary>
    /// tb_sms_detail 테이블 데이터 item class
    /// </summary>
    public class SMSdetail
    {
        /// <summary>
        /// SEND_DATE and NO together identify the send batch that this recipient row belongs to.
        /// </summary>
        public string SEND_DATE { get; set; }

        public int NO { get; set; }

        /// <summary>
        /// 받는사람 전화번호
        /// </summary>
        public string CUSTOMER_TEL_NUM { get; set; }

        /// <summary>
        /// 받는사람 이름
        /// </summary>
        public string CUSTOMER_NAME { get; set; }

        /// <summary>
        /// 받는사람 우편번호
        /// </summary>
        public string ZIPCODE { get; set; }

        /// <summary>
        /// 받는사람 주소1
        /// </summary>
        public string CUSTOMER_ADDRESS_1 { get; set; }

        /// <summary>
        /// 받는사람 주소2
        /// </summary>
        public string CUSTOMER_ADDRESS_2 { get; set; }

        /// <summary>
        /// 전송상태
        /// </summary>
        public int SEND_STATUS { get; set; }

        /// <summary>
        /// 등록일자
        /// </summary>
        public DateTime CREATE_DATE { get; set; }

        /// <summary>
        /// 마지막전송일자
        /// </summary>
        public DateTime UPDATE_DATE { get; set; }

        /// <summary>
        /// The string forms of the two dates are stored apart from the DateTime values, and nothing
        /// here keeps them in step.
        /// </summary>
        public string SCREATE_DATE { get; set; }

        public string SUPDATE_DATE { get; set; }
    }
}
