// Stand-in for the address search (juso) and geocoding (map) services. Not the real services: it
// searches a few addresses it holds and answers in the shape the program's clients read.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace StandIn
{
    public class Place
    {
        public string roadAddr, jibunAddr, zipNo, siNm, sggNm, emdNm, rn, buldMnnm, bdNm, englishAddr;
        public double lat, lon;
    }

    /// <summary>
    /// 주소 검색 (juso/addrLinkApi.do), 지오코딩 (map/map-geocode/v2/geocode)
    /// </summary>
    public static class Places
    {
        public static readonly List<Place> All = new List<Place>
        {
            new Place { roadAddr = "서울특별시 강남구 테헤란로 152", jibunAddr = "서울특별시 강남구 역삼동 737", zipNo = "06236", siNm = "서울특별시", sggNm = "강남구", emdNm = "역삼동", rn = "테헤란로", buldMnnm = "152", bdNm = "강남파이낸스센터", englishAddr = "152, Teheran-ro, Gangnam-gu, Seoul", lat = 37.500025, lon = 127.036377 },
            new Place { roadAddr = "서울특별시 강남구 테헤란로 231", jibunAddr = "서울특별시 강남구 역삼동 679-5", zipNo = "06142", siNm = "서울특별시", sggNm = "강남구", emdNm = "역삼동", rn = "테헤란로", buldMnnm = "231", bdNm = "", englishAddr = "231, Teheran-ro, Gangnam-gu, Seoul", lat = 37.503710, lon = 127.043510 },
            new Place { roadAddr = "서울특별시 강남구 역삼로 180", jibunAddr = "서울특별시 강남구 역삼동 736-1", zipNo = "06248", siNm = "서울특별시", sggNm = "강남구", emdNm = "역삼동", rn = "역삼로", buldMnnm = "180", bdNm = "", englishAddr = "180, Yeoksam-ro, Gangnam-gu, Seoul", lat = 37.495240, lon = 127.037560 },
            new Place { roadAddr = "서울특별시 서초구 서초대로 411", jibunAddr = "서울특별시 서초구 서초동 1305-7", zipNo = "06615", siNm = "서울특별시", sggNm = "서초구", emdNm = "서초동", rn = "서초대로", buldMnnm = "411", bdNm = "", englishAddr = "411, Seocho-daero, Seocho-gu, Seoul", lat = 37.497400, lon = 127.024300 },
            new Place { roadAddr = "서울특별시 마포구 월드컵북로 396", jibunAddr = "서울특별시 마포구 상암동 1605", zipNo = "03925", siNm = "서울특별시", sggNm = "마포구", emdNm = "상암동", rn = "월드컵북로", buldMnnm = "396", bdNm = "", englishAddr = "396, World Cup buk-ro, Mapo-gu, Seoul", lat = 37.579600, lon = 126.889800 },
            new Place { roadAddr = "경기도 성남시 분당구 판교역로 166", jibunAddr = "경기도 성남시 분당구 백현동 532", zipNo = "13529", siNm = "경기도", sggNm = "성남시 분당구", emdNm = "백현동", rn = "판교역로", buldMnnm = "166", bdNm = "", englishAddr = "166, Pangyoyeok-ro, Bundang-gu, Seongnam-si, Gyeonggi-do", lat = 37.395200, lon = 127.110800 },
            new Place { roadAddr = "부산광역시 해운대구 해운대해변로 264", jibunAddr = "부산광역시 해운대구 우동 648-2", zipNo = "48099", siNm = "부산광역시", sggNm = "해운대구", emdNm = "우동", rn = "해운대해변로", buldMnnm = "264", bdNm = "", englishAddr = "264, Haeundaehaebyeon-ro, Haeundae-gu, Busan", lat = 35.158700, lon = 129.160400 },
        };

        /// <summary>
        /// 매장 주소 (프로필과 배달 거리 계산에 씁니다)
        /// </summary>
        public static Place Shop { get { return All[0]; } }

        private static readonly Dictionary<string, string> _short = new Dictionary<string, string>
        {
            {"서울특별시", "서울"}, {"부산광역시", "부산"}, {"경기도", "경기"},
        };

        private static bool matches(string address, string[] tokens)
        {
            List<string> words = address.Split(' ').ToList();
            string sido;
            if (_short.TryGetValue(words[0], out sido))
            {
                words.Add(sido);
            }
            return tokens.All(t => words.Any(w => w == t || (!char.IsDigit(t[0]) && t.Length >= 2 && w.StartsWith(t)) || (char.IsDigit(t[0]) && w.Split('-')[0] == t && !t.Contains("-"))));
        }

        /// <summary>
        /// 검색어의 낱말이 모두 도로명 주소나 지번 주소에 있는 주소 (건물명도 봅니다)
        /// </summary>
        public static List<Place> Search(string keyword)
        {
            string[] tokens = (keyword ?? string.Empty).Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (tokens.Length == 0)
            {
                return new List<Place>();
            }
            return All.Where(p => matches(p.roadAddr + (string.IsNullOrEmpty(p.bdNm) ? string.Empty : " " + p.bdNm), tokens) || matches(p.jibunAddr, tokens)).ToList();
        }

        public static Place Find(string address)
        {
            return Search(address).FirstOrDefault();
        }

        /// <summary>
        /// 두 좌표 사이 거리 (m)
        /// </summary>
        public static double Distance(double lat1, double lon1, double lat2, double lon2)
        {
            double r = 6371000, rad = Math.PI / 180;
            double a = Math.Pow(Math.Sin((lat2 - lat1) * rad / 2), 2) + Math.Cos(lat1 * rad) * Math.Cos(lat2 * rad) * Math.Pow(Math.Sin((lon2 - lon1) * rad / 2), 2);
            return 2 * r * Math.Asin(Math.Sqrt(a));
        }

        public static Reply Juso(Call call)
        {
            if (call.Rest(1) != "addrLinkApi.do")
            {
                return Reply.NotFound("unknown juso path");
            }
            string keyword = call.Query("keyword");
            int page, count;
            if (!int.TryParse(call.Query("currentPage"), out page) || page < 1) page = 1;
            if (!int.TryParse(call.Query("countPerPage"), out count) || count < 1) count = 10;
            if (string.IsNullOrWhiteSpace(keyword))
            {
                return Reply.Ok(new { results = new { common = new { errorCode = "E0005", errorMessage = "검색어가 입력되지 않았습니다.", totalCount = "0" }, juso = (object)null } });
            }
            List<Place> found = Search(keyword);
            return Reply.Ok(new
            {
                results = new
                {
                    common = new { errorCode = "0", errorMessage = "정상", totalCount = found.Count.ToString(), currentPage = page.ToString(), countPerPage = count.ToString() },
                    juso = found.Skip((page - 1) * count).Take(count).Select(p => new
                    {
                        p.roadAddr,
                        roadAddrPart1 = p.roadAddr,
                        roadAddrPart2 = string.IsNullOrEmpty(p.bdNm) ? string.Empty : string.Format("({0}, {1})", p.emdNm, p.bdNm),
                        p.jibunAddr,
                        engAddr = p.englishAddr,
                        p.zipNo,
                        p.siNm,
                        p.sggNm,
                        p.emdNm,
                        p.rn,
                        p.buldMnnm,
                        buldSlno = "0",
                        p.bdNm,
                    }).ToList(),
                },
            });
        }

        public static Reply Map(Call call)
        {
            if (call.Rest(1) != "map-geocode/v2/geocode")
            {
                return Reply.NotFound("unknown map path");
            }
            lock (Program.Lock)
            {
                if (Store.UserOf(call.Token()) == null)
                {
                    return Store.Unauthorized();
                }
            }
            string query = call.Query("query");
            if (string.IsNullOrWhiteSpace(query))
            {
                return new Reply(400, new { status = "INVALID_REQUEST", errorMessage = "query is INVALID", meta = new { totalCount = 0 }, addresses = new object[0] });
            }
            double? lat = null, lon = null;
            string[] coordinate = (call.Query("coordinate") ?? string.Empty).Split(',');
            double x, y;
            if (coordinate.Length == 2 && double.TryParse(coordinate[0], out x) && double.TryParse(coordinate[1], out y))
            {
                lon = x;
                lat = y;
            }
            int page, count;
            if (!int.TryParse(call.Query("page"), out page) || page < 1) page = 1;
            if (!int.TryParse(call.Query("count"), out count) || count < 1) count = 10;
            List<Place> found = Search(query);
            var addresses = found.Skip((page - 1) * count).Take(count).Select(p => new
            {
                roadAddress = p.roadAddr,
                jibunAddress = p.jibunAddr,
                englishAddress = p.englishAddr,
                x = p.lon.ToString("0.0000000"),
                y = p.lat.ToString("0.0000000"),
                distance = lat.HasValue ? Math.Round(Distance(lat.Value, lon.Value, p.lat, p.lon), 1) : 0.0,
                addressElements = new[]
                {
                    new { types = new[] { "SIDO" }, longName = p.siNm, shortName = p.siNm, code = "" },
                    new { types = new[] { "SIGUGUN" }, longName = p.sggNm, shortName = p.sggNm, code = "" },
                    new { types = new[] { "DONGMYUN" }, longName = p.emdNm, shortName = p.emdNm, code = "" },
                    new { types = new[] { "ROAD_NAME" }, longName = p.rn, shortName = p.rn, code = "" },
                    new { types = new[] { "BUILDING_NUMBER" }, longName = p.buldMnnm, shortName = p.buldMnnm, code = "" },
                    new { types = new[] { "POSTAL_CODE" }, longName = p.zipNo, shortName = p.zipNo, code = "" },
                },
            }).ToList();
            return Reply.Ok(new { status = "OK", meta = new { totalCount = found.Count, page, count = addresses.Count }, addresses, errorMessage = "" });
        }
    }
}
