/*
 * Parameter holders for print requests. CPrintThreadParam carries one order's print request and
 * takes its own copy of the order-detail list in SetData. CPrintThreadParam2 carries a free-form
 * name/value dictionary instead. PrintEtcParam holds a smaller set of the same fields for
 * exchange-box use.
 */
using System.Collections.Generic;

namespace MELTETIX.ModooPos.App.Printer
{
    public class CPrintThreadParam
    {
        public EPRINT_PROCESS_MODE m_eProcessMode;
        public EPRINTER_INDEX m_ePRINTER_INDEX;
        public string m_orderUuid;
        public string m_orderNoSub;
        public string m_strOrderNo = "";
        /// <summary>
        /// -1 is the split number kept when none is set.
        /// </summary>
        public int m_iPaymentSplit_SplitNo = -1;
        public bool m_bPrintGoods = true;
        public bool m_isPrintOrderInfo;
        public QUADARIO.CydeNia.App.Model.CODHList m_ODHList;

        public void SetData(
            EPRINT_PROCESS_MODE eProcessMode,
            EPRINTER_INDEX ePRINTER_INDEX, 
            string orderUuid,
            string strOrderNo,
            bool isPrintOrderInfo, 
            QUADARIO.CydeNia.App.Model.CODHList ODHList,
            int iPaymentSplit_SplitNo,
            bool bPrintGoods)
        {
            this.m_eProcessMode = eProcessMode;
            this.m_ePRINTER_INDEX = ePRINTER_INDEX;
            this.m_orderUuid = orderUuid;
            this.m_strOrderNo = strOrderNo;
            this.m_isPrintOrderInfo = isPrintOrderInfo;
            // The list is cloned, so this object holds its own list rather than the caller's
            // object. A null list stays null, and the as cast also gives null if Clone returns
            // some other type.
            this.m_ODHList = ODHList == null ? null : ODHList.Clone() as QUADARIO.CydeNia.App.Model.CODHList;
            this.m_iPaymentSplit_SplitNo = iPaymentSplit_SplitNo;
            this.m_bPrintGoods = bPrintGoods;
        }
    }

    /// <summary>
    /// 환전함 사용을 위한 Param
    /// </summary>
    public class PrintEtcParam
    {
        public EPRINT_PROCESS_MODE m_eProcessMode;
        public QUADARIO.CydeNia.App.Model.CODHList m_ODHList;
        public int m_iPaymentSplit_SplitNo = -1;
        public bool m_bPrintGoods = true;

    }

    public class CPrintThreadParam2
    {
        public EPRINT_PROCESS_MODE m_eProcessMode;
        public EPRINTER_INDEX m_ePRINTER_INDEX;
        public CPrintParamDic m_ParamDic;


        public CPrintThreadParam2()
        {
            this.m_ParamDic = new CPrintParamDic();
        }

        public void SetData(EPRINT_PROCESS_MODE eProcessMode, EPRINTER_INDEX ePRINTER_INDEX, CPrintParamDic paramDic)
        {
            this.m_eProcessMode = eProcessMode;
            this.m_ePRINTER_INDEX = ePRINTER_INDEX;
            // This replaces the constructor's empty dictionary with the caller's object itself, so
            // entries the caller adds afterwards are seen here too.
            this.m_ParamDic = paramDic;
        }

    }

    public class CPrintParamDic
    {
        public Dictionary<string, object> m_Dic;
        public CPrintParamDic()
        {
            this.m_Dic = new Dictionary<string, object>();
        }

        public void Add(string name, object obj)
        {
            // Indexer assignment overwrites the value when the name is already present, where
            // Dictionary.Add would throw.
            this.m_Dic[name] = obj;
        }
    }
}
