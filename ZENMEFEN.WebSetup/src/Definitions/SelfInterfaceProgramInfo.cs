using System;

namespace ZENMEFEN.WebSetup.Definitions
{
    /// <summary>
    /// Holds only the serial number coded into the program's main file.
    /// </summary>
    public class SelfInterfaceProgramInfo
    {
        public int SerialNumber { get; set; }
    }
}
