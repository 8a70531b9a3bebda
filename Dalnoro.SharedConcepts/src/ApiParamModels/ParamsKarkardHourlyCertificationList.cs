/*
 * Extends the predicate, date-range and card-list parameters with an optional minimum and maximum
 * duration. All of these are stored as plain fields behind get/set properties.
 */
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;
using System.Collections.Generic;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
	public class ParamsKarkardHourlyCertificationList
	{

		private ServicePredicateBuilder<DtoEmployeeSummaryInformation> _predicate;
		private DateTime _startDate;
		private DateTime _endDate;
		/// <summary>
		/// Null until set. The getter returns this same List reference, so changes made through it
		/// are seen by every holder of the object.
		/// </summary>
		private List<CardNumberEnumeration> _cards;
		/// <summary>
		/// Nullable ints let a reader tell "no value supplied" (null) apart from an explicit 0.
		/// </summary>
		private int? _minDuration;
		/// <summary>
		/// The two bounds are independent fields, so the class keeps whatever pair it is given,
		/// including a minimum above the maximum.
		/// </summary>
		private int? _maxDuration;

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

		public System.Nullable<int> MinDuration
		{
			get
			{
				return this._minDuration;
			}
			set
			{
				this._minDuration = value;
			}
		}

		public System.Nullable<int> MaxDuration
		{
			get
			{
				return this._maxDuration;
			}
			set
			{
				this._maxDuration = value;
			}
		}
	}
}
