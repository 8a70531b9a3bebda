/*
 * Keeps one process-wide registry of ZkMonitorAgent sessions and controls their lifetime.
 * StartMonitoring replaces any session for a device with a newly started one, and registers it
 * only if it started. StopMonitoring disposes and unregisters a device's sessions, and Dispose
 * shuts down every session at once. Start and stop both log and swallow exceptions, so a caller
 * sees a failure only as a false return.
 */
using Dalnoro.Common;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts;
using SelleZo.Data.Classes;
using System;
using System.Collections.Generic;

namespace SelleZo.Devices.RealTime_Driver
{
    public class ZkServer
    {
        #region ctor
        /// <summary>
        /// The single instance is built on first access through a Lazy, whose default mode creates
        /// it only once even when the first reads happen concurrently.
        /// </summary>
        public static ZkServer Instance => LazyInstance.Value;

        /// <summary>
        /// Registry of live agents. Devices are matched with ==, and after StartMonitoring the
        /// registry holds at most one started agent per device.
        /// </summary>
        List<ZkMonitorAgent> _zkMonitorAgents = new List<ZkMonitorAgent>();
        public List<ZkMonitorAgent> ZkMonitorAgents { get => _zkMonitorAgents; set => _zkMonitorAgents = value; }

        bool _disposed = false;

        /// <summary>
        /// Private, so Instance is the only way to get a server.
        /// </summary>
        ZkServer()
        {
        }

        static Lazy<ZkServer> LazyInstance = new Lazy<ZkServer>(() => new ZkServer());

        #endregion

        #region Public Method

        public bool StartMonitoring(NewDevice device, DalnoroDefinitions.DeviceTypeEnumeration deviceType)
        {
            try
            {

                // FindAll returns a separate list, so removing entries from the registry inside
                // the loop does not disturb the iteration.
                var existDevice = ZkMonitorAgents.FindAll(m => m.Device == device);

                foreach (var agent in existDevice)
                {
                    string dispose = string.Format("Zk monitoring begin dispose for device number {0} in {1} device", device, deviceType == DalnoroDefinitions.DeviceTypeEnumeration.Clock ? "attendance" : "restaurant");
                    Logger.SeverLastAction(dispose);
                    // An old session for the device is disposed and removed before a new one
                    // starts, so each device keeps at most one sellezo.
                    agent.Dispose();
                    // The first pass already removes every entry for the device; later passes only
                    // dispose the remaining agents held in the snapshot.
                    ZkMonitorAgents.RemoveAll(m => m.Device == device);
                }

                var monitorAgent = new ZkMonitorAgent(device, deviceType);

                // An agent that fails to start is disposed, never registered, and false is
                // returned.
                if (monitorAgent.StartMonitoring())
                {
                    _zkMonitorAgents.Add(monitorAgent);
                    return true;
                }
                else
                    monitorAgent.Dispose();

            }
            catch (Exception ex)
            {
                Logger.WriteError(ex, "Error on Zk start monitoring");
            }

            return false;
        }

        public bool StopMonitoring(NewDevice device)
        {
            try
            {
                foreach (var agent in ZkMonitorAgents.FindAll(m => m.Device == (device)))
                {
                    string dispose = string.Format("Zk monitoring begin stop for device number {0} in {1} device", device, agent._deviceType == DalnoroDefinitions.DeviceTypeEnumeration.Clock ? "attendance" : "restaurant");
                    Logger.SeverLastAction(dispose);
                    agent.Dispose();
                    ZkMonitorAgents.RemoveAll(m => m.Device == (device));
                }

                // Returns true even when the device had no agent, so stopping an unknown device is
                // not reported as a failure.
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError(ex, "Error on Zk stop monitoring");
            }

            return false;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Guards against repeated disposal, so a second call neither disposes the agents again
            // nor logs.
            if (_disposed) return;

            if (_zkMonitorAgents.IsCollectionNotNullOrEmpty())
            {
                foreach (var device in _zkMonitorAgents)
                    device.Dispose();

                // After each agent has been disposed, the registry is replaced with a new empty
                // list rather than cleared in place.
                _zkMonitorAgents = InitHelper.General.List<ZkMonitorAgent>();
            }

            _disposed = true;
            Logger.SeverLastAction("Zk server disposed");
        }
        #endregion
    }
}
