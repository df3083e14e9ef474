/*
 * Value and display-text pairs for list controls, plus two fixed static lists: a yes/no list with
 * values "Y" and "N", and a delivery worker type list with values "A" and "B".
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace MELTETIX.ModooPos.App.model
{//Y/N 항목 리스트

    public class ItemDataBase
    {
        public string m_strText = string.Empty;
        public string Text { get { return m_strText; } }

        public ItemDataBase(string strText)
        {
            m_strText = strText;
        }

        /// <summary>
        /// Returning the text lets controls that show items through ToString, such as a ComboBox,
        /// display the label while Value keeps the code.
        /// </summary>
        public override string ToString()
        {
            return m_strText;
        }
    };

    public class ItemDataInt : ItemDataBase
    {
        public int m_nValue = 0;
        public int Value { get { return m_nValue; } }

        public ItemDataInt(int nValue, string strText)
            : base(strText)
        {
            m_nValue = nValue;
        }
    };

    public class ItemDataString : ItemDataBase
    {
        public string m_strValue = string.Empty;
        public string Value { get { return m_strValue; } }

        public ItemDataString(string strValue, string strText)
            : base(strText)
        {
            m_strValue = strValue;
        }
    };

    public class ItemsYN
    {
        /// <summary>
        /// Static, so one list is shared by every user of the class; "Y" comes first.
        /// </summary>
        public static List<ItemDataString> m_listItems = new List<ItemDataString>
		{
			new ItemDataString("Y", "예"),
			new ItemDataString("N", "아니오"),
		};
    };

    public class ItemsDeliveryManEmployeeType
    {
        public static List<ItemDataString> m_listItems = new List<ItemDataString>
		{
            new ItemDataString("A", "배달원"),
			new ItemDataString("B", "배달대행")
		};
    };
}
