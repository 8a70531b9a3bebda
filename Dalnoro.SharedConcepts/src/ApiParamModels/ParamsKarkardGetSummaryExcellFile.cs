/*
 * Collects a predicate builder over DtoEmployeeSummaryInformation, a
 * DtoCalculationSummaryStatusExcelInfo, a start and end date, and a boolean flag into one
 * parameter object. All five properties read and write their fields directly, with no validation.
 */
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using System;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
	public class ParamsKarkardGetSummaryExcellFile
	{

		private ServicePredicateBuilder<DtoEmployeeSummaryInformation> _predicate;
		private DtoCalculationSummaryStatusExcelInfo _excelInfo;
		/// <summary>
		/// Dates default to DateTime.MinValue and are stored as given, with no ordering check
		/// between start and end.
		/// </summary>
		private DateTime _startDate;
		private DateTime _endDate;
		/// <summary>
		/// Reads as false when never assigned.
		/// </summary>
		private bool _reportIsCutPersonel;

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

		public Dalnoro.SharedConcepts.Dto.DtoCalculationSummaryStatusExcelInfo ExcelInfo
		{
			get
			{
				return this._excelInfo;
			}
			set
			{
				this._excelInfo = value;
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

		public bool ReportIsCutPersonel
		{
			get
			{
				return this._reportIsCutPersonel;
			}
			set
			{
				this._reportIsCutPersonel = value;
			}
		}
	}
}
