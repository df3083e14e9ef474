/*
 * Stores parsed message fields as two parallel lists, titles and values, where index i of both
 * lists describes the same field; Add appends to both lists so they stay in step.
 */
using System.Collections.Generic;

namespace QUADARIO.CydeNia.App.Payment
{
    public class CApprovalResult
    {
        public List<string> m_strTitleList;     //< 전문 단어
        public List<string> m_strExplainList;   //< 전문 시
        public CApprovalResult()
        {
            this.m_strTitleList = new List<string>();
            this.m_strExplainList = new List<string>();
        }
        /// <summary>
        /// 전문 목록
        /// </summary>
        /// <param name="strTitle"></param>
        /// <param name="strExplain"></param>
        public void Add(string strTitle, string strExplain)
        {
            this.m_strTitleList.Add(strTitle);
            this.m_strExplainList.Add(strExplain);
        }
    }
}
