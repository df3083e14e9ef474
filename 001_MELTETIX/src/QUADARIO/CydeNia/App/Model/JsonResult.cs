namespace QUADARIO.CydeNia.App.Model
{
    /// <summary>
    /// JSON 응답의 처리 결과 (JsonCommonCode.ret)
    /// </summary>
    public class JsonResult
    {
    }
}
