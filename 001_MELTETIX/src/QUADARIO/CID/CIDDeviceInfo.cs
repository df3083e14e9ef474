namespace QUADARIO.CID
{
    /// <summary>
    /// CID 장치 정보 (제조사, 모델, 버전)
    /// </summary>
    public class CIDDeviceInfo
    {
        public string company;
        public string model;
        public string version;
    }
}
