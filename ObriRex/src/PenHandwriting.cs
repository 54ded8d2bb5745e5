using System;
using System.Collections.Generic;
using System.Threading;

namespace ObriRex
{
    /// <summary>
    /// Dot side of the pen SDK: decodes the 10-byte dot packets of the read loop into Dots,
    /// smooths them with Check when the pen type asks for it, and hands them to the callback on a
    /// thread of its own (real-time dots to onReceiveDot, offline dots to onReceiveOfflineData).
    /// Packet: [0] REALTIME_DOT_END or OFFLINE_DOT_END, [1] bits 0-1 DotType and bits 2-7 page,
    /// [2..3] x and [4..5] y (little-endian), [6] fx and [7] fy (hundredths), [8] force,
    /// [9] angle in 2-degree steps.
    /// </summary>
    public class PenHandwriting : GetPenMessage
    {
        protected bool CanExit;
        protected Thread gThread;
        protected Thread gDotThread;
        protected Thread HeartThread;
        protected List<Dot> SrcDotList = new List<Dot>();
        protected List<Dot> CheckList = new List<Dot>();

        private readonly Check DotCheck = new Check();
        private int DotCount;

        /// <summary>
        /// mode 1 = real-time packet, 2 = offline packet.
        /// </summary>
        protected void PreSplitData(byte[] packet, int mode)
        {
            if (packet == null || packet.Length < Define.DOT_PACKET_SIZE)
                return;
            int type = packet[1] & 0x03;
            if (type < (int)DotType.PEN_DOWN)
                return;
            int angle = (packet[9] * 2 + ANGLEOFFSET) % 360;
            Dot dot = new Dot(DotCount++, 0, 0, 0, packet[1] >> 2, DateDiff(DateTime.Now, ConvertLongToDateTime(0)) * 1000,
                packet[3] << 8 | packet[2], packet[5] << 8 | packet[4], packet[6], packet[7], packet[8], (DotType)type, 1, angle);

            List<Dot> dots;
            if (FilteringAlgorithm)
                dots = new List<Dot>(DotCheck.CheckDot(dot, ref SrcDotList, ref CheckList));
            else
                dots = new List<Dot> { dot };

            var queue = mode == 2 ? OfflineDot : CurrentDot;
            lock (queue.SyncRoot)
            {
                foreach (Dot d in dots)
                    queue.Add(d);
            }
        }

        /// <summary>
        /// Starts the thread that hands queued dots to the callback, once.
        /// </summary>
        protected void StartGetDotThread()
        {
            if (gDotThread != null)
                return;
            gDotThread = new Thread(() =>
            {
                while (!CanExit)
                {
                    Dot dot = Take(CurrentDot);
                    if (dot != null)
                    {
                        cb.onReceiveDot(dot, dot.count);
                        continue;
                    }
                    dot = Take(OfflineDot);
                    if (dot != null)
                    {
                        DownLoadDataIndex++;
                        cb.onReceiveOfflineData(dot, dot.count);
                        if (DownLoadDataCount > 0)
                            cb.DownloadOfflineDataRate(DownLoadDataIndex * 100f / DownLoadDataCount);
                        continue;
                    }
                    // PenToApp_EndOfTransferOfflineData left the end to be told once the queue
                    // is drained.
                    if (!OfflineSendFish)
                    {
                        OfflineSendFish = true;
                        cb.onEndOfDownloadOfflineData(true);
                    }
                    Thread.Sleep(5);
                }
            });
            gDotThread.Name = "PenDotThread";
            gDotThread.IsBackground = true;
            gDotThread.Start();
        }

        /// <summary>
        /// A pen on USB (T01) has no receiver to tell its state: its battery is asked every
        /// minute, which also shows it is still there.
        /// </summary>
        protected void StartHeartThread()
        {
            if (HeartThread != null)
                return;
            HeartThread = new Thread(() =>
            {
                while (!CanExit)
                {
                    Thread.Sleep(60 * 1000);
                    if (!CanExit)
                        GetBatteryPower();
                }
            });
            HeartThread.Name = "PenHeartThread";
            HeartThread.IsBackground = true;
            HeartThread.Start();
        }

        private static Dot Take(System.Collections.ArrayList queue)
        {
            lock (queue.SyncRoot)
            {
                if (queue.Count == 0)
                    return null;
                Dot dot = (Dot)queue[0];
                queue.RemoveAt(0);
                return dot;
            }
        }
    }
}
