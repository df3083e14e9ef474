/*
 * Static checks on the logged-in profile and settings: paid or free status, which order-related
 * servers are enabled, the user goods type, and password matching against the stored account. Most
 * profile-based checks read GlobalValue.ProfileData and come out false when no profile is loaded.
 */
using MELTETIX.ModooPos.App.db;
using System;
using System.Linq;
using QUADARIO.CydeNia.App.Model;
using QUADARIO.CydeNia.App.Utils;

namespace MELTETIX.ModooPos.App.common
{
    class ProductUtils
    {
        public static bool isPaidVersion()
        {
            return CommonUtil.isPaidVersion();
        }

        public static bool IsFreeUser(bool bIncludeLoginFailed = true)
        {
            // With no profile loaded, for example after a failed login, the caller picks the
            // answer; by default such a user counts as free.
            if (null == GlobalValue.ProfileData)
                return bIncludeLoginFailed;
            else
                return false == isPaidVersion();
        }

        public static bool IsEnabledMainPosOrderServer
        {
            get { return GlobalValue.IsMainPosMode && Settings.Data.operation_management.use_order_server; }
        }

        public static bool IsEnabledRmsServer
        {
            get { return GlobalValue.ProfileData?.use_rms_server ?? false; }
        }

        public static bool IsEnabledNorServer
        {
            get { return StringUtils.isYes(GlobalValue.ProfileData?.is_connect_nor_server, false); }
        }

        public static bool IsUserGoodsDesignated
        {
            get
            {
                return 0 == string.Compare("D", GlobalValue.ProfileData?.user_goods_type);
            }
        }

        public static bool IsUserGoodsMixed
        {
            get
            {
                return 0 == string.Compare("M", GlobalValue.ProfileData?.user_goods_type);
            }
        }

        public static bool IsUserGoodsFree
        {
            get
            {
                return 0 == string.Compare("F", GlobalValue.ProfileData?.user_goods_type);
            }
        }

        /// <summary>
        /// Designated goods give "G" and free goods give "U"; mixed or any other type gives null.
        /// </summary>
        public static string AvailableUserGoodsSetType
        {
            get
            {
                if (IsUserGoodsDesignated)
                    return "G";
                else if (IsUserGoodsFree)
                    return "U";

                return null;
            }
        }

        public static bool isMatchPassword(DaoBaseCRM dao, string password)
        {
            try
            {
                var item = dao.SelectMyAccount(GlobalValue.LoginID)?.FirstOrDefault();
                if (null != item)
                {
                    // The stored PWD holds the encrypted form, so the typed password is encrypted
                    // and compared as text; a missing account or an exception gives false.
                    return 0 == string.Compare(item.PWD, CryptoUtils.encrypt(password));
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return false;
        }
    }
}
