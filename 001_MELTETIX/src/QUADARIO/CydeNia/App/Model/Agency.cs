/*
 * Plain data holder for one agency record: identity, description, representative, registration
 * number, head-office contact details, contract, bank account and a USE_YN flag, with creation and
 * update timestamps.
 */
using System;

namespace QUADARIO.CydeNia.App.Model
{
    public class Agency
    {
        public String AID { get; set; }
        public String NAME { get; set; }
        public String DESCRIPTION { get; set; }
        public String REPRESENTATIVE { get; set; }
        public String COMP_REG_NUM { get; set; }
        public String CATEGORY { get; set; }
        public String HEADOFFICE_ADDR { get; set; }
        public String MGR_EMAIL { get; set; }
        public String HEADOFFICE_TEL1 { get; set; }
        public String HEADOFFICE_TEL2 { get; set; }
        public String CONTRACT { get; set; }
        public String BANK_NAME { get; set; }
        public String BANK_ACCOUNT { get; set; }
        public String BANK_OWNER { get; set; }
        /// <summary>
        /// USE_YN is a string, not a bool, and nothing here limits its values.
        /// </summary>
        public String USE_YN { get; set; }
        public DateTime CREATE_DT { get; set; }
        public DateTime UPDATE_DT { get; set; }
    }
}
