namespace QUADARIO.CydeNia.App.GoodsProperty
{
    /// <summary>
    /// 상품 속성의 DB 저장값
    /// </summary>
    public class CGoodPropDefine
    {
        // 상품 출력 프린터(goods_pids) : 전체 프린터 출력 / 출력 안함. 그 밖의 값은 프린터 번호 목록("1,3")
        public const string ALL_PRINTER_DB = "Y";
        public const string NOT_ALL_PRINTER_DB = "N";
    }
}
