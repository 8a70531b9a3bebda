/*
 * Holds the settings for a summary-status Excel sheet: the header text for each employee column,
 * an error code format string, the work items to list as columns, and whether to show the shift
 * number. Every property is a DataMember, so all of it travels with the contract.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.SharedConcepts.Dto
{
	[DataContract]
	public class DtoCalculationSummaryStatusExcelInfo
	{
		public DtoCalculationSummaryStatusExcelInfo(){}

		[DataMember]
		public string EmployeeNumberColumnTitle { get; set; }

		[DataMember]
		public string PersNumberColumnTitle { get; set; }

		[DataMember]
		public string NameColumnTitle { get; set; }
		
		[DataMember]
		public string FamilyColumnTitle { get; set; }

		[DataMember]
		public string NationalIdColumnTitle { get; set; }
		
		[DataMember]
		public string SectionColumnTitle { get; set; }
		
		[DataMember]
		public string EmpTypeColumnTitle { get; set; }

		[DataMember]
		public string PositionColumnTitle { get; set; }
		
		[DataMember]
		public string PeldaviaPercentColumnTitle { get; set; }

		[DataMember]
		public string ErrorCodeFormat { get; set; }

		/// <summary>
		/// Pairs each CardNumberEnumeration value with its string text.
		/// </summary>
		[DataMember]
		public KeyValuePair<CardNumberEnumeration, string>[] KarkardItem { get; set; }

		[DataMember]
		public bool ShowShiftNo { get; set; }
	}
}
