using System;

namespace QUADARIO.CydeNia.App.Model
{
    /// <summary>
    /// 배달원. EMPLOYEE_WORK 는 근무 여부("Y"/"N"), EX_DELIVERY_MAN_ID 는 배달대행사의 기사 ID 이다.
    /// </summary>
    public class DeliveryMan
    {
        public string EMPLOYEE_NO { get; set; }
        public string EMPLOYEE_NAME { get; set; }
        public string EMPLOYEE_PHONE_NO { get; set; }
        public string EMPLOYEE_TYPE { get; set; }
        public string EMPLOYEE_WORK { get; set; }
        public string EMPLOYEE_MEMO { get; set; }
        public string EX_DELIVERY_MAN_ID { get; set; }
        public DateTime CREATE_DATE { get; set; }
    }
}
