namespace MELTETIX.Module.DeliveryAppOrderAnalysis.Ddangyo
{
    /// <summary>
    /// 땡겨요 플랫폼 이름.
    /// </summary>
    public static class Ddangyo
    {
        public static readonly string NAME = "땡겨요";
    }
}
