/*
 * Turns the link settings file into an Interworking and hands it back as its PosInterworking base
 * type. load() deserializes the whole file and accepts it only when pos.token equals the TOKEN
 * constant, compared case-sensitively. When the file has no setting section, it fills one in with
 * startup minimize, shop-info update and goods update all switched on. A token mismatch, a missing
 * file, bad JSON or a missing pos section all give null.
 */
using System;
using System.IO;

using Newtonsoft.Json;

using QUADARIO.CydeNia.App.POS;

namespace QUADARIO.CydeNia.App.POS.Astems
{
    /// <summary>
    /// Reads the till link settings from c:\Garrilio\interworking.json.
    /// </summary>
    public class Interworking : PosInterworking
    {
        public const string NAME = "astems";
        public const string DISPLAY_NAME = "아스템즈";
        private const string ASTEMS_INTERWORKING_FILE = @"c:\Garrilio\interworking.json";
        private const string TOKEN = "YOUR_INTERWORKING_TOKEN";

        /// <summary>
        /// 상품 전문 API 주소 (OpenApi)
        /// </summary>
        public string url { get; set; }

        /// <summary>
        /// Declared static new, so it hides the base class's load, and only a call made through
        /// Interworking reaches this version.
        /// </summary>
        public static new PosInterworking load()
        {
            try
            {
                string json = File.ReadAllText(ASTEMS_INTERWORKING_FILE, System.Text.Encoding.UTF8);
                var interworking = JsonConvert.DeserializeObject<Interworking>(json);

                if (string.Compare(TOKEN, interworking.pos.token) == 0)
                {
                    if (interworking.setting == null)
                    {
                        interworking.setting = new Setting()
                        {
                            isStartMinimize = true,
                            isStartUpdateShopInfo = true,
                            isStartUpdateGoods = true,
                        };
                    }

                    return interworking;
                }
            }
            catch (Exception ex)
            {

            }

            return null;
        }
    }
}
