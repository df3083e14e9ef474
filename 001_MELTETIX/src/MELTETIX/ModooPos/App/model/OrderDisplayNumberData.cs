/*
 * Format "D3" zero-pads to three digits, so 7 shows as 007; the cap is 999.
 */
namespace MELTETIX.ModooPos.App.model
{
    public class OrderDisplayNumberData
    {
        public string NumberFormat { get; set; } =
            "D3";

        public int MaxNumber { get; set; } =
            999;
    }
}
