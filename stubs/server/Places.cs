// Stand-in for the address search (juso), geocoding and map page (map) services. Not the real services:
// it searches a few addresses it holds, places any other address by its own words (a fixed point
// worked out from the province and the rest of the address), and draws a plain map image of the
// points it is given, answering in the shape the program's clients read.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;

namespace StandIn
{
    public class Place
    {
        public string roadAddr, jibunAddr, zipNo, siNm, sggNm, emdNm, rn, buldMnnm, bdNm, englishAddr;
        public double lat, lon;
    }

    /// <summary>
    /// 주소 검색 (juso/addrLinkApi.do), 지오코딩 (map/map-geocode/v2/geocode), 배달 지도 (map/naver_map_delivery.html)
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
        /// 검색어의 낱말이 모두 도로명 주소나 지번 주소에 있는 주소 (건물명도 봅니다). 아는 주소가 없으면 주소의 낱말로 정한 곳 (Locate)
        /// </summary>
        public static List<Place> Search(string keyword)
        {
            string[] tokens = (keyword ?? string.Empty).Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (tokens.Length == 0)
            {
                return new List<Place>();
            }
            List<Place> found = All.Where(p => matches(p.roadAddr + (string.IsNullOrEmpty(p.bdNm) ? string.Empty : " " + p.bdNm), tokens) || matches(p.jibunAddr, tokens)).ToList();
            Place located = found.Count == 0 ? Locate(keyword) : null;
            if (located != null)
            {
                found.Add(located);
            }
            return found;
        }

        public static Place Find(string address)
        {
            return Search(address).FirstOrDefault();
        }

        /// <summary>
        /// 시도 : 긴 이름, 짧은 이름, 중심 위도, 경도, 우편번호 앞 두 자리
        /// </summary>
        private static readonly object[,] _provinces =
        {
            { "서울특별시", "서울", 37.5665, 126.9780, 1 }, { "부산광역시", "부산", 35.1796, 129.0756, 46 }, { "대구광역시", "대구", 35.8714, 128.6014, 41 },
            { "인천광역시", "인천", 37.4563, 126.7052, 21 }, { "광주광역시", "광주", 35.1595, 126.8526, 61 }, { "대전광역시", "대전", 36.3504, 127.3845, 34 },
            { "울산광역시", "울산", 35.5384, 129.3114, 44 }, { "세종특별자치시", "세종", 36.4800, 127.2890, 30 }, { "경기도", "경기", 37.4138, 127.5183, 10 },
            { "강원특별자치도", "강원", 37.8228, 128.1555, 24 }, { "충청북도", "충북", 36.6357, 127.4917, 27 }, { "충청남도", "충남", 36.5184, 126.8000, 31 },
            { "전북특별자치도", "전북", 35.7175, 127.1530, 54 }, { "전라남도", "전남", 34.8161, 126.4629, 57 }, { "경상북도", "경북", 36.4919, 128.8889, 36 },
            { "경상남도", "경남", 35.4606, 128.2132, 50 }, { "제주특별자치도", "제주", 33.4996, 126.5312, 63 },
        };

        private static readonly Dictionary<string, string> _oldNames = new Dictionary<string, string>
        {
            { "강원도", "강원특별자치도" }, { "전라북도", "전북특별자치도" }, { "제주도", "제주특별자치도" },
        };

        /// <summary>
        /// FNV-1a : 실행마다 같은 값
        /// </summary>
        private static uint hash(string text)
        {
            uint h = 2166136261;
            foreach (byte b in Encoding.UTF8.GetBytes(text))
            {
                h = (h ^ b) * 16777619;
            }
            return h;
        }

        /// <summary>
        /// -1 .. 1 사이의 고정값
        /// </summary>
        private static double spread(string text)
        {
            return hash(text) / (double)uint.MaxValue * 2 - 1;
        }

        /// <summary>
        /// 서버가 모르는 주소 : 시도와 시군구가 있으면 주소의 낱말로 정한 좌표에 둡니다. (시군구 중심에서
        /// 나머지 주소마다 몇 백 m 떨어진 점) 도로명(…로, …길)이 있으면 도로명 주소, 없으면 지번 주소로 답합니다. 못 정하면 null
        /// </summary>
        public static Place Locate(string address)
        {
            List<string> words = (address ?? string.Empty).Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            if (words.Count < 2)
            {
                return null;
            }
            string name;
            if (!_oldNames.TryGetValue(words[0], out name))
            {
                name = words[0];
            }
            int province = -1;
            for (int i = 0; i < _provinces.GetLength(0) && province < 0; i++)
            {
                if ((string)_provinces[i, 0] == name || (string)_provinces[i, 1] == name)
                {
                    province = i;
                }
            }
            if (province < 0)
            {
                return null;
            }
            string sido = (string)_provinces[province, 0];
            List<string> sgg = words.Skip(1).TakeWhile(w => w.EndsWith("시") || w.EndsWith("군") || w.EndsWith("구")).Take(2).ToList();
            if (sgg.Count == 0)
            {
                return null;
            }
            List<string> rest = words.Skip(1 + sgg.Count).ToList();
            string road = rest.FirstOrDefault(w => w.EndsWith("로") || w.EndsWith("길"));
            string dong = rest.FirstOrDefault(w => w != road && (w.EndsWith("동") || w.EndsWith("읍") || w.EndsWith("면") || w.EndsWith("가") || w.EndsWith("리")));
            string number = rest.FirstOrDefault(w => char.IsDigit(w[0]));
            string district = sido + " " + string.Join(" ", sgg);
            string line = string.Join(" ", new[] { district, road ?? dong, number }.Where(w => !string.IsNullOrEmpty(w)));
            // 시군구 중심 : 아는 주소가 있는 시군구는 그 주소들의 가운데, 아니면 시도 중심에서 (특별시, 광역시, 세종은) ±0.06도,
            // (도는) ±0.25도 안의 고정된 점. 주소는 그 중심에서 몇 백 m 안에 둡니다.
            List<Place> known = All.Where(p => p.siNm == sido && p.sggNm == string.Join(" ", sgg)).ToList();
            double reach = province < 8 ? 0.06 : 0.25;
            double lat = (known.Count > 0 ? known.Average(p => p.lat) : (double)_provinces[province, 2] + spread("lat " + district) * reach) + spread("lat " + line) * 0.004;
            double lon = (known.Count > 0 ? known.Average(p => p.lon) : (double)_provinces[province, 3] + spread("lon " + district) * reach * 1.25) + spread("lon " + line) * 0.005;
            return new Place
            {
                roadAddr = road != null ? line : string.Empty,
                jibunAddr = road != null ? string.Empty : line,
                zipNo = ((int)_provinces[province, 4] * 1000 + hash(line) % 1000).ToString("00000"),
                siNm = sido,
                sggNm = string.Join(" ", sgg),
                emdNm = dong ?? string.Empty,
                rn = road ?? string.Empty,
                buldMnnm = number ?? string.Empty,
                bdNm = string.Empty,
                englishAddr = string.Empty,
                lat = Math.Round(lat, 6),
                lon = Math.Round(lon, 6),
            };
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
            // Neither confmKey nor resultType is read, so requests with a missing or unapproved
            // key are accepted and the answer is always JSON. The juso service instead rejects
            // such a key with error E0001 and answers in XML unless resultType asks for JSON.
            string keyword = call.Query("keyword");
            int page, count;
            if (!int.TryParse(call.Query("currentPage"), out page) || page < 1) page = 1;
            if (!int.TryParse(call.Query("countPerPage"), out count) || count < 1) count = 10;
            if (string.IsNullOrWhiteSpace(keyword))
            {
                return Reply.Ok(new { results = new { common = new { errorCode = "E0005", errorMessage = "검색어가 입력되지 않았습니다.", totalCount = "0" }, juso = (object)null } });
            }
            List<Place> found = Search(keyword);
            // Each juso item carries only the fields listed below, and buldSlno is always "0". The
            // juso service also returns code and lot-number fields such as admCd, rnMgtSn,
            // bdMgtSn, lnbrMnnm and lnbrSlno, and gives the building's real sub-number in
            // buldSlno.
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
            if (call.Rest(1) == "naver_map_delivery.html")
            {
                return deliveryMap(call);
            }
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
            // addressElements here always has exactly these six entries. The Naver geocode answer
            // can also include RI, BUILDING_NAME and LAND_NUMBER elements.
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

        private static bool parsePoint(string value, out double lat, out double lon)
        {
            string[] parts = (value ?? string.Empty).Split(',');
            lon = 0;
            return double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out lat) && parts.Length == 2
                && double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out lon);
        }

        /// <summary>
        /// 배달 지도 : CenterPoint=위도,경도 &amp;No=주문번호,... &amp;loc0=위도,경도 &amp;loc1=... 의 점들과 매장을 그린 PNG 그림
        /// (지도 창이 이 주소를 엽니다).
        /// </summary>
        private static Reply deliveryMap(Call call)
        {
            const int width = 710, height = 580;
            double centerLat, centerLon;
            if (!parsePoint(call.Query("CenterPoint"), out centerLat, out centerLon))
            {
                return new Reply(400, new { message = "CenterPoint 는 위도,경도 입니다." });
            }
            string[] numbers = (call.Query("No") ?? string.Empty).Split(',');
            List<Tuple<string, double, double>> points = new List<Tuple<string, double, double>> { Tuple.Create("매장", Shop.lat, Shop.lon) };
            double lat, lon;
            for (int i = 0; parsePoint(call.Query("loc" + i), out lat, out lon); i++)
            {
                points.Add(Tuple.Create(i < numbers.Length ? numbers[i] : (i + 1).ToString(), lat, lon));
            }
            // 모든 점이 그림 가운데 80% 안에 들도록 한 픽셀의 거리(m)를 정합니다.
            double far = points.Max(p => Distance(centerLat, centerLon, p.Item2, p.Item3));
            double metersPerPixel = Math.Max(far / (0.4 * Math.Min(width, height)), 1);
            Func<double, double, PointF> toPixel = (pLat, pLon) => new PointF(
                (float)(width / 2 + (pLon - centerLon) * Math.Cos(centerLat * Math.PI / 180) * 111320 / metersPerPixel),
                (float)(height / 2 - (pLat - centerLat) * 110540 / metersPerPixel));

            byte[] png;
            using (Bitmap bitmap = new Bitmap(width, height))
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Font font = new Font("NanumGothic", 10f))
            using (Font bold = new Font("NanumGothic", 11f, FontStyle.Bold))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                g.Clear(Color.FromArgb(242, 239, 233));
                using (Pen block = new Pen(Color.FromArgb(225, 221, 212)))
                using (Pen road = new Pen(Color.White, 6))
                {
                    for (int x = 0; x < width; x += 40) g.DrawLine(block, x, 0, x, height);
                    for (int y = 0; y < height; y += 40) g.DrawLine(block, 0, y, width, y);
                    g.DrawLine(road, 0, height / 2 + 20, width, height / 2 - 20);
                    g.DrawLine(road, width / 2 - 30, 0, width / 2 + 30, height);
                }
                for (int i = 0; i < points.Count; i++)
                {
                    PointF at = toPixel(points[i].Item2, points[i].Item3);
                    Brush brush = i == 0 ? Brushes.RoyalBlue : Brushes.OrangeRed;
                    if (i == 0)
                    {
                        g.FillRectangle(brush, at.X - 8, at.Y - 8, 16, 16);
                    }
                    else
                    {
                        g.FillEllipse(brush, at.X - 9, at.Y - 9, 18, 18);
                        g.DrawString(i.ToString(), font, Brushes.White, at.X - 4, at.Y - 7);
                    }
                    g.DrawString(points[i].Item1, bold, Brushes.Black, at.X + 12, at.Y - 9);
                }
                // 축척 : 그림 너비의 1/5 쯤인 둥근 거리
                double[] steps = { 50, 100, 200, 500, 1000, 2000, 5000, 10000, 20000, 50000, 100000 };
                double meters = steps.FirstOrDefault(m => m / metersPerPixel >= width / 5.0);
                meters = meters > 0 ? meters : steps.Last();
                float bar = (float)(meters / metersPerPixel);
                g.FillRectangle(Brushes.Black, 12, height - 22, bar, 4);
                g.DrawString(meters >= 1000 ? (meters / 1000) + "km" : meters + "m", font, Brushes.Black, 14 + bar, height - 30);
                g.DrawString(string.Format(CultureInfo.InvariantCulture, "스탠드인 지도  중심 {0:0.00000}, {1:0.00000}", centerLat, centerLon), font, Brushes.DimGray, 8, 6);
                g.DrawRectangle(Pens.DimGray, 0, 0, width - 1, height - 1);
                using (MemoryStream stream = new MemoryStream())
                {
                    bitmap.Save(stream, ImageFormat.Png);
                    png = stream.ToArray();
                }
            }
            return new Reply(200, null) { Bytes = png, ContentType = "image/png" };
        }
    }
}
