namespace SelleZo.Devices.Driver
{
    /// <summary>
    /// Run state of a terminal as its driver sees it.
    /// </summary>
    public enum DeviceState
    {
        Stopped = 0
    }
}
