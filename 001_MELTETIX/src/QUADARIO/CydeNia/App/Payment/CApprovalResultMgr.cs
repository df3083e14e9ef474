/*
 * Reads a fixed-layout message string field by field into a CApprovalResult title/value store.
 * Create encodes the string to bytes, allocates a work buffer and resets the read position. All
 * other methods except GetCurPosData do nothing, or return false, until Create has succeeded. Each
 * ParseResult call copies bytes from the current position, turns them into a value according to
 * its parse type, appends the title and the value, and advances the position, so calls must follow
 * the field order of the message. FindResult, FindResultWithDefault, SetResult and TrimAllExplain
 * then look up or edit values by title.
 */
using System;
using System.Text;

namespace QUADARIO.CydeNia.App.Payment
{
    public class CApprovalResultMgr
    {
        #region Member Variable

        /// <summary>
        /// Store being filled. When Create is given an existing instance, parsed fields are
        /// appended after whatever it already holds.
        /// </summary>
        public CApprovalResult m_Result;
        public bool m_bCreate;
        /// <summary>
        /// Byte index of the next unread field in m_ubyResultString. ParseResult and PluseOffset
        /// advance it, and only Create resets it.
        /// </summary>
        private int m_iPos;
        private byte[] m_ubyResultString;
        /// <summary>
        /// Work buffer whose size caps the width of any single field. It is cleared before each
        /// read, so unused bytes are zero and are trimmed off the decoded text.
        /// </summary>
        private byte[] m_ubyBuffer;

        #endregion Member Variable

        #region Public Method

        /// <summary>
        /// Returns false for a null string or a buffer size of zero or less, and leaves the
        /// previous state in place.
        /// </summary>
        public bool Create(string strResult, int iBufferSize, CApprovalResult Result)
        {
            if (null == strResult || iBufferSize <= 0)
            {
                return false;
            }

            m_iPos = 0;
            // Offsets and widths everywhere count bytes of Encoding.Default, not characters, so a
            // multi-byte character takes more than one position.
            m_ubyResultString = System.Text.Encoding.Default.GetBytes(strResult);
            m_ubyBuffer = new byte[iBufferSize];

            if (null == Result)
            {
                m_Result = new CApprovalResult();
            }
            else
            {
                m_Result = Result;
            }

            m_bCreate = true;

            return true;
        }

        /// <summary>
        /// 전문 분석하는 부분
        /// </summary>
        /// <param name="strItemName"></param>
        /// <param name="iOffset"></param>
        /// <param name="eType"></param>
        public void ParseResult(string strItemName, int iOffset, EPARSE_RESULT_TYPE eType = EPARSE_RESULT_TYPE.DEFAULT, byte byFindVal = 0x00)
        {
            // For DEFAULT, REMOVE_FRONT_ZERO_STRING and REMOVE_BOTH_SPACE, iOffset is the fixed
            // field width. For VARIABLE_SIZE it is the number of bytes copied and scanned for
            // byFindVal. The separator types recompute it.
            if (m_bCreate == false || null == m_Result)
            {
                return;
            }

            if (EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR == eType)
            {
                if (null == strItemName)
                {
                    return;
                }
            }
            else if (EPARSE_RESULT_TYPE.VARIABLE_SIZE == eType)
            {
                if (null == strItemName)
                {
                    return;
                }

                if (0x00 == byFindVal)
                {
                    return;
                }
            }
            else
            {
                if (null == strItemName || iOffset <= 0)
                {
                    return;
                }
            }

            // A field wider than the work buffer is rejected before its title is recorded.
            if (m_ubyBuffer.Length < iOffset)
            {
                return;
            }

            // An empty title is stored as a fixed placeholder, so FindResult("") cannot find it.
            if (strItemName == "")
            {
                m_Result.m_strTitleList.Add("제목 없음");
            }
            else
            {
                m_Result.m_strTitleList.Add(strItemName);
            }

            string strText = "";

            if (EPARSE_RESULT_TYPE.CHECK_FILE_SPERATOR == eType || EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR == eType)
            {
                Array.Clear(m_ubyBuffer, 0, m_ubyBuffer.Length);

                // Separator types take everything left from the current position, up to the work
                // buffer size, then shorten iOffset to the field length found below.
                iOffset = m_ubyResultString.Length - m_iPos;

                // Example: with a 50-byte message, position 40 and a 32-byte buffer, iOffset is
                // 10. At position 10 it would be 40 and is clamped to 32.
                if (iOffset > m_ubyBuffer.Length)
                {
                    iOffset = m_ubyBuffer.Length;
                }

                // The value goes negative when the position is already past the end of the
                // message. In that case nothing is copied and the text stays empty.
                if (iOffset < 0)
                {
                    iOffset = 0;
                }
                else
                {
                    System.Array.Copy(m_ubyResultString, m_iPos, m_ubyBuffer, 0, iOffset);
                    strText = System.Text.Encoding.Default.GetString(m_ubyBuffer);
                    strText = strText.Trim(new char[] { (char)0x00 });
                }
            }
            else
            {
                Array.Clear(m_ubyBuffer, 0, m_ubyBuffer.Length);
                // m_iPos plus iOffset must not pass the end of the message, because Array.Copy
                // throws if it does.
                System.Array.Copy(m_ubyResultString, m_iPos, m_ubyBuffer, 0, iOffset);

                strText = System.Text.Encoding.Default.GetString(m_ubyBuffer);
                // GetString decodes the whole buffer, and the Trim removes the zero padding at
                // both ends.
                strText = strText.Trim(new char[] { (char)0x00 });
            }

            string strExplain = "";

            switch (eType)
            {
                // The value is the field minus its zero padding, with spaces kept.
                case EPARSE_RESULT_TYPE.DEFAULT:
                    {
                        m_Result.m_strExplainList.Add(strText);
                    }
                    break;
                case EPARSE_RESULT_TYPE.REMOVE_FRONT_ZERO_STRING:
                    {
                        int iVal = 0;

                        // When parsing succeeds, the value is rebuilt from the integer, which
                        // drops leading zeros: if "000120" parses to 120, "120" is stored. Text
                        // that fails to parse is stored unchanged.
                        if (CPaymentMgr.ParseText2Int(strText, ref iVal) == false)
                        {
                            m_Result.m_strExplainList.Add(strText);
                        }
                        else
                        {
                            strExplain = iVal.ToString();
                            m_Result.m_strExplainList.Add(strExplain);
                        }
                    }
                    break;
                case EPARSE_RESULT_TYPE.REMOVE_BOTH_SPACE:
                    {
                        // Only space characters are removed, not tabs or other whitespace.
                        strExplain = strText.Trim(new char[] { ' ' });
                        m_Result.m_strExplainList.Add(strExplain);
                    }
                    break;
                case EPARSE_RESULT_TYPE.NICE_CHECK_FILE_SPERATOR:
                    {
                        int iIndex = 0;

                        // Scans the bytes copied above for the separator byte; the field is the
                        // bytes before it.
                        for (int i = 0; i < iOffset; i++)
                        {
                            if (CNice.m_FS == m_ubyBuffer[i])
                                break;
                            else
                                iIndex++;
                        }

                        // iOffset shrinks to the field length, so the position lands on the
                        // separator rather than past it, and the caller must skip that byte.
                        // Example: for bytes "AB", separator, "CD", the value is "AB" and the
                        // position moves by 2. A separator in the first byte gives an empty value
                        // and no move. With no separator, the whole copied remainder becomes the
                        // value.
                        if (iIndex > 0)
                        {
                            strExplain = System.Text.Encoding.Default.GetString(m_ubyBuffer, 0, iIndex);
                            m_Result.m_strExplainList.Add(strExplain);
                            iOffset = iIndex;
                        }
                        else
                        {
                            m_Result.m_strExplainList.Add("");
                            iOffset = 0;
                        }
                    }
                    break;
                // Works like the separator case but with the caller's byte, searching only the
                // first iOffset bytes. Example: iOffset 10 with the byte at index 4 stores the
                // first 4 bytes and advances by 4.
                case EPARSE_RESULT_TYPE.VARIABLE_SIZE:
                    {
                        int iIndex = 0;

                        for (int i = 0; i < iOffset; i++)
                        {
                            if (byFindVal == m_ubyBuffer[i])
                                break;
                            else
                                iIndex++;
                        }

                        if (iIndex > 0)
                        {
                            strExplain = System.Text.Encoding.Default.GetString(m_ubyBuffer, 0, iIndex);
                            m_Result.m_strExplainList.Add(strExplain);
                            iOffset = iIndex;
                        }
                        else
                        {
                            m_Result.m_strExplainList.Add("");
                            iOffset = 0;
                        }
                    }
                    break;
            }

            // Fixed-width types advance by the full width, padding included.
            m_iPos += iOffset;
        }
        /// <summary>
        /// 결과 찾는부분.
        /// </summary>
        /// <param name="strTitle"></param>
        /// <param name="strFindResult"></param>
        /// <returns></returns>
        public bool FindResult(string strTitle, ref string strFindResult)
        {
            // Linear search where the first matching title wins if titles repeat. strFindResult is
            // left untouched when nothing matches. The lookup depends on both lists staying
            // aligned by index.
            if (m_bCreate == false || null == m_Result)
            {
                return false;
            }

            for (int i = 0; i < m_Result.m_strTitleList.Count; i++)
            {
                if (m_Result.m_strTitleList[i] == strTitle)
                {
                    strFindResult = m_Result.m_strExplainList[i];
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns defaultResult only when the lookup fails. A found empty value is returned as
        /// empty.
        /// </summary>
        public string FindResultWithDefault(string title, string defaultResult)
        {
            var res = string.Empty;

            if (this.FindResult(title, ref res))
            {
                return res;
            }

            return defaultResult;
        }

        /// <summary>
        /// Trims leading and trailing whitespace from each value in place. Null and empty entries
        /// are left as they are.
        /// </summary>
        public void TrimAllExplain()
        {
            if (this.m_bCreate == false || null == this.m_Result)
            {
                return;
            }

            for (var i = 0; i < this.m_Result.m_strExplainList.Count; ++i)
            {
                if (!string.IsNullOrEmpty(this.m_Result.m_strExplainList[i]) &&
                    this.m_Result.m_strExplainList[i].Length > 0)
                {
                    this.m_Result.m_strExplainList[i] = this.m_Result.m_strExplainList[i].Trim();
                }
            }
        }

        /// <summary>
        /// Replaces the value of the first matching title. It adds no entry when the title is
        /// absent and returns false in that case.
        /// </summary>
        public bool SetResult(string strTitle, string strResult)
        {
            if (m_bCreate == false || null == m_Result)
            {
                return false;
            }

            for (int i = 0; i < m_Result.m_strTitleList.Count; i++)
            {
                if (m_Result.m_strTitleList[i] == strTitle)
                {
                    m_Result.m_strExplainList[i] = strResult;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Appends a pair without reading the message or moving the position.
        /// </summary>
        public void Add(string strTitle, string strExplain)
        {
            if (m_bCreate == false || null == m_Result)
            {
                return;
            }

            m_Result.Add(strTitle, strExplain);
        }

        /// <summary>
        /// Moves the position by iVal bytes with no bounds check, and a negative value moves it
        /// back. Skipping the separator after a separator field is done this way.
        /// </summary>
        public void PluseOffset(int iVal)
        {
            if (m_bCreate == false || null == m_Result)
            {
                return;
            }

            m_iPos += iVal;
        }

        /// <summary>
        /// Reads ilen bytes at the current position without advancing it. It returns "" when ilen
        /// is not positive or fewer bytes remain. It does not check m_bCreate, so Create must have
        /// run first.
        /// </summary>
        public string GetCurPosData(int ilen)
        {
            if (ilen <= 0)
            {
                return "";
            }

            if ((m_ubyResultString.Length - m_iPos) < ilen)
            {
                return "";
            }

            Array.Clear(m_ubyBuffer, 0, m_ubyBuffer.Length);
            System.Array.Copy(m_ubyResultString, m_iPos, m_ubyBuffer, 0, ilen);

            string strText = Encoding.Default.GetString(m_ubyBuffer);
            strText = strText.Trim(new char[] { (char)0x00 });

            return strText;
        }

        #endregion Public Method

        #region Event Handler

        #endregion Event Handler

        #region Private Method

        #endregion Private Method
    }
}
