using Dalnoro.SharedConcepts.Dto;
using System.Collections.Generic;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    /// <summary>
    /// پرامتر
    /// </summary>
    public class ParamsGroupGetGroupWorkProgram
    {
        /// <summary>
        /// شماره گروه
        /// </summary>
        public short GroupNumber { get; set; }

        /// <summary>
        /// بازه ها
        /// </summary>
        public List<DtoDateInterval> Intervals { get; set; }
    }
}
