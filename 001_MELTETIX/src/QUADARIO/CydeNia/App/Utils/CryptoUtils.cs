namespace QUADARIO.CydeNia.App.Utils
{
    /// <summary>
    /// 저장하는 비밀번호/자동 로그인 정보의 암호화. StringUtil 의 암호화를 쓴다.
    /// </summary>
    public static class CryptoUtils
    {
        public static string encrypt(string text)
        {
            return StringUtil.Encrypt(text);
        }

        public static string decrypt(string text)
        {
            return StringUtil.Decrypt(text);
        }
    }
}
