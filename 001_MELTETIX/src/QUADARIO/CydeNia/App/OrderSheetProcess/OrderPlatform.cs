/*
 * Holds the order companies fetched from the open API in two static lists and answers lookups
 * against them. invalidate rebuilds both lists from two API calls, one with "T" and one with "S".
 * From the "S" result it keeps only companies whose use_flag is "Y" and pairs each one with its
 * linked settings data. invalidateResource then downloads each service company's icon and accept
 * sound on a background task and records the local paths on the items. The lookup methods search
 * ServiceOrderCompanies and return null, -1 or an empty string on no match. Both lists stay null
 * until invalidate first runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;

using MELTETIX.ModooPos.App;
using Log = MELTETIX.ModooPos.App.common.Log;

using QUADARIO.CydeNia.App.OrderSheetProcess.OpenApi;

using Utils2 = MELTETIX.ModooPos.App.common;
using Utils3 = QUADARIO.CydeNia.App.Utils;

namespace QUADARIO.CydeNia.App.OrderSheetProcess
{
    /// <summary>
    /// 주문 플랫폼
    /// </summary>
    public class OrderPlatform
    {
        /// <summary>
        /// Companies from the "T" call; these are replaced as a whole on each invalidate and stay
        /// empty if that call does not succeed.
        /// </summary>
        public static List<Model.OrderCompany> TestOrderCompanies { get; private set; }

        /// <summary>
        /// Items from the "S" call that are in use, each pairing the company with its linked
        /// settings; lookups and resource downloads read this list.
        /// </summary>
        public static List<Model.OrderSheetProcessItem> ServiceOrderCompanies { get; private set; }

        public static void invalidate()
        {
            // Both lists are reset to empty before the calls, so after a failed call or an
            // exception, callers see empty lists instead of the previous contents or null.
            TestOrderCompanies = new List<Model.OrderCompany>();
            ServiceOrderCompanies = new List<Model.OrderSheetProcessItem>();

            // [서비스] 주문서 연동사 리스트
            try
            {
                // On failure the result message is logged and processing goes on to the service
                // call, so the two calls do not depend on each other.
                QUADARIO.CydeNia.App.Model.openapi.RestApiResult<List<Model.OrderCompany>> dataTest = OSPApi.orderSheetListOrderCo("T");
                if (Utils3.ApiUtils.isSuccess(dataTest))
                {
                    TestOrderCompanies = dataTest.response;
                }
                else
                {
                    Log.Error(string.Format("주문서 분석 : {0}", Utils3.ApiUtils.getResultMessage(dataTest)));
                }

                QUADARIO.CydeNia.App.Model.openapi.RestApiResult<List<Model.OrderCompany>> dataService = OSPApi.orderSheetListOrderCo("S");
                if (Utils3.ApiUtils.isSuccess(dataService))
                {
                    if (dataService.response != null)
                    {
                        foreach (Model.OrderCompany company in dataService.response)
                        {
                            // The third argument makes the compare case-insensitive, so "y" also
                            // counts; a null or any other use_flag skips the company.
                            if (string.Compare(company.use_flag, "Y", true) == 0)
                            {
                                // A null linked result is only logged; the item is still added
                                // with Linked null, so code reading item.Linked, such as the
                                // company settings dialog, can receive null.
                                MELTETIX.ModooPos.App.model.OrderAppData.LinkedData linked = Utils2.Settings.getOrderAppLinkedWithAdd(company);
                                if (linked == null)
                                {
                                    Log.Error(string.Format("{0}({1}) linked data is null", company.order_co_name, company.order_co_id));
                                }
                                ServiceOrderCompanies.Add(new Model.OrderSheetProcessItem()
                                {
                                    Company = company,
                                    Linked = linked
                                });
                            }
                        }
                    }
                }
                else
                {
                    Log.Error(string.Format("주문서 분석 : {0}", Utils3.ApiUtils.getResultMessage(dataService)));
                }
            }
            catch (Exception ex)
            {
                // An exception stops the loop where it happened; items added before it stay in
                // ServiceOrderCompanies.
                Log.Error("OrderPlatform", ex);
            }
        }

        public static Model.OrderSheetProcessItem getServiceCompany(string id)
        {
            try
            {
                // The match is a case-sensitive string.Compare on ID; items with an empty ID never
                // match, so an empty id returns null, and with duplicate IDs the first item in the
                // list wins.
                return ServiceOrderCompanies?
                    .Where(o =>
                    {
                        return (!string.IsNullOrEmpty(o.ID) && string.Compare(id, o.ID) == 0);
                    }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                Log.Error("OrderPlatform", ex);
            }
            return null;
        }

        /// <summary>
        /// 주문서 이름으로 포트 코드 찾기
        /// </summary>
        public static int getFromCode(string orderFrom)
        {
            try
            {
                // Maps a company name to its PortGroup with a case-sensitive compare; if no item
                // has that name, or the list is null, the method falls through and returns -1.
                Model.OrderSheetProcessItem item = ServiceOrderCompanies?.Where(o =>
                {
                    return (
                        !string.IsNullOrEmpty(o.Name) &&
                        string.Compare(orderFrom, o.Name) == 0
                        );
                }).FirstOrDefault();
                if (item != null)
                {
                    return item.PortGroup;
                }
            }
            catch (Exception ex)
            {
                Log.Error("OrderPlatform", ex);
            }
            return -1;
        }

        public static string getFromString(int from)
        {
            try
            {
                // This is the reverse of getFromCode: the first item whose PortGroup equals from
                // gives its Name, and no match gives an empty string.
                Model.OrderSheetProcessItem item = ServiceOrderCompanies?.Where(o =>
                {
                    return (o.PortGroup == from);
                }).FirstOrDefault();
                if (item != null)
                {
                    return item.Name;
                }
            }
            catch (Exception ex)
            {
                Log.Error("OrderPlatform", ex);
            }
            return string.Empty;
        }

        public static void invalidateResource()
        {
            // The work runs on a thread pool task and this method returns at once; callers learn
            // it has finished only through the InvalidateOrderSheet event raised at the end.
            System.Threading.Tasks.Task.Run(() =>
            {
                try
                {
                    if (ServiceOrderCompanies != null)
                    {
                        string iconPath = Utils2.PathUtils.getDownloadImagePath();
                        string soundPath = Utils2.PathUtils.getDownloadSoundPath();
                        // Both folders are created up front so that DownloadFile has a directory
                        // to write into.
                        if (!Directory.Exists(iconPath))
                        {
                            _ = Directory.CreateDirectory(iconPath);
                        }
                        if (!Directory.Exists(soundPath))
                        {
                            _ = Directory.CreateDirectory(soundPath);
                        }
                        ServiceOrderCompanies.ForEach(o =>
                        {
                            if (o.Company != null && !string.IsNullOrEmpty(o.Company.order_co_icon))
                            {
                                // The local name is the company id, an underscore, then what
                                // getDownloadFileName returns for the URL; the id prefix keeps the
                                // same file name from different companies apart.
                                string iconFile = string.Format("{0}_{1}", o.Company.order_co_id, Utils2.PathUtils.getDownloadFileName(o.Company.order_co_icon));
                                string downloadFilePathName = Utils2.PathUtils.getDownloadImageFilePathName(iconFile);

                                // A file that already exists locally is reused and not downloaded
                                // again, so a changed image kept under the same name is not
                                // fetched.
                                if (!File.Exists(downloadFilePathName))
                                {
                                    try
                                    {
                                        using (WebClient wc = new WebClient())
                                        {
                                            wc.DownloadFile(o.Company.order_co_icon, downloadFilePathName);
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }

                                // Download errors are ignored, and the path is set only if the
                                // file exists afterwards, so a failed download leaves
                                // OrderIconFilePathName as it was.
                                if (File.Exists(downloadFilePathName))
                                {
                                    o.OrderIconFilePathName = downloadFilePathName;
                                }
                            }
                            if (o.Company != null && !string.IsNullOrEmpty(o.Company.order_accept_sound))
                            {
                                string soundFile = string.Format("{0}_{1}", o.Company.order_co_id, Utils2.PathUtils.getDownloadFileName(o.Company.order_accept_sound));
                                string downloadFilePathName = Utils2.PathUtils.getDownloadSoundFilePathName(soundFile);
                                if (!File.Exists(downloadFilePathName))
                                {
                                    try
                                    {
                                        using (WebClient wc = new WebClient())
                                        {
                                            wc.DownloadFile(o.Company.order_accept_sound, downloadFilePathName);
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                                if (File.Exists(downloadFilePathName))
                                {
                                    // The sound is registered under the company id before its path
                                    // is stored on the item.
                                    MELTETIX.ModooPos.App.sound.SoundManager.addSoundData2(o.Company.order_co_id, downloadFilePathName);
                                    o.OrderAcceptSoundFilePathName = downloadFilePathName;
                                }
                            }
                        });
                    }
                    // The event is raised with 0 even when the list is null, but not if an
                    // exception was thrown earlier in the task.
                    MELTETIX.ModooPos.App.events.MainFormEvents.InvalidateOrderSheet(0);
                }
                catch (Exception)
                {

                }
            });
        }
    }
}
