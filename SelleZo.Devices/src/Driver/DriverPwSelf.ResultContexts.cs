/*
 * Builds DtoDeviceEmployeeOperationResult objects for the driver from three holder objects that
 * each carry an operation status. Each builder method creates a result, passes it a value derived
 * from the given user or guest info, then passes it the holder's Status. Status is read only at
 * that moment, so callers must set it before building.
 */
using Dalnoro.SharedConcepts;
using SelleZo.ServiceShared;
using ServiceShared.DeviceConcepts;
using Singletons;

namespace SelleZo.Devices.Driver
{
    public partial class DriverPwSelf : BaseDriver
    {
        private sealed partial class OperationStatusContext
        {
            internal DtoDeviceEmployeeOperationResult ToEmployeeResult(DtoDeviceUserInfo userInfo)
            {
                var result = SingletonHolder133.Create();
                SingletonHolder30.Invoke(result, BrambleHolder.Invoke(userInfo));
                HolderNickelRidge.Invoke(result, this.Status);
                return result;
            }
        }

        private sealed class GuestInfoBatch
        {
            /// <summary>
            /// Left at the enum's default value unless a caller assigns it first.
            /// </summary>
            public DalnoroDefinitions.OperationResultStatus Status;

            public GuestInfoBatch()
            {
            }

            /// <summary>
            /// Same steps as the user-info builders, but the guest info goes through a different
            /// conversion.
            /// </summary>
            internal DtoDeviceEmployeeOperationResult BuildGuestInfoResult(DtoDeviceGuestInfo guestInfo)
            {
                var result = SingletonHolder133.Create();
                SingletonHolder30.Invoke(result, StaticHolder131.Invoke(guestInfo));
                HolderNickelRidge.Invoke(result, this.Status);
                return result;
            }
        }

        private sealed class PersonnelProfileContext
        {
            public DalnoroDefinitions.OperationResultStatus Status;

            public PersonnelProfileContext()
            {
            }

            /// <summary>
            /// Matches ToEmployeeResult step for step.
            /// </summary>
            internal DtoDeviceEmployeeOperationResult FormatUserInfoResult(DtoDeviceUserInfo userInfo)
            {
                var result = SingletonHolder133.Create();
                SingletonHolder30.Invoke(result, BrambleHolder.Invoke(userInfo));
                HolderNickelRidge.Invoke(result, this.Status);
                return result;
            }
        }
    }
}
