/*
 * Plain field-only data classes: BaseRx holds a return code, an untyped payload and a message, and
 * RxOwnerStatsAuth adds an authorization string and three preset integer settings.
 */
namespace QUADARIO.CydeNia.App.OwnerStats
{
    public class BaseRx{
        public int retcode;
        public object data = null;
        public string message = "";
    }
    public class RxOwnerStatsAuth : BaseRx
    {
        public string authorization = "";
        public int senMaxFileCnt = 20;
        public int MakeFileTimeGap = 600;
        public int UploadTimeGap = 180;
    }
}
