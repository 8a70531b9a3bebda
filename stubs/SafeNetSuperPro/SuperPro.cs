// Stand-in for the SafeNet Sentinel SuperPro dongle library (a hardware licence lock and its
// native driver, which these machines lack). It finds no lock: formatting the local packet works,
// every search for a unit and every query reports that no unit is attached, so a lock check
// built on it always refuses.
namespace ServiceShared.Lock.SafeNet
{
    public class SuperPro
    {
        public const int SPRO_APIPACKET_SIZE = 1028;

        /// <summary>
        /// Developer id of a locally attached lock; no unit answers to any id here.
        /// </summary>
        public const ushort LOCAL_DONGLE = 0;

        public const ushort SP_SUCCESS = 0;
        public const ushort SP_INVALID_PACKET = 2;
        public const ushort SP_UNIT_NOT_FOUND = 3;

        private bool packetFormatted;

        public ushort RNBOsproFormatPacket(int packetSize)
        {
            this.packetFormatted = packetSize == SPRO_APIPACKET_SIZE;
            return this.packetFormatted ? SP_SUCCESS : SP_INVALID_PACKET;
        }

        public ushort RNBOsproInitialize()
        {
            return this.packetFormatted ? SP_SUCCESS : SP_INVALID_PACKET;
        }

        public ushort RNBOsproFindFirstUnit(ushort developerId)
        {
            return SP_UNIT_NOT_FOUND;
        }

        public ushort RNBOsproQuery(ushort address, byte[] query, byte[] response, ref uint response32, ushort length)
        {
            return SP_UNIT_NOT_FOUND;
        }
    }
}
