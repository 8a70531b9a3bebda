/*
 * Reads and writes rows of the GuestCar table with Dapper over the SqlConnection passed to the
 * base class. Each query is built from column-name constants and then formatted with a where
 * clause from BuildWhereClause and a sort clause chosen through SortColumnMap. Paged searches also
 * get a row-number range over a subquery. Search and GetCount share BuildWhereClause, so one
 * filter selects the same rows for listing and for counting. Insert and Update first run the DTO
 * through Normalize, which rewrites four text fields in place; filter values for those same fields
 * pass through the same conversion.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text;
using Dapper;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Shared.BusinessObject;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
	using global::Dalnoro.Data;

	public class GuestCarBusinessObject : SharedBaseBusinessObject
	{
		/// <summary>
		/// Maps each sortable enum value to a column qualified with the gc alias. That alias is in
		/// scope both in the plain select and inside the paging subquery, so the same sort text
		/// works in either. Iran has no entry and cannot be sorted on.
		/// </summary>
		internal static readonly Dictionary<GuestCarSortEnumeration, string> SortColumnMap = new Dictionary<GuestCarSortEnumeration, string>
		{
			{GuestCarSortEnumeration.Id , "gc.[Id]"},
			{GuestCarSortEnumeration.ReceptionId , "gc.[ReceptionId]"},
			{GuestCarSortEnumeration.PlateText , "gc.[PlateText]"},
			{GuestCarSortEnumeration.First , "gc.[First]"},
			{GuestCarSortEnumeration.Middle , "gc.[Middle]"},
			{GuestCarSortEnumeration.Third , "gc.[Third]"},
			{GuestCarSortEnumeration.Color , "gc.[Color]"},
			{GuestCarSortEnumeration.Brand , "gc.[Brand]"},
			{GuestCarSortEnumeration.Type , "gc.[Type]"},
			{GuestCarSortEnumeration.Usage , "gc.[Usage]"},
			{GuestCarSortEnumeration.Description , "gc.[Description]"},
			{GuestCarSortEnumeration.ExitDateTime , "gc.[ExitDateTime]"},
		};

		private const string IdColumn = "Id";
		private const string ReceptionIdColumn = "ReceptionId";
		private const string PlateTextColumn = "PlateText";
		private const string FirstColumn = "First";
		private const string MiddleColumn = "Middle";
		private const string ThirdColumn = "Third";
		private const string IranColumn = "Iran";
		private const string ColorColumn = "Color";
		private const string BrandColumn = "Brand";
		private const string TypeColumn = "Type";
		private const string UsageColumn = "Usage";
		private const string DescriptionColumn = "Description";
		private const string ExitDateTimeColumn = "ExitDateTime";

		/// <summary>
		/// Each fragment reads like "[Id] AS Id" and gets the gc. or tmp. prefix in the select
		/// templates, so Dapper sees the bare column names as result names.
		/// </summary>
		public static string FieldNameAndAccId = "[" + IdColumn + "] AS " + IdColumn;
		public static string FieldNameAndAccReceptionId = "[" + ReceptionIdColumn + "] AS " + ReceptionIdColumn;
		public static string FieldNameAndAccPlateText = "[" + PlateTextColumn + "] AS " + PlateTextColumn;
		public static string FieldNameAndAccFirst = "[" + FirstColumn + "] AS " + FirstColumn;
		public static string FieldNameAndAccMiddle = "[" + MiddleColumn + "] AS " + MiddleColumn;
		public static string FieldNameAndAccThird = "[" + ThirdColumn + "] AS " + ThirdColumn;
		public static string FieldNameAndAccIran = "[" + IranColumn + "] AS " + IranColumn;
		public static string FieldNameAndAccColor = "[" + ColorColumn + "] AS " + ColorColumn;
		public static string FieldNameAndAccBrand = "[" + BrandColumn + "] AS " + BrandColumn;
		public static string FieldNameAndAccType = "[" + TypeColumn + "] AS " + TypeColumn;
		public static string FieldNameAndAccUsage = "[" + UsageColumn + "] AS " + UsageColumn;
		public static string FieldNameAndAccDescription = "[" + DescriptionColumn + "] AS " + DescriptionColumn;
		public static string FieldNameAndAccExitDateTime = "[" + ExitDateTimeColumn + "] AS " + ExitDateTimeColumn;

		/// <summary>
		/// The "1 = 1" lets every condition from BuildWhereClause start with AND. {0} takes the
		/// where text and {1} the sort text; with both empty this returns the whole table
		/// unordered.
		/// </summary>
		readonly string selectGuestCarQuery = "SELECT \ngc." + FieldNameAndAccId +
			",\ngc." + FieldNameAndAccReceptionId +
			",\ngc." + FieldNameAndAccPlateText +
			",\ngc." + FieldNameAndAccFirst +
			",\ngc." + FieldNameAndAccMiddle +
			",\ngc." + FieldNameAndAccThird +
			",\ngc." + FieldNameAndAccIran +
			",\ngc." + FieldNameAndAccColor +
			",\ngc." + FieldNameAndAccBrand +
			",\ngc." + FieldNameAndAccType +
			",\ngc." + FieldNameAndAccUsage +
			",\ngc." + FieldNameAndAccDescription +
			",\ngc." + FieldNameAndAccExitDateTime +
			" \nFROM GuestCar AS gc \nWHERE  1 = 1\n{0} -- Search\n{1} -- Order By";

		/// <summary>
		/// {1} goes inside ROW_NUMBER() OVER (...), so the sort text fixes the row numbering. {0}
		/// filters inside the subquery, and {2} is applied to the outer tmp rows through their
		/// RowNumber column.
		/// </summary>
		protected readonly string selectGuestCarWithPagingQuery = "SELECT \ntmp." + FieldNameAndAccId +
			",\ntmp." + FieldNameAndAccReceptionId +
			",\ntmp." + FieldNameAndAccPlateText +
			",\ntmp." + FieldNameAndAccFirst +
			",\ntmp." + FieldNameAndAccMiddle +
			",\ntmp." + FieldNameAndAccThird +
			",\ntmp." + FieldNameAndAccIran +
			",\ntmp." + FieldNameAndAccColor +
			",\ntmp." + FieldNameAndAccBrand +
			",\ntmp." + FieldNameAndAccType +
			",\ntmp." + FieldNameAndAccUsage +
			",\ntmp." + FieldNameAndAccDescription +
			",\ntmp." + FieldNameAndAccExitDateTime +
			" \nFROM \n(SELECT\tROW_NUMBER() OVER ({1}) AS  RowNumber  ,\ngc." + FieldNameAndAccId +
			",\ngc." + FieldNameAndAccReceptionId +
			",\ngc." + FieldNameAndAccPlateText +
			",\ngc." + FieldNameAndAccFirst +
			",\ngc." + FieldNameAndAccMiddle +
			",\ngc." + FieldNameAndAccThird +
			",\ngc." + FieldNameAndAccIran +
			",\ngc." + FieldNameAndAccColor +
			",\ngc." + FieldNameAndAccBrand +
			",\ngc." + FieldNameAndAccType +
			",\ngc." + FieldNameAndAccUsage +
			",\ngc." + FieldNameAndAccDescription +
			",\ngc." + FieldNameAndAccExitDateTime +
			"\nFROM GuestCar AS gc\nWHERE  1 = 1 \n{0}\t-- Search \n) tmp \n{2} -- Paging ";

		/// <summary>
		/// Uses the same gc alias and AND-prefixed {0} slot as the select templates, so
		/// BuildWhereClause output fits here unchanged.
		/// </summary>
		private readonly string getGuestCarCountQuery = @"SELECT Count(*) FROM GuestCar AS gc
WHERE  1 = 1 
{0} --Search ";

		/// <summary>
		/// Id is not in the column list; OUTPUT INSERTED.[Id] returns the value the database
		/// assigned as a one-column result.
		/// </summary>
		private readonly string insertGuestCarQuery = @"INSERT INTO GuestCar
([ReceptionId],
[PlateText],
[First],
[Middle],
[Third],
[Iran],
[Color],
[Brand],
[Type],
[Usage],
[Description],
[ExitDateTime]) OUTPUT INSERTED. [Id] 
VALUES
(@ReceptionId,
@PlateText,
@First,
@Middle,
@Third,
@Iran,
@Color,
@Brand,
@Type,
@Usage,
@Description,
@ExitDateTime)";

		/// <summary>
		/// Overwrites every column of the matched row, so a DTO with unset fields writes their
		/// default values.
		/// </summary>
		private readonly string updateGuestCarQuery = @"
UPDATE GuestCar SET 
[ReceptionId] = @ReceptionId,
[PlateText] = @PlateText,
[First] = @First,
[Middle] = @Middle,
[Third] = @Third,
[Iran] = @Iran,
[Color] = @Color,
[Brand] = @Brand,
[Type] = @Type,
[Usage] = @Usage,
[Description] = @Description,
[ExitDateTime] = @ExitDateTime
WHERE [Id] = @Id";

		private readonly string deleteGuestCarQuery = @"DELETE FROM GuestCar WHERE [Id] = @Id";

		public GuestCarBusinessObject(SqlConnection connection) : base(connection) { }

		/// <summary>
		/// جستجو در اطلاعات موجود در جدول بازدید کننده خودرو
		/// </summary>
		public List<DtoGuestCar> Search(PagingData<GuestCarFilter, GuestCarSortEnumeration> searchInfo)
		{
			// A null searchInfo fills both slots with empty strings: no filter, no ordering, no
			// paging.
			if (searchInfo == null)
				return Connection.Query<DtoGuestCar>(string.Format(selectGuestCarQuery, string.Empty, string.Empty)).ToList();

			string whereClause = BuildWhereClause(searchInfo.Filter, "gc");
			// The resulting sort text is placed either after the WHERE or inside OVER(...), so it
			// must be valid in both places.
			string OrderClaus = searchInfo.GetSortStatement(SortColumnMap, "");
			// The "tmp" alias and the RowNumber name match the derived table and column in
			// selectGuestCarWithPagingQuery.
			string pagingClaus = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");
			// The non-paged template has only two slots, so the paging text is used only on the
			// paged branch.
			string query = searchInfo.IsPaged()
				? string.Format(selectGuestCarWithPagingQuery, whereClause, OrderClaus, pagingClaus)
				: string.Format(selectGuestCarQuery, whereClause, OrderClaus);

			return Connection.Query<DtoGuestCar>(query, searchInfo.GetParameters()).ToList();
		}

		/// <summary>
		/// گرفتن تعداد
		/// </summary>
		/// <param name="filter">فیلترهای جستجو را دریافت می کند</param>
		/// <returns>تعداد ردیف آبجکت های فیلتر شده را برمی گرداند</returns>
		public int GetCount(GuestCarFilter filter)
		{
			// A null filter counts every row in the table, matching what Search returns for a null
			// searchInfo.
			if (filter == null) return Connection.ExecuteScalar<int>(string.Format(getGuestCarCountQuery, string.Empty));
			string where = BuildWhereClause(filter, "gc");
			return Connection.ExecuteScalar<int>(string.Format(getGuestCarCountQuery, where), filter);
		}

		public DtoGuestCar Insert(DtoGuestCar guestCar)
		{
			Normalize(guestCar);
			// ExecuteScalar reads the single value produced by the OUTPUT clause, which is the new
			// row's Id.
			int id = Connection.ExecuteScalar<int>(insertGuestCarQuery, guestCar);
			// The caller's own DTO is updated and returned, including the field changes made by
			// Normalize.
			guestCar.Id = id;
			return guestCar;
		}

		public bool Delete(int id) => Connection.Execute(deleteGuestCarQuery, new { id }) > 0;

		public bool Update(DtoGuestCar guestCar)
		{
			Normalize(guestCar);
			// True when the WHERE matched a row; an Id that does not exist leaves the table
			// unchanged and returns false.
			return Connection.Execute(updateGuestCarQuery, guestCar) > 0;
		}

		/// <summary>
		/// Builds one "AND ..." line per filter member that is set, and joins them with line
		/// breaks. Values are written into the SQL as literals rather than bound as parameters. An
		/// unset member adds nothing, so an empty filter returns an empty string.
		/// </summary>
		internal static string BuildWhereClause(GuestCarFilter gcFilter, string tableName)
		{
			if (gcFilter == null) return string.Empty;
			StringBuilder whereClaus = new StringBuilder();

			// With a null list, Count is null and the lifted comparison is false, so the condition
			// is skipped. For example, Ids {3, 7} gives "AND gc.[Id] IN (3, 7)".
			if (gcFilter.Ids?.Count > 0)
			{
				// Values are joined as their string forms without quotes.
				string strIds = string.Join(", ", gcFilter.Ids?.Select(id => id));
				whereClaus.AppendLine("AND " + tableName + ".[Id] IN (" + strIds + ")");
			}

			if (gcFilter.ReceptionIds?.Count > 0)
			{
				string strReceptionIds = string.Join(", ", gcFilter.ReceptionIds?.Select(receptionId => receptionId));
				whereClaus.AppendLine("AND " + tableName + ".[ReceptionId] IN (" + strReceptionIds + ")");
			}

			if (gcFilter.Types?.Count > 0)
			{
				var strTypes = string.Join(", ", gcFilter.Types?.Select(type => type));
				whereClaus.AppendLine("AND " + tableName + ".[Type] IN (" + strTypes + ")");
			}

			if (gcFilter.Usages?.Count > 0)
			{
				var strUsages = string.Join(", ", gcFilter.Usages?.Select(usage => usage));
				whereClaus.AppendLine("AND " + tableName + ".[Usage] IN (" + strUsages + ")");
			}

			if (!string.IsNullOrWhiteSpace(gcFilter.PlateTextEqual))
			{
				// Single quotes are doubled to keep the value inside the SQL literal; for example,
				// a'b becomes 'a''b'. PlateText, Middle, Color and Brand are converted with
				// PersianCharsToUnicode, the same as Normalize does before storing. First and
				// Third are compared as given.
				whereClaus.AppendLine("AND " + tableName + ".[PlateText] = " +
									  ("'" + gcFilter.PlateTextEqual.PersianCharsToUnicode()?.Replace("'", "''") + "'"));
			}

			if (!string.IsNullOrWhiteSpace(gcFilter.PlateTextLike))
			{
				// Wrapping the value in % makes this a contains match. For example, "12" matches
				// any plate text with "12" anywhere in it.
				whereClaus.AppendLine("AND " + tableName + ".[PlateText] LIKE " +
									  ("'%" + gcFilter.PlateTextLike.PersianCharsToUnicode()?.Replace("'", "''") + "%'"));
			}

			// Unlike PlateText, First gets no PersianCharsToUnicode call, matching Normalize,
			// which leaves First unchanged when storing.
			if (!string.IsNullOrWhiteSpace(gcFilter.FirstEqual))
			{
				whereClaus.AppendLine("AND " + tableName + ".[First] = " +
									  ("'" + gcFilter.FirstEqual.Replace("'", "''") + "'"));
			}

			if (!string.IsNullOrWhiteSpace(gcFilter.FirstLike))
			{
				whereClaus.AppendLine("AND " + tableName + ".[First] LIKE " +
									  ("'%" + gcFilter.FirstLike.Replace("'", "''") + "%'"));
			}

			if (!string.IsNullOrWhiteSpace(gcFilter.MiddleEqual))
			{
				whereClaus.AppendLine("AND " + tableName + ".[Middle] = " +
									  ("'" + gcFilter.MiddleEqual.PersianCharsToUnicode()?.Replace("'", "''") + "'"));
			}

			if (!string.IsNullOrWhiteSpace(gcFilter.MiddleLike))
			{
				whereClaus.AppendLine("AND " + tableName + ".[Middle] LIKE " +
									  ("'%" + gcFilter.MiddleLike.PersianCharsToUnicode()?.Replace("'", "''") + "%'"));
			}

			if (!string.IsNullOrWhiteSpace(gcFilter.ThirdEqual))
			{
				whereClaus.AppendLine("AND " + tableName + ".[Third] = " +
									  ("'" + gcFilter.ThirdEqual.Replace("'", "''") + "'"));
			}

			if (!string.IsNullOrWhiteSpace(gcFilter.ThirdLike))
			{
				whereClaus.AppendLine("AND " + tableName + ".[Third] LIKE " +
									  ("'%" + gcFilter.ThirdLike.Replace("'", "''") + "%'"));
			}

			if (!string.IsNullOrWhiteSpace(gcFilter.ColorEqual))
			{
				whereClaus.AppendLine("AND " + tableName + ".[Color] = " +
									  ("'" + gcFilter.ColorEqual.PersianCharsToUnicode()?.Replace("'", "''") + "'"));
			}

			if (!string.IsNullOrWhiteSpace(gcFilter.ColorLike))
			{
				whereClaus.AppendLine("AND " + tableName + ".[Color] LIKE " +
									  ("'%" + gcFilter.ColorLike.PersianCharsToUnicode()?.Replace("'", "''") + "%'"));
			}

			if (!string.IsNullOrWhiteSpace(gcFilter.BrandEqual))
			{
				whereClaus.AppendLine("AND " + tableName + ".[Brand] = " +
									  ("'" + gcFilter.BrandEqual.PersianCharsToUnicode()?.Replace("'", "''") + "'"));
			}

			if (!string.IsNullOrWhiteSpace(gcFilter.BrandLike))
			{
				whereClaus.AppendLine("AND " + tableName + ".[Brand] LIKE " +
									  ("'%" + gcFilter.BrandLike.PersianCharsToUnicode()?.Replace("'", "''") + "%'"));
			}

			DateTime? exitDateTimeFrom = gcFilter.ExitDateTimeFrom;
			if (exitDateTimeFrom.HasValue)
			{
				// Both sides are cast to DATE, so the time of day is dropped and the From and To
				// bounds each include their whole day.
				whereClaus.AppendLine("AND CAST(" + tableName + ".[ExitDateTime] AS DATE) >= CAST(" +
									  ("'" + exitDateTimeFrom.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "'") + " AS DATE)");
			}

			DateTime? exitDateTimeTo = gcFilter.ExitDateTimeTo;
			if (exitDateTimeTo.HasValue)
			{
				// A To value with a time late in the day still only compares by day, so rows from
				// any hour of that day are included.
				whereClaus.AppendLine("AND CAST(" + tableName + ".[ExitDateTime] AS DATE) <= CAST(" +
									  ("'" + exitDateTimeTo.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "'") + " AS DATE)");
			}

			bool? exitDateTimeIsNull = gcFilter.ExitDateTimeIsNull;
			// null adds no condition, true requires a missing exit time, and false requires one to
			// be present.
			if (exitDateTimeIsNull.HasValue)
			{
				whereClaus.AppendLine("AND " + tableName + ".[ExitDateTime] IS " +
									  (exitDateTimeIsNull.Value == false ? "NOT NULL" : "NULL"));
			}

			return whereClaus.ToString();
		}

		/// <summary>
		/// نرمال سازی داده های ورودی
		/// </summary>
		void Normalize(DtoGuestCar guestCar)
		{
			// Rewrites the DTO's fields in place, so the object the caller passed to Insert or
			// Update is changed.
			if (guestCar == null) return;
			// Only these four fields are converted; the same four get the same conversion in
			// BuildWhereClause, so stored values and search values are treated alike.
			guestCar.PlateText = guestCar.PlateText.PersianCharsToUnicode();
			guestCar.Middle = guestCar.Middle.PersianCharsToUnicode();
			guestCar.Color = guestCar.Color.PersianCharsToUnicode();
			guestCar.Brand = guestCar.Brand.PersianCharsToUnicode();
		}
	}
}
