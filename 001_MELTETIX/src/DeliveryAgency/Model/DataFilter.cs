/*
 * Holds an id, display text and a free tag; ToString returns text alone, or null if unset.
 */
namespace DeliveryAgency.Model
{
    public class DataFilter
    {
        public string id { get; set; }
        public string text { get; set; }
        public object tag { get; set; }

        public override string ToString()
        {
            return text;
        }
    }
}
