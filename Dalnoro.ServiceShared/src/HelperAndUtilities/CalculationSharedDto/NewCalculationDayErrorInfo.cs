/*
 * Pairs one day with the error statuses found for it and formats them as a compact string.
 */
namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    using System.Linq;

    using MD.PersianDateTime;

    using Dalnoro.SharedConcepts.DalnoroDefinitions;



    public class NewCalculationDayErrorInfo
    {
        public PersianDateTime Date { get; set; }

        public OperationResultStatus[] Errors { get; set; }

        /// <summary>
        /// Gives "(date%status:status)"; Errors must not be null, because string.Join throws on a
        /// null sequence.
        /// </summary>
        public override string ToString()
        {
            return string.Format("({0}%{1})", this.Date.ToShortDateString(), string.Join<OperationResultStatus>(":", this.Errors));
        }

    }
}
