/*
 * Holds one SMS delivery completion report: the phone number, the message ids CMID and UMID, and
 * the report time and call status, all as strings.
 */
namespace QUADARIO.CydeNia.App.Model
{
    /// <summary>
    /// SMS 완료 통보 항목
    /// </summary>
    public class SMSReport
    {
        public int ID { get; set; }

        public string PHONE { get; set; }

        public string CMID { get; set; }

        public string REPORT_TIME { get; set; }

        public string CALLSTATUS { get; set; }

        public string UMID { get; set; }
    }
}
