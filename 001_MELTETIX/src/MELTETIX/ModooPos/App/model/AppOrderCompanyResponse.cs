/*
 * Data shapes for app-order companies and the store accounts linked to them, each with a raw
 * SETTINGS string beside a typed settings object; nothing here keeps the two in step.
 */
namespace MELTETIX.ModooPos.App.model
{
    using MELTETIX.ModooPos.App.appOrder;

    public class AppOrderCompanySetting
    {
        public bool? disabled { get; set; }

        /// <summary>
        /// Nullable check: only an explicit true disables, while null and false both yield false.
        /// </summary>
        public bool isDisabled()
        {
            return this.disabled == true;
        }
    }

    public class AppOrderCompany
    {
        public string ID { get; set; }

        public string ORDER_FROM { get; set; }

        public string COMPANY { get; set; }

        public string BRAND { get; set; }

        public string NAME { get; set; }

        public string CODE { get; set; }

        public string LOGO { get; set; }

        public string API_URL { get; set; }

        public string API_URL_MYBELL { get; set; }

        public string MODE { get; set; }

        public string SETTINGS { get; set; }

        public string INSTANCE { get; set; }

        /// <summary>
        /// No initializer, so this stays null until assigned, and callers reading
        /// settings.isDisabled() need a null check first.
        /// </summary>
        public AppOrderCompanySetting settings { get; set; }

        public IAppOrderAPIMapper AppOrderAPIMapper { get; set; }
    }

    public class AppOrderCompanyUserSetting
    {
        public bool? disabled { get; set; }

        public bool isDisabled()
        {
            return this.disabled == true;
        }
    }

    /// <summary>
    /// One store account under a company; SEQ is numeric while the other keys are strings.
    /// </summary>
    public class AppOrderCompanyUser
    {
        public int SEQ { get; set; }

        public string UID { get; set; }

        public string ID { get; set; }

        public string STORE_ID { get; set; }

        public string STORE_PASSWORD { get; set; }

        public string STORE_NAME { get; set; }

        public string ORDER_TYPE { get; set; }

        public string SETTINGS { get; set; }

        public string USE_YN { get; set; }

        public AppOrderCompanyUserSetting settings { get; set; }

        /// <summary>
        /// Returns STORE_NAME as stored, so a user with no name yields null rather than an empty
        /// string.
        /// </summary>
        public override string ToString()
        {
            try
            {
                return this.STORE_NAME;
            }
            catch (System.Exception)
            {
            }

            return string.Empty;
        }
    }
}
