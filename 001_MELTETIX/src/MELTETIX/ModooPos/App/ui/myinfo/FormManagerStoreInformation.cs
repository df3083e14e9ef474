/*
 * Fills the store information labels once, at construction, from GlobalValue.ProfileData. With no
 * profile loaded, it only shows a notice asking to log in again and leaves every other label as
 * designed. Multi-part values such as phone, address, subscription and virtual account are built
 * with join, so missing parts leave no stray separators.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MELTETIX.ModooPos.App.common;

namespace MELTETIX.ModooPos.App.ui.myinfo
{
    /// <summary>
    /// 로그인한 매장의 정보(ProfileData) (설정 화면의 내 정보 탭)
    /// </summary>
    public partial class FormManagerStoreInformation : Form
    {
        public FormManagerStoreInformation()
        {
            InitializeComponent();

            var profile = GlobalValue.ProfileData;
            if (profile == null)
            {
                labelNotice.Text = "매장 정보를 확인 할 수 없습니다. 다시 로그인 하십시오.";
                return;
            }

            labelId.Text = profile.id;
            // user_store_name wins, and store_name is used only when it is null or empty.
            labelStoreName.Text = string.IsNullOrEmpty(profile.user_store_name) ? profile.store_name : profile.user_store_name;
            labelCeoName.Text = profile.user_store_ceo_name;
            labelRegNum.Text = profile.user_store_reg_num;
            labelCategory.Text = profile.user_store_category;
            labelPhone.Text = join(" / ", StringUtils.toPhoneNumFormat(profile.user_store_phone), StringUtils.toPhoneNumFormat(profile.user_store_phone_extra));
            labelEmail.Text = profile.user_store_email;
            labelZipCode.Text = profile.user_store_zip_code;
            labelAddress.Text = join(" ", profile.user_store_addr_1, profile.user_store_addr_2);
            labelOpenTime.Text = profile.store_open_time;
            labelSubscription.Text = join(" / ", profile.subs_service, profile.subs_type);
            labelVirtualAccount.Text = join(" ", profile.user_vacct_bank, profile.user_vacct_num, profile.user_vacct_owner);
        }

        /// <summary>
        /// Drops null and empty parts before joining: join(" / ", "A", "", null) gives "A", and
        /// with no non-empty part the label ends up blank.
        /// </summary>
        private static string join(string separator, params string[] values)
        {
            return string.Join(separator, values.Where(o => !string.IsNullOrEmpty(o)));
        }
    }
}
