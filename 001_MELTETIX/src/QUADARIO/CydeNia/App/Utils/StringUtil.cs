/*
 * String and value helpers shared across the app: they format phone numbers, zip codes and
 * addresses, map one-letter status and payment codes to Korean labels, and read a node from an XML
 * string. They also count and cut text by its byte length in a Korean double-byte encoding, hash
 * and encrypt strings, and summarise an order's phone number and menu lines. Every method is
 * static and stateless apart from two static fields: the DES key bytes used by Encrypt and
 * Decrypt, and the EUC-KR encoding used by ByteSubstring. Some helpers build on others: GenToken
 * on ConvertToMySql_Password, GetMsgType on GetTextLength, and getOrderTelNumber on
 * toPhoneNumFormat.
 */
using System;
using System.Linq;
using System.Text;
using System.Net.NetworkInformation;
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.Xml;
using System.Security.Cryptography;
using System.Windows.Forms;
using QUADARIO.CydeNia.App.Model;
using MELTETIX.Module.DeliveryAppOrderAnalysis.CoupangEats;
using QUADARIO.CydeNia.App.V2.Model;

namespace QUADARIO.CydeNia.App.Utils
{
    public static class StringUtil
    {
        /// <summary>
        /// 메일주소 체크 
        /// </summary>
        /// <param name="emailaddress"></param>
        /// <returns></returns>
        public static bool IsEmailValid(string emailaddress)
        {
            // The MailAddress constructor does the parsing: a malformed string throws
            // FormatException, and null or empty input throws an argument exception, which the
            // second catch turns into false.
            try
            {
                System.Net.Mail.MailAddress m = new System.Net.Mail.MailAddress(emailaddress);

                return true;
            }
            catch (FormatException)
            {
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// phone number format conversion
        /// OOOOOOOOOOO => OOO-OOOO-OOOO
        /// TEXT TYPE is  010-9999-9999
        /// </summary>
        /// <param name="strPhoneNumber"></param>
        /// <returns></returns>
        public static string toPhoneNumFormat(string strPhoneNumber)
        {
            string retValue = string.Empty;

            try
            {
                retValue = strPhoneNumber;
                // Null and empty input come back unchanged, so callers get back the same null or
                // empty string they passed.
                if (string.IsNullOrEmpty(strPhoneNumber))
                {
                    return strPhoneNumber;
                }

                // A value equal to the imported order manager's NAME constant is a label rather
                // than digits, so it is returned as is.
                if (string.Compare(CoupangEatsOrderManager.NAME, strPhoneNumber) == 0)
                {
                    return strPhoneNumber;
                }

                int length = strPhoneNumber.Length;

                // The dash layout is chosen by digit count, e.g. "01012345678" (11) gives
                // "010-1234-5678", "021121588" (9) gives "02-112-1588" and "0212345678" (10,
                // starts with "02") gives "02-1234-5678".
                switch (length)
                {
                    case 8: //1588-1588
                        retValue = strPhoneNumber.Substring(0, 4) + "-" + strPhoneNumber.Substring(4, 4);
                        break;

                    case 9: //02-112-1588
                        retValue = strPhoneNumber.Substring(0, 2) + "-" + strPhoneNumber.Substring(2, 3) + "-" + strPhoneNumber.Substring(5, 4);
                        break;

                    case 10: 
                        string first2Num = strPhoneNumber.Substring(0, 2);

                        if (string.Compare(first2Num, "01") == 0)
                        {
                            retValue = strPhoneNumber.Substring(0, 3) + "-" + strPhoneNumber.Substring(3, 3) + "-" + strPhoneNumber.Substring(6, 4);
                        }
                        else if (string.Compare(first2Num, "02") == 0)
                        {
                            retValue = strPhoneNumber.Substring(0, 2) + "-" + strPhoneNumber.Substring(2, 4) + "-" + strPhoneNumber.Substring(6, 4);
                        }
                        else
                        {
                            retValue = strPhoneNumber.Substring(0, 3) + "-" + strPhoneNumber.Substring(3, 3) + "-" + strPhoneNumber.Substring(6, 4);
                        }
                        break;

                    case 11:
                        retValue = strPhoneNumber.Substring(0, 3) + "-" + strPhoneNumber.Substring(3, 4) + "-" + strPhoneNumber.Substring(7, 4);
                        break;

                    case 12: 
                        // For 12 digits, a leading "0504" gets a 4-4-4 split ("050412345678" gives
                        // "0504-1234-5678"); any other 12-digit value is split 3-5-4.
                        if (strPhoneNumber.IndexOf("0504") == 0)
                        {
                            retValue = strPhoneNumber.Substring(0, 4) + "-" + strPhoneNumber.Substring(4, 4) + "-" + strPhoneNumber.Substring(8, 4);
                        }
                        else
                        {
                            retValue = strPhoneNumber.Substring(0, 3) + "-" + strPhoneNumber.Substring(3, 5) + "-" + strPhoneNumber.Substring(8, 4);
                        }
                        break;

                    // Any other length, including input that already contains dashes, is returned
                    // untouched.
                    default:
                        retValue = strPhoneNumber;
                        break;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                retValue = strPhoneNumber;
            }

            return retValue;
        }

        /// <summary>
        /// remove '-' separator from phone,zipcode,...
        /// </summary>
        /// <param name="sText"></param>
        /// <returns></returns>
        public static string RemoveDash(string sText)
        {
            string value = string.Empty;

            // Null or empty input yields an empty string, never null.
            if (string.IsNullOrEmpty(sText))
            {
                return value;
            }

            value = sText;

            while (value.IndexOf("-") >= 0)
            {
                value = value.Replace("-", "");
            }

            return value;
        }

        /// <summary>
        /// convert to zipcode string format
        /// </summary>
        /// <param name="sText"></param>
        /// <returns></returns>
        public static string toZipcodeFormat(string sText)
        {
            string value = string.Empty;

            if (string.IsNullOrEmpty(sText))
            {
                return value;
            }

            // A 6-digit code gets a dash after its third digit ("123456" gives "123-456") and a
            // 5-digit code is kept as is; every other length returns an empty string.
            if (sText.Length == 6)
            {
                //XXX-XXX
                value = sText.Insert(3, "-");
            }
            else if (sText.Length == 5)
            {
                //new zipcode no dash
                value = sText;
            }

            return value;
        }

        public static string convOrderStatusStr(string sOrderStatus)
        {
            string value = string.Empty;

            // The comparison ignores case, and a null or empty code counts the same as "S"; an
            // unrecognised code gives an empty string.
            if (string.IsNullOrEmpty(sOrderStatus) || string.Compare(sOrderStatus, "S", true) == 0)
            {
                value = "배송 전";
            }
            else if (string.Compare(sOrderStatus, "D", true) == 0)
            {
                value = "배송 중";
            }
            else if (string.Compare(sOrderStatus, "C", true) == 0)
            {
                value = "주문취소";
            }
            else if (string.Compare(sOrderStatus, "F", true) == 0)
            {
                value = "완료";
            }

            return value;
        }

        public static string convPayMethodStr(string sCode)
        {
            string rtnValue = "";
            // Unlike the order status mapping, these comparisons are case-sensitive, and an
            // unknown or null code gives an empty string.
            if (sCode == "C")
            {
                rtnValue = "카드";
            }
            else if (sCode == "S")
            {
                rtnValue = "현금";
            }
            else if (sCode == "P")
            {
                rtnValue = "선결제";
            }
            else if (sCode == "F")
            {
                rtnValue = "쿠폰결제";
            }
            else if (sCode == "I")
            {
                rtnValue = "간편결제";
            }
            else if (sCode == "N")
            {
                rtnValue = "미수";
            }
            else if (sCode == "M")
            {
                rtnValue = "복합결제";
            }

            return rtnValue;
        }

        public static string convPayMethodStr(string sCode, string defaultPaymentMethod)
        {
            // The default is used only when the code matches none of the known payment letters.
            string value = convPayMethodStr(sCode);
            if (!string.IsNullOrEmpty(value)) return value;

            return defaultPaymentMethod;
        }

        /// <summary>
        /// XML에서 특정 node 값 반환
        /// </summary>
        /// <param name="sXML"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        public static string GetXmlNodeValue(string sXML, string p)
        {
            string rtn = string.Empty;
            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs or entities named in the XML are not fetched while
            // loading.
            doc.XmlResolver = null;
            // Malformed XML makes LoadXml throw, and that exception reaches the caller.
            doc.LoadXml(sXML);

            // p is an XPath expression; only the first match's InnerText is returned, and no match
            // gives an empty string.
            XmlNodeList root = doc.SelectNodes(p);

            if (root != null)
            {
                if (root[0] != null)
                {
                    rtn = root[0].InnerText;
                }
            }
            

            return rtn;
        } 
        
        /// <summary>
        /// 숫자 여부 체크 
        /// </summary>
        /// <param name="ss"></param>
        /// <returns></returns>
        public static bool IsNumber(string ss)
        {
            int temp;
            // int.TryParse is used only as a test: "12a" and an out-of-range value such as
            // "2147483648" both give false.
            return (int.TryParse(ss, out temp));
        }

        /// <summary>
        /// String-->int  : 오류시 0으로 리턴 
        /// </summary>
        /// <param name="strNo"></param>
        /// <returns></returns>
        public static int StringToIntWithoutExcept(string strNo)
        {
            try
            {
                // Convert.ToInt32 turns null into 0, and any format or overflow error also ends as
                // 0, so a 0 result can't tell a real zero from bad input.
                int retNo = Convert.ToInt32(strNo);
                return retNo;
            }
            catch
            {
                return 0;
            }
        }

        public static string toAddressFormat(string sAddr1, string sAddr2)
        {
            string value = string.Empty;

            if (!string.IsNullOrEmpty(sAddr1))
            {
                // The match must come after index 0. Everything after the last "구 " is kept, e.g.
                // "A시 B구 C로 12" with "3층" gives "C로 12 3층".
                if (sAddr1.IndexOf("구 ") > 0)
                {
                    //구,마지막에 붙는 도로명주소 제거
                    value = sAddr1.Substring(sAddr1.LastIndexOf("구 ") + 2).Trim() + " " + (sAddr2 ?? string.Empty).Trim();
                }
                else if (sAddr1.IndexOf(" ") > 0)
                {
                    //사업장 도로명주소
                    value = sAddr1.Substring(sAddr1.LastIndexOf(" ")).Trim() + " " + (sAddr2 ?? string.Empty).Trim();
                }
            }

            return value;
        }

        /// <summary>
        /// 문자전송시 문자 전송 유형 반환
        /// </summary>
        /// <param name="sMsg"></param>
        /// <returns></returns>
        public static string GetMsgType(string sMsg)
        {
            string value = "SMS";

            if (string.IsNullOrEmpty(sMsg))
            {
                return value;
            }

            // The limit is measured in bytes, not characters: a Hangul syllable counts as 2 and an
            // ASCII letter as 1.
            int length = GetTextLength(sMsg);

            // Up to 80 bytes is "SMS" and 81 to 2000 bytes is "LMS"; longer text falls through and
            // keeps the initial "SMS".
            if (length <= 80)
            {
                value = "SMS";
            }
            else if (length > 80 && length <= 2000)
            {
                value = "LMS";
            }

            return value;
        }


        /// <summary>
        /// 글자수 
        /// </summary>
        /// <remarks>Information are gathered from http://stackoverflow.com/questions/3814223/count-utf-8-byte-size-of-a-string-in-c-sharp </remarks>
        /// <param name="src"></param>
        /// <returns></returns>
        public static int GetTextLength(string src)
        {
            // Code page 949 encodes Hangul in two bytes, so "안녕abc" measures 7. Null input throws
            // from GetBytes.
            Encoding euckr = System.Text.Encoding.GetEncoding("ks_c_5601-1987");
            byte[] buffer = euckr.GetBytes(src);
            return buffer.Length;
        }

        public static string GenToken(string sData)
        {
            // The hash is 41 characters ("*" plus 40 hex digits); removing the "*" leaves a
            // 40-character uppercase hex token.
            string sToken = ConvertToMySql_Password(sData);
            sToken = sToken.Replace("*", "");


            return sToken;
        }


        /// <summary>
        /// mybell.API PasswordController....
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ConvertToMySql_Password(string key)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(key);
            SHA1Managed sha = new SHA1Managed();
            // SHA-1 gives 20 bytes, which the loop writes as 40 uppercase hex digits through the
            // "X2" format.
            byte[] buffer = sha.ComputeHash(sha.ComputeHash(bytes)); //mysql41 = SHA1(SHA1(키값))
            StringBuilder sb = new StringBuilder(buffer.Length);
            foreach (var b in buffer)
            {
                sb.Append(b.ToString("X2"));
            }
            return "*" + sb.ToString();
        }


        /// <summary>
        /// The same bytes serve as both the DES key and the IV in Encrypt and Decrypt, so the two
        /// only round-trip with each other. DES requires exactly 8 bytes, or the Key and IV setters
        /// throw.
        /// </summary>
        private static byte[] Skey = Encoding.ASCII.GetBytes("KEY_HERE");

        public static string Encrypt(string p_data)
        {
            if (string.IsNullOrEmpty(p_data))
            {
                return "";
            }
            DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
            cryptoProvider.Key = Skey;
            cryptoProvider.IV = Skey;

            MemoryStream memStream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memStream, cryptoProvider.CreateEncryptor(), CryptoStreamMode.Write);

            byte[] data = Encoding.UTF8.GetBytes(p_data.ToCharArray());
            cryptoStream.Write(data, 0, data.Length);
            // FlushFinalBlock writes the padded last block; the memory stream is read only after
            // this, or the output would be short.
            cryptoStream.FlushFinalBlock();

            return Convert.ToBase64String(memStream.ToArray());
        }


        public static string Decrypt(string p_data)
        {
            if (string.IsNullOrEmpty(p_data))
            {
                return "";
            }
            DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();

            cryptoProvider.Key = Skey;
            cryptoProvider.IV = Skey;

            MemoryStream memStream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memStream, cryptoProvider.CreateDecryptor(), CryptoStreamMode.Write);

            // Input that is not valid Base64 throws FormatException here. Ciphertext with a wrong
            // key or damaged padding throws at FlushFinalBlock.
            byte[] data = Convert.FromBase64String(p_data);

            if (data.Length < 1)
            {
                return "";
            }

            cryptoStream.Write(data, 0, data.Length);
            cryptoStream.FlushFinalBlock();

            return Encoding.UTF8.GetString(memStream.ToArray());
        }


        public static string AES_encrypt(string Input, string key)
        {
            RijndaelManaged aes = new RijndaelManaged();
            aes.KeySize = 256;
            aes.BlockSize = 128;
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            // The UTF-8 bytes of key are used directly as the key, so their count must be a legal
            // AES key length or the setter throws.
            aes.Key = Encoding.UTF8.GetBytes(key);
            // The IV is sixteen zero bytes, and AES_decrypt uses the same IV, so output from one
            // method only pairs with the other.
            aes.IV = new byte[16];
            var encrypt = aes.CreateEncryptor(aes.Key, aes.IV);
            byte[] xBuff = null;

            using (MemoryStream ms = new MemoryStream())
            {
                // Disposing the CryptoStream at the end of this block writes the final padded
                // block, which is why ms.ToArray runs only after it closes.
                using (CryptoStream cs = new CryptoStream(ms, encrypt, CryptoStreamMode.Write))
                {
                    byte[] xXml = Encoding.UTF8.GetBytes(Input);
                    cs.Write(xXml, 0, xXml.Length);
                }
                xBuff = ms.ToArray();
            }

            String Output = Convert.ToBase64String(xBuff);
            return Output;
        }


        public static string AES_decrypt(string Input, string key)
        {
            RijndaelManaged aes = new RijndaelManaged();
            aes.KeySize = 256;
            aes.BlockSize = 128;
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            aes.Key = Encoding.UTF8.GetBytes(key);
            aes.IV = new byte[16];
            var decrypt = aes.CreateDecryptor();
            byte[] xBuff = null;

            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(ms, decrypt, CryptoStreamMode.Write))
                {
                    // Invalid Base64 or a wrong key makes this block throw; the exception reaches
                    // the caller.
                    byte[] xXml = Convert.FromBase64String(Input);
                    cs.Write(xXml, 0, xXml.Length);
                }
                xBuff = ms.ToArray();
            }

            String Output = Encoding.UTF8.GetString(xBuff);
            return Output;
        }


        public static string getOrderTelNumber(Order order)
        {
            try
            {
                // The order number phoned in with the order is preferred only for source id 101,
                // and only when it is non-empty. Otherwise the customer number is used, and both
                // go through toPhoneNumFormat.
                int orderFromId = OrderFrom.getFrom(order.ORDER_FROM);

                //order from == 마이몬(101) 이면 주문전송시 보낸 전화번호
                string telNumber = toPhoneNumFormat(orderFromId == 101 && !string.IsNullOrEmpty(order.ORDER_TEL_NUM)
                                                                                            ? order.ORDER_TEL_NUM
                                                                                            : order.CUSTOMER_TEL_NUM);

                return telNumber;
            }
            catch (Exception)
            {

            }

            // Any exception, such as a null order, ends here with an empty string.
            return string.Empty;
        }


        public static string TimeSpanToReadableString(this TimeSpan span)
        {
            // Each part is tested on the absolute value but printed with its sign, so -90 seconds
            // prints "-1 분 -30 초". One day, two hours and five seconds prints "1 일 2 시간 5 초".
            var formatted = string.Format("{0}{1}{2}{3}",
                    span.Duration().Days > 0 ? string.Format("{0:0} 일 ", span.Days) : string.Empty,
                    span.Duration().Hours > 0 ? string.Format("{0:0} 시간 ", span.Hours) : string.Empty,
                    span.Duration().Minutes > 0 ? string.Format("{0:0} 분 ", span.Minutes) : string.Empty,
                    span.Duration().Seconds > 0 ? string.Format("{0:0} 초", span.Seconds) : string.Empty);

            if (formatted.EndsWith(", ")) formatted = formatted.Substring(0, formatted.Length - 2);

            // A zero or sub-second span leaves every part empty, so the English fallback text is
            // returned.
            if (string.IsNullOrEmpty(formatted)) formatted = "0 seconds";

            return formatted;
        }


        /// <summary>
        /// order 객체의 메뉴 요약내용 반환
        /// *WS_ORDERS.MENU_DETAIL 내용과 같음
        /// </summary>
        /// <param name="order"></param>
        /// <param name="separator"></param>
        /// <returns></returns>
        public static string getOrderMenuSummary(Order order, string separator = "\r\n")
        {
            string value = string.Empty;

            if (order != null && order.OrderGoodsList != null)
            {
                int index = 0;

                // At most three lines are built. With five goods, the first two are listed as
                // "name x qty" and the third line is "외 3건", where 3 is the total count minus 2.
                for (int i = 0; i < order.OrderGoodsList.Count; i++)
                {
                    var goods = order.OrderGoodsList.ElementAt(i);

                    // Null entries are skipped without advancing index, but the "외" count still
                    // uses the full list count, nulls included.
                    if (goods == null)
                    {
                        continue;
                    }

                    value += (index >= 2 && order.OrderGoodsList.Count > 3) ?         /*그리드 출력 최대 3줄 Over check*/
                                                                separator + "외 " + (order.OrderGoodsList.Count - 2).ToString("#,##0") + "건"
                                                              : ((string.IsNullOrEmpty(value) ? string.Empty :separator) + goods.NAME + " x " + goods.QUANTITY.ToString("#,##0"));


                    if (++index > 2) /*최고 3줄 까지만*/
                    {
                        break; //for break
                    }
                }
            }

            return value;
        }


        public static string ByteSubstring(string text, int byteLength, string defaultValue = null)
        {
            try
            {
                // A null text throws here, as does a byteLength below 2 on the index lookups just
                // below; both end by returning defaultValue.
                byte[] byteText = Encoding_EUCKR.GetBytes(text);

                if (byteText.Length > byteLength) //자를 문자열 길이가 자를 비교문자열 길이보다 긴지 여부
                {
                    //자를 첫바이트
                    var byteLow = byteText[byteLength - 1];
                    //자를 두번째 바이트
                    var byteHigh = byteText[byteLength - 2];

                    //자를 문자열에서 글자 조각 체크
                    var cut = 0;
                    while (cut < byteLength) cut += byteText[cut] > 127 ? 2 : 1;
                    return Encoding_EUCKR.GetString(byteText, 0, cut > byteLength ? byteLength - 1 : cut);
                }


                // Text already within byteLength is returned unchanged.
                return text;
            }
            catch (Exception)
            {

            }

            return defaultValue;
        }

        /// <summary>
        /// byte 단위 문자열 공백여부 체크하여 공백 치환문자 및 처리
        /// </summary>
        /// <param name="str"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public static string SubStringWidthPad(string str, int len)  
        { 
            // Width is counted in Encoding.Default bytes. The result always has exactly len bytes
            // when Hangul takes two bytes in that encoding and the cut never splits a character.
            int byteLen = System.Text.Encoding.Default.GetByteCount(str); 

            if (byteLen > len)   
            {   
                int index = 0;
                index = str.Length - 1;
                // Characters are dropped from the end, counting 2 for anything above 127. Under a
                // two-byte Hangul code page, "가나다" with len 5 drops "다" to reach 4 bytes.
                while (byteLen > len) 
                {
                    if (str[index] > 127) 
                    {
                        byteLen -= 2;
                    }
                    else 
                    {
                        byteLen--;
                    }
                    index--;
                }
                
                str = str.Substring(0, index+1);

                byteLen = System.Text.Encoding.Default.GetByteCount(str); 
            }

            // The remaining gap is filled with spaces, so "가나" becomes "가나 " and "ab" with len 5
            // becomes "ab   ".
            str = str.PadRight(str.Length + (len - byteLen));
            return str;
        }

        /// <summary>
        /// uc 상담 암호화 전화번호인지 여부 체크
        /// </summary>
        /// <param name="phone"></param>
        /// <returns></returns>
        public static bool isEncryptedPhoneNumber(string phone)
        {
            try
            {
                // Dashes and spaces are removed first, so "050-1234-5678" still counts as an
                // encrypted number; a null phone throws and gives false.
                string enPhone = phone.Replace("-", string.Empty).Replace(" ", string.Empty).Trim();

                return enPhone.IndexOf("050") == 0;
            }
            catch (Exception)
            {

            }

            return false;
        }

        /// <summary>
        /// As an extension method it can be called on a null reference; null, empty and
        /// all-whitespace strings all return true.
        /// </summary>
        public static bool IsNullOrWhiteSpace(this string value)
        {
            if (value == null)
            {
                return true;
            }

            return String.IsNullOrEmpty(value.Trim());
        }

        /// <summary>
        /// T-Algo - 기본 10자리 캐릭터 문자열 생성
        /// *참고 : npm shortid
        /// </summary>
        /// <param name="length"></param>
        /// <returns></returns>
        public static string generateShortId(int length = 10)
        {
            // The requested length is passed to the shortid generator, 10 by default; the other
            // two option flags are fixed here.
            return shortid.ShortId.Generate(new
                                                shortid.Configuration
                                                        .GenerationOptions(false,
                                                                           true,
                                                                           length));
        }

        /// <summary>
        /// The static initializer sets this before any method of the class runs, so ByteSubstring
        /// can use it even though it is declared last.
        /// </summary>
        public static readonly Encoding Encoding_EUCKR = System.Text.Encoding.GetEncoding("euc-kr");
    }
}
