namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    // Members written against another version of the code (CalculationHelper stands nowhere); kept
    // out of the build (see README).
    public partial class NewCalculationEmployeeWorkData
    {
        /// <summary>
        /// Read-only view of RemainKardexAtEndDate converted by
        /// CalculationHelper.GetKardexValueShowFormat; it is computed on each read and cannot be
        /// set.
        /// </summary>
        public int RemianKardexAtEndDateShowFormat
        {
            get
            {
                return  CalculationHelper.GetKardexValueShowFormat(RemainKardexAtEndDate);
            }
        }
    }
}
