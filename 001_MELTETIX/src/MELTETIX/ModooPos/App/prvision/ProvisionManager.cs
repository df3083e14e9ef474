/*
 * Fetches provisioning data over HTTP and publishes it through a static property. Servers are
 * tried in order, and the first response that parses is kept. getServers chooses the server list,
 * which can be rebased onto a configured base URL. provisioning resets the property to defaults
 * before walking that list. It returns the index of the server that succeeded, -1 when none did,
 * or -99 for an exception outside the per-server handling.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using QUADARIO.CydeNia.App.Utils;

namespace MELTETIX.ModooPos.App.prvision
{
    public class ProvisionManager
    {
        private class ProvisionServer
        {
            public string url { get; set; }
            public int timeout { get; set; }
        }
        private static readonly List<ProvisionServer> _servers = new List<ProvisionServer>()
        {
            new ProvisionServer() { url = "https://pv.service.example/pos23.release", timeout = 5000 },
            new ProvisionServer() { url = "https://pv2.service.example/pos23.release", timeout = 30000 },
        };

        public static ProvisionData Provision { get; private set; } = ProvisionData.getDefault();

        // App.config 의 ProvisionBaseUrl 이 있으면 그 주소에서만 받습니다. (경로는 그대로)
        private static List<ProvisionServer> getServers()
        {
            string baseUrl = System.Configuration.ConfigurationManager.AppSettings["ProvisionBaseUrl"];
            if (string.IsNullOrEmpty(baseUrl))
            {
                return _servers;
            }
            return _servers.Take(1).Select(o => new ProvisionServer() { url = new Uri(new Uri(baseUrl), new Uri(o.url).PathAndQuery.TrimStart('/')).AbsoluteUri, timeout = o.timeout }).ToList();
        }

        // 결과 : -99 : 예외발생 , -1 : 실패, 0 ~ N : 성공
        public static int provisioning()
        {
            // Resetting first means a run where every server fails leaves the defaults, not the
            // previous result.
            ProvisionManager.Provision = ProvisionData.getDefault();
            try
            {
                foreach (var pair in getServers().Select((value, index) => new { value, index }))
                {
                    using (WebClientExtended __webclient = new WebClientExtended(pair.value.timeout))
                    {
                        // Every exception per server is swallowed, so the loop moves on to the
                        // next server.
                        try
                        {
                            // 접속
                            byte[] __buff = __webclient.DownloadData(pair.value.url);
                            // 결과수신 ( JSON 형식의 문자열 )
                            string __text = System.Text.Encoding.UTF8.GetString(__buff);

                            // JSON 파싱
                            ProvisionData __data = ProvisionData.deserializeJson(__text);
                            // A null parse result counts as failure and falls through to the next
                            // server.
                            if (__data != null)
                            {
                                // 프로비전 성공
                                ProvisionManager.Provision = __data;
                                return pair.index;
                            }
                        }
                        catch (System.Net.WebException)
                        {
                        }
                        catch (System.NotSupportedException)
                        {
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                return -1;
            }
            catch (Exception)
            {
                // Reached when an exception escapes the per-server handling, such as an invalid
                // ProvisionBaseUrl making the Uri constructor in getServers throw.
                return -99;
            }
        }
    }
}
