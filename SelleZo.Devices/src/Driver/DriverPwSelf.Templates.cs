/*
 * Writes a user's photo bytes to a JPEG named after the pin in a fixed folder, then asks the
 * device link to push that folder's photo for the pin. SendUserTemplates builds one template per
 * user with photo data and feeds each to SendTemplatePhoto. Dispose restores and disconnects the
 * device before releasing the link.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Dalnoro.Common;
using SelleZo.ServiceShared;
using ServiceShared;
using ServiceShared.DeviceConcepts;
using ServiceShared.Enums;
using Singletons;
using xLink;
using xLink.NetTypes;

namespace SelleZo.Devices.Driver
{
    public partial class DriverPwSelf : BaseDriver
    {
        private short SendTemplatePhoto(DtoBaseTemplate template)
        {
            // Null or empty photo data returns a code from resources without touching the disk or
            // the device.
            if (template.Data.IsCollectionNullOrEmpty()) return (short)ResourceReader.ReadInt32(4512);

            if (!Directory.Exists(@"C:\xLink\ph\")) Directory.CreateDirectory(@"C:\xLink\ph\");
            // D10 pads the pin to ten digits, so pin 42 gives ph_0000000042.jpg.
            var filePath = $"{@"C:\xLink\ph\"}ph_{template.Pin2:D10}.jpg";
            // Deleting first means the write never starts from an existing file for this pin.
            if (File.Exists(filePath)) File.Delete(filePath);
            var fs = new FileStream(filePath, (FileMode)ResourceReader.ReadInt32(4516), (FileAccess)ResourceReader.ReadInt32(4520));
            try
            {
                fs.Write(template.Data, ResourceReader.ReadInt32(4524), template.Data.Length);
                fs.Flush();
            }
            finally
            {
                // Closing in finally releases the file handle even when Write throws.
                fs?.Close();
            }

            var phPath = @"C:\xLink\ph\";
            var pin = template.Pin2;
            // The push receives the folder, not the file name. The pin goes by ref through a local
            // copy, so template.Pin2 is never changed.
            return link.PushUserPhotoAnHD(linkParams, phPath, (byte)ResourceReader.ReadInt32(4528),
                ref pin);
        }

        private short SendUserTemplates(List<DtoDeviceUserInfo> userList)
        {
            // Users with no photo data are skipped. A failed push from SendTemplatePhoto is
            // kept and returned once every user has been tried.
            var success = (short)ResourceReader.ReadInt32(4532);
            var result = success;
            foreach (var user1 in userList.Where(d => d.Data.IsCollectionNotNullOrEmpty()))
            {
                var tpl = new DtoBaseTemplate();
                tpl.SetPin(user1.UserId);
                tpl.SetData(user1.Data);

                var res = SendTemplatePhoto(tpl);
                // Each differing code overwrites result, so with several failures the last failing
                // user's code is returned.
                if (res != success) result = res;
            }

            return result;
        }

        public override bool ClearData() => ResourceReader.ReadInt32(4536) != 0;

        protected override void Dispose(bool disposing)
        {
            if (isConnected)
                return;

            if (disposing)
            {
                // Enabling happens while the connection is still open, before Disconnect runs.
                if (IsDeviceConnected && !IsDeviceEnable) EnableDevice();
                if (IsDeviceConnected) Disconnect();

                link = null;
            }

            isConnected = ResourceReader.ReadInt32(4540) != 0;

            base.Dispose(disposing);
        }
    }
}
