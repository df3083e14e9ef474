namespace MELTETIX.ModooPos.App.Printer
{
    /// <summary>
    /// 출력 작업의 결과 코드 (0: 성공, 음수: 실패)
    /// </summary>
    public static class BaseConst
    {
        public const int SUCC_RES_CODE = 0;
        public const int ERROR_RES_CODE = -99;
    }
}
