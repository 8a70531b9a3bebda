/*
 * Adds no members; its constructor only calls the base constructor.
 */
#pragma warning restore 1591

namespace SelleZo.Business.SelfComponent
{
    public class SelleZoSelfBaseComponent : SelleZo.Business.Component.SelleZoBaseComponent
    {
        public SelleZoSelfBaseComponent() : base()
        {
        }
    }
}
