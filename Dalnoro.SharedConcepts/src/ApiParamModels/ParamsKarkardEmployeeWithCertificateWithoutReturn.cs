/*
 * Groups a predicate builder over DtoEmployeeSummaryInformation, a start and end date, and a list
 * of CardNumberEnumeration values into one parameter object. Every property is a direct get/set
 * over its field, so the caller controls the list reference and the order of the dates.
 */
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;
using System.Collections.Generic;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
	public class ParamsKarkardEmployeeWithCertificateWithoutReturn
	{

		private ServicePredicateBuilder<DtoEmployeeSummaryInformation> _predicate;
		private DateTime _startDate;
		private DateTime _endDate;
		/// <summary>
		/// Null until assigned. An empty list and a null one are distinct values here, and how
		/// either is treated is up to the code that reads it.
		/// </summary>
		private List<DalnoroDefinitions.CardNumberEnumeration> _cards;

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

		public System.Collections.Generic.List<Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> Cards
		{
			get
			{
				return this._cards;
			}
			set
			{
				this._cards = value;
			}
		}
	}
}
