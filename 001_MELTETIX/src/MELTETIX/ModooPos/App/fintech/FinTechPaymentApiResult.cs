namespace MELTETIX.ModooPos.App.fintech
{
    /// <summary>
    /// 각 핀테크 API처리 결과클래스. 
    /// </summary>
    public class FinTechPaymentApiResult
    {

        /// <summary>
        /// 에러 코드.
        /// </summary>
        public int error { get; set; }

        /// <summary>
        /// 에러 있는 경우 메세지.
        /// </summary>
        public string message { get; set; }
        
        /// <summary>
        /// 반환 오브젝트
        /// </summary>
        public object result { get; set; }
        /// <summary>
        /// 분할결제시 현재 스텝 번호.
        /// </summary>
        public int splitNo { get; set; } = -1;

    }
}
