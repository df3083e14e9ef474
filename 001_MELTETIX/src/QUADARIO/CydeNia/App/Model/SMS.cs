namespace QUADARIO.CydeNia.App.Model
{
    /// <summary>
    ///SEND_DATE와 NO를 조인해서  TITLE, MESSAGE 값을 가져오기
    /// </summary>
    public class SMS
    {
        /// <summary>
        /// SEND_DATE and NO together make the key for joining with the message title and text.
        /// </summary>
        public string SEND_DATE { get; set; }

        public int NO { get; set; }

        /// <summary>
        /// Holds the request count alongside the success and failure counts. Nothing here keeps
        /// them consistent with one another.
        /// </summary>
        public int REQUEST { get; set; }

        public int SUCCESS { get; set; }

        public int FAIL { get; set; }
    }
}
