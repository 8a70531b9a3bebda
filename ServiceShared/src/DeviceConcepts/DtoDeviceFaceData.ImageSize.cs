namespace ServiceShared.DeviceConcepts
{
    public partial class DtoDeviceFaceData
    {
        /// <summary>
        /// Width of the face photo (DriverTimmy.GetUserInfoByUserId).
        /// </summary>
        public uint DataLength { get; set; }

        /// <summary>
        /// Height of the face photo.
        /// </summary>
        public int Height { get; set; }
    }
}
