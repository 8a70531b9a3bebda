using System;

namespace SelleZo.Devices.Driver
{
    /// <summary>
    /// Moved from DriverTrustOneUniUbi.cs: reads a RecordCount that the BaseDriver of this version
    /// does not hold (stays out of the build; see README). TestConnection there also began with an
    /// unused call of IsDomainUserExists(), which stands nowhere:
    ///     var isDomainUserExists = IsDomainUserExists();
    /// </summary>
    public sealed partial class DriverTrustOneUniUbi
    {
        public override int GetRecordCount()
        {
            // This returns the RecordCount value from the base class and makes no device call.
            return Convert.ToInt32(RecordCount);
        }
    }
}
