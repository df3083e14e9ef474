namespace DeliveryAgency.Model
{
    /// <summary>
    /// 배달대행 호출 메뉴의 하위 메뉴(옵션). 지금은 하위 메뉴를 보내지 않는다(DataMenu.subMenu 가 null).
    /// </summary>
    public class DataSubMenu
    {
    }
}
