namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    /// <summary>
    /// The message texts the components put before an entity's number in their exceptions (the
    /// resource class of the outside resource library, which stands nowhere); only the texts the
    /// built components read.
    /// </summary>
    internal static class DalnoroResources
    {
        public const string EntityNotFound = "Entity not found: ";

        public const string RecordIsDulicate = "Record is duplicate: ";
    }
}
