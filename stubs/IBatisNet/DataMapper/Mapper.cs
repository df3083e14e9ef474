// Stand-in for IBatisNet.DataMapper.Mapper (IBatisNet.DataMapper is not served by NuGet):
// the shared mapper configured from SqlMap.config in the program's directory.
using System;
using System.IO;

namespace IBatisNet.DataMapper
{
    public sealed class Mapper
    {
        private static readonly object _lock = new object();
        private static volatile ISqlMapper _mapper;

        public static ISqlMapper Instance()
        {
            if (_mapper == null)
            {
                lock (_lock)
                {
                    if (_mapper == null)
                    {
                        string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SqlMap.config");
                        _mapper = SqlMapper.Configure(file);
                    }
                }
            }
            return _mapper;
        }
    }
}
