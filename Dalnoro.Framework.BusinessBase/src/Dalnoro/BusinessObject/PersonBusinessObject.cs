/*
 * Reads and writes rows of the People table through Dapper on the connection given to the base
 * class. Search and GetCount share one filter builder. CreateFilterStringFromPersonFilter emits
 * AND clauses with named placeholders, and CreateParametersFromPersonFilter supplies values for
 * those names, so the two must stay in step whenever a filter property is added. Search formats
 * these into a paged or an unpaged template, looking up sort columns in the static SortNames map.
 * Insert and Update lowercase Name, Family, FullName and BlReason before writing, which is why the
 * LIKE patterns for those columns are lowercased too.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using Dapper;
using Dalnoro.Data;
using System.Data;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Framework.BusinessBase.Shared.BusinessObject;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.Common;
using ServiceShared;
using System.Transactions;
using Dalnoro.SharedConcepts.GeneralDefinitions;


namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
	public class PersonBusinessObject : SharedBaseBusinessObject
	{
		#region Constant Queries
		
			#region Select Person
			/// <summary>
			/// The inner query numbers the filtered rows with ROW_NUMBER, using the sort clause
			/// from Search as its window order in {1}. {2} takes the row-number clause built for
			/// tmp, and the outer select returns the person columns without RowNumber.
			/// </summary>
			protected readonly string selectPersonWithPagingQuery = @"SELECT 
tmp.[NId] AS NId,
tmp.[Name] AS Name,
tmp.[Family] AS Family,
tmp.[FullName] AS FullName,
tmp.[Gender] AS Gender,
tmp.[Mobile] AS Mobile,
tmp.[IsBl] AS IsBl,
tmp.[BlReason] AS BlReason
FROM 
(SELECT	ROW_NUMBER() OVER ({1}) AS  RowNumber  ,
p.[NId] AS NId,
p.[Name] AS Name,
p.[Family] AS Family,
p.[FullName] AS FullName,
p.[Gender] AS Gender,
p.[Mobile] AS Mobile,
p.[IsBl] AS IsBl,
p.[BlReason] AS BlReason
FROM People AS p
WHERE  1 = 1 
{0}	-- Search 
) tmp 
{2} -- Paging ";
			#endregion Select Person
			
			#region Select Person Count
			/// <summary>
			/// Receives the same filter clause as Search in {0}, so the count equals the number of
			/// rows Search would return across all pages.
			/// </summary>
			private readonly string spSelectCountPersonWithSpWhere = @"SELECT Count(*) FROM People AS p
WHERE  1 = 1 
{0} --Search ";
					
			#endregion Select Person Count
			
			#region Insert Person
			/// <summary>
			/// Dapper binds each @ name to the DtoPerson property of the same name. NId comes from
			/// the caller; the statement does not generate it.
			/// </summary>
			private readonly string spInsertPersonQuerry = @"INSERT INTO People
([NId],
[Name],
[Family],
[FullName],
[Gender],
[Mobile],
[IsBl],
[BlReason])
VALUES
(@NId,
@Name,
@Family,
@FullName,
@Gender,
@Mobile,
@IsBl,
@BlReason)";
			#endregion Insert Person
			
			#region Update Person
			/// <summary>
			/// Overwrites every column except NId. NId only selects the row, so Update cannot
			/// change a person's key.
			/// </summary>
			private readonly string spUpdatePersonQuerry = @"UPDATE People SET 
[Name] = @Name,
[Family] = @Family,
[FullName] = @FullName,
[Gender] = @Gender,
[Mobile] = @Mobile,
[IsBl] = @IsBl,
[BlReason] = @BlReason
WHERE [NId] = @NId";
			#endregion Update Person
			
			#region Delete Person
			private readonly string spDeletePersonQuerry = @"DELETE FROM People WHERE [NId] = @NId";
			
			#endregion Delete Person 
			

		#region dictionary
			/// <summary>
			/// Maps each sort option to a column qualified with the alias p. That alias matches
			/// People in both templates, including the inner query of the paged one, where the sort
			/// becomes the ROW_NUMBER order.
			/// </summary>
			internal static readonly Dictionary<PersonSortEnumeration, string> SortNames;
		#endregion

		private const string personIdFieldName = "NId";
			
		private const string names = "Name";
			
		private const string family = "Family";
			
		private const string fullName = "FullName";
			
		private const string gender = "Gender";
			
		private const string mobile = "Mobile";
			
		private const string bl = "IsBl";
			
		private const string blReason = "BlReason";
			

		private const string str_PersonIdField = "[NId] AS NId";
		
		private const string str_Name = "[Name] AS Name";
		
		private const string str_Family = "[Family] AS Family";
		
		private const string str_FullName = "[FullName] AS FullName";
		
		private const string str_Gender = "[Gender] AS Gender";
		
		private const string str_Mobile = "[Mobile] AS Mobile";
		
		private const string str_Bl = "[IsBl] AS IsBl";
		
		private const string str_BlReason = "[BlReason] AS BlReason";
		

		/// <summary>
		/// In the unpaged template, {0} takes the filter clause and {1} the sort clause. Formatting
		/// both with empty strings, as Search does for a null request, selects every person in no
		/// set order.
		/// </summary>
		private readonly string selectPersonQuolity = @"SELECT 
p.[NId] AS NId,
p.[Name] AS Name,
p.[Family] AS Family,
p.[FullName] AS FullName,
p.[Gender] AS Gender,
p.[Mobile] AS Mobile,
p.[IsBl] AS IsBl,
p.[BlReason] AS BlReason 
FROM People AS p 
WHERE  1 = 1
{0} -- Search
{1} -- Order By";

		public PersonBusinessObject(SqlConnection connection)
			: base(connection)
		{

		}
	
		static PersonBusinessObject()
		{
			SortNames = new Dictionary<PersonSortEnumeration, string>();
			
			SortNames[PersonSortEnumeration.Nid] = "p.[NId]";
			
			SortNames[PersonSortEnumeration.Name] = "p.[Name]";
			
			SortNames[PersonSortEnumeration.Family] = "p.[Family]";
			
			SortNames[PersonSortEnumeration.FullName] = "p.[FullName]";
			
			SortNames[PersonSortEnumeration.Gender] = "p.[Gender]";
			
			SortNames[PersonSortEnumeration.Mobile] = "p.[Mobile]";
			
			SortNames[PersonSortEnumeration.Bl] = "p.[IsBl]";
			
			SortNames[PersonSortEnumeration.BlReason] = "p.[BlReason]";
			
		}
		

		public List<DtoPerson> Search(PagingData<PersonFilter, PersonSortEnumeration> searchInfo)
		{
			// Built before the null check, so a null request returns the whole table unfiltered
			// and unsorted.
			var sqlScript = String.Format(selectPersonQuolity,
				string.Empty, string.Empty);

			if (searchInfo == null)
			{
				return Connection.Query<DtoPerson>(sqlScript, commandTimeout: CommandTimeout, commandType: CommandType.Text).ToList();
			}

			// The alias is p in both templates because, when paging, the filter sits inside the
			// inner query, where People is aliased p.
			var filterClause = CreateFilterStringFromPersonFilter(searchInfo.Filter, "p");
			var orderByClause = searchInfo.GetSortStatement(PersonBusinessObject.SortNames, "");
			var rowNumberOrderByClause = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");

			// A request that does not page falls back to the unpaged query, still filtered and sorted.
			sqlScript = searchInfo.IsPaged()
				? String.Format(selectPersonWithPagingQuery, filterClause, orderByClause, rowNumberOrderByClause)
				: String.Format(selectPersonQuolity, filterClause, orderByClause);

			var parameters = CreateParametersFromPersonFilter(searchInfo.Filter);
			// The page's row range (@PagingFirstRow, @PagingLastRow) joins the filter's parameters.
			parameters.AddDynamicParams(searchInfo.GetParameters());
			return Connection.Query<DtoPerson>(sqlScript, parameters, commandTimeout: CommandTimeout, commandType: CommandType.Text).ToList();
		}

		public int GetCount(PersonFilter filter)
		{
			if (filter == null)
			{
				var scriptDalnoroCompaniesNoFilter = string.Format(spSelectCountPersonWithSpWhere, string.Empty); 

				return Connection.ExecuteScalar<int>(scriptDalnoroCompaniesNoFilter, commandTimeout: CommandTimeout, commandType: CommandType.Text);
			}
			
			var clauseWhere = CreateFilterStringFromPersonFilter(filter, "p");

			var scriptDalnoroCompaniesFilter = string.Format(spSelectCountPersonWithSpWhere, clauseWhere);

			// The filter's parameters must accompany the clause, because the clause only names
			// placeholders such as @NamePattern.
			return Connection.ExecuteScalar<int>(scriptDalnoroCompaniesFilter, CreateParametersFromPersonFilter(filter), commandTimeout: CommandTimeout, commandType: CommandType.Text);
		}

		private static DynamicParameters CreateParametersFromPersonFilter(PersonFilter filter)
		{
			// Passing the filter as a template makes its own properties parameters. The @Gender,
			// @IsBlackList and @NationalIds placeholders in the filter clause depend on this; only the LIKE
			// patterns are added by hand below.
			var parameters = new DynamicParameters(filter);
			if (filter == null)
			{
				return parameters;
			}

			// The NId and Mobile patterns keep the caller's case. The name, family, full name,
			// reason and general-search patterns are lowercased to match what
			// SetCustomValuesForSpecialFields stores, so NameLike "Ali" becomes "%ali%".
			if (filter.NationalIdLike.IsNotNullOrEmpty()) parameters.Add("NIdPattern", "%" + filter.NationalIdLike + "%");
			if (filter.NameLike.IsNotNullOrEmpty()) parameters.Add("NamePattern", "%" + filter.NameLike.ToLower() + "%");
			if (filter.FamilyLike.IsNotNullOrEmpty()) parameters.Add("FamilyPattern", "%" + filter.FamilyLike.ToLower() + "%");
			if (filter.FullNameLike.IsNotNullOrEmpty()) parameters.Add("FullNamePattern", "%" + filter.FullNameLike.ToLower() + "%");
			if (filter.MobileLike.IsNotNullOrEmpty()) parameters.Add("MobilePattern", "%" + filter.MobileLike + "%");
			if (filter.BlackListReasonLike.IsNotNullOrEmpty()) parameters.Add("BlReasonPattern", "%" + filter.BlackListReasonLike.ToLower() + "%");
			if (!string.IsNullOrEmpty(filter.GSearch)) parameters.Add("KeyWorkForSearchPattern", "%" + filter.GSearch.ToLower() + "%");

			return parameters;
		}

		public DtoPerson Insert(DtoPerson person)
		{

			// Runs before the insert and changes the caller's object in place. The returned object
			// is that same instance, now holding lowercased text fields.
			SetCustomValuesForSpecialFields(person);

			var newId = Connection.Execute(this.spInsertPersonQuerry, person, commandTimeout: CommandTimeout,  commandType: CommandType.Text);			

			return person;
		}

		public bool Delete(string id)
		{
			var result = Connection.Execute(this.spDeletePersonQuerry, new { NId = id }, commandTimeout: CommandTimeout, commandType: CommandType.Text);			
			// Execute returns the affected row count, so an id with no matching row gives false
			// rather than an error.
			return result > 0;
		}

		public bool Update(DtoPerson person)
		{

			SetCustomValuesForSpecialFields(person);			

			// Returns false when no row has person.NId, because Execute then reports zero affected
			// rows.
			var result = Connection.Execute(this.spUpdatePersonQuerry, person, commandTimeout: CommandTimeout, commandType: CommandType.Text);

			return result > 0;
		}

		private string CreateFilterStringFromPersonFilter(PersonFilter filter, string tableAlias)
		{
			#region Null checks
			if (filter == null)
			{
				return string.Empty;
			}
			#endregion Null checks
			
			#region For each value, this set of code will be duplicated
			// Each clause starts with AND so it can follow the templates' WHERE 1 = 1 without
			// checking whether it comes first. A filter with nothing set yields an empty string,
			// which leaves every row matching.
			var filterQueryBuilder = new StringBuilder();
			
				// Emitted only for a non-empty list. Dapper expands IN @NationalIds into one parameter
				// per item.
				if (CollectionHelper.IsCollectionNotNullOrEmpty(filter.NationalIds))
				{
					filterQueryBuilder.AppendFormat("AND {0}.[NId] IN @NationalIds", tableAlias);
				}
							
				if (filter.NationalIdLike.IsNotNullOrEmpty())
				{
					filterQueryBuilder.Append("AND " + tableAlias + ".[NId] LIKE @NIdPattern ");
				}
								
				if (filter.NameLike.IsNotNullOrEmpty())
				{
					filterQueryBuilder.Append("AND " + tableAlias + ".[Name] LIKE @NamePattern ");
				}
								
				if (filter.FamilyLike.IsNotNullOrEmpty())
				{
					filterQueryBuilder.Append("AND " + tableAlias + ".[Family] LIKE @FamilyPattern ");
				}
								
				if (filter.FullNameLike.IsNotNullOrEmpty())
				{
					filterQueryBuilder.Append("AND " + tableAlias + ".[FullName] LIKE @FullNamePattern ");
				}
								
				// Gender and IsBl use equality and are emitted only when set. Their values come
				// from the filter's own properties, which the DynamicParameters template binds.
				if (filter.Gender!= null)
				{
					filterQueryBuilder.Append("AND " + tableAlias + ".[Gender] = @Gender");
				}
								
				if (filter.MobileLike.IsNotNullOrEmpty())
				{
					filterQueryBuilder.Append("AND " + tableAlias + ".[Mobile] LIKE @MobilePattern ");
				}
								
				if (filter.IsBlackList!= null)
				{
					filterQueryBuilder.Append("AND " + tableAlias + ".[IsBl] = @IsBlackList");
				}
								
				if (filter.BlackListReasonLike.IsNotNullOrEmpty())
				{
					filterQueryBuilder.Append("AND " + tableAlias + ".[BlReason] LIKE @BlReasonPattern ");
				}
								

				// Without a general search keyword, the clause ends with the per-field conditions.
				if (string.IsNullOrEmpty(filter.GSearch))
				{
					return filterQueryBuilder.ToString();
				}

				// The keyword matches NId, FullName or Mobile. The parentheses keep the ORs as one
				// AND term, so a match there cannot bypass the earlier conditions. For example,
				// GSearch "Ab" binds "%ab%" and adds AND (p.[NId] LIKE … OR p.[FullName] LIKE … OR
				// p.[Mobile] LIKE …).
				filterQueryBuilder.Append("AND (" + tableAlias + ".[NId] LIKE @KeyWorkForSearchPattern ");
				filterQueryBuilder.Append("OR " + tableAlias + ".[FullName] LIKE @KeyWorkForSearchPattern ");
				filterQueryBuilder.Append("OR " + tableAlias + ".[Mobile] LIKE @KeyWorkForSearchPattern )");
				#endregion For each value, this set of code will be duplicated

			return filterQueryBuilder.ToString();
		}

		#region set value for special fileds
				
		/// <summary>
		/// Lowercases the four free-text columns in place before Insert or Update writes them. NId,
		/// Gender, Mobile and IsBl are written as given. A null person is returned from unchanged.
		/// </summary>
		private void SetCustomValuesForSpecialFields(DtoPerson person)
		{
			if (person == null)
			{
				return;
			}
						
						person.Name = person.Name.ToLower();
									
						person.Family = person.Family.ToLower();
									
						person.FullName = person.FullName.ToLower();
									
						person.BlReason = person.BlReason.ToLower();
					
		}
		#endregion set value for wpecial fileds
	}
	#endregion




}
