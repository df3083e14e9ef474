namespace QUADARIO.CydeNia.App.OwnerStats
{
    /// <summary>
    /// 보낼 통계 파일 한 개 : 동작 종류와 자료 종류에 따라 올릴 주소가 정해진다.
    /// </summary>
    public class COwnerStatsFile
    {
        public EOwnerStatsActionType m_eActionType;
        public EOwnerStatsDataType m_eDataType;
        public object m_sendDataObj;
    }

    public static class OwnerStatsDefine
    {
        // 배달 주소가 없는 주문의 지역 이름 (SalesStatusEx.Select_SalesRegion 과 같은 값)
        public const string EMPTY_REGION_NAME = "기타";
    }

    /// <summary>
    /// today_last_update_info 파일 : 마지막으로 만든 TODAY 파일의 기준 값
    /// </summary>
    public class LastUpdateInfo
    {
        public bool Today_ForceAllUpdate = false;
        public string Today_Last_OrderNo = "";
        public string Today_Last_Order_Status = "";
        public int Today_Amount;
        public int Today_Paid;
        public string Today_saveTime = "";
        public string Last_Sales_Date = "";
    }

    public class SxOwnerStatsAuth
    {
        public string member_id = "";
        public string member_password = "";
    }
}
