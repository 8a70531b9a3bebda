using System;

namespace ZENMEFEN.WebSetup.Definitions
{
    /// <summary>
    /// Holds only the serial number coded into the program's main file.
    /// </summary>
    public class MobileServiceProgramInfo
    {
        public int SerialNumber { get; set; }
    }
}
