using MELTETIX.ModooPos.App.model.db;

namespace MELTETIX.ModooPos.App.events
{
    /// <summary>
    /// Carries the goods category of one category click.
    /// </summary>
    public class GoodsCategoryClickArgs : System.EventArgs
    {
        public TOrderDisplayCategory category { get; set; }

        /// <summary>
        /// Separate from the handler's own sender argument.
        /// </summary>
        public object sender { get; set; }

    }
}
