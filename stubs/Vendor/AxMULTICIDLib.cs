// Stand-in for the multi-line caller ID ActiveX control (AxMULTICIDLib.AxMulticid, the AxImp
// wrapper of Multicid.ocx) that reads the USB CID boxes. No box is attached here: every dialer
// slot reports type 0 (empty) and no CID, ring, hook or device event is raised.
using System;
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

        public event _DMulticidEvents_CidMsgRxEventHandler CidMsgRx;
        public event _DMulticidEvents_displayDbgMessageEventHandler displayDbgMessage;
        public event _DMulticidEvents_HookStateChangeEventHandler HookStateChange;
        public event _DMulticidEvents_RingEventEventHandler RingEvent;
        public event EventHandler DeviceChange;

        /// <summary>
        /// Dialer type of the box in a slot; no box is attached to any slot here.
        /// </summary>
        public int GetDialerType(short slot)
        {
            return DIALER_NONE;
        }
    }
}
