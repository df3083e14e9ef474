/*
 * Adds a typed delivery-address object to a favorite row and converts it to and from the inherited
 * data string with Json.NET. Only rows whose types is null or empty are converted. serialize fills
 * data from addressSearchData, and deserialize rebuilds addressSearchData from data.
 */
using Newtonsoft.Json;
using MELTETIX.ModooPos.App.model.juso;
using System;

namespace MELTETIX.ModooPos.App.model.db
{
    public class AddressSearchFavoriteExtend : AddressSearchFavorite
    {
        // 배달주소
        public AddressSearchData addressSearchData { get; set; }

        /// <summary>
        /// Clears data first, so it returns 1 with the address JSON written into data, with null
        /// members omitted and null when there is no address. It returns 0 with data left null when
        /// types is set, and -99 if serialization throws.
        /// </summary>
        public int serialize()
        {
            try
            {
                this.data = null;
                // 배달주소
                if (string.IsNullOrEmpty(this.types))
                {
                    this.data = this.addressSearchData == null ? null : JsonConvert.SerializeObject(this.addressSearchData, Formatting.None, new JsonSerializerSettings
                    {
                        NullValueHandling = NullValueHandling.Ignore
                    });
                    return 1;
                }

                return 0;
            }
            catch (Exception ex)
            {
            }
            return -99;
        }

        /// <summary>
        /// Mirror of serialize. It returns 1 with addressSearchData rebuilt, which is null when
        /// data is empty. It returns 0 for any non-empty types, and -99 with addressSearchData left
        /// null if the JSON cannot be parsed.
        /// </summary>
        public int deserialize()
        {
            try
            {
                this.addressSearchData = null;

                // 배달주소
                if (string.IsNullOrEmpty(this.types))
                {
                    this.addressSearchData = string.IsNullOrEmpty(this.data) ? null : JsonConvert.DeserializeObject<AddressSearchData>(this.data);
                    return 1;
                }

                return 0;
            }
            catch (Exception ex)
            {
            }
            return -99;
        }
    }
}
