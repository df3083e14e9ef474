/*
 * Basic address region row: an id, SI, GU, DONG and RI parts, a zip code and an int TYPE.
 */
namespace QUADARIO.CydeNia.App.Model
{
    public class JusoBasic
    {
        public int ID { get; set; }
        public string SI { get; set; }
        public string GU { get; set; }
        public string DONG { get; set; }
        public string RI { get; set; }
        public string ZIPCODE { get; set; }
        public int TYPE { get; set; }
    }
}
