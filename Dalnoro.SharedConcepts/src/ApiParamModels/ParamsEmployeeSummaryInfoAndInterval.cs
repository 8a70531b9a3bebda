/*
 * Carries a predicate builder over DtoEmployeeSummaryInformation and a start and end date, each
 * exposed through a plain get/set property with no checks.
 */
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using System;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
	public class ParamsEmployeeSummaryInfoAndInterval
	{

		private ServicePredicateBuilder<DtoEmployeeSummaryInformation> _predicate;
		/// <summary>
		/// Both dates default to DateTime.MinValue, and their order and Kind are kept exactly as
		/// the caller sets them.
		/// </summary>
		private DateTime _startDate;
		private DateTime _endDate;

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

		public System.DateTime StartDate
		{
			get
			{
				return this._startDate;
			}
			set
			{
				this._startDate = value;
			}
		}

		public System.DateTime EndDate
		{
			get
			{
				return this._endDate;
			}
			set
			{
				this._endDate = value;
			}
		}
	}
}
