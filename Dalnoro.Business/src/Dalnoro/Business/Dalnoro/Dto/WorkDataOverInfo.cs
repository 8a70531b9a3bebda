/*
 * Subclasses Over, declaring nothing but an empty constructor.
 */
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.IO.Compression;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class WorkDataOverInfo : Over
    {

        public WorkDataOverInfo()
        {

        }
    }
}
