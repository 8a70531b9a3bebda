/*
 * Extends DataFile with an IsChanged flag, which starts false because the constructor sets
 * nothing.
 */
using Dalnoro.Data;
namespace Dalnoro.Business.Dalnoro.Dto
{
    public class WorkDataDataFileInfo : DataFile
    {
        public WorkDataDataFileInfo()
        {

        }

        public bool IsChanged { get; set; }
    }
}
