/*
 * Declares the native entry points of Magent.dll for the .NET interop layer, plus the stdcall
 * delegate types that the library can call back into. Inputs go in as byte arrays, so callers
 * choose the text encoding and any terminator themselves. Most query calls also take a
 * caller-sized recvJson buffer and report the length of the reply through an out int. The
 * one-letter RETURN_TYPE values sit beside the two registration calls that take a returnType, a
 * callback and a window handle.
 */
using System;
using System.Runtime.InteropServices;

namespace MELTETIX.ModooPos.App.mateConnect
{
    public class Magent
    {
        /// <summary>
        /// These are strings, so they must be encoded to bytes before they can fill a byte[]
        /// returnType argument.
        /// </summary>
        public const string RETURN_TYPE_CALLBACK = "C";
        public const string RETURN_TYPE_WINDOWSMESSAGE = "W";
        public const string RETURN_TYPE_POLLING = "P";

        #region DLL Import
        /// <summary>
        /// The native side gets a raw function pointer, so the managed delegate instance must stay
        /// referenced while the library may still call it, or the garbage collector can reclaim it.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int MATE_CALLBACK_RET_INT_T(IntPtr recvJson, ref int recvLen);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void MATE_CALLBACK_RET_VOID_T(IntPtr recvJson, ref int recvLen);


        /// <summary>
        /// A blittable byte array is passed as a pointer to its pinned elements, so any bytes the
        /// library writes into it are visible in the caller's array after the call.
        /// </summary>
        [DllImport("Magent.dll")]
        public static extern int MATE_CREATE(byte[] posGrpId, byte[] token, byte[] recvJson, out int recvLen);

        [DllImport("Magent.dll")]
        public static extern int MATE_DESTROY();

        [DllImport("Magent.dll")]
        public static extern int MATE_CHECK(int setWindowOpt, byte[] openDate, byte[] openStatus, byte[] recvJson, out int recvLen);

        [DllImport("Magent.dll")]
        public static extern int MATE_STATUS(int checkType, byte[] code, byte[] recvJson, out int recvLen);

        [DllImport("Magent.dll")]
        public static extern int MATE_STR_OPEN(byte[] storeCode, byte[] openDate, byte[] code, byte[] recvJson, out int recvLen);

        [DllImport("Magent.dll")]
        public static extern int MATE_STR_CLOSE(byte[] storeCode, byte[] openDate, byte[] code, byte[] recvJson, out int recvLen);

        [DllImport("Magent.dll")]
        public static extern int MATE_ORD_CHECK_START(byte[] returnType, MATE_CALLBACK_RET_INT_T callbackPtr, IntPtr winUserHwnd);

        [DllImport("Magent.dll")]
        public static extern int MATE_ORD_CHECK_END();

        [DllImport("Magent.dll")]
        public static extern int MATE_ORD_CHECK_DIRECT(byte[] code, byte[] recvJson, out int recvLen);

        [DllImport("Magent.dll")]
        public static extern int MATE_ORD_INFO(byte[] ftkOrderNo, byte[] code, byte[] recvJson, out int recvLen);

        /// <summary>
        /// The request length is passed separately from the array, so the library sees reqLen bytes
        /// whatever the array's actual size.
        /// </summary>
        [DllImport("Magent.dll")]
        public static extern int MATE_ORD_DELIVERY_INFO(byte[] reqJson, int reqLen, byte[] code, byte[] recvJson, out int recvLen);

        [DllImport("Magent.dll")]
        public static extern int MATE_ORD_LIST(byte[] reqJson, int reqLen, byte[] code, byte[] recvJson, out int recvLen);

        [DllImport("Magent.dll")]
        public static extern int MATE_ORD_DELIVERY(byte[] reqJson, int reqJsonLen, byte[] code, byte[] recvJson, out int recvLen);

        [DllImport("Magent.dll")]
        public static extern int MATE_TR_SEND(byte[] reqJson, int reqJsonLen);

        [DllImport("Magent.dll")]
        public static extern int MATE_MENU_FILE_SEND(byte[] FullPath);

        [DllImport("Magent.dll")]
        public static extern int MATE_STR_INFO(byte[] code, byte[] recvJson, out int recvLen);

        [DllImport("Magent.dll")]
        public static extern int MATE_STR_REG(byte[] reqType, byte[] reqJson, int reqJsonLen, byte[] code);

        /// <summary>
        /// This call takes the void-returning callback type, unlike MATE_ORD_CHECK_START.
        /// </summary>
        [DllImport("Magent.dll")]
        public static extern int MATE_EVENT(byte[] returnType, MATE_CALLBACK_RET_VOID_T callbackPtr, IntPtr winUserHwnd);

        [DllImport("Magent.dll")]
        public static extern int MATE_ADT_SEND(byte[] reqJson, int reqJsonLen, byte[] code, byte[] recvJson, out int recvLen);


        #endregion
    }
}
