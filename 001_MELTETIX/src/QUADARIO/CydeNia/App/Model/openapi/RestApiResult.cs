namespace QUADARIO.CydeNia.App.Model.openapi
{
    /// <summary>
    /// 주문서 서버(OSP) REST API 호출 결과. 항목은 MELTETIX.ModooPos.App.model.openapi.RestApiResult 와 같다.
    /// </summary>
    public class RestApiResult<T> : MELTETIX.ModooPos.App.model.openapi.RestApiResult<T>
    {
    }
}
