/*
 * Carries a predicate builder over DtoEmployeeSummaryInformation and a list of field-name and
 * value pairs for a bulk update, and the properties hand the stored values back unchanged.
 */
using Dalnoro.Common.Predicate;
using System.Collections.Generic;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
	public class ParamsEmployeeSummaryInformationBulkSaveWithKeyPair
	{

		private ServicePredicateBuilder<Dto.DtoEmployeeSummaryInformation> _predicate;
		/// <summary>
		/// Keys are strings and values are objects, so nothing here checks names or value types.
		/// Duplicate keys keep their list order, and the list is null until set.
		/// </summary>
		private List<KeyValuePair<string, object>> _fieldAndValueForUpdate;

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

		public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> FieldAndValueForUpdate
		{
			get
			{
				return this._fieldAndValueForUpdate;
			}
			set
			{
				this._fieldAndValueForUpdate = value;
			}
		}
	}
}
