/*
 * Reuses NewDataFile unchanged, adding no members, under its own type name.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewWorkDataDataFileInfo : NewDataFile
    {
    }
}
