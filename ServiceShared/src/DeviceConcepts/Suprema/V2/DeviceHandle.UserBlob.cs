using System;
using System.Runtime.InteropServices;
using System.Text;

namespace ServiceShared.DeviceConcepts.Suprema.V2
{
    public partial class BS2UserHandle
    {
        /// <summary>
        /// Takes a user as a device gave it (DriverSupremaSdk2.GetUserInfoByUserId): its fixed fields,
        /// name and PIN, and the user.numFingers fingerprints that blob.fingerObjs points at.
        /// </summary>
        public void SetUserBlob(BS2UserBlob blob)
        {
            Initialize();
            user = blob.user;
            setting = blob.setting;
            userName = Encoding.UTF8.GetString(blob.name).TrimEnd('\0');
            Array.Copy(blob.pin, pin, Math.Min(blob.pin.Length, pin.Length));
            var size = Marshal.SizeOf(typeof(BS2Fingerprint));
            for (var i = 0; i < user.numFingers && blob.fingerObjs != IntPtr.Zero; i++)
            {
                fingerprintList.Add((BS2Fingerprint) Marshal.PtrToStructure(IntPtr.Add(blob.fingerObjs, i * size), typeof(BS2Fingerprint)));
            }
        }
    }
}
