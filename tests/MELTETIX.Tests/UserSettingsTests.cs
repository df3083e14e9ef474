using MELTETIX.ModooPos.App.ui.settings;
using Xunit;
using UserSettings = MELTETIX.ModooPos.App.Properties.Settings;

namespace MELTETIX.Tests
{
    /// <summary>
    /// A user setting changed on the settings screen and saved as FormManager.savePropertiesSettings saves it is
    /// read back by the next start (a new instance of the program's settings class), with the settings that were left at
    /// their defaults still at their defaults. HOME is a temporary directory (test.sh), so user.config starts empty.
    /// </summary>
    public sealed class UserSettingsTests
    {
        [Fact]
        public void SavedUserSetting_IsReadBackAtTheNextStart()
        {
            UserSettings settings = UserSettings.Default;
            string before = settings.PHONE_PAD_LEFT;
            try
            {
                settings.PHONE_PAD_LEFT = "031";
                using (FormManager manager = new FormManager())
                {
                    manager.savePropertiesSettings();
                }

                UserSettings next = new UserSettings();
                Assert.Equal("031", next.PHONE_PAD_LEFT);
                Assert.Equal("M", next.LOCAL_BACKUP);
                Assert.True(next.DELIVERY_APP_BAEMIN_NOTIFICATION_SOUND);
                Assert.Equal(100, next.TABLE_COUNT_PRO_MAX);
            }
            finally
            {
                settings.PHONE_PAD_LEFT = before;
                settings.Save();
            }
        }
    }
}
