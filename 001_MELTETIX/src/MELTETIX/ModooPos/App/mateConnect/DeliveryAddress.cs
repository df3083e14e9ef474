/*
 * Carries one delivery location as an address and a road address, each with its own detail text.
 */
namespace MELTETIX.ModooPos.App.mateConnect
{
    public class DeliveryAddress
    {
        public string address { get; set; }
        public string addressDetail { get; set; }

        public string roadAddress { get; set; }
        public string roadAddressDetail { get; set; }
    }
    
}
