namespace Dalnoro.Business.Self.EntityComponent
{
    public partial class SelfDataOrganizerComponent : SelfBaseComponent
    {
    }
}
