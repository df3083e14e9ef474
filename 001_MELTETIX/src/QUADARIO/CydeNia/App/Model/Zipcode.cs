/*
 * Zip code lookup row holding both lot-based and road-name address parts, with helpers that format
 * an address line and a building label from them.
 */
using System;

namespace QUADARIO.CydeNia.App.Model
{
    public class Zipcode
    {
        public int ID { get; set; }
        public string ZIPCODE { get; set; }
        public int SEQ { get; set; }
        public string SIDO { get; set; }
        public string SIGUNGU { get; set; }
        public string EUPMYEONDONG { get; set; }
        public string RI { get; set; }
        public string DOSEO { get; set; }
        public string SANNUM { get; set; }
        public string STARTNUM_S { get; set; }
        public string STARTNUM_E { get; set; }
        public string ENDNUM_S { get; set; }
        public string ENDNUM_E { get; set; }
        public string APT_BLG { get; set; }
        public string DONG_S { get; set; }
        public string DONG_E { get; set; }
        public DateTime MODIFY_DT { get; set; }
        public String SMODIFY_DT { get; set; }

        public String ADDRESS { get; set; }
        public String ROAD_ZIPCODE { get; set; }
        public String ROADADDRPART1 { get; set; }
        public String ROADADDRPART2 { get; set; }
        public String ROAD_TEMP { get; set; }
        public String JIBUN_NO1 { get; set; }
        public String JIBUN_NO2 { get; set; }
        public String BLDG_NO1 { get; set; }
        public String BLDG_NO2 { get; set; }

        public string getBuildingName()
        {
            return APT_BLG;
        }

        /// <summary>
        /// Removes every occurrence of APT_BLG from ADDRESS, then trims. For example, ADDRESS "A B
        /// Tower" with APT_BLG "Tower" gives "A B". A null ADDRESS throws inside the try, and the
        /// method returns an empty string.
        /// </summary>
        public string getAddress1()
        {
            string ret = string.Empty;
            try
            {
                ret = string.IsNullOrEmpty(APT_BLG) ? ADDRESS.Trim() : ADDRESS.Replace(APT_BLG, "").Trim();
            }
            catch(Exception e)
            {
            }
            return ret;
        }

        public String GetAddress1_DoroCode()
        {
            // String.Format turns null parts into empty ones, so a null SIGUNGU leaves two spaces
            // between the other parts.
            return String.Format("{0} {1} {2}", SIDO, SIGUNGU, EUPMYEONDONG);
        }

        public String GetBuildingName_DoroCode()
        {
            // Yields APT_BLG followed by ROADADDRPART1 in parentheses, for example "Tower(Main-ro
            // 1)". An empty APT_BLG leaves just "(Main-ro 1)".
            return String.Format("{0}({1})", APT_BLG, ROADADDRPART1);
        }
    }
}
