/*
 * Pairs a predicate builder over DtoEmployeeSummaryInformation with an int year, both held as
 * plain fields behind get/set properties.
 */
using Dalnoro.Common.Predicate;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
	public class ParamsEmployeeSummaryInformationAndYear
	{

		private ServicePredicateBuilder<Dto.DtoEmployeeSummaryInformation> _predicate;
		/// <summary>
		/// Any int is accepted, and an unset value reads as 0.
		/// </summary>
		private int _persianYear;

		public Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> Predicate
		{
			get
			{
				return this._predicate;
			}
			set
			{
				this._predicate = value;
			}
		}

		public int PersianYear
		{
			get
			{
				return this._persianYear;
			}
			set
			{
				this._persianYear = value;
			}
		}
	}
}
