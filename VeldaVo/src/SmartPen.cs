/*
 * Connects to a smart pen through the PenEvents singleton and turns its callbacks into events.
 * Open creates the singleton on a worker task, then subscribes the handlers once and asks for the
 * HID status, blocking until this is done. Property replies form a chain in which each handled
 * reply requests the next item: HID status, connection status, name, MAC address, battery, then
 * Pen.SendData. The End reply publishes the collected PenProperty singleton. Dot callbacks become
 * DotData on SendDotData, and Close unsubscribes and cancels the periodic name poll.
 */
using VeldaVo.SmartPenHelper;
using VeldaVo.VideoHelper;
using DalbedexUtility;
using System;
using System.Threading;
using System.Threading.Tasks;
using ObriRex;

namespace VeldaVo
{
    public class SmartPen : MachineBase
    {
        public event Action<DotData> SendDotData;
        public event Action<PenProperty> SendPenPropertyData;
        public event Action<bool> ConnectChange;

        PenEvents Pen { get; set; }

        /// <summary>
        /// Keeps RegisterAction from subscribing twice across repeated Open calls; Close clears it.
        /// </summary>
        bool IsRegisterAction { get; set; }

        Task TaskGetPenPrpperty;

        CancellationTokenSource TokenSource;

        ManualResetEvent ResetEvent { get; set; } = new ManualResetEvent(true);

        public SmartPen()
        {

        }

        public int Open() => Open(string.Empty);

        /// <summary>
        /// devname is not read, and 0 is returned whenever the call completes. An exception in the
        /// continuation, including a null Pen after a faulted first task, surfaces as an
        /// AggregateException from WaitAll.
        /// </summary>
        public override int Open(string devname)
        {
            ObleFen.Logger.MachineInfoLog("Smart Pen Open");
            var pentask = Task.Factory.StartNew(() =>
            {
                Pen = PenEvents.Instance;
            });

            int returnVal = 0;
            var contTask = pentask.ContinueWith((r) =>
            {
                RegisterAction();
                Pen.Manager.ReqHIDStatus();
                returnVal = 0;
            });

            Task.WaitAll(contTask);


            return returnVal;
        }

        /// <summary>
        /// Forwards raw touch coordinates as a Draw action without PenHelper mapping; exceptions
        /// are logged and swallowed.
        /// </summary>
        public void ReceiveDotData(TouchModel touchModel)
        {
            try
            {
                ObleFen.Logger.MachineDebugLog(string.Format("TouchModel:{0} ", touchModel.PointDevice)
                    + string.Format("X:{0} Y:{1} ", touchModel.PointX, touchModel.PointY)
                    + string.Format("TouchModel.IsMouseDown:{0}", touchModel.IsMouseDown));
                DotStruct dotstruct = new DotStruct(touchModel);
                PointD pd = new PointD(touchModel.PointX, touchModel.PointY);
                DotData dd = new DotData()
                {
                    PT = pd,
                    PenAction = E_PEN_ACTION.Draw,
                    MouseAction = dotstruct.PenType,
                    Data = dotstruct
                };
                SendDotData?.Invoke(dd);
            }
            catch (Exception ex)
            {
                ObleFen.Logger.MachineDebugLog("SmartPen.ReceiveDotData():" + ex.Message);
                ObleFen.Logger.MachineDebugLog("SmartPen.ReceiveDotData():" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Joins each whole coordinate with its fraction by dividing FloatX and FloatY by 100, e.g.
        /// X 12 and FloatX 34 give 12.34. PenHelper then classifies the page position and may
        /// adjust both values before an angle-dependent offset is subtracted.
        /// </summary>
        public void ReceiveDotData(Dot dot, int count)
        {

            DotStruct dotstruct = new DotStruct(dot);
            double jx = dotstruct.X + dotstruct.FloatX / 100f;
            double jy = dotstruct.Y + dotstruct.FloatY / 100f;

            E_PEN_ACTION pType = PenHelper.Instance.GetPenAction(dotstruct.PageId, ref jx, ref jy);
            // touchX is subtracted from jy and touchY from jx. At angle 0, touchX ≈ 0.0854 and
            // touchY ≈ -1.3174, so jx grows by about 1.3174 and jy shrinks by about 0.0854.
            double touchX = 0.08541645279075538 + 1.055 * Math.Sin(Math.PI / 180.0 * dot.angle);
            double touchY = -0.26243987445087813 - 1.055 * Math.Cos(Math.PI / 180.0 * dot.angle);
            jx -= touchY;
            jy -= touchX;
            PointD pd = new PointD(jx, jy);
            DotData dd = new DotData()
            {
                PT = pd,
                PenAction = pType,
                MouseAction = dotstruct.PenType,
                Data = dotstruct
            };

            // Dots classified as Fail or Ribbon are dropped without raising SendDotData.
            if (pType == E_PEN_ACTION.Fail || pType == E_PEN_ACTION.Ribbon)
                return;

            SendDotData?.Invoke(dd);
        }

        /// <summary>
        /// Only SetName is handled, using obj.ToString(); Pen must already be set by Open.
        /// </summary>
        public void ReceiveData(SendDataEnum code, object obj)
        {
            if (code == SendDataEnum.SetName)
            {
                Pen.Manager.SetPenLocalName(obj.ToString());
            }
        }

        public override void ReciveData(object sender)
        {

        }

        /// <summary>
        /// Does nothing if Open never created Pen. The poll loop sees the cancellation only at its
        /// next check, which can come up to two minutes later because it sleeps in between.
        /// IsConnect is cleared only when a poll task existed.
        /// </summary>
        public override void Close()
        {
            if (Pen == null) return;
            Pen.ReceivePenProperty -= ReceivePenProperty;
            Pen.ReceiveData -= ReceiveDotData;
            IsRegisterAction = false;

            if (TokenSource != null)
            {
                TokenSource.Cancel();
            }
            if (TaskGetPenPrpperty != null)
            {
                TaskGetPenPrpperty = null;
                IsConnect = false;
            }

        }

        private void RegisterAction()
        {
            if (!IsRegisterAction)
            {
                Pen.ReceivePenProperty += ReceivePenProperty;
                Pen.ReceiveData += ReceiveDotData;
                IsRegisterAction = true;
            }
        }

        private void ReceivePenProperty(PenPropertyEnum key, string val)
        {
            switch (key)
            {
                case PenPropertyEnum.Name:
                    PenProperty.Instance.Name = val;
                    Pen.Manager.GetMacAddress();
                    break;
                case PenPropertyEnum.MacAdress:
                    PenProperty.Instance.MacAdress = val;
                    Pen.Manager.GetBatteryPower();
                    break;
                case PenPropertyEnum.BatteryValue:
                    PenProperty.Instance.BatteryValue = val;
                    Pen.SendData();
                    break;
                case PenPropertyEnum.ConnectHID:
                {
                    ObleFen.Logger.MachineInfoLog("HID status " + val);
                    // bool.Parse accepts only "True" or "False" (any case); other text throws
                    // FormatException out of this handler.
                    PenProperty.Instance.ConnectHID = bool.Parse(val);
                    Pen.Manager.ReqConnectionStatus();
                }
                break;
                case PenPropertyEnum.ConnectSmartPen:
                    {
                        ObleFen.Logger.MachineInfoLog("Smart Pen status " + val);
                        PenProperty.Instance.ConnectSmartPen = bool.Parse(val);
                        IsConnect = PenProperty.Instance.ConnectSmartPen;
                        ConnectChange?.Invoke(bool.Parse(val));
                        if (IsConnect)
                        {
                            Pen.Manager.GetPenLocalName();
                        }

                        // Starts the name poll only when none exists; after Close clears the
                        // field, the next connection reply starts a new one.
                        if (TaskGetPenPrpperty == null)
                        {
                            var tokenSource = new CancellationTokenSource();
                            TokenSource = tokenSource;
                            TaskGetPenPrpperty = Task.Factory
                                .StartNew(() =>
                                {
                                    // The loop checks the captured tokenSource, the same object
                                    // stored in TokenSource, so cancelling it in Close ends this
                                    // loop.
                                    while (true)
                                    {
                                        if (tokenSource.IsCancellationRequested) break;
                                        Pen.Manager.GetPenLocalName();
                                        Thread.Sleep(2 * 60 * 1000);
                                    }

                                }, tokenSource.Token, TaskCreationOptions.LongRunning, TaskScheduler.Default);
                        }
                    }
                    break;
                case PenPropertyEnum.End:
                    SendPenPropertyData?.Invoke(PenProperty.Instance);
                    break;
            }
        }
    }
}
