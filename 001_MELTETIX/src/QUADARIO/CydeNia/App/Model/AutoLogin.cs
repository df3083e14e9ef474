/*
 * Holds an id and password for automatic login and turns them to and from JSON, optionally
 * encrypted as a whole through CryptoUtils. The password is encrypted once when an instance is
 * built by create or by the two-argument serializeJsonEncrypted. The whole JSON text is then
 * encrypted again on top of that. Every public method catches all exceptions and answers null or
 * false instead of throwing.
 */
using System;
using Newtonsoft.Json;
using QUADARIO.CydeNia.App.Utils;

namespace QUADARIO.CydeNia.App.Model
{
    class AutoLogin
    {
        /// <summary>
        /// JsonProperty lets Json.NET fill these properties through their private setters when
        /// deserializing.
        /// </summary>
        [JsonProperty]
        public string id { get; private set; }
        [JsonProperty]
        public string password { get; private set; }
        /// <summary>
        /// serializeJsonEncrypted sets dummy to Environment.TickCount, so two encryptions of the
        /// same credentials taken at different ticks produce different JSON text.
        /// </summary>
        [JsonProperty]
        public string dummy { get; private set; }

        #region Create Methods

        /// <summary>
        /// Returns null when either argument is null or empty; otherwise the stored password is
        /// already encrypted.
        /// </summary>
        public static AutoLogin create(string id, string password)
        {
            if (string.IsNullOrEmpty(id) == false && string.IsNullOrEmpty(password) == false)
            {
                return new AutoLogin {
                    id = id,
                    password = CryptoUtils.encrypt(password)
                };
            }

            return null;
        }

        #endregion

        #region Json Methods

        public static AutoLogin deserializeJson(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<AutoLogin>(json);
            }
            catch (Exception e)
            {
            }

            return null;

        }

        public static string serializeJson(AutoLogin autoLogin)
        {
            try
            {
                return autoLogin == null ? null : JsonConvert.SerializeObject(autoLogin);
            }
            catch (Exception e)
            {
            }

            return null;
        }

        #endregion

        #region Json Methods With Encrypt

        public static AutoLogin deserializeJsonEncrypted(string jsonEncrypted)
        {
            try
            {
                string json = (!string.IsNullOrEmpty(jsonEncrypted)) ? CryptoUtils.decrypt(jsonEncrypted) : null;
                return (!string.IsNullOrEmpty(json)) ? deserializeJson(json) : null;
            }
            catch (Exception e)
            {
            }

            return null;
        }

        public static string serializeJsonEncrypted(AutoLogin autoLogin)
        {
            try
            {
                if (autoLogin != null)
                {
                    // This changes the caller's instance; isMatch ignores dummy, so the change
                    // does not affect comparison.
                    autoLogin.dummy = Environment.TickCount.ToString();

                    string json = serializeJson(autoLogin);
                    return (!string.IsNullOrEmpty(json)) ? CryptoUtils.encrypt(json) : null;
                }
            }
            catch (Exception e)
            {
            }

            return null;
        }

        public static string serializeJsonEncrypted(string id, string password)
        {
            try
            {
                // An empty id or password gives null without building an object.
                return (string.IsNullOrEmpty(id) || string.IsNullOrEmpty(password)) ? null :
                       serializeJsonEncrypted(new AutoLogin
                       {
                           id = id,
                           password = CryptoUtils.encrypt(password)
                       });

            }
            catch (Exception e)
            {
            }

            return null;
        }

        #endregion

        #region Compare Methods

        /// <summary>
        /// If either argument is null the result is false. Otherwise both id and the stored,
        /// encrypted password must compare equal under string.Compare, which is case-sensitive.
        /// </summary>
        public static bool isMatch(AutoLogin left, AutoLogin right)
        {
            try
            {
                if (left == null || right == null)
                    return false;

                return (string.Compare(left.id, right.id) == 0 && string.Compare(left.password, right.password) == 0);
            }
            catch (Exception e)
            {
            }

            return false;
        }

        #endregion
    }
}
