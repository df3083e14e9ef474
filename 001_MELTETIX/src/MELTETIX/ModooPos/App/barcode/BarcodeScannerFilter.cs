/*
 * Picks scanner input out of the WinForms key-down stream by timing. Digit and letter keys that
 * arrive within the interval of each other collect in a buffer, and Return closes the code. A code
 * of at least the minimum length is raised through OnBarcode on a thread-pool task, and its Return
 * is consumed. The buffered keys always pass on to the focused control, as does the Return of a
 * code that is too short.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MELTETIX.ModooPos.App.barcode
{
    public class BarcodeScannerFilter: IMessageFilter
    {

        #region Enums and Constants
        private const int WM_KEYDOWN = 256;
        #endregion

        #region Events

        /// <summary>
        /// 바코드가 들어오면 발생 한다.
        /// </summary>
        public event OnBarcodeHandler OnBarcode;

        /// <summary>
        /// 핸들러 형식입니다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="barcode"></param>
        public delegate void OnBarcodeHandler(object sender, string barcode);

        #endregion

        #region 필드
        List<char> buffer = new List<char>();
        DateTime lastKeyTime = DateTime.Now;
        private int _barcodeInterval = 50;
        private int _barcodeLength = 8;

        #endregion

        public BarcodeScannerFilter(int barcodeInterval = 50, int barcodeLength = 8)
        {
            _barcodeInterval = barcodeInterval;
            _barcodeLength = barcodeLength;
        }

        #region IMessageFilter Members

        public bool PreFilterMessage(ref Message message)
        {
            if (message.Msg == WM_KEYDOWN)
            {
                // The low 16 bits of WParam hold the virtual-key code.
                Keys key = (Keys)((int)message.WParam & 0xFFFF);
                DateTime now = DateTime.Now;

                // delay between keys
                if ((now - lastKeyTime).TotalMilliseconds > _barcodeInterval)
                {
                    // A gap longer than the interval starts over. Typing by hand at 200 ms per key
                    // never builds more than one character, while a scanner burst under 50 ms
                    // does.
                    buffer.Clear();
                }
                lastKeyTime = now;

                // end key
                if (key == Keys.Return)
                {
                    string barcode = new string(buffer.ToArray());
                    buffer.Clear();
                    // With the default length of 8, 12345678 then Return raises the event; 1234567
                    // then Return is discarded, and the Return reaches the control.
                    if (barcode.Length >= _barcodeLength)
                    {
                        // 바코드를 처리하는 동안 스캔이 지연되는 것을 방지하기 위해서
                        // Task를 사용한다.
                        Task.Run(() =>
                        {
                            try
                            {
                                // Handlers run off the UI thread and any exception they throw is
                                // swallowed, so they have to marshal UI work themselves.
                                OnBarcode?.Invoke(this, barcode.Trim());
                            }
                            catch { }
                        });
                        return true;
                    }
                }
                // char key
                else if (key >= Keys.D0 && key <= Keys.Z)
                {
                    // D0 ~ D9 0x30 ~ 0x39 48 ~ 57 //0 ~ 9
                    // A ~ Z 0x41 ~ 0x5A 65 ~ 90

                    char c = Convert.ToChar(key);
                    
                    // Only keys D0 to Z are kept, converted directly to characters. Letters
                    // therefore come out uppercase (Keys.A is 65, which is 'A'), and keypad digits
                    // are ignored.
                    buffer.Add(c);
                }
            }
            return false;
        }

        /// <summary>
        /// 바코드 이벤트 호출서수
        /// </summary>
        public int getOnBarcodeCount() {
            return OnBarcode?.GetInvocationList().Length ?? 0;
        }

        #endregion
    }
}
