using SelleZo.ServiceShared;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace SelleZo.Devices.Driver
{
    /// <summary>
    /// The clock's verification codes and their meaning here, which the driver's records and the
    /// collect program (008) use on the records the clock posts.
    /// </summary>
    public sealed partial class DriverTrustOneUniUbi : BaseDriver
    {
        public static DalnoroDefinitions.ClockVerifyModeEnumeration ConvertDeviceToDalnoroVerifyMode(DeviceVerificationMode deviceVerifyModel)
        {
            // All face-based device modes, including the card variants, collapse to plain Face.
            if (deviceVerifyModel == DeviceVerificationMode.Face || deviceVerifyModel == DeviceVerificationMode.FaceAndCard ||
                deviceVerifyModel == DeviceVerificationMode.FaceAndCardComparison)
            {
                return DalnoroDefinitions.ClockVerifyModeEnumeration.Face;
            }

            if (deviceVerifyModel == DeviceVerificationMode.Card)
            {
                return DalnoroDefinitions.ClockVerifyModeEnumeration.CardId;
            }

            if (deviceVerifyModel == DeviceVerificationMode.Button)
            {
                return DalnoroDefinitions.ClockVerifyModeEnumeration.ManualKey;
            }
            if (deviceVerifyModel == DeviceVerificationMode.Remote)
            {
                return DalnoroDefinitions.ClockVerifyModeEnumeration.None;
            }

            if (deviceVerifyModel == DeviceVerificationMode.Password)
            {
                return DalnoroDefinitions.ClockVerifyModeEnumeration.Password;
            }

            if (deviceVerifyModel == DeviceVerificationMode.FaceAndPassword)
            {
                return DalnoroDefinitions.ClockVerifyModeEnumeration.FacePassword;
            }

            if (deviceVerifyModel == DeviceVerificationMode.Mask)
            {
                return DalnoroDefinitions.ClockVerifyModeEnumeration.MaskWearing;
            }

            if (deviceVerifyModel == DeviceVerificationMode.Fingerprint)
            {
                return DalnoroDefinitions.ClockVerifyModeEnumeration.Fp;
            }

            // Unlisted device modes, like Remote, map to None.
            return DalnoroDefinitions.ClockVerifyModeEnumeration.None;
        }

        /// <summary>
        /// The numeric values must match the codes the device reports as deviceVerificationMode in
        /// attendance records.
        /// </summary>
        public enum DeviceVerificationMode
        {
            Face = 0,
            FaceAndCard = 1,
            FaceAndCardComparison = 2,
            Card = 3,
            Button = 4,
            Remote = 5,
            Password = 6,
            FaceAndPassword = 7,
            Mask = 8,
            Fingerprint = 9
        }
    }
}
