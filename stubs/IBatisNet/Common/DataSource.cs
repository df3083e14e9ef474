// Stand-in for IBatisNet.Common.DataSource (IBatisNet.Common is not served by NuGet):
// holds the connection string read from the <database><dataSource> element of SqlMap.config.
namespace IBatisNet.Common
{
    public class DataSource : IDataSource
    {
        public string Name { get; set; }

        public string ConnectionString { get; set; }
    }
}
