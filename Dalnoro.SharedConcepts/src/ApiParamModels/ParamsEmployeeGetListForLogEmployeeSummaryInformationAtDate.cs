/*
 * Combines a predicate builder over DtoLogEmployeeSummaryInformation with a single date, and both
 * properties pass their values straight to and from their fields.
 */
using Dalnoro.Common.Predicate;
using System;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
	public class ParamsEmployeeGetListForLogEmployeeSummaryInformationAtDate
	{

		private ServicePredicateBuilder<Dto.DtoLogEmployeeSummaryInformation> _predicate;
		/// <summary>
		/// Reads back as DateTime.MinValue if never set.
		/// </summary>
		private DateTime _date;

		public Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoLogEmployeeSummaryInformation> Predicate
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

		public System.DateTime Date
		{
			get
			{
				return this._date;
			}
			set
			{
				this._date = value;
			}
		}
	}
}
