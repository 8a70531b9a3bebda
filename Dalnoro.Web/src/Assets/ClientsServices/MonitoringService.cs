/*
 * Gives web code monitoring data from three service clients: auto-collect status for the current
 * user's branch, device deactive times mapped to view models, and the latest attendance records
 * for a set of gates. Every method catches its own exceptions and returns a fallback value. The
 * status call returns an inactive result, while the others pass the exception to TranslateFault
 * and then return null or an empty list if that call returns.
 */
using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.HardwareServiceReference;
using Dalnoro.ServiceProxy.MonitoringServiceReference;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class MonitoringService : BaseService
    {
        private readonly IMapper _mapper;
        private readonly MonitoringServiceClient _monitoringService;
        private readonly ResourceInformationServiceClient _resourceInformationServiceClient;
        private readonly HardwareServiceClient _hardwareService;
        public MonitoringService(IMapper mapper, MonitoringServiceClient monitoringServiceClient, ResourceInformationServiceClient resourceInformationServiceClient,
            HardwareServiceClient hardwareServiceClient)
        {
            _mapper = mapper;
            _monitoringService = monitoringServiceClient;
            _resourceInformationServiceClient = resourceInformationServiceClient;
            _hardwareService = hardwareServiceClient;
        }
        public async Task<DtoAutoCollectInfo> GetStatusAsync()
        {
            try
            {
                var timeoutMilliseconds = 5000;
                var task = _monitoringService.IsInAutoCollectStateAsync(SecurityContext.CurrentUser.BranchCode);
                // Races the service call against a 5000 ms delay. If the delay finishes first, the
                // service task is left running and its result is ignored.
                var completedTask = await Task.WhenAny(task, Task.Delay(timeoutMilliseconds));

                if (completedTask != task)
                {
                    // Timeout result: inactive, with an interval of 5 so callers still get a
                    // usable value.
                    return new DtoAutoCollectInfo()
                    {
                        AutoCollectInterval = 5,
                        IsAutoCollectActive = false
                    };
                }

                // The task has already completed here, so Result does not block. If the task
                // faulted, Result throws an AggregateException, which the catch below handles.
                return task.Result;

            }
            catch (Exception exception)
            {
                // AutoCollectInterval keeps its type default here, unlike the timeout result
                // above.
                return new DtoAutoCollectInfo()
                {
                    IsAutoCollectActive = false
                };
            }

        }



        public async Task<List<DeviceDeactiveTimeModel>> GetAllDeactiveTimesAsync()
        {
            try
            {
                var dtoModel = new ServicePredicateBuilder<DtoDeviceDeactiveTime>() { Criteria = Criteria<DtoDeviceDeactiveTime>.True() };

                var mapper = _mapper;

                var result = await _hardwareService.DeviceDeactiveTimeGetListAsync(dtoModel);
                var mappedResult = mapper.Map<List<DeviceDeactiveTimeModel>>(result);
                return mappedResult;
            }
            catch (Exception e)
            {
                TranslateFault(e);
                // Returns null rather than an empty list, so callers must check for null.
                return null;
            }
        }

        /// <summary>
        /// Asynchronous form of DataFileGetLast; both forms return an empty list on failure.
        /// </summary>
        public async Task<List<DtoAttendanceMonitoring>> DataFileGetLastAsync(int number, List<int> gates)
        {
            try
            {
                var result = await _resourceInformationServiceClient.DataFileGetLastForGateAsync(number, gates);

                return result;
            }
            catch (Exception e)
            {
                TranslateFault(e);
                return new List<DtoAttendanceMonitoring>();
            }
        }

        public List<DtoAttendanceMonitoring> DataFileGetLast(int number, List<int> gates)
        {
            try
            {
                var result = _resourceInformationServiceClient.DataFileGetLastForGate(number, gates);

                return result;
            }
            catch (Exception e)
            {
                TranslateFault(e);
                return new List<DtoAttendanceMonitoring>();
            }
        }

    }
}
