/*
 * Turns a geocoding search reply into the app's GeocodeAddress, using only the first result.
 * Coordinates are parsed from text, and each address part is looked up by its type name among the
 * result's address elements.
 */
using MELTETIX.ModooPos.App.model;
using QUADARIO.CydeNia.App.Model.Naver.Geocoding;
using System;
using System.Globalization;
using System.Linq;

namespace MELTETIX.ModooPos.App.openapi.naver
{
    public class GeocodingUtils
    {
        private static string getElement(GeocodeResponse.Address address, string type)
        {
            // Takes the first element whose types contain the given type; elements with null types
            // are skipped, and a missing list or element gives an empty string.
            return address.addressElements?.FirstOrDefault(o => o.types != null && o.types.Contains(type))?.longName ?? string.Empty;
        }

        private static double? parse(string value)
        {
            double d;
            // InvariantCulture makes "127.1" parse the same on any system locale; text that does
            // not parse gives null instead of 0.
            return double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : (double?)null;
        }

        /// <summary>
        /// 첫 검색 결과를 주소로 바꿉니다. (x 경도, y 위도) 결과가 없으면 null.
        /// </summary>
        public static GeocodeAddress convertToAddress(GeocodeResponse response, string detail)
        {
            // A null response, a null address list or an empty list all give null here.
            GeocodeResponse.Address address = response?.addresses?.FirstOrDefault();
            if (address == null)
            {
                return null;
            }
            return new GeocodeAddress()
            {
                landLotBasedAddress = address.jibunAddress,
                roadNameAddress = address.roadAddress,
                latitude = parse(address.y),
                longitude = parse(address.x),
                elements = new GeocodeAddress.Elements()
                {
                    siDo = getElement(address, "SIDO"),
                    siGuGun = getElement(address, "SIGUGUN"),
                    dongMyun = getElement(address, "DONGMYUN"),
                    ri = getElement(address, "RI"),
                    landLot = getElement(address, "LAND_NUMBER"),
                    roadName = getElement(address, "ROAD_NAME"),
                    buildingNumber = getElement(address, "BUILDING_NUMBER"),
                    buildingName = getElement(address, "BUILDING_NAME"),
                    detail = detail ?? string.Empty,
                    zipCode = getElement(address, "POSTAL_CODE"),
                },
            };
        }
    }
}
