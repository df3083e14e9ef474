// Stand-in for the multi-line caller ID ActiveX control (AxMULTICIDLib.AxMulticid, the AxImp
// wrapper of Multicid.ocx) that reads the USB CID boxes. The call file (see AxControlStandIn.cs)
// stands in for one box on slot 0: while the file exists the slot reports a box, and each call
// given through it is raised as CidMsgRx in the box's ASCII message form. No ring, hook or device
// event is raised.
using System;
using System.IO;
using Vendor.StandIn;

namespace AxMULTICIDLib
{
    public class _DMulticidEvents_CidMsgRxEvent
    {
        public short blockNum;
        public string cidMsg;

        public _DMulticidEvents_CidMsgRxEvent(short blockNum, string cidMsg)
        {
            this.blockNum = blockNum;
            this.cidMsg = cidMsg;
        }
    }

    public class _DMulticidEvents_displayDbgMessageEvent
    {
    }

    public class _DMulticidEvents_HookStateChangeEvent
    {
        public short block;
        public string hookState;

        public _DMulticidEvents_HookStateChangeEvent(short block, string hookState)
        {
            this.block = block;
            this.hookState = hookState;
        }
    }

    public class _DMulticidEvents_RingEventEvent
    {
        public short blockNum;
        public string strRing;

        public _DMulticidEvents_RingEventEvent(short blockNum, string strRing)
        {
            this.blockNum = blockNum;
            this.strRing = strRing;
        }
    }

    public delegate void _DMulticidEvents_CidMsgRxEventHandler(object sender, _DMulticidEvents_CidMsgRxEvent e);
    public delegate void _DMulticidEvents_displayDbgMessageEventHandler(object sender, _DMulticidEvents_displayDbgMessageEvent e);
    public delegate void _DMulticidEvents_HookStateChangeEventHandler(object sender, _DMulticidEvents_HookStateChangeEvent e);
    public delegate void _DMulticidEvents_RingEventEventHandler(object sender, _DMulticidEvents_RingEventEvent e);

    public class AxMulticid : AxControlStandIn
    {
        const int DIALER_NONE = 0x00;
        const int DIALER_BOX = 0x03;
        const short BOX_SLOT = 0;
        const char CID_CODE_ASCII = (char)0x02;

        public event _DMulticidEvents_CidMsgRxEventHandler CidMsgRx;
        public event _DMulticidEvents_displayDbgMessageEventHandler displayDbgMessage;
        public event _DMulticidEvents_HookStateChangeEventHandler HookStateChange;
        public event _DMulticidEvents_RingEventEventHandler RingEvent;
        public event EventHandler DeviceChange;

        /// <summary>
        /// The box starts reporting calls once the designer has set the control up.
        /// </summary>
        public override void EndInit()
        {
            WatchCalls((caller, callee) => CidMsgRx?.Invoke(this, new _DMulticidEvents_CidMsgRxEvent(0,
                string.Concat((char)('1' + BOX_SLOT), "Y", CID_CODE_ASCII, (char)caller.Length, caller))));
        }

        /// <summary>
        /// Dialer type of the box in a slot: the one box sits on slot 0 while the call file exists.
        /// </summary>
        public int GetDialerType(short slot)
        {
            return slot == BOX_SLOT && File.Exists(CallFile) ? DIALER_BOX : DIALER_NONE;
        }
    }
}
