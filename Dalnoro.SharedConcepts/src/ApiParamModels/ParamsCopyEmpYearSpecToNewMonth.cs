/*
 * Holds a predicate builder over DtoEmployee, a spec code, and an old and a new year and month as
 * one parameter object for copying from one month to another. Each property stores and returns its
 * field with no validation.
 */
using Dalnoro.Common.Predicate;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
	public class ParamsCopyEmpYearSpecToNewMonth
	{

		/// <summary>
		/// Null until assigned; the setter keeps whatever value the caller passes.
		/// </summary>
		private ServicePredicateBuilder<Dto.DtoEmployee> _predicate;
		private int _specCode;
		/// <summary>
		/// Years and months are separate ints, so a month outside 1–12 is stored as given, and any
		/// value left unset stays 0.
		/// </summary>
		private int _oldYear;
		private int _oldMonth;
		private int _newYear;
		private int _newMonth;

		public Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> Predicate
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

		public int SpecCode
		{
			get
			{
				return this._specCode;
			}
			set
			{
				this._specCode = value;
			}
		}

		public int OldYear
		{
			get
			{
				return this._oldYear;
			}
			set
			{
				this._oldYear = value;
			}
		}

		public int OldMonth
		{
			get
			{
				return this._oldMonth;
			}
			set
			{
				this._oldMonth = value;
			}
		}

		public int NewYear
		{
			get
			{
				return this._newYear;
			}
			set
			{
				this._newYear = value;
			}
		}

		public int NewMonth
		{
			get
			{
				return this._newMonth;
			}
			set
			{
				this._newMonth = value;
			}
		}
	}
}
