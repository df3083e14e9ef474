// Stand-in for IBatisNet.DataMapper.ISqlMapper (IBatisNet.DataMapper is not served by NuGet):
// the members the program calls on the mapper.
using System.Collections;
using System.Collections.Generic;
using IBatisNet.Common;

namespace IBatisNet.DataMapper
{
    public interface ISqlMapper
    {
        IDataSource DataSource { get; }

        void FlushCaches();

        IList<T> QueryForList<T>(string statementName, object parameterObject);

        T QueryForObject<T>(string statementName, object parameterObject);

        object Insert(string statementName, object parameterObject);

        int Update(string statementName, object parameterObject);

        int Delete(string statementName, object parameterObject);
    }
}
