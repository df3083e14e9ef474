using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace MELTETIX.ModooPos.App.common
{
    /// <summary>
    /// 주소 나누기. 주소를 시/도·시/군/구(main), 동·리 또는 도로명과 번지/건물번호(middle), 나머지 상세 주소(sub)로 나눈다.
    /// 예) "서울특별시 강남구 역삼동 123-4 OO빌딩 101호" : main "서울특별시 강남구", middle "역삼동 123-4", sub "OO빌딩 101호"
    /// </summary>
    public static class AddressUtils
    {
        public class AddressPart
        {
            public string main { get; set; }
            public string middle { get; set; }
            public string sub { get; set; }
        }

        // 주소 구분 (D : 지번, R : 도로명)
        public const string ADDRESS_TYPE_LOT_NUMBER = "D";
        public const string ADDRESS_TYPE_ROAD_NAME = "R";

        private static readonly Regex LAND_LOT_AREA = new Regex(@"^\S+(동|리|가|읍|면)(\d+가)?$");
        private static readonly Regex ROAD_NAME = new Regex(@"^\S+(로|길)(\d+(번)?길)?$");
        private static readonly Regex NUMBER = new Regex(@"^(산)?\d+(-\d+)?(번지)?$");

        public static bool isLotNumberAddress(string addressType)
        {
            return string.Compare(ADDRESS_TYPE_LOT_NUMBER, addressType?.Trim(), true) == 0;
        }

        public static bool isRoadNameAddress(string addressType)
        {
            return string.Compare(ADDRESS_TYPE_ROAD_NAME, addressType?.Trim(), true) == 0;
        }

        /// <summary>
        /// 지번 주소 나누기. 나눌 수 없으면 wholeAsSubOnFail 이면 전체를 sub 로, 아니면 null.
        /// </summary>
        public static AddressPart splitAddressLandLotBased(string address, bool wholeAsSubOnFail = true)
        {
            return splitAddress(address, LAND_LOT_AREA, wholeAsSubOnFail);
        }

        /// <summary>
        /// 도로명 주소 나누기. 나눌 수 없으면 wholeAsSubOnFail 이면 전체를 sub 로, 아니면 null.
        /// </summary>
        public static AddressPart splitAddressRoadName(string address, bool wholeAsSubOnFail = true)
        {
            return splitAddress(address, ROAD_NAME, wholeAsSubOnFail);
        }

        /// <summary>
        /// 나눈 주소를 공백 하나로 다시 이은 전체 주소
        /// </summary>
        public static string makeFullAddress(string address)
        {
            if (string.IsNullOrWhiteSpace(address))
            {
                return string.Empty;
            }
            AddressPart part = splitAddressLandLotBased(address, true);
            return string.Join(" ", new[] { part.main, part.middle, part.sub }.Where(o => !string.IsNullOrEmpty(o)));
        }

        private static AddressPart splitAddress(string address, Regex areaPattern, bool wholeAsSubOnFail)
        {
            string[] tokens = (address ?? string.Empty).Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            for (int index = 0; index < tokens.Length; index++)
            {
                if (!areaPattern.IsMatch(tokens[index]))
                {
                    continue;
                }

                // 동/리 또는 도로명 다음에 번지/건물번호가 있으면 middle 에 포함한다.
                int middleEnd = (index + 1 < tokens.Length && NUMBER.IsMatch(tokens[index + 1])) ? index + 1 : index;
                return new AddressPart
                {
                    main = string.Join(" ", tokens.Take(index)),
                    middle = string.Join(" ", tokens.Skip(index).Take(middleEnd - index + 1)),
                    sub = string.Join(" ", tokens.Skip(middleEnd + 1)),
                };
            }

            if (wholeAsSubOnFail)
            {
                return new AddressPart { main = string.Empty, middle = string.Empty, sub = string.Join(" ", tokens) };
            }
            return null;
        }
    }
}
