/*
 * Result of turning an address into coordinates and parts: both address styles, optional latitude
 * and longitude, and a part-by-part breakdown in Elements.
 */
namespace MELTETIX.ModooPos.App.model
{
    public class GeocodeAddress
    {
        public string landLotBasedAddress { get; set; }

        public string roadNameAddress { get; set; }

        /// <summary>
        /// Nullable, so a missing coordinate stays null instead of reading as 0.
        /// </summary>
        public double? latitude { get; set; }

        public double? longitude { get; set; }

        public Elements elements { get; set; }

        public class Elements
        {
            public string siDo { get; set; }

            public string siGuGun { get; set; }

            public string dongMyun { get; set; }

            public string ri { get; set; }

            public string landLot { get; set; }

            public string roadName { get; set; }

            public string buildingNumber { get; set; }

            public string buildingName { get; set; }

            public string detail { get; set; }

            public string zipCode { get; set; }
        }
    }
}
