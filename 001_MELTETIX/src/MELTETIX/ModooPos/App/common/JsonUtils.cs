/*
 * Converts between JSON text and objects with Newtonsoft.Json. Neither direction throws to the
 * caller: failures are logged and return default(T) or null.
 */
using System;
using Newtonsoft.Json;

namespace MELTETIX.ModooPos.App.common
{
    /// <summary>
    /// JSON 변환. 변환하지 못하면 로그를 남기고 기본값(null)을 돌려준다.
    /// </summary>
    public static class JsonUtils
    {
        // null 값은 기록하지 않는다.
        public static readonly JsonSerializerSettings SettingNullIgnore = new JsonSerializerSettings
        {
            NullValueHandling = NullValueHandling.Ignore,
        };

        public static T getJsonObject<T>(string json)
        {
            if (string.IsNullOrEmpty(json))
            {
                // Null or empty text returns null for reference types, or the zero value for value
                // types, without being parsed.
                return default(T);
            }
            try
            {
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return default(T);
        }

        public static string getJsonString<T>(T value, JsonSerializerSettings settings = null)
        {
            try
            {
                // Pass SettingNullIgnore to leave null properties out of the output.
                return (settings == null) ? JsonConvert.SerializeObject(value) : JsonConvert.SerializeObject(value, settings);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return null;
        }
    }
}
