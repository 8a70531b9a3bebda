// ReSharper disable once CheckNamespace
namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// Each member's numeric value equals the line speed it names, so casting to int gives the rate
    /// directly, for example BaudRate9600 gives 9600.
    /// </summary>
    public enum BaudRateEnumeration
    {
        BaudRate2400 = 2400,
        BaudRate4800 = 4800,
        BaudRate9600 = 9600,
        BaudRate19200 = 19200,
        BaudRate38400 = 38400,
        BaudRate57600 = 57600,
        BaudRate115200 = 115200,
        BaudRate230400 = 230400,
        BaudRate460800 = 460800,
        BaudRate921600 = 921600
    } 
}
