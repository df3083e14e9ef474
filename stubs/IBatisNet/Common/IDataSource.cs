// Stand-in for IBatisNet.Common.IDataSource (IBatisNet.Common is not served by NuGet):
// the data source of a mapper; only the connection string is used.
namespace IBatisNet.Common
{
    public interface IDataSource
    {
        string ConnectionString { get; set; }
    }
}
