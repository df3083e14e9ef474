/*
 * Holds one stored SMS message row: a title and message text with their creation and update times.
 * The S-prefixed fields carry string forms beside the DateTime values.
 */
using System;

namespace QUADARIO.CydeNia.App.Model
{
    /// <summary>
    /// tb_sms_message 테이블 데이터 item class
    /// </summary>
    public class SMSMessage
    {
        public int SEQ_NO { get; set; }

        public string TITLE { get; set; }

        public string MESSAGE { get; set; }

        public DateTime CREATE_DATE { get; set; }

        public DateTime UPDATE_DATE { get; set; }

        public string SCREATE_DATE { get; set; }

        public string SUPDATE_DATE { get; set; }
    }
}
