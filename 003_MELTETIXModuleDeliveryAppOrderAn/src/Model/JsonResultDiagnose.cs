namespace MELTETIX.Module.DeliveryAppOrderAnalysis.Model
{
    /// <summary>
    /// 진단(오류) 보고 응답.
    /// </summary>
    public class JsonResultDiagnose
    {
        public int code { get; set; }
        public string message { get; set; }
    }
}
