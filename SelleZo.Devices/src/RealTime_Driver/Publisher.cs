/*
 * Shares one process-wide publisher whose event relays each attendance record passed to
 * OnRealTimeDataReceived to the event's subscribers.
 */
using ServiceShared.DeviceConcepts;
using System;

namespace SelleZo.Devices.RealTime_Driver
{
    public class Publisher
    {
        static Publisher _instance = null;

        Publisher() { }

        public static Publisher Instance
        {
            get
            {
                if (_instance is null)
                {
                    // Racing threads may each build a Publisher, but only the first one stored is
                    // kept and returned.
                    System.Threading.Interlocked.CompareExchange(ref _instance, new Publisher(), null);
                }
                return _instance;
            }
        }

        public event Action<DtoDeviceAttendanceRecord> RealTimeDataReceived;

        public virtual void OnRealTimeDataReceived(DtoDeviceAttendanceRecord obj)
        {
            // The local copy keeps a concurrent unsubscribe from nulling the handler between the
            // check and the call.
            var handler = RealTimeDataReceived;
            if (handler is null) return;
            handler(obj);
        }
    }
}
