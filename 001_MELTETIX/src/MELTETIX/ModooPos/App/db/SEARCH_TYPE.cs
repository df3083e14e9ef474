namespace MELTETIX.ModooPos.App.db
{
    public enum SEARCH_TYPE
    {
        PHONE_NUM = 0,
        /// <summary>
        /// Searches by the last four digits of the phone or by name.
        /// </summary>
        NAME, //휴대폰 번호 끝 네자리, 이름 
    }
}
