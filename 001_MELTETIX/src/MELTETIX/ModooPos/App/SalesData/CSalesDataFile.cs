/*
 * Pairs a sales-data action type with an untyped payload object.
 */
namespace MELTETIX.ModooPos.App.SalesData
{
    public class CSalesDataFile
    {
        public ESalesDataActionType m_eActionType;
        public object m_sendDataObj;
    }
}
