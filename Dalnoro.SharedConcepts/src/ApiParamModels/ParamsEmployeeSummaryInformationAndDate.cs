/*
 * Pairs a predicate builder over DtoEmployeeSummaryInformation with one date, and the properties
 * store values without validating them.
 */
using Dalnoro.Common.Predicate;
using System;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
	public class ParamsEmployeeSummaryInformationAndDate
	{

		private ServicePredicateBuilder<Dto.DtoEmployeeSummaryInformation> _predicate;
		/// <summary>
		/// An unset date reads back as DateTime.MinValue.
		/// </summary>
		private DateTime _date;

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
