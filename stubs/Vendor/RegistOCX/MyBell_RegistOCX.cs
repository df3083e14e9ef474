// Stand-in for MyBell_RegistOCX.exe, the host's tool that registers the KFTC card-terminal ActiveX control
// (KFTC_AsyncforPOS.ocx, whose stand-in is AxKFTC_ASYNCFORPOSLib.cs). Registering the control writes its type
// library's path under HKLM\SOFTWARE\Classes\TypeLib, the key CPaymentMgr.CheckRegistOCX reads; this writes that key
// with the control's path beside the program. Under Mono the registry is a folder (/etc/mono/registry, or
// $MONO_REGISTRY_PATH).
using System;
using System.IO;
using Microsoft.Win32;

namespace Vendor
{
    public static class RegistOCX
    {
        public static int Main()
        {
            string ocx = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "KFTC_AsyncforPOS.ocx");
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Classes\TypeLib\{8463B5FA-6105-4555-BF03-94348D68E439}\1.0\0\win32"))
            {
                key.SetValue("", ocx);
            }
            Console.WriteLine("registered " + ocx);
            return 0;
        }
    }
}
