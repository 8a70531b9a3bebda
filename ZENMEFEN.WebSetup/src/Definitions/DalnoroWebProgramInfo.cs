using System;

namespace ZENMEFEN.WebSetup.Definitions
{
    /// <summary>
    /// Holds only the serial number coded into the program's main file.
    /// </summary>
    public class DalnoroWebProgramInfo
    {
        public int SerialNumber { get; set; }
    }
}
