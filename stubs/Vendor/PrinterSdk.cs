// Stand-ins for two receipt printer SDK wrappers: BXLAPI (the BIXOLON Windows-driver SDK class
// over BXLPAPI.dll) and LKPrint (the LK-P printer SDK class over LKPOS.dll). Instead of driving a
// printer they write what they are sent, as text, to one file per print job in the folder named by
// the PRINTER_OUTPUT_DIR environment variable (default: <temp>/printer-output). Each file is named
// after the printer and the time the job started. The program prints each job on its own thread,
// so the connection and the open job are kept per thread: a job started on one thread is written
// and ended only by that thread, and two jobs printing at once stay apart.
using System;
using System.IO;
using System.Text;

namespace Vendor.StandIn
{
    /// <summary>
    /// One print job written to a file of the output folder.
    /// </summary>
    public class PrintJobFile
    {
        StreamWriter _writer;

        public static string Folder
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("PRINTER_OUTPUT_DIR");
                return string.IsNullOrEmpty(dir) ? Path.Combine(Path.GetTempPath(), "printer-output") : dir;
            }
        }

        public bool IsOpen => _writer != null;

        public string Open(string printerName)
        {
            Close();
            Directory.CreateDirectory(Folder);
            string safeName = printerName ?? "printer";
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                safeName = safeName.Replace(c, '_');
            }
            string name = string.Format("{0}-{1:yyyyMMdd-HHmmss-fff}", safeName, DateTime.Now);
            string path = Path.Combine(Folder, name + ".txt");
            // A job started in the same millisecond as the one before it gets a numbered name of its own.
            for (int n = 2; File.Exists(path); n++)
            {
                path = Path.Combine(Folder, string.Format("{0}-{1}.txt", name, n));
            }
            _writer = new StreamWriter(path, false, new UTF8Encoding(false));
            return path;
        }

        public void Write(string text)
        {
            if (_writer == null)
            {
                throw new InvalidOperationException("No print job is open.");
            }
            _writer.Write(text);
            _writer.Flush();
        }

        public void Close()
        {
            if (_writer != null)
            {
                _writer.Dispose();
                _writer = null;
            }
        }
    }
}

public static class BXLAPI
{
    const string CONTROL_FONT = "FontControl";
    const string CONTROL_CUT = "P";

    [ThreadStatic] static Vendor.StandIn.PrintJobFile _threadJob;
    [ThreadStatic] static string _printerName;

    static Vendor.StandIn.PrintJobFile _job => _threadJob ?? (_threadJob = new Vendor.StandIn.PrintJobFile());

    public static bool ConnectPrinter(string printerName)
    {
        _printerName = printerName;
        Directory.CreateDirectory(Vendor.StandIn.PrintJobFile.Folder);
        return true;
    }

    public static void DisconnectPrinter()
    {
        _job.Close();
        _printerName = null;
    }

    public static bool Start_Doc(string docName)
    {
        if (_printerName == null)
        {
            return false;
        }
        _job.Open(_printerName);
        return true;
    }

    public static void Start_Page()
    {
    }

    public static void End_Page()
    {
        _job.Write("\n");
    }

    public static void End_Doc()
    {
        _job.Close();
    }

    /// <summary>
    /// Prints text in a device font ("Font" + face A/B + width and height multipliers, e.g.
    /// FontA12) and returns the height in dots it takes. The control font carries printer commands;
    /// "P" cuts the paper.
    /// </summary>
    public static int PrintDeviceFont(int positionX, int positionY, string fontName, int color, string text, bool bold)
    {
        if (fontName == CONTROL_FONT)
        {
            if (text == CONTROL_CUT)
            {
                _job.Write("\n---------------- cut ----------------\n");
            }
            return 0;
        }
        _job.Write(text + "\n");
        int lines = 1;
        foreach (char c in text)
        {
            if (c == '\n') lines++;
        }
        return FontHeight(fontName) * lines;
    }

    public static void PrintBarcode(string data, int symbology, int height, int width, int alignment, int textPosition)
    {
        _job.Write("[BARCODE " + data + "]\n");
    }

    /// <summary>
    /// Height in dots of one line of a device font: 24 (17 for font B) times the height
    /// multiplier, named as in "FontA12" (width 1, height 2) or "Korean1x2".
    /// </summary>
    static int FontHeight(string fontName)
    {
        int height = 24;
        if (string.IsNullOrEmpty(fontName))
        {
            return height;
        }
        if (fontName.Length == 7 && fontName.StartsWith("Font"))
        {
            height = fontName[4] == 'B' ? 17 : 24;
        }
        int multiplier;
        if (int.TryParse(fontName.Substring(fontName.Length - 1), out multiplier) && multiplier > 0)
        {
            height *= multiplier;
        }
        return height;
    }
}

public static class LKPrint
{
    const int LK_SUCCESS = 0;
    const int LK_FAIL = -1;

    [ThreadStatic] static Vendor.StandIn.PrintJobFile _threadJob;
    [ThreadStatic] static string _portName;

    static Vendor.StandIn.PrintJobFile _job => _threadJob ?? (_threadJob = new Vendor.StandIn.PrintJobFile());

    public static int OpenPort(string portName, int portType)
    {
        try
        {
            Directory.CreateDirectory(Vendor.StandIn.PrintJobFile.Folder);
            _portName = portName;
            return LK_SUCCESS;
        }
        catch (Exception)
        {
            return LK_FAIL;
        }
    }

    public static int PrintStart()
    {
        if (_portName == null)
        {
            return LK_FAIL;
        }
        _job.Open(_portName);
        return LK_SUCCESS;
    }

    public static int PrintText(string text, int alignment, int attribute, int textSize)
    {
        if (!_job.IsOpen)
        {
            return LK_FAIL;
        }
        _job.Write(text);
        return LK_SUCCESS;
    }

    public static int CutPaper()
    {
        if (!_job.IsOpen)
        {
            return LK_FAIL;
        }
        _job.Write("\n---------------- cut ----------------\n");
        return LK_SUCCESS;
    }

    public static int PrintStop()
    {
        _job.Close();
        return LK_SUCCESS;
    }

    public static int ClosePort()
    {
        _job.Close();
        _portName = null;
        return LK_SUCCESS;
    }
}
