/*
 * Shape of a geocoding JSON response: status, paging meta, an array of matched addresses and an
 * error message.
 */
namespace QUADARIO.CydeNia.App.Model
{
    public class NaverGeocode
    {
        public string status { get; set; }
        public Meta meta { get; set; }
        /// <summary>
        /// Each address carries road, lot-based and English forms, its component elements, x and y
        /// as strings, and a float distance.
        /// </summary>
        public Address[] addresses { get; set; }
        public string errorMessage { get; set; }

        public class Meta
        {
            public int totalCount { get; set; }
            public int page { get; set; }
            public int count { get; set; }
        }

        public class Address
        {
            public string roadAddress { get; set; }
            public string jibunAddress { get; set; }
            public string englishAddress { get; set; }
            public Elements[] addressElements { get; set; }
            public string x { get; set; }
            public string y { get; set; }
            public float distance { get; set; }
            
            public class Elements
            {
                /// <summary>
                /// types is an array, so one element can carry several type tags.
                /// </summary>
                public string[] types { get; set; }
                public string longName { get; set; }
                public string shortName { get; set; }
                public string code { get; set; }
            }
        }
    }
}
