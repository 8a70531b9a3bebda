/*
 * Device-level requests go from the web layer through this part of DeviceService to
 * `hardwareClient`. Each method awaits one remote call inside a try block and passes any exception
 * to `TranslateFault`. If `TranslateFault` returns instead of throwing, the method falls through
 * to its default result: null, false, or simply completion for the delete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Web;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.Dto;
using Support;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class DeviceService : BaseService
    {
        public async Task<DtoDeviceStatistics> DeviceGetStatisticsAsync(int deviceId)
        {
            DtoDeviceStatistics result = null;

            try
            {
                result = await hardwareClient.DeviceGetStatisticsAsync(deviceId);
            }
            catch (Exception e)
            {
                TranslateFault(e);
            }

            return result;

        }

        public async Task<DtoClockSetDateAndTimeResult> DeviceSetDateAndTimeAsync(int deviceId)
        {
            try
            {
                // The client call works on a list of device ids, so the single id is wrapped in a
                // one-element list. `FirstOrDefault` then yields null if the returned collection
                // is empty.
                var result = await hardwareClient.DeviceSetDateAndTimeAsync(new List<int>() {deviceId});
                return result.FirstOrDefault();
            }
            catch (Exception e)
            {
                TranslateFault(e);
            }

            return null;
        }

        public async Task DeviceDeleteAsync(int deviceId)
        {
            try
            {
                // Because this runs inside the try block before the remote delete, a failure here
                // also goes to `TranslateFault`, and the delete call is skipped.
                InitializeCachedParams();
                await hardwareClient.DeviceDeleteAsync(deviceId);
            }
            catch (Exception e)
            {
                TranslateFault(e);
            }
        }

        public async Task<DtoClockOperationResult> DeviceSetToBackwardOrForwardClockAsync(int deviceId, bool applyExplicitTime)
        {
            DtoClockOperationResult result = null;

            try
            {

                // The four time components come from embedded constants rather than from the
                // caller or the current clock.
                var hours = (byte)EmbeddedDataReader.GetConstant(84384);
                var minutes = (byte)EmbeddedDataReader.GetConstant(84388);
                var seconds = (byte)EmbeddedDataReader.GetConstant(84392);
                var day = (byte)EmbeddedDataReader.GetConstant(84396);


                // When the flag is set, one shared constant overwrites all four values that were
                // read separately above.
                if(applyExplicitTime)
                {
                    hours = minutes = seconds = day = (byte)EmbeddedDataReader.GetConstant(84400);
                }

                result = await hardwareClient.DeviceSetToBackwardOrForwardClockAsync(deviceId, minutes,
                    hours, day, seconds);
            }
            catch (Exception e)
            {
                TranslateFault(e);
            }

            return result;
        }

        public async Task<DtoClockOperationResult> DeviceChangePasswordAsync(int deviceId,string currentPassword, string newPassword )
        {
            DtoClockOperationResult result = null;

            try
            {
                result = await hardwareClient.DeviceChangePasswordAsync(deviceId,currentPassword,newPassword);
            }
            catch (Exception e)
            {
                TranslateFault(e);
            }

            return result;
        }


        public async Task<bool> DeviceCheckIdExistentAsync(int departmentPersonIdentity)
        {
            // This stays false when the remote check throws and `TranslateFault` returns, so an
            // error reads the same as a missing id.
            var result = false;

            try
            {
                result = await hardwareClient.DeviceCheckIdExistentAsync(departmentPersonIdentity);
            }
            catch (Exception e)
            {
                TranslateFault(e);
            }

            return result;
        }
    }
}
