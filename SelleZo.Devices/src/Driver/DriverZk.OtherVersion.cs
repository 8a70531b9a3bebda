namespace SelleZo.Devices.Driver
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Dalnoro.Common;
    using Dalnoro.SharedConcepts.DalnoroDefinitions;
    using SelleZo.ServiceShared;
    using global::ServiceShared.ServiceLayerShared;
    using global::ServiceShared.DeviceConcepts;

    /// <summary>
    /// DriverZk members of another version: they call SetEnrollDataTogether and GetDevicesSupportPhoto,
    /// which stand nowhere, and read DtoDeviceGuestInfo.TemporaryPassId. This piece stays out of the build.
    /// </summary>
    public sealed partial class DriverZk
    {
        /// <summary>
        /// Set the personnel's photo by the personnel number in the device
        /// </summary>
        /// <param name="userInfos">The personnel profile; Name, Photo</param>
        /// <returns>The operation result response or error code</returns>
        public override List<DtoDeviceEmployeeOperationResult> SetUserPhoto(List<DtoBaseTemplate> userInfos)
        {
            List<DtoDeviceEmployeeOperationResult> operationResults = new List<DtoDeviceEmployeeOperationResult>();
            // Photos are only sent for ids in this list. Every other id is reported as not
            // supported, without contacting the device.
            List<uint> supportedDevices = this.GetDevicesSupportPhoto();
            foreach (DtoBaseTemplate photoProfile in userInfos)
            {
                if (supportedDevices.Contains(photoProfile.UserId))
                {
                    // Only failures are added to the results. Ids whose photo was sent do not
                    // appear in the returned list.
                    if (!this.SendUserPhoto(photoProfile))
                    {
                        operationResults.Add(new DtoDeviceEmployeeOperationResult()
                        {
                            Emp_No = photoProfile.UserId,
                            Result = OperationResultStatus.DeviceSendPhotoFailed
                        });
                    }
                }
                else
                {
                    operationResults.Add(new DtoDeviceEmployeeOperationResult()
                    {
                        Emp_No = photoProfile.UserId,
                        Result = OperationResultStatus.DevicePhotoNotSupported
                    });
                }
            }

            return operationResults;
        }

        /// <summary>
        /// Set guest information
        /// </summary>
        /// <param name="guestUserInfos">The guserts user information</param>
        /// <returns>The operation result response or error code</returns>
        public override List<DtoDeviceEmployeeOperationResult> SetGuestsInfo(List<DtoDeviceGuestInfo> guestUserInfos)
        {
            // Guests are always written as enabled users with plain User privilege.
            // TemporaryPassId falls back to the guest id when none is given.
            List<DtoDeviceUserInfo> userInfos = guestUserInfos.Select(guestInfo =>
            {
                DtoDeviceUserInfo userInfo = new DtoDeviceUserInfo();
                userInfo.AuthenticationType = guestInfo.AuthenticationType;
                userInfo.UserId = guestInfo.UserId;
                userInfo.UserName = guestInfo.FullName;
                userInfo.Password = guestInfo.Password;
                userInfo.Privilege = ClockPrivilegeEnumeration.User;
                userInfo.IsEnable = 1 == 1;
                userInfo.TemporaryPassId = guestInfo.TemporaryPassId.HasValue ? (uint)guestInfo.TemporaryPassId.Value : guestInfo.UserId;
                return userInfo;
            }).ToList();

            // Guests go through SetEnrollDataTogether with the flag set to true.
            return this.SetEnrollDataTogether(userInfos, 1 == 1);
        }
    }
}
