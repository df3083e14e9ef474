/*
 * Small data holders shared across the app: an advertisement entry, a bulletin board and its
 * notes, and common code rows with a JSON wrapper that pairs a list of codes with a JsonResult.
 */
using System;
using System.Collections.Generic;

using QUADARIO.CydeNia.App.Model;

namespace QUADARIO.CydeNia.App.Model
{
    public class AdvContent
    {
        public int TOTAL_ADV { get; set; }
        public string IMAGE_URL { get; set; }
        public string IMAGE_PATH { get; set; }
        public string URL { get; set; }

        /// <summary>
        /// Sets TOTAL_ADV to 0, which is also the int default, so a new instance starts with a zero
        /// count and null strings.
        /// </summary>
        public AdvContent()
        {
            this.TOTAL_ADV = 0;
        }
    }

    public class BBS
    {
        public int BBS_ID { get; set; }
        public String NAME { get; set; }
        public String DESCRIPTION { get; set; }
        public String TYPE { get; set; }
        public string FIXED { get; set; }
    }

    public class BoardNote
    {
        public int ROWNUM { get; set; }
        public int SEQ { get; set; }
        public int BBS_ID { get; set; }
        public String TYPE { get; set; }
        public String TITLE { get; set; }
        public String NOTE { get; set; }
        public String WRITER { get; set; }
        public int READ_CNT { get; set; }
        public int REL_SEQ { get; set; }
        /// <summary>
        /// PUBLISHED, and the FIXED flag of BBS, are strings rather than bools, and their values
        /// are not checked here.
        /// </summary>
        public string PUBLISHED { get; set; }
        public DateTime CREATE_DT { get; set; }
        public string WRITERNAME { get; set; }
        public int PRIORITY { get; set; }
    }

    public class CommonCode
    {
        public int SEQ_NO { get; set; }
        public String CODE { get; set; }
        public String CODE_NAME { get; set; }
        public String CODE_GROUP { get; set; }
        public String CODE_DESC { get; set; }
    }

    public class JsonCommonCode
    {
        /// <summary>
        /// data stays null unless something assigns it, so check it before iterating.
        /// </summary>
        public List<CommonCode> data { get; set; }
        public JsonResult ret { get; set; }
    }
}
