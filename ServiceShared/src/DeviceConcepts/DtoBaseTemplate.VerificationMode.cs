namespace ServiceShared.DeviceConcepts
{
    public partial class DtoBaseTemplate
    {
        /// <summary>
        /// Verify mode the template serves (a ClockVerifyModeEnumeration value; DriverTrustOneUniUbi).
        /// </summary>
        public uint VerificationMode { get; set; }
    }
}
