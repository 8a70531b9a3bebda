namespace Dalnoro.Data.Shared
{
    public partial class DatabaseNames
    {
    }
}
