/*
 * Delivery-app link settings. APPS holds a list of freely editable entries, while Baemin is a
 * read-only view over Settings.Default values. LinkedData and LinkedDataBaemin expose the same
 * member names, and each has an OrignalOrderPaper object for the original-order-paper printer.
 * Code can read either by the same names, although they share no base type.
 */
namespace MELTETIX.ModooPos.App.model
{
    using System.Collections.Generic;

    using MELTETIX.ModooPos.App.Properties;

    public class OrderAppData
    {
        /// <summary>
        /// Starts empty rather than null, so callers can iterate or add without a null check.
        /// </summary>
        public List<LinkedData> APPS { get; set; } =
            new List<LinkedData>();

        public LinkedDataBaemin Baemin { get; set; } =
            new LinkedDataBaemin();

        public class OrignalOrderPaperData
        {
            public string Port { get; set; } =
                string.Empty;

            public bool Use { get; set; }

            /// <summary>
            /// A public field rather than a property, defaulting to 9600.
            /// </summary>
            public int BaudRate = 9600;
        }

        public class LinkedData
        {
            public bool UseDeliveryAgency { get; set; } = true;

            public bool Use { get; set; }

            public string PortIn { get; set; } =
                string.Empty;

            public string PortOut { get; set; } =
                string.Empty;

            public bool UsePrint { get; set; } = true;

            public string Name { get; set; } =
                string.Empty;

            public string ID { get; set; } =
                string.Empty;

            public bool UseNotiicationSound { get; set; } = true;

            public bool UseNotiicationSoundLoop { get; set; } = true;

            public bool UsePhysicalSerialPort { get; set; } = true;

            public bool UseNewVersion { get; set; }

            public bool UseAutoShopState { get; set; }

            public OrderAppData.OrignalOrderPaperData OrignalOrderPaper = new OrderAppData.OrignalOrderPaperData();
        }

        public class OrignalOrderPaperDataBaemin
        {
            public int BaudRate = 9600;

            public virtual bool Use => Settings.Default.DELIVERY_APP_BAEMIN_ORIGINAL_ORDER_PAPER_PRINT;

            public virtual string Port => Settings.Default.DELIVERY_APP_BAEMIN_ORIGINAL_ORDER_PAPER_PRINT_PORT;
        }

        /// <summary>
        /// Each getter reads Settings.Default when accessed, so values follow the current settings
        /// and cannot be assigned here. The members are virtual, so a subclass can override them.
        /// </summary>
        public class LinkedDataBaemin
        {
            public virtual bool Use => Settings.Default.DELIVERY_APP_USE_BAEMIN;

            public virtual bool UseDeliveryAgency => Settings.Default.DELIVERY_APP_USE_BAEMIN_ORDER_DELIVERY_AGENCY;

            public virtual string PortIn => Settings.Default.DELIVERY_APP_BAEMIN_IN;

            public virtual string PortOut => Settings.Default.DELIVERY_APP_BAEMIN_OUT;

            public virtual bool UsePrint => Settings.Default.DELIVERY_APP_BAEMIN_ORDER_PAPER_PRINT;

            public virtual string Application => Settings.Default.BAEMIN_ORDER_PROGRAM;

            public virtual bool UseNotiicationSound => Settings.Default.DELIVERY_APP_BAEMIN_NOTIFICATION_SOUND;

            /// <summary>
            /// Fixed at false for this entry, as is UseAutoShopState.
            /// </summary>
            public virtual bool UseNotiicationSoundLoop => false;

            public virtual bool UsePhysicalSerialPort => Settings.Default.DELIVERY_APP_BAEMIN_USE_PHYSICAL_PORT;

            /// <summary>
            /// True only when BAEMIN_ORDER_PROGRAM is exactly "BaeminOrder"; any other value,
            /// including one differing only in case, gives false.
            /// </summary>
            public virtual bool UseNewVersion => string.Compare("BaeminOrder", Settings.Default.BAEMIN_ORDER_PROGRAM) == 0;

            public virtual bool UseAutoShopState => false;

            public OrderAppData.OrignalOrderPaperDataBaemin OrignalOrderPaper = new OrderAppData.OrignalOrderPaperDataBaemin();
        }
    }
}
