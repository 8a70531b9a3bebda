/*
 * Checks whether a device IP is already known by passing it to a business object built from the
 * constructor's SelfEntities.
 */
using Dalnoro.Business.Self.EntityComponent;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Self.PwBusinessObject;
using ServiceShared;

namespace Dalnoro.Business.Self.ZaltaVelEntityComponent
{
    public class ZaltaVelSelfDeviceComponent : SelfBaseComponent
    {
        private readonly ZaltaVelSelfDeviceBusinessObject _zaltaVelDeviceBusinessObject;

        public ZaltaVelSelfDeviceComponent(SelfEntities selfEntities, DalnoroEntities dalnoroEntities, SharedParameters sharedParameter)
            : base(selfEntities, dalnoroEntities, sharedParameter)
        {
            // This is built from the selfEntities argument itself, not from the base's SelfData.
            _zaltaVelDeviceBusinessObject =
                new ZaltaVelSelfDeviceBusinessObject(selfEntities);
        }


        public bool IsDeviceIpExist(string deviceIp)
        {
            // A null IP returns false without querying the business object.
            if (deviceIp == null)
            {
                return false;
            }

            return _zaltaVelDeviceBusinessObject.IsDeviceIpExist(deviceIp);
        }
    }
}
