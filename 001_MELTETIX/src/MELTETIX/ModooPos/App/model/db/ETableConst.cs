namespace MELTETIX.ModooPos.App.model.db
{
    enum ETableConst
    {
        /// <summary>
        /// x,y 좌표 최대 수
        /// 해당 값 아래로 테이블 좌표 정보가 항상 존재함
        /// </summary>
        PACKAGE_ORDER_FLOOR_ID = 999999
    }
}
