/*
 * Subclasses ParamFileYearly with only an empty constructor added.
 */
using Dalnoro.Data;


namespace Dalnoro.Business.Dalnoro.Dto
{
    public class WorkDataParamFileYearly : ParamFileYearly
    {

        public WorkDataParamFileYearly()
        {

        }
    }
}
