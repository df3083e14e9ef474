/*
 * Uses the registry to check one narrow OS case. Only when that case matches and a driver-cache
 * file is absent does it download a zip from the provisioned download host, extract it to the temp
 * folder and move the files into place. Every early exit that shows the case does not apply
 * returns true. A missing registry value, or any failure while fetching, returns false.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using Ionic.Zip;
using Microsoft.Win32;
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.prvision;

namespace NF.Daemon.VirtualSerialPort
{
    public static class VirtualSerialPortUtils
    {
        /// <summary>
        /// Windows XP Embedded(POSReady 2009) SP3 에서 가상 시리얼 포트 드라이버 설치에 필요한 시스템
        /// 파일(Driver Cache\i386 의 sp3.cab, serenum.sys)이 있는지 확인하고, 없으면 내려받아 넣는다.
        /// 그 밖의 Windows 는 확인 없이 true.
        /// </summary>
        public static bool checkPosReady2009SystemFile()
        {
            // Any OS version other than 5.1 returns true at once, so other systems never read the
            // registry or touch the network.
            if (Environment.OSVersion.Version.Major != 5 || Environment.OSVersion.Version.Minor != 1)
            {
                return true;
            }

            string[] productSuite = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SYSTEM\ControlSet001\Control\ProductOptions", "ProductSuite", null) as string[];
            // A ProductSuite value that is missing or not a string array cannot be judged and
            // returns false. A missing CSDVersion is handled the same way below.
            if (productSuite == null)
            {
                return false;
            }
            if (!productSuite.Contains("EmbeddedNT"))
            {
                return true;
            }

            object csdVersion = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SYSTEM\ControlSet001\Control\Windows", "CSDVersion", null);
            if (csdVersion == null)
            {
                return false;
            }
            // Only a CSDVersion of exactly 768 goes on to the file check. Any other number returns
            // true.
            if (Convert.ToUInt32(csdVersion.ToString()) != 768)
            {
                return true;
            }

            string driverCacheI386 = Path.Combine(Environment.GetEnvironmentVariable("windir"), @"Driver Cache\i386");
            string[] systemFiles = { "sp3.cab", "serenum.sys" };
            // The download is skipped only when both files already exist. A single missing file
            // triggers the whole fetch.
            if (systemFiles.All(o => File.Exists(Path.Combine(driverCacheI386, o))))
            {
                return true;
            }

            try
            {
                PathUtils.CreateCBTempFolder();
                string cbTempFolder = PathUtils.GetCBTempFolder();
                string zipFile = Path.Combine(cbTempFolder, "posready2009.zip");

                // Leftover copies of both files and the zip are deleted first, so extraction and
                // the move below never pick up stale files from an earlier attempt.
                foreach (string file in systemFiles.Select(o => Path.Combine(cbTempFolder, o)).Concat(new[] { zipFile }))
                {
                    if (File.Exists(file))
                    {
                        File.Delete(file);
                    }
                }

                using (WebClient client = new WebClient())
                {
                    Uri downloadUri = new Uri(ProvisionManager.Provision.download);
                    // The leading slash makes this path replace any path in the provisioned URI,
                    // keeping only its scheme, host and port.
                    client.DownloadFile(new Uri(downloadUri, "/legacy/posready2009.zip").AbsoluteUri, zipFile);
                }
                using (ZipFile zip = new ZipFile(zipFile))
                {
                    zip.ExtractAll(cbTempFolder);
                }

                foreach (string systemFile in systemFiles)
                {
                    string source = Path.Combine(cbTempFolder, systemFile);
                    string target = Path.Combine(driverCacheI386, systemFile);
                    // A file already in the driver cache is kept and its extracted copy is
                    // deleted, since File.Move throws when the target exists.
                    if (File.Exists(target))
                    {
                        File.Delete(source);
                    }
                    else
                    {
                        File.Move(source, target);
                    }
                }
                File.Delete(zipFile);
            }
            catch (Exception e)
            {
                Log.Error(e);
                MessageBox.Inform("배달의 민족 연동에 필요한 시스템 파일을 다운 로드 받을 수 없습니다.\n인터넷 연결을 확인 해 주세요.");
                return false;
            }
            return true;
        }
    }
}
