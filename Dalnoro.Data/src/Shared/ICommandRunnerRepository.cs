/*
 * Declares running raw command text, returning either nothing or a named DataTable.
 */
using System.Data;

namespace Dalnoro.Data.Shared
{
    public interface ICommandRunnerRepository
    {
        void RunCommand(string commandText);

        DataTable RunCommandDataTable(string commandText, string dataTableName);
    }
}
