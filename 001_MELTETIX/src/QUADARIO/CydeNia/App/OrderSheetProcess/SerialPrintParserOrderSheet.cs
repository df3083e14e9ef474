/*
 * Receives print data from a serial or virtual serial port, splits the byte stream into pages and
 * raises onReceivedOrderSheet with each page plus the parser's id and name. Each constructor calls
 * the base SerialPrintParser2 constructor and then the virtual initialize overload matching its
 * arguments, which creates the port, hooks the receive handler and subscribes the optional
 * callback. Receive handlers share inherited state across calls: bytes collect in mReceivedPage
 * until pageCut reports a page end, and a control byte arriving last in a read is held in
 * mContinueByte and prefixed to the next read. SerialPrintParserOrderSheetGeneral only forwards
 * constructors, while SerialPrintParserOrderSheetFabulaTechVSP swaps in an FTVSPCPort with its own
 * open, close and receive code.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;

using MELTETIX.ModooPos.App;
using Log = MELTETIX.ModooPos.App.common.Log;
using MELTETIX.Module.DeliveryAppOrderAnalysis.Printer;

namespace QUADARIO.CydeNia.App.OrderSheetProcess
{
    /// <summary>
    /// On the SerialPort path, pages are raised from SerialPort.DataReceived, which runs on a
    /// secondary thread, so subscribers must marshal any UI work themselves.
    /// </summary>
    public class SerialPrintParserOrderSheet : SerialPrintParser2
    {
        /// <summary>
        /// id and name are the values given to the constructor; receivedPage is a fresh array for
        /// each page, so a handler may keep it.
        /// </summary>
        public delegate void ReceivedOrderSheetEventHandler(string id, string name, byte[] receivedPage);
        /// <summary>
        /// Subscribers added directly here and the one passed to a constructor are all called for
        /// every completed page.
        /// </summary>
        public event ReceivedOrderSheetEventHandler onReceivedOrderSheet;

        /// <summary>
        /// Created by the base initialize overloads; it stays null in the FabulaTech subclass,
        /// whose overrides never create it.
        /// </summary>
        private SerialPort mSerialPort = null;

        /// <summary>
        /// Set once in the constructor and sent with every page, so one handler can tell several
        /// ports apart.
        /// </summary>
        protected string _id { get; private set; }
        protected string _name { get; private set; }

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <param name="portName"></param>
        /// <param name="baudRate"></param>
        /// <param name="parity"></param>
        /// <param name="dataBits"></param>
        /// <param name="stopBits"></param>
        /// <param name="receivedOrderSheetEventHandler"></param>
        public SerialPrintParserOrderSheet(string id, string name, string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits, ReceivedOrderSheetEventHandler receivedOrderSheetEventHandler = null)
            : base(portName, baudRate, parity, dataBits, stopBits)
        {
            // _id and _name are assigned before initialize; because initialize is virtual, a
            // subclass override runs at this point, before the subclass constructor body.
            _id = id;
            _name = name;

            initialize(portName, baudRate, parity, dataBits, stopBits, receivedOrderSheetEventHandler);
        }
        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <param name="portName"></param>
        /// <param name="baudRate"></param>
        /// <param name="parity"></param>
        /// <param name="dataBits"></param>
        /// <param name="receivedOrderSheetEventHandler"></param>
        public SerialPrintParserOrderSheet(string id, string name, string portName, int baudRate, Parity parity, int dataBits, ReceivedOrderSheetEventHandler receivedOrderSheetEventHandler = null)
            : base(portName, baudRate, parity, dataBits)
        {
            // Same order as the first constructor, using the overload without stopBits; the
            // SerialPort constructor used in initialize fills omitted settings with its defaults.
            _id = id;
            _name = name;

            initialize(portName, baudRate, parity, dataBits, receivedOrderSheetEventHandler);
        }
        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <param name="portName"></param>
        /// <param name="baudRate"></param>
        /// <param name="parity"></param>
        /// <param name="receivedOrderSheetEventHandler"></param>
        public SerialPrintParserOrderSheet(string id, string name, string portName, int baudRate, Parity parity, ReceivedOrderSheetEventHandler receivedOrderSheetEventHandler = null)
            : base(portName, baudRate, parity)
        {
            // Same order as the other constructors, passing only portName, baudRate and parity on.
            _id = id;
            _name = name;

            initialize(portName, baudRate, parity, receivedOrderSheetEventHandler);
        }
        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <param name="portName"></param>
        /// <param name="baudRate"></param>
        /// <param name="receivedOrderSheetEventHandler"></param>
        public SerialPrintParserOrderSheet(string id, string name, string portName, int baudRate, ReceivedOrderSheetEventHandler receivedOrderSheetEventHandler = null)
            : base(portName, baudRate)
        {
            // Same order as the other constructors, passing only portName and baudRate on.
            _id = id;
            _name = name;

            initialize(portName, baudRate, receivedOrderSheetEventHandler);
        }
        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <param name="portName"></param>
        /// <param name="receivedOrderSheetEventHandler"></param>
        public SerialPrintParserOrderSheet(string id, string name, string portName, ReceivedOrderSheetEventHandler receivedOrderSheetEventHandler = null)
            : base(portName)
        {
            // Same order as the other constructors, passing only portName on; every other setting
            // comes from SerialPort defaults.
            _id = id;
            _name = name;

            initialize(portName, receivedOrderSheetEventHandler);
        }
        /// <summary>
        /// virtual initialize
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="baudRate"></param>
        /// <param name="parity"></param>
        /// <param name="dataBits"></param>
        /// <param name="stopBits"></param>
        /// <param name="receivedOrderSheetEventHandler"></param>
        protected virtual void initialize(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits, ReceivedOrderSheetEventHandler receivedOrderSheetEventHandler = null)
        {
            // The port is created closed here, which matters because ReadBufferSize can only be
            // set before Open; DataReceivedByList later sizes its array from this value.
            mSerialPort = new SerialPort(portName, baudRate, parity, dataBits, stopBits);

            if (mSerialPort != null)
            {
                mSerialPort.ReadBufferSize = mSerialPortReadBufferSize;
                // Every initialize overload wires DataReceivedByList, so page splitting is the
                // same whatever settings the constructor received.
                mSerialPort.DataReceived += new SerialDataReceivedEventHandler(DataReceivedByList);
                // Subscribing here puts the constructor's handler in place before the caller can
                // open the port; more handlers can still be added through the event.
                if (receivedOrderSheetEventHandler != null) { onReceivedOrderSheet += new ReceivedOrderSheetEventHandler(receivedOrderSheetEventHandler); }
            }
        }
        /// <summary>
        /// virtual initialize
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="baudRate"></param>
        /// <param name="parity"></param>
        /// <param name="dataBits"></param>
        /// <param name="receivedOrderSheetEventHandler"></param>
        protected virtual void initialize(string portName, int baudRate, Parity parity, int dataBits, ReceivedOrderSheetEventHandler receivedOrderSheetEventHandler = null)
        {
            // Same steps as the stopBits overload, building the SerialPort without a stop-bits
            // setting.
            mSerialPort = new SerialPort(portName, baudRate, parity, dataBits);

            if (mSerialPort != null)
            {
                mSerialPort.ReadBufferSize = mSerialPortReadBufferSize;
                mSerialPort.DataReceived += new SerialDataReceivedEventHandler(DataReceivedByList);
                if (receivedOrderSheetEventHandler != null) { onReceivedOrderSheet += new ReceivedOrderSheetEventHandler(receivedOrderSheetEventHandler); }
            }
        }
        /// <summary>
        /// virtual initialize
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="baudRate"></param>
        /// <param name="parity"></param>
        /// <param name="receivedOrderSheetEventHandler"></param>
        protected virtual void initialize(string portName, int baudRate, Parity parity, ReceivedOrderSheetEventHandler receivedOrderSheetEventHandler = null)
        {
            // Same steps as the stopBits overload, with parity as the last explicit setting.
            mSerialPort = new SerialPort(portName, baudRate, parity);

            if (mSerialPort != null)
            {
                mSerialPort.ReadBufferSize = mSerialPortReadBufferSize;
                mSerialPort.DataReceived += new SerialDataReceivedEventHandler(DataReceivedByList);
                if (receivedOrderSheetEventHandler != null) { onReceivedOrderSheet += new ReceivedOrderSheetEventHandler(receivedOrderSheetEventHandler); }
            }
        }
        /// <summary>
        /// virtual initialize
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="baudRate"></param>
        /// <param name="receivedOrderSheetEventHandler"></param>
        protected virtual void initialize(string portName, int baudRate, ReceivedOrderSheetEventHandler receivedOrderSheetEventHandler = null)
        {
            // Same steps as the stopBits overload, with only name and baud rate given.
            mSerialPort = new SerialPort(portName, baudRate);

            if (mSerialPort != null)
            {
                mSerialPort.ReadBufferSize = mSerialPortReadBufferSize;
                mSerialPort.DataReceived += new SerialDataReceivedEventHandler(DataReceivedByList);
                if (receivedOrderSheetEventHandler != null) { onReceivedOrderSheet += new ReceivedOrderSheetEventHandler(receivedOrderSheetEventHandler); }
            }
        }
        /// <summary>
        /// virtual initialize
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="receivedOrderSheetEventHandler"></param>
        protected virtual void initialize(string portName, ReceivedOrderSheetEventHandler receivedOrderSheetEventHandler = null)
        {
            // Same steps as the stopBits overload, with only the port name given.
            mSerialPort = new SerialPort(portName);

            if (mSerialPort != null)
            {
                mSerialPort.ReadBufferSize = mSerialPortReadBufferSize;
                mSerialPort.DataReceived += new SerialDataReceivedEventHandler(DataReceivedByList);
                if (receivedOrderSheetEventHandler != null) { onReceivedOrderSheet += new ReceivedOrderSheetEventHandler(receivedOrderSheetEventHandler); }
            }
        }
        /// <summary>
        /// callReceivedOrderSheet
        /// </summary>
        /// <param name="receivedPage"></param>
        protected void callReceivedOrderSheet(byte[] receivedPage)
        {
            // With no subscriber the page is simply dropped; nothing queues it for a later
            // handler.
            if (onReceivedOrderSheet != null)
            {
                // Runs the handlers synchronously, so a slow handler delays scanning of the rest
                // of the current read.
                onReceivedOrderSheet(_id, _name, receivedPage);
            }
        }
        /// <summary>
        /// Open serial port
        /// </summary>
        public override int open()
        {
            try
            {
                // Returns 1 without restarting the receive pump if the port is already open; 0
                // means it was opened now.
                if (mSerialPort.IsOpen == true) { return 1; }
                mSerialPort.Open();
                // startReceivePumpOnMono receives the port only after Open has succeeded.
                startReceivePumpOnMono(mSerialPort);
                return 0;
            }
            catch (Exception ex)
            {
                // Any exception, including a failed Open, is logged by message and reported as
                // -99.
                Log.Error(ex.Message);
                return -99;
            }
        }        
        /// <summary>
        /// Close serial port
        /// </summary>
        public override int close()
        {
            try
            {
                // Returns 0 whether or not the port was open, so repeated calls are harmless.
                if (mSerialPort.IsOpen == true)
                {
                    mSerialPort.Close();
                }
                return 0;
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
                return -99;
            }
        }
        /// <summary>
        /// Dispose serial port
        /// </summary>
        protected override void doDispose()
        {
            // close logs and returns -99 on failure instead of throwing, so Dispose below still
            // runs.
            close();

            if (mSerialPort != null)
                mSerialPort.Dispose();
        }
        /// <summary>
        /// 데이터 수신 시
        /// </summary>
        public void DataReceivedByList(object sender, SerialDataReceivedEventArgs e)
        {
            // The outer try logs failures of Read itself; the inner try below logs failures while
            // scanning the bytes.
            try
            {
                // Each event reads at most one buffer's worth; anything beyond that stays queued
                // in the port for a later read.
                int siReadBufferSiz = mSerialPort.ReadBufferSize;
                int siStartPoint = 0;

                byte[] lreadBuffer = new byte[siReadBufferSiz];

                // A control byte held from the previous read goes to index 0 and the read starts
                // at index 1, so pageCut sees it next to the bytes that follow. Example: the last
                // read ended with ESC, so this buffer becomes ESC followed by the new bytes and
                // its size grows by one.
                if (isContinueByte)
                {
                    siReadBufferSiz++;

                    System.Array.Resize(ref lreadBuffer, siReadBufferSiz);
                    lreadBuffer[0] = mContinueByte;
                    siStartPoint = 1;
                    isContinueByte = false;
                    // Clearing the carry here means a byte is carried across at most one event
                    // boundary.
                    mContinueByte = 0;
                }

                // 데이터 Read
                int readCountSize = mSerialPort.Read(lreadBuffer, siStartPoint, siReadBufferSiz - siStartPoint);
                // Read was asked for siReadBufferSiz - siStartPoint bytes, so with a carried byte
                // the array holds exactly one slot more than Read may fill.
                int totalReadCountSize = readCountSize + siStartPoint;

                try
                {
                    if (0 < totalReadCountSize)
                    {
                        // i is also advanced inside the body when a page is cut, skipping the
                        // bytes already copied into that page.
                        for (int i = 0; i < totalReadCountSize; i++)
                        {
                            byte b = lreadBuffer[i];

                            // Only these four control bytes can end a page; every other byte is
                            // appended to the current page unchanged.
                            if (b == ESC || b == FS || b == GS || b == DLE)
                            {
                                // A control byte needs at least one following byte in this buffer
                                // before pageCut is consulted; in last position it is held back
                                // instead.
                                if (i + 1 < totalReadCountSize)
                                {
                                    // Appended before pageCut is called, so the control byte stays
                                    // in the page whether or not it ends one.
                                    mReceivedPage.Add(b);

                                    // The code treats a positive return as the length of the
                                    // page-ending sequence counting the control byte itself; zero
                                    // or less leaves the byte as ordinary page data.
                                    int jumpCount = pageCut(lreadBuffer, i);

                                    if (0 < jumpCount)
                                    {
                                        // Worked example: a control byte at index 4 with jumpCount
                                        // 3 appends indices 5 and 6, emits the page ending at 6,
                                        // and the for loop resumes at 7.
                                        for (int j = 1; j < jumpCount; j++)
                                        {
                                            i++;
                                            mReceivedPage.Add(lreadBuffer[i]);
                                        }
                                        // ToArray hands the handler its own copy. If a handler
                                        // throws, the inner catch logs it, the reset below is
                                        // skipped and the rest of this read is not scanned.
                                        byte[] receivedPage = mReceivedPage.ToArray();
                                        callReceivedOrderSheet(receivedPage);
                                        // A new list starts the next page; bytes after the cut in
                                        // this same read go into it.
                                        mReceivedPage = new List<byte>();
                                    }
                                }
                                else
                                {
                                    // Not added to mReceivedPage now; the carry code at the top
                                    // puts it back at index 0 of the next read.
                                    isContinueByte = true;
                                    mContinueByte = b;
                                }
                            }
                            else
                            {
                                mReceivedPage.Add(b);
                            }
                        }
                    }

              
                }
                catch (Exception ex)
                {
                    // Logs the full exception text; the partly built page stays in mReceivedPage
                    // and the next event keeps appending to it.
                    Log.Error(ex.ToString());
                }
            }
            catch (Exception ex)
            {
                // Covers failures of Read, such as reading from a port that is no longer open.
                Log.Error(ex.ToString());
            }
        }
    }

    /// <summary>
    /// Adds no behaviour: every constructor forwards to SerialPrintParserOrderSheet, so it uses
    /// SerialPort and DataReceivedByList.
    /// </summary>
    public class SerialPrintParserOrderSheetGeneral : SerialPrintParserOrderSheet
    {
        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <param name="portName"></param>
        /// <param name="baudRate"></param>
        /// <param name="parity"></param>
        /// <param name="dataBits"></param>
        /// <param name="stopBits"></param>
        /// <param name="receivedOrderSheetEventHandler"></param>
        public SerialPrintParserOrderSheetGeneral(string id, string name, string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits, ReceivedOrderSheetEventHandler receivedOrderSheetEventHandler = null)
            : base(id, name, portName, baudRate, parity, dataBits, stopBits, receivedOrderSheetEventHandler)
        {
        }
        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <param name="portName"></param>
        /// <param name="baudRate"></param>
        /// <param name="parity"></param>
        /// <param name="dataBits"></param>
        /// <param name="receivedOrderSheetEventHandler"></param>
        public SerialPrintParserOrderSheetGeneral(string id, string name, string portName, int baudRate, Parity parity, int dataBits, ReceivedOrderSheetEventHandler receivedOrderSheetEventHandler = null)
            : base(id, name, portName, baudRate, parity, dataBits, receivedOrderSheetEventHandler)
        {
        }
        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <param name="portName"></param>
        /// <param name="baudRate"></param>
        /// <param name="parity"></param>
        /// <param name="receivedOrderSheetEventHandler"></param>
        public SerialPrintParserOrderSheetGeneral(string id, string name, string portName, int baudRate, Parity parity, ReceivedOrderSheetEventHandler receivedOrderSheetEventHandler = null)
            : base(id, name, portName, baudRate, parity, receivedOrderSheetEventHandler)
        {
        }
        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <param name="portName"></param>
        /// <param name="baudRate"></param>
        /// <param name="receivedOrderSheetEventHandler"></param>
        public SerialPrintParserOrderSheetGeneral(string id, string name, string portName, int baudRate, ReceivedOrderSheetEventHandler receivedOrderSheetEventHandler = null)
            : base(id, name, portName, baudRate, receivedOrderSheetEventHandler)
        {
        }
        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <param name="portName"></param>
        /// <param name="receivedOrderSheetEventHandler"></param>
        public SerialPrintParserOrderSheetGeneral(string id, string name, string portName, ReceivedOrderSheetEventHandler receivedOrderSheetEventHandler = null)
            : base(id, name, portName, receivedOrderSheetEventHandler)
        {
        }
    }


    /// <summary>
    /// Replaces the SerialPort with a FabulaTech FTVSPCPort: the initialize overrides build that
    /// port instead, so mSerialPort stays null and open, close and doDispose are overridden to use
    /// _ftvspcCPort.
    /// </summary>
    public class SerialPrintParserOrderSheetFabulaTechVSP : SerialPrintParserOrderSheet
    {
        /// <summary>
        /// The = null initializer runs before the base constructor, and the base constructor then
        /// calls the initialize override that assigns this field, so the assignment survives. Code
        /// added to these constructor bodies runs only after initialize.
        /// </summary>
        FabulaTech.VSPC.FTVSPCPort _ftvspcCPort = null;

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <param name="portName"></param>
        /// <param name="baudRate"></param>
        /// <param name="parity"></param>
        /// <param name="dataBits"></param>
        /// <param name="stopBits"></param>
        /// <param name="receivedOrderSheetEventHandler"></param>
        public SerialPrintParserOrderSheetFabulaTechVSP(string id, string name, string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits, ReceivedOrderSheetEventHandler receivedOrderSheetEventHandler = null)
            : base(id, name, portName, baudRate, parity, dataBits, stopBits, receivedOrderSheetEventHandler)
        {
        }
        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <param name="portName"></param>
        /// <param name="baudRate"></param>
        /// <param name="parity"></param>
        /// <param name="dataBits"></param>
        /// <param name="receivedOrderSheetEventHandler"></param>
        public SerialPrintParserOrderSheetFabulaTechVSP(string id, string name, string portName, int baudRate, Parity parity, int dataBits, ReceivedOrderSheetEventHandler receivedOrderSheetEventHandler = null)
            : base(id, name, portName, baudRate, parity, dataBits, receivedOrderSheetEventHandler)
        {
        }
        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <param name="portName"></param>
        /// <param name="baudRate"></param>
        /// <param name="parity"></param>
        /// <param name="receivedOrderSheetEventHandler"></param>
        public SerialPrintParserOrderSheetFabulaTechVSP(string id, string name, string portName, int baudRate, Parity parity, ReceivedOrderSheetEventHandler receivedOrderSheetEventHandler = null)
            : base(id, name, portName, baudRate, parity, receivedOrderSheetEventHandler)
        {
        }
        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <param name="portName"></param>
        /// <param name="baudRate"></param>
        /// <param name="receivedOrderSheetEventHandler"></param>
        public SerialPrintParserOrderSheetFabulaTechVSP(string id, string name, string portName, int baudRate, ReceivedOrderSheetEventHandler receivedOrderSheetEventHandler = null)
            : base(id, name, portName, baudRate, receivedOrderSheetEventHandler)
        {
        }
        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <param name="portName"></param>
        /// <param name="receivedOrderSheetEventHandler"></param>
        public SerialPrintParserOrderSheetFabulaTechVSP(string id, string name, string portName, ReceivedOrderSheetEventHandler receivedOrderSheetEventHandler = null)
            : base(id, name, portName, receivedOrderSheetEventHandler)
        {
        }

        /// <summary>
        /// Sets each listed flag property to false and clears PortName, hooks OnRxChar, then
        /// assigns portName and subscribes the optional handler.
        /// </summary>
        protected override void initialize(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits, ReceivedOrderSheetEventHandler receivedOrderSheetEventHandler = null)
        {
            _ftvspcCPort = new FabulaTech.VSPC.FTVSPCPort();

            _ftvspcCPort.BitrateEmulation = false;
            _ftvspcCPort.Break = false;
            _ftvspcCPort.Cts = false;
            _ftvspcCPort.Dcd = false;
            _ftvspcCPort.Dsr = false;
            _ftvspcCPort.Framing = false;
            _ftvspcCPort.Overrun = false;
            _ftvspcCPort.Parity = false;
            _ftvspcCPort.Permanent = false;
            _ftvspcCPort.PortName = "";
            _ftvspcCPort.QueryOpen = false;
            _ftvspcCPort.Ring = false;

            // All receiving for this class goes through ftvspcCPort_OnRxChar, which reproduces the
            // page splitting of DataReceivedByList.
            _ftvspcCPort.OnRxChar += new FabulaTech.VSPC.FTVSPCPort._ONRXCHAR(ftvspcCPort_OnRxChar);

            _ftvspcCPort.PortName = portName;

            // Same subscription as the base overloads, so the handler is in place before open is
            // called.
            if (receivedOrderSheetEventHandler != null) { onReceivedOrderSheet += new ReceivedOrderSheetEventHandler(receivedOrderSheetEventHandler); }
        }

        /// <summary>
        /// Same steps as the stopBits override.
        /// </summary>
        protected override void initialize(string portName, int baudRate, Parity parity, int dataBits, ReceivedOrderSheetEventHandler receivedOrderSheetEventHandler = null)
        {
            _ftvspcCPort = new FabulaTech.VSPC.FTVSPCPort();

            _ftvspcCPort.BitrateEmulation = false;
            _ftvspcCPort.Break = false;
            _ftvspcCPort.Cts = false;
            _ftvspcCPort.Dcd = false;
            _ftvspcCPort.Dsr = false;
            _ftvspcCPort.Framing = false;
            _ftvspcCPort.Overrun = false;
            _ftvspcCPort.Parity = false;
            _ftvspcCPort.Permanent = false;
            _ftvspcCPort.PortName = "";
            _ftvspcCPort.QueryOpen = false;
            _ftvspcCPort.Ring = false;

            _ftvspcCPort.OnRxChar += new FabulaTech.VSPC.FTVSPCPort._ONRXCHAR(ftvspcCPort_OnRxChar);

            _ftvspcCPort.PortName = portName;

            if (receivedOrderSheetEventHandler != null) { onReceivedOrderSheet += new ReceivedOrderSheetEventHandler(receivedOrderSheetEventHandler); }
        }

        /// <summary>
        /// Same steps as the stopBits override.
        /// </summary>
        protected override void initialize(string portName, int baudRate, Parity parity, ReceivedOrderSheetEventHandler receivedOrderSheetEventHandler = null)
        {
            _ftvspcCPort = new FabulaTech.VSPC.FTVSPCPort();

            _ftvspcCPort.BitrateEmulation = false;
            _ftvspcCPort.Break = false;
            _ftvspcCPort.Cts = false;
            _ftvspcCPort.Dcd = false;
            _ftvspcCPort.Dsr = false;
            _ftvspcCPort.Framing = false;
            _ftvspcCPort.Overrun = false;
            _ftvspcCPort.Parity = false;
            _ftvspcCPort.Permanent = false;
            _ftvspcCPort.PortName = "";
            _ftvspcCPort.QueryOpen = false;
            _ftvspcCPort.Ring = false;

            _ftvspcCPort.OnRxChar += new FabulaTech.VSPC.FTVSPCPort._ONRXCHAR(ftvspcCPort_OnRxChar);

            _ftvspcCPort.PortName = portName;

            if (receivedOrderSheetEventHandler != null) { onReceivedOrderSheet += new ReceivedOrderSheetEventHandler(receivedOrderSheetEventHandler); }
        }

        /// <summary>
        /// Same steps as the stopBits override.
        /// </summary>
        protected override void initialize(string portName, int baudRate, ReceivedOrderSheetEventHandler receivedOrderSheetEventHandler = null)
        {
            _ftvspcCPort = new FabulaTech.VSPC.FTVSPCPort();

            _ftvspcCPort.BitrateEmulation = false;
            _ftvspcCPort.Break = false;
            _ftvspcCPort.Cts = false;
            _ftvspcCPort.Dcd = false;
            _ftvspcCPort.Dsr = false;
            _ftvspcCPort.Framing = false;
            _ftvspcCPort.Overrun = false;
            _ftvspcCPort.Parity = false;
            _ftvspcCPort.Permanent = false;
            _ftvspcCPort.PortName = "";
            _ftvspcCPort.QueryOpen = false;
            _ftvspcCPort.Ring = false;

            _ftvspcCPort.OnRxChar += new FabulaTech.VSPC.FTVSPCPort._ONRXCHAR(ftvspcCPort_OnRxChar);

            _ftvspcCPort.PortName = portName;

            if (receivedOrderSheetEventHandler != null) { onReceivedOrderSheet += new ReceivedOrderSheetEventHandler(receivedOrderSheetEventHandler); }
        }

        /// <summary>
        /// Same steps as the stopBits override.
        /// </summary>
        protected override void initialize(string portName, ReceivedOrderSheetEventHandler receivedOrderSheetEventHandler = null)
        {
            _ftvspcCPort = new FabulaTech.VSPC.FTVSPCPort();

            _ftvspcCPort.BitrateEmulation = false;
            _ftvspcCPort.Break = false;
            _ftvspcCPort.Cts = false;
            _ftvspcCPort.Dcd = false;
            _ftvspcCPort.Dsr = false;
            _ftvspcCPort.Framing = false;
            _ftvspcCPort.Overrun = false;
            _ftvspcCPort.Parity = false;
            _ftvspcCPort.Permanent = false;
            _ftvspcCPort.PortName = "";
            _ftvspcCPort.QueryOpen = false;
            _ftvspcCPort.Ring = false;

            _ftvspcCPort.OnRxChar += new FabulaTech.VSPC.FTVSPCPort._ONRXCHAR(ftvspcCPort_OnRxChar);

            _ftvspcCPort.PortName = portName;

            if (receivedOrderSheetEventHandler != null) { onReceivedOrderSheet += new ReceivedOrderSheetEventHandler(receivedOrderSheetEventHandler); }
        }

        /// <summary>
        /// Open serial port
        /// </summary>
        public override int open()
        {
            try
            {
                // Returns 0 once Attach completes and -99 with the message logged if it throws;
                // unlike the SerialPort version it never returns 1.
                _ftvspcCPort.Attach();
                return 0;
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
                return -99;
            }
        }
        /// <summary>
        /// Close serial port
        /// </summary>
        public override int close()
        {
            try
            {
                // Returns 0 once Detach completes and -99 with the message logged if it throws.
                _ftvspcCPort.Detach();
                return 0;
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
                return -99;
            }
        }
        /// <summary>
        /// Dispose serial port
        /// </summary>
        protected override void doDispose()
        {
            // Disposal here consists of close(), which detaches the port.
            close();
        }
        /// <summary>
        /// 데이터 수신 시
        /// </summary>
        private void ftvspcCPort_OnRxChar()
        {
            // Returns at once if an event arrives before initialize has assigned the port.
            if (_ftvspcCPort == null) { return; }

            try
            {
                // Starts from the base buffer size, but the array is grown below when more bytes
                // are queued, so one event can take the whole queue, unlike DataReceivedByList.
                int siReadBufferSiz = mSerialPortReadBufferSize;
                int siStartPoint = 0;

                byte[] lreadBuffer = new byte[siReadBufferSiz];

                // Same carry handling as DataReceivedByList: a control byte held from the last
                // event goes to index 0 and new bytes are copied in from index 1.
                if (isContinueByte)
                {
                    siReadBufferSiz++;

                    System.Array.Resize(ref lreadBuffer, siReadBufferSiz);
                    lreadBuffer[0] = mContinueByte;
                    siStartPoint = 1;
                    isContinueByte = false;
                    mContinueByte = 0;
                }

                // Reads the number of queued bytes, then reads that many in one call. The loop
                // length uses ReadArray's return value, not this count.
                uint readBufferSize = _ftvspcCPort.InQueueBytes;

                // ReadArray takes the buffer by ref, so it may replace the array; rxBuffer is
                // read only after this call and copied in after any carried byte.
                byte[] rxBuffer = new byte[readBufferSize];
                int readCountSize = (int)_ftvspcCPort.ReadArray(ref rxBuffer, readBufferSize);
                // Example: with a base size of 1024, a carried byte and 1500 bytes read, the array
                // grows to 1501 so the copy fits; smaller reads leave it unchanged.
                if (lreadBuffer.Length < readCountSize + siStartPoint) { System.Array.Resize(ref lreadBuffer, readCountSize + siStartPoint); }
                System.Array.Copy(rxBuffer, 0, lreadBuffer, siStartPoint, readCountSize);
                // Counts the carried control byte together with the newly read bytes; an empty
                // read with no carried byte skips the loop.
                int totalReadCountSize = readCountSize + siStartPoint;

                try
                {
                    if (0 < totalReadCountSize)
                    {
                        // The scan below matches DataReceivedByList: ordinary bytes are appended,
                        // a control byte with a following byte is appended and offered to pageCut,
                        // a positive count copies the rest of the sequence and emits the page, and
                        // a control byte in last position is carried to the next event.
                        for (int i = 0; i < totalReadCountSize; i++)
                        {
                            byte b = lreadBuffer[i];

                            if (b == ESC || b == FS || b == GS || b == DLE)
                            {
                                if (i + 1 < totalReadCountSize)
                                {
                                    mReceivedPage.Add(b);

                                    // Given the grown buffer, pageCut here can look at sequences
                                    // longer than the base buffer size.
                                    int jumpCount = pageCut(lreadBuffer, i);

                                    if (0 < jumpCount)
                                    {
                                        for (int j = 1; j < jumpCount; j++)
                                        {
                                            i++;
                                            mReceivedPage.Add(lreadBuffer[i]);
                                        }
                                        // As in DataReceivedByList, a throwing handler leaves
                                        // mReceivedPage unreset and stops the scan of this read.
                                        byte[] receivedPage = mReceivedPage.ToArray();
                                        callReceivedOrderSheet(receivedPage);
                                        mReceivedPage = new List<byte>();
                                    }
                                }
                                else
                                {
                                    isContinueByte = true;
                                    mContinueByte = b;
                                }
                            }
                            else
                            {
                                mReceivedPage.Add(b);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Only the message is logged here, not the full exception text written by
                    // DataReceivedByList.
                    Log.Error(ex.Message);
                }
            }
            catch (Exception ex)
            {
                // Covers failures of InQueueBytes, ReadArray and the copy, with the message logged
                // in the same way.
                Log.Error(ex.Message);
            }
        }
    }
}
