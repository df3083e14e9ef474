/*
 * Shares one BarcodeScannerFilter among callers by counting starts and ends. The first start
 * creates the filter with its default interval and length and installs it, and each start adds its
 * handler. The end that brings the count to zero uninstalls the filter and drops it. Each start
 * needs a matching end for the same handler.
 */
using System.Linq.Expressions;
using MELTETIX.ModooPos.App.common;

namespace MELTETIX.ModooPos.App.barcode
{
    public static class BarcodeScannerManager
    {
        #region Fields

        /// <summary>
        /// MessageFilter 객체
        /// </summary>
        static private BarcodeScannerFilter _filter = null;

        /// <summary>
        /// Start, End 호출 횟수
        /// </summary>
        static private int _count = 0;

        #endregion // Fields

        /// <summary>
        /// 바코드 스캐너를 시작한다.
        /// </summary>
        /// <param name="handler"></param>
        public static void start(BarcodeScannerFilter.OnBarcodeHandler handler)
        {
            if (_filter == null)
            {
                _filter = new BarcodeScannerFilter();
                System.Windows.Forms.Application.AddMessageFilter(_filter);
            }

            addHandler(handler);

            _count++;
            Log.Debug($"BarcodeScannerManager : start({_count})");
        }

        /// <summary>
        /// 바코드 스캐너를 종료한다.
        /// </summary>
        public static void end(BarcodeScannerFilter.OnBarcodeHandler handler)
        {
            _count--;

            removeHandler(handler);

            // Example: start(A) then start(B) gives 2; end(A) leaves 1 and keeps the filter;
            // end(B) reaches 0 and removes it, so the next start builds a fresh filter.
            if ((_filter != null) && (_count <= 0))
            {
                System.Windows.Forms.Application.RemoveMessageFilter(_filter);
                _filter = null;
            }

            // An unmatched extra end drives the count below zero; this resets it so that the next
            // start counts from 1.
            if (_count < 0)
            {
                _count = 0;
            }
            
            Log.Debug($"BarcodeScannerManager : end({_count})");
        }

        private static void addHandler(BarcodeScannerFilter.OnBarcodeHandler handler)
        {
            if (_filter != null)
            {
                _filter.OnBarcode += handler;
            }
        }

        private static void removeHandler(BarcodeScannerFilter.OnBarcodeHandler handler)
        {
            if (_filter != null)
            {
                _filter.OnBarcode -= handler;
            }
        }
    }
}
