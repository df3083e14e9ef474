/*
 * Delivery list layout: the current row count and row height, a small-view flag, and two presets.
 */
namespace MELTETIX.ModooPos.App.model
{
    public class LayoutData
    {
        /// <summary>
        /// The Normal preset uses height 53, one less than the default of 54 on a fresh
        /// LayoutDeliveryData, so the two are not interchangeable.
        /// </summary>
        public static readonly LayoutDeliveryData Normal = new LayoutDeliveryData
        {
            Rows = 10,
            Height = 53,
        };

        public static readonly LayoutDeliveryData Small = new LayoutDeliveryData
        {
            Rows = 15,
            Height = 35,
        };

        public LayoutDeliveryData Delivery { get; set; } =
            new LayoutDeliveryData();

        public bool LayoutDeliverySmallView { get; set; }

        public class LayoutDeliveryData
        {
            public int Rows { get; set; } = 10;

            public int Height { get; set; } = 54;
        }
    }
}
