using System.ComponentModel;
using System.Configuration;

namespace MELTETIX.ModooPos.App.Properties
{
    public sealed partial class Settings
    {
        /// <summary>
        /// 저장하기 전에 모든 설정을 값으로 정해 둔다. Mono의 설정 공급자는 읽지 않았거나 기본값인 설정을 빈 값으로
        /// user.config에 쓰므로, 그대로 두면 다음 실행에서 기본값("M", "True" 등) 대신 빈 값이 읽힌다.
        /// </summary>
        protected override void OnSettingsSaving(object sender, CancelEventArgs e)
        {
            base.OnSettingsSaving(sender, e);
            foreach (SettingsPropertyValue value in PropertyValues)
            {
                value.PropertyValue = value.PropertyValue;
            }
        }
    }
}
