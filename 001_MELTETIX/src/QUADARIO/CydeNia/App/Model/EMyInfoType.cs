namespace QUADARIO.CydeNia.App.Model
{
    /// <summary>
    /// Keys for the store owner's info fields. Keep PHONE1 and PHONE2 distinct.
    /// </summary>
    public enum EMyInfoType
    {
        UID,                    // UID
        COMP_NAME,              // 업체명
        E_MAIL,                 // 이메일
        ZIP_CODE,               // 우편번호
        ADDRESS1,               // 기본주소
        ADDRESS2,               // 상세주소
        ADDRESS_GUBUN,          // 도로조건부(구주소부) 주소
        PHONE1,                 // 전화번호
        PHONE2,                 // 휴대폰, 업체에서 들어온 번호와 같은 번호가 있으니 헷갈리면 안됨..
        COMP_REG_NUM,           // 사업자번호
        CATEGORY,               // 업종
        REPRESENTATIVE,         // 대표자명
        PERMIT_PAYMENT,         // 전자지급 허용여부
        AUTOBACKUPDT,           // 최종 자동백업날짜
        AUTO_POINT_EXPIRE_DT,   // 자동지급 만료일자
        GROUP_ID,               // 그룹ID
        GROUP_NAME,             // 그룹명
        LOGOIMG_URL,
        PRODUCT,                // 제품 구분(일반 or 웹키오스크)
        MAX_TABLECNT,            // 최대 매장수
    }
}
