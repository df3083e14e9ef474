/*
 * Plain data holders for a till company and for a store account with it, with empty constructors
 * and no logic. PosCompany keeps settings twice, as raw SETTINGS text and as a PosCompanySetting
 * object, while PosCompanyUser has only the SETTINGS text. Nothing in these classes fills one form
 * from the other. PosCompanySetting declares no members, so it carries no data of its own.
 */
namespace QUADARIO.CydeNia.App.POS.Model
{
    public class PosCompanySetting
    {
        public PosCompanySetting()
        {
            
        }
    }
    public class PosCompany
    {
        public string ID { get; set; }
        public string COMPANY { get; set; }
        public string BRAND { get; set; }
        public string NAME { get; set; }
        public string CODE { get; set; }
        public string LOGO { get; set; }
        public string API_URL { get; set; }
        public string API_URL_MYBELL { get; set; }
        public string MODE { get; set; }
        public string INSTANCE { get; set; }
        public string GOODS_GUBUN_CODE_L { get; set; }
        public string SETTINGS { get; set; }
        public string USE_YN { get; set; }
        public PosCompanySetting settings { get; set; }
            
        public PosCompany()
        {
            
        }
    }
    
    public class PosCompanyUser
    {
        public int SEQ { get; set; }
        public string UID { get; set; }
        public string ID { get; set; }
        public string STORE_ID { get; set; }
        public string STORE_PASSWORD { get; set; }
        public string STORE_NAME { get; set; }
        public string SETTINGS { get; set; }
        public string USE_YN { get; set; }
        public PosCompanyUser()
        {
            
        }
    }
}
