/*
 * Serves a WCF monitoring endpoint that hands auto-collect switching, auto-collect state queries
 * and real-time attendance records to static StaticMemoryManager methods, passing each one a
 * context from SelleZoDbContextProvider. Cache resets go through a disposable utility component,
 * and the SignalR address is handed out only after the SignalR server reports it has started.
 */
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using SelleZo.Business.NewDalnoroComponents;
using SelleZo.Data;
using ServiceShared.WcfCustomization;
using System;
using System.ServiceModel;
using ServiceShared.DeviceConcepts;
using ServiceShared;
using Dalnoro.SharedConcepts.SignalR;

namespace SelleZo.Serivce
{
    /// <summary>
    /// PerCall builds a new instance for every request, so nothing stored on this class outlives a
    /// call; state that must persist has to live in the static members it calls.
    /// </summary>
    [ServiceBehavior(Namespace = "http://www.service-host.example/IMonitoringService", Name = "IMonitoringService", ConcurrencyMode = ConcurrencyMode.Multiple, InstanceContextMode = InstanceContextMode.PerCall)]
    [HandleServiceException]
    public class MonitoringService : IMonitoringService
    {
        public void ActivationAutoCollect(int branchCode, bool isActive, ApplicationEnum application)
        {           
            // true sends the branch to ActiveDevices and false to InActiveDevices.
            if (isActive)
            {
                SelleZo.Business.StaticMemoryManager.ActiveDevices(SelleZoDbContextProvider.GetSelleZoContext(), branchCode);
            }
            else
            {
                SelleZo.Business.StaticMemoryManager.InActiveDevices(SelleZoDbContextProvider.GetSelleZoContext(), branchCode);
            }            
        }

        public DtoAutoCollectInfo IsInAutoCollectState(int branchCode)
        {
            return SelleZo.Business.StaticMemoryManager.IsActive(SelleZoDbContextProvider.GetSelleZoContext());
        }

        public void ResetCache(CacheTypeEnumeration? cacheType)
        {
            // The component is always created for TerminalYeni, whoever calls. The using block
            // disposes it even if ResetCachedItems throws, and a null cacheType is passed on
            // unchanged.
            using (NewSelleZoDalnoroUtilityComponent component = NewSelleZoDalnoroUtilityComponent.Factory.Create(ApplicationEnum.TerminalYeni))
            {
                component.ResetCachedItems(cacheType);
            }
        }

        public void RealTimeRecordReceive(DtoDeviceAttendanceRecord attendanceRecord, string ip)
        {
            SelleZo.Business.StaticMemoryManager.RealTimeRecords(SelleZoDbContextProvider.GetSelleZoContext(), attendanceRecord, ip);
        }

        public string GetSignalRUrl()
        {
            // Returns an empty string while SignalR has not started, so callers must check for it
            // before using the address.
            if (!SignalRServer.IsSignalRStarted)
            {
                return String.Empty;
            }

            return SelleZo.Device.DeviceHelper.SignalRUrl;
        }

        public void Test(int branchCode)
        {

        }
    }
}
