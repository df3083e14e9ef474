namespace MELTETIX.ModooPos.App.model.openapi.acct.data
{
    using MELTETIX.ModooPos.App.common;
    using Newtonsoft.Json;

    /// <summary>
    /// 클라우드에 백업/복원하는 설정 데이터 (설정 파일의 내용)
    /// </summary>
    public class SettingSyncData
    {
        [JsonProperty("settings")]
        public SettingsData settings { get; set; }
    }
}
