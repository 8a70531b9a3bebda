/*
 * Keeps the SQL text for the [dbo].[Sample] table as compile-time constants, built by joining
 * column-name constants, plus helpers that prepare filter and insert objects. Subclasses get a
 * connection factory through the protected constructor and take the command strings from here. The
 * select and count templates leave placeholders: {0} takes the text from BuildWhereClause, {1} an
 * ordering clause (SortColumnMap gives the column text for it), and {2} a paging clause. The
 * insert, update and delete commands name @-parameters after the columns, so the values must be
 * bound under those same names. BuildWhereClause and Insert2 change the object passed in, so they
 * must run before its values are bound.
 */
using System.Collections.Generic;
using System.Text;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;

namespace Dalnoro.Data.Repositories
{
    public abstract class SampleBaseRepository
    {
        /// <summary>
        /// Set once in the constructor and readonly after that, so every command a subclass runs
        /// uses the factory it was built with; this class only stores it and never calls it.
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;

        /// <summary>
        /// These names serve twice in CommandInsert and CommandUpdate: once inside brackets as the
        /// column and once after "@" as the parameter. Renaming one therefore changes both the
        /// column the SQL touches and the parameter name the caller must bind.
        /// </summary>
        internal const string ColumnCode = "Code";
        internal const string ColumnTitle = "Title";
        internal const string ColumnSampleType = "SampleType";
        /// <summary>
        /// Sh1 to Sh28 follow the same rule as the three columns above. Each appears in the select
        /// lists, the insert column and VALUES lists, and the update SET list, so adding or
        /// removing one means changing all of them or the commands fall out of step.
        /// </summary>
        internal const string ExtraColumn1 = "Sh1";
        internal const string ExtraColumn2 = "Sh2";
        internal const string ExtraColumn3 = "Sh3";
        internal const string ExtraColumn4 = "Sh4";
        internal const string ExtraColumn5 = "Sh5";
        internal const string ExtraColumn6 = "Sh6";
        internal const string ExtraColumn7 = "Sh7";
        internal const string ExtraColumn8 = "Sh8";
        internal const string ExtraColumn9 = "Sh9";
        internal const string ExtraColumn10 = "Sh10";
        internal const string ExtraColumn11 = "Sh11";
        internal const string ExtraColumn12 = "Sh12";
        internal const string ExtraColumn13 = "Sh13";
        internal const string ExtraColumn14 = "Sh14";
        internal const string ExtraColumn15 = "Sh15";
        internal const string ExtraColumn16 = "Sh16";
        internal const string ExtraColumn17 = "Sh17";
        internal const string ExtraColumn18 = "Sh18";
        internal const string ExtraColumn19 = "Sh19";
        internal const string ExtraColumn20 = "Sh20";
        internal const string ExtraColumn21 = "Sh21";
        internal const string ExtraColumn22 = "Sh22";
        internal const string ExtraColumn23 = "Sh23";
        internal const string ExtraColumn24 = "Sh24";
        internal const string ExtraColumn25 = "Sh25";
        internal const string ExtraColumn26 = "Sh26";
        internal const string ExtraColumn27 = "Sh27";
        internal const string ExtraColumn28 = "Sh28";
        /// <summary>
        /// Each Select constant aliases a column to its own name, so result columns keep fixed
        /// names whatever prefix is put in front. CommandSelectWithPaging prepends "tmp." and gets,
        /// for example, "tmp.[Code] AS Code". The inner query and CommandSelect use the bare form,
        /// which resolves against the smp alias.
        /// </summary>
        internal const string SelectCode = "[Code] AS Code";
        internal const string SelectTitle = "[Title] AS Title";
        internal const string SelectSampleType = "[SampleType] AS SampleType";
        /// <summary>
        /// The extra columns get aliases in the same pattern. A result reader that matches columns
        /// by name sees Sh1 to Sh28 exactly as the table names them.
        /// </summary>
        internal const string SelectExtra1 = "[Sh1] AS Sh1";
        internal const string SelectExtra2 = "[Sh2] AS Sh2";
        internal const string SelectExtra3 = "[Sh3] AS Sh3";
        internal const string SelectExtra4 = "[Sh4] AS Sh4";
        internal const string SelectExtra5 = "[Sh5] AS Sh5";
        internal const string SelectExtra6 = "[Sh6] AS Sh6";
        internal const string SelectExtra7 = "[Sh7] AS Sh7";
        internal const string SelectExtra8 = "[Sh8] AS Sh8";
        internal const string SelectExtra9 = "[Sh9] AS Sh9";
        internal const string SelectExtra10 = "[Sh10] AS Sh10";
        internal const string SelectExtra11 = "[Sh11] AS Sh11";
        internal const string SelectExtra12 = "[Sh12] AS Sh12";
        internal const string SelectExtra13 = "[Sh13] AS Sh13";
        internal const string SelectExtra14 = "[Sh14] AS Sh14";
        internal const string SelectExtra15 = "[Sh15] AS Sh15";
        internal const string SelectExtra16 = "[Sh16] AS Sh16";
        internal const string SelectExtra17 = "[Sh17] AS Sh17";
        internal const string SelectExtra18 = "[Sh18] AS Sh18";
        internal const string SelectExtra19 = "[Sh19] AS Sh19";
        internal const string SelectExtra20 = "[Sh20] AS Sh20";
        internal const string SelectExtra21 = "[Sh21] AS Sh21";
        internal const string SelectExtra22 = "[Sh22] AS Sh22";
        internal const string SelectExtra23 = "[Sh23] AS Sh23";
        internal const string SelectExtra24 = "[Sh24] AS Sh24";
        internal const string SelectExtra25 = "[Sh25] AS Sh25";
        internal const string SelectExtra26 = "[Sh26] AS Sh26";
        internal const string SelectExtra27 = "[Sh27] AS Sh27";
        internal const string SelectExtra28 = "[Sh28] AS Sh28";

        /// <summary>
        /// Maps a sort choice to column text for an ordering clause. Only the three members added
        /// in the static constructor are present, so looking up any other member with the indexer
        /// throws KeyNotFoundException. The field is readonly, but the Dictionary it holds can
        /// still be changed by any code in the assembly.
        /// </summary>
        internal static readonly Dictionary<SampleSortEnumeration, string> SortColumnMap;

        /// <summary>
        /// Runs once, before this type's static members are first used or the first subclass
        /// instance is built, so SortColumnMap is filled before any caller can read it.
        /// </summary>
        static SampleBaseRepository()
        {
            // The entries go into a local dictionary first and are published only at the end.
            // Dictionary.Add throws on a duplicate key, so adding the same member twice would make
            // type initialization fail and leave the class unusable.
            var generalSorts = new Dictionary<SampleSortEnumeration, string>();
            // The values are bare bracketed names with no table alias. They resolve in
            // CommandSelect's ORDER BY and also inside ROW_NUMBER() OVER (...) in the paged inner
            // query, where the only table in scope is smp.
            generalSorts.Add(SampleSortEnumeration.Code, "[Code]");
            generalSorts.Add(SampleSortEnumeration.Title, "[Title]");
            generalSorts.Add(SampleSortEnumeration.SampleType, "[SampleType]");

            // Assigning the finished local means the field refers to a map that already holds all
            // three entries.
            SortColumnMap = generalSorts;
        }

        /// <summary>
        /// Protected because the class is abstract and only subclasses build it. The argument is
        /// stored without a null check, so a null factory is accepted here and fails only when a
        /// subclass uses it.
        /// </summary>
        protected SampleBaseRepository(IConnectionFactory connectionFactory)
        {
            // The constructor does nothing else, so a subclass that needs more setup must do it in
            // its own constructor after this runs.
            _connectionFactory = connectionFactory;
        }

        /// <summary>
        /// Selects all 31 columns (Code, Title, SampleType and Sh1 to Sh28) from smp. "WHERE 1 = 1"
        /// lets {0} be empty or a run of " AND ..." fragments without special-casing the first one.
        /// {1} follows a line break, so the "-- Search" comment ends before it and does not swallow
        /// the ordering; the template has no ORDER BY keyword of its own, so {1} must include it or
        /// be empty. For example, {0} = " AND smp.[Title] LIKE ..." and {1} = " ORDER BY [Title]"
        /// gives a filtered, sorted list.
        /// </summary>
        protected const string CommandSelect = " SELECT\t\t\n   "
                                                + SampleBaseRepository.SelectCode
                                                + "\n , "
                                                + SampleBaseRepository.SelectTitle
                                                + "\n , "
                                                + SampleBaseRepository.SelectSampleType
                                                + "\n , "
                                                + SampleBaseRepository.SelectExtra1
                                                + "\n , "
                                                + SampleBaseRepository.SelectExtra2
                                                + "\n , "
                                                + SampleBaseRepository.SelectExtra3
                                                + "\n , "
                                                + SampleBaseRepository.SelectExtra4
                                                + "\n , "
                                                + SampleBaseRepository.SelectExtra5
                                                + "\n , "
                                                + SampleBaseRepository.SelectExtra6
                                                + "\n , "
                                                + SampleBaseRepository.SelectExtra7
                                                + "\n , "
                                                + SampleBaseRepository.SelectExtra8
                                                + "\n , "
                                                + SampleBaseRepository.SelectExtra9
                                                + "\n , "
                                                + SampleBaseRepository.SelectExtra10
                                                + "\n , "
                                                + SampleBaseRepository.SelectExtra11
                                                + "\n , "
                                                + SampleBaseRepository.SelectExtra12
                                                + "\n , "
                                                + SampleBaseRepository.SelectExtra13
                                                + "\n , "
                                                + SampleBaseRepository.SelectExtra14
                                                + "\n , "
                                                + SampleBaseRepository.SelectExtra15
                                                + "\n , "
                                                + SampleBaseRepository.SelectExtra16
                                                + "\n , "
                                                + SampleBaseRepository.SelectExtra17
                                                + "\n , "
                                                + SampleBaseRepository.SelectExtra18
                                                + "\n , "
                                                + SampleBaseRepository.SelectExtra19
                                                + "\n , "
                                                + SampleBaseRepository.SelectExtra20
                                                + "\n , "
                                                + SampleBaseRepository.SelectExtra21
                                                + "\n , "
                                                + SampleBaseRepository.SelectExtra22
                                                + "\n , "
                                                + SampleBaseRepository.SelectExtra23
                                                + "\n , "
                                                + SampleBaseRepository.SelectExtra24
                                                + "\n , "
                                                + SampleBaseRepository.SelectExtra25
                                                + "\n , "
                                                + SampleBaseRepository.SelectExtra26
                                                + "\n , "
                                                + SampleBaseRepository.SelectExtra27
                                                + "\n , "
                                                + SampleBaseRepository.SelectExtra28
                                                + "\n\tFROM [dbo].[Sample] AS smp\n \tWHERE  1 = 1\t\t\t\n \t{0}\t-- Search\t\t\t\n  {1}\t-- Order By\t\t\t";

        /// <summary>
        /// The inner query applies the filter {0} and numbers each row with ROW_NUMBER() OVER
        /// ({1}). The outer query then reads the derived table tmp, and {2} is placed after it. SQL
        /// Server rejects window functions in a WHERE clause, so a filter on RowNumber can only go
        /// in the outer query; for example, a clause keeping RowNumber from 21 to 30 returns the
        /// third page of 10. ROW_NUMBER requires an ORDER BY, so {1} must hold one here. The line
        /// break after "-- Search" keeps ") tmp" from being commented out.
        /// </summary>
        protected const string CommandSelectWithPaging = " SELECT \t\t\n   tmp."
                                                         + SampleBaseRepository.SelectCode
                                                         + "\n , tmp."
                                                         + SampleBaseRepository.SelectTitle
                                                         + "\n , tmp."
                                                         + SampleBaseRepository.SelectSampleType
                                                         + "\n , tmp."
                                                         + SampleBaseRepository.SelectExtra1
                                                         + "\n , tmp."
                                                         + SampleBaseRepository.SelectExtra2
                                                         + "\n , tmp."
                                                         + SampleBaseRepository.SelectExtra3
                                                         + "\n , tmp."
                                                         + SampleBaseRepository.SelectExtra4
                                                         + "\n , tmp."
                                                         + SampleBaseRepository.SelectExtra5
                                                         + "\n , tmp."
                                                         + SampleBaseRepository.SelectExtra6
                                                         + "\n , tmp."
                                                         + SampleBaseRepository.SelectExtra7
                                                         + "\n , tmp."
                                                         + SampleBaseRepository.SelectExtra8
                                                         + "\n , tmp."
                                                         + SampleBaseRepository.SelectExtra9
                                                         + "\n , tmp."
                                                         + SampleBaseRepository.SelectExtra10
                                                         + "\n , tmp."
                                                         + SampleBaseRepository.SelectExtra11
                                                         + "\n , tmp."
                                                         + SampleBaseRepository.SelectExtra12
                                                         + "\n , tmp."
                                                         + SampleBaseRepository.SelectExtra13
                                                         + "\n , tmp."
                                                         + SampleBaseRepository.SelectExtra14
                                                         + "\n , tmp."
                                                         + SampleBaseRepository.SelectExtra15
                                                         + "\n , tmp."
                                                         + SampleBaseRepository.SelectExtra16
                                                         + "\n , tmp."
                                                         + SampleBaseRepository.SelectExtra17
                                                         + "\n , tmp."
                                                         + SampleBaseRepository.SelectExtra18
                                                         + "\n , tmp."
                                                         + SampleBaseRepository.SelectExtra19
                                                         + "\n , tmp."
                                                         + SampleBaseRepository.SelectExtra20
                                                         + "\n , tmp."
                                                         + SampleBaseRepository.SelectExtra21
                                                         + "\n , tmp."
                                                         + SampleBaseRepository.SelectExtra22
                                                         + "\n , tmp."
                                                         + SampleBaseRepository.SelectExtra23
                                                         + "\n , tmp."
                                                         + SampleBaseRepository.SelectExtra24
                                                         + "\n , tmp."
                                                         + SampleBaseRepository.SelectExtra25
                                                         + "\n , tmp."
                                                         + SampleBaseRepository.SelectExtra26
                                                         + "\n , tmp."
                                                         + SampleBaseRepository.SelectExtra27
                                                         + "\n , tmp."
                                                         + SampleBaseRepository.SelectExtra28
                                                         + "\n  FROM\t\t\t\n \t\t(\t\t\t\n \t\t\tSELECT\tROW_NUMBER() OVER ({1}) AS  RowNumber  \n ,"
                                                         + SampleBaseRepository.SelectCode
                                                         + "\n ,"
                                                         + SampleBaseRepository.SelectTitle
                                                         + "\n ,"
                                                         + SampleBaseRepository.SelectSampleType
                                                         + "\n ,"
                                                         + SampleBaseRepository.SelectExtra1
                                                         + "\n ,"
                                                         + SampleBaseRepository.SelectExtra2
                                                         + "\n ,"
                                                         + SampleBaseRepository.SelectExtra3
                                                         + "\n ,"
                                                         + SampleBaseRepository.SelectExtra4
                                                         + "\n ,"
                                                         + SampleBaseRepository.SelectExtra5
                                                         + "\n ,"
                                                         + SampleBaseRepository.SelectExtra6
                                                         + "\n ,"
                                                         + SampleBaseRepository.SelectExtra7
                                                         + "\n ,"
                                                         + SampleBaseRepository.SelectExtra8
                                                         + "\n ,"
                                                         + SampleBaseRepository.SelectExtra9
                                                         + "\n ,"
                                                         + SampleBaseRepository.SelectExtra10
                                                         + "\n ,"
                                                         + SampleBaseRepository.SelectExtra11
                                                         + "\n ,"
                                                         + SampleBaseRepository.SelectExtra12
                                                         + "\n ,"
                                                         + SampleBaseRepository.SelectExtra13
                                                         + "\n ,"
                                                         + SampleBaseRepository.SelectExtra14
                                                         + "\n ,"
                                                         + SampleBaseRepository.SelectExtra15
                                                         + "\n ,"
                                                         + SampleBaseRepository.SelectExtra16
                                                         + "\n ,"
                                                         + SampleBaseRepository.SelectExtra17
                                                         + "\n ,"
                                                         + SampleBaseRepository.SelectExtra18
                                                         + "\n ,"
                                                         + SampleBaseRepository.SelectExtra19
                                                         + "\n ,"
                                                         + SampleBaseRepository.SelectExtra20
                                                         + "\n ,"
                                                         + SampleBaseRepository.SelectExtra21
                                                         + "\n ,"
                                                         + SampleBaseRepository.SelectExtra22
                                                         + "\n ,"
                                                         + SampleBaseRepository.SelectExtra23
                                                         + "\n ,"
                                                         + SampleBaseRepository.SelectExtra24
                                                         + "\n ,"
                                                         + SampleBaseRepository.SelectExtra25
                                                         + "\n ,"
                                                         + SampleBaseRepository.SelectExtra26
                                                         + "\n ,"
                                                         + SampleBaseRepository.SelectExtra27
                                                         + "\n ,"
                                                         + SampleBaseRepository.SelectExtra28
                                                         + "\n \t\t\tFROM [dbo].[Sample] AS smp\n \t\t\tWHERE  1 = 1\t\t\t\n \t\t\t{0}\t-- Search\t\t\t\n \t\t) tmp\t\t\t\t\t\t\n  {2}\t-- Paging\t\t\t\t\t";

        /// <summary>
        /// Uses the same FROM, alias and "WHERE 1 = 1 {0}" shape as the select templates, so the
        /// same BuildWhereClause text counts exactly the rows the paged query numbers. It has only
        /// the {0} placeholder and no ordering or paging.
        /// </summary>
        protected const string CommandSelectCount = " SELECT\t\t COUNT(1) \n\tFROM [dbo].[Sample] AS smp\n \tWHERE  1 = 1\t\t\t\n \t{0}\t-- Search\t\t\t";

        protected const string CommandInsert = " INSERT INTO \t\t[dbo].[Sample]\n (\n   ["
                                               + SampleBaseRepository.ColumnCode
                                               + "]\n , ["
                                               + SampleBaseRepository.ColumnTitle
                                               + "]\n , ["
                                               + SampleBaseRepository.ColumnSampleType
                                               + "]\n , ["
                                               + SampleBaseRepository.ExtraColumn1
                                               + "]\n , ["
                                               + SampleBaseRepository.ExtraColumn2
                                               + "]\n , ["
                                               + SampleBaseRepository.ExtraColumn3
                                               + "]\n , ["
                                               + SampleBaseRepository.ExtraColumn4
                                               + "]\n , ["
                                               + SampleBaseRepository.ExtraColumn5
                                               + "]\n , ["
                                               + SampleBaseRepository.ExtraColumn6
                                               + "]\n , ["
                                               + SampleBaseRepository.ExtraColumn7
                                               + "]\n , ["
                                               + SampleBaseRepository.ExtraColumn8
                                               + "]\n , ["
                                               + SampleBaseRepository.ExtraColumn9
                                               + "]\n , ["
                                               + SampleBaseRepository.ExtraColumn10
                                               + "]\n , ["
                                               + SampleBaseRepository.ExtraColumn11
                                               + "]\n , ["
                                               + SampleBaseRepository.ExtraColumn12
                                               + "]\n , ["
                                               + SampleBaseRepository.ExtraColumn13
                                               + "]\n , ["
                                               + SampleBaseRepository.ExtraColumn14
                                               + "]\n , ["
                                               + SampleBaseRepository.ExtraColumn15
                                               + "]\n , ["
                                               + SampleBaseRepository.ExtraColumn16
                                               + "]\n , ["
                                               + SampleBaseRepository.ExtraColumn17
                                               + "]\n , ["
                                               + SampleBaseRepository.ExtraColumn18
                                               + "]\n , ["
                                               + SampleBaseRepository.ExtraColumn19
                                               + "]\n , ["
                                               + SampleBaseRepository.ExtraColumn20
                                               + "]\n , ["
                                               + SampleBaseRepository.ExtraColumn21
                                               + "]\n , ["
                                               + SampleBaseRepository.ExtraColumn22
                                               + "]\n , ["
                                               + SampleBaseRepository.ExtraColumn23
                                               + "]\n , ["
                                               + SampleBaseRepository.ExtraColumn24
                                               + "]\n , ["
                                               + SampleBaseRepository.ExtraColumn25
                                               + "]\n , ["
                                               + SampleBaseRepository.ExtraColumn26
                                               + "]\n , ["
                                               + SampleBaseRepository.ExtraColumn27
                                               + "]\n , ["
                                               + SampleBaseRepository.ExtraColumn28
                                               + "]\n )\n VALUES\n (\n   @"
                                               + SampleBaseRepository.ColumnCode
                                               + "\n , @"
                                               + SampleBaseRepository.ColumnTitle
                                               + "\n , @"
                                               + SampleBaseRepository.ColumnSampleType
                                               + "\n , @"
                                               + SampleBaseRepository.ExtraColumn1
                                               + "\n , @"
                                               + SampleBaseRepository.ExtraColumn2
                                               + "\n , @"
                                               + SampleBaseRepository.ExtraColumn3
                                               + "\n , @"
                                               + SampleBaseRepository.ExtraColumn4
                                               + "\n , @"
                                               + SampleBaseRepository.ExtraColumn5
                                               + "\n , @"
                                               + SampleBaseRepository.ExtraColumn6
                                               + "\n , @"
                                               + SampleBaseRepository.ExtraColumn7
                                               + "\n , @"
                                               + SampleBaseRepository.ExtraColumn8
                                               + "\n , @"
                                               + SampleBaseRepository.ExtraColumn9
                                               + "\n , @"
                                               + SampleBaseRepository.ExtraColumn10
                                               + "\n , @"
                                               + SampleBaseRepository.ExtraColumn11
                                               + "\n , @"
                                               + SampleBaseRepository.ExtraColumn12
                                               + "\n , @"
                                               + SampleBaseRepository.ExtraColumn13
                                               + "\n , @"
                                               + SampleBaseRepository.ExtraColumn14
                                               + "\n , @"
                                               + SampleBaseRepository.ExtraColumn15
                                               + "\n , @"
                                               + SampleBaseRepository.ExtraColumn16
                                               + "\n , @"
                                               + SampleBaseRepository.ExtraColumn17
                                               + "\n , @"
                                               + SampleBaseRepository.ExtraColumn18
                                               + "\n , @"
                                               + SampleBaseRepository.ExtraColumn19
                                               + "\n , @"
                                               + SampleBaseRepository.ExtraColumn20
                                               + "\n , @"
                                               + SampleBaseRepository.ExtraColumn21
                                               + "\n , @"
                                               + SampleBaseRepository.ExtraColumn22
                                               + "\n , @"
                                               + SampleBaseRepository.ExtraColumn23
                                               + "\n , @"
                                               + SampleBaseRepository.ExtraColumn24
                                               + "\n , @"
                                               + SampleBaseRepository.ExtraColumn25
                                               + "\n , @"
                                               + SampleBaseRepository.ExtraColumn26
                                               + "\n , @"
                                               + SampleBaseRepository.ExtraColumn27
                                               + "\n , @"
                                               + SampleBaseRepository.ExtraColumn28
                                               + "\n )";

        protected const string CommandUpdate = " UPDATE\t\t[dbo].[Sample]\n SET \n   ["
                                               + SampleBaseRepository.ColumnCode
                                               + "] = @"
                                               + SampleBaseRepository.ColumnCode
                                               + "\n , ["
                                               + SampleBaseRepository.ColumnTitle
                                               + "] = @"
                                               + SampleBaseRepository.ColumnTitle
                                               + "\n , ["
                                               + SampleBaseRepository.ColumnSampleType
                                               + "] = @"
                                               + SampleBaseRepository.ColumnSampleType
                                               + "\n , ["
                                               + SampleBaseRepository.ExtraColumn1
                                               + "] = @"
                                               + SampleBaseRepository.ExtraColumn1
                                               + "\n , ["
                                               + SampleBaseRepository.ExtraColumn2
                                               + "] = @"
                                               + SampleBaseRepository.ExtraColumn2
                                               + "\n , ["
                                               + SampleBaseRepository.ExtraColumn3
                                               + "] = @"
                                               + SampleBaseRepository.ExtraColumn3
                                               + "\n , ["
                                               + SampleBaseRepository.ExtraColumn4
                                               + "] = @"
                                               + SampleBaseRepository.ExtraColumn4
                                               + "\n , ["
                                               + SampleBaseRepository.ExtraColumn5
                                               + "] = @"
                                               + SampleBaseRepository.ExtraColumn5
                                               + "\n , ["
                                               + SampleBaseRepository.ExtraColumn6
                                               + "] = @"
                                               + SampleBaseRepository.ExtraColumn6
                                               + "\n , ["
                                               + SampleBaseRepository.ExtraColumn7
                                               + "] = @"
                                               + SampleBaseRepository.ExtraColumn7
                                               + "\n , ["
                                               + SampleBaseRepository.ExtraColumn8
                                               + "] = @"
                                               + SampleBaseRepository.ExtraColumn8
                                               + "\n , ["
                                               + SampleBaseRepository.ExtraColumn9
                                               + "] = @"
                                               + SampleBaseRepository.ExtraColumn9
                                               + "\n , ["
                                               + SampleBaseRepository.ExtraColumn10
                                               + "] = @"
                                               + SampleBaseRepository.ExtraColumn10
                                               + "\n , ["
                                               + SampleBaseRepository.ExtraColumn11
                                               + "] = @"
                                               + SampleBaseRepository.ExtraColumn11
                                               + "\n , ["
                                               + SampleBaseRepository.ExtraColumn12
                                               + "] = @"
                                               + SampleBaseRepository.ExtraColumn12
                                               + "\n , ["
                                               + SampleBaseRepository.ExtraColumn13
                                               + "] = @"
                                               + SampleBaseRepository.ExtraColumn13
                                               + "\n , ["
                                               + SampleBaseRepository.ExtraColumn14
                                               + "] = @"
                                               + SampleBaseRepository.ExtraColumn14
                                               + "\n , ["
                                               + SampleBaseRepository.ExtraColumn15
                                               + "] = @"
                                               + SampleBaseRepository.ExtraColumn15
                                               + "\n , ["
                                               + SampleBaseRepository.ExtraColumn16
                                               + "] = @"
                                               + SampleBaseRepository.ExtraColumn16
                                               + "\n , ["
                                               + SampleBaseRepository.ExtraColumn17
                                               + "] = @"
                                               + SampleBaseRepository.ExtraColumn17
                                               + "\n , ["
                                               + SampleBaseRepository.ExtraColumn18
                                               + "] = @"
                                               + SampleBaseRepository.ExtraColumn18
                                               + "\n , ["
                                               + SampleBaseRepository.ExtraColumn19
                                               + "] = @"
                                               + SampleBaseRepository.ExtraColumn19
                                               + "\n , ["
                                               + SampleBaseRepository.ExtraColumn20
                                               + "] = @"
                                               + SampleBaseRepository.ExtraColumn20
                                               + "\n , ["
                                               + SampleBaseRepository.ExtraColumn21
                                               + "] = @"
                                               + SampleBaseRepository.ExtraColumn21
                                               + "\n , ["
                                               + SampleBaseRepository.ExtraColumn22
                                               + "] = @"
                                               + SampleBaseRepository.ExtraColumn22
                                               + "\n , ["
                                               + SampleBaseRepository.ExtraColumn23
                                               + "] = @"
                                               + SampleBaseRepository.ExtraColumn23
                                               + "\n , ["
                                               + SampleBaseRepository.ExtraColumn24
                                               + "] = @"
                                               + SampleBaseRepository.ExtraColumn24
                                               + "\n , ["
                                               + SampleBaseRepository.ExtraColumn25
                                               + "] = @"
                                               + SampleBaseRepository.ExtraColumn25
                                               + "\n , ["
                                               + SampleBaseRepository.ExtraColumn26
                                               + "] = @"
                                               + SampleBaseRepository.ExtraColumn26
                                               + "\n , ["
                                               + SampleBaseRepository.ExtraColumn27
                                               + "] = @"
                                               + SampleBaseRepository.ExtraColumn27
                                               + "\n , ["
                                               + SampleBaseRepository.ExtraColumn28
                                               + "] = @"
                                               + SampleBaseRepository.ExtraColumn28
                                               + "\n WHERE ["
                                               + SampleBaseRepository.ColumnCode
                                               + "] = @"
                                               + SampleBaseRepository.ColumnCode;

        protected const string CommandDelete = " DELETE FROM\t\t[dbo].[Sample]\n WHERE [Code] = @Code";

        internal static string BuildWhereClause(SampleFilter filter, string mainTableAlias)
        {
            // Starts empty, so a null filter, or one with no criteria set, returns "" and the
            // templates read "WHERE 1 = 1", which matches every row.
            var query = new StringBuilder();

            // With no filter there is nothing to add and nothing to change, so the whole block is
            // skipped.
            if (filter != null)
            {
                // Writes the converted title back onto the caller's filter instead of using a
                // local copy. The @Title parameter is later bound from that object, so the search
                // uses the converted text; binding before this call would send the unconverted
                // title. The same conversion is applied to inserted titles in Insert2.
                filter.Title = filter.Title.PersianCharsToUnicode();

                // A null or empty Codes collection adds no condition, so an empty list means no
                // restriction on Code (all rows pass) rather than no rows. "IN  @Codes" has no
                // parentheses, so whatever runs the command must expand @Codes into a list of
                // values.
                if (filter.Codes.IsCollectionNotNullOrEmpty())
                    query.Append(" AND " + mainTableAlias + ".[Code] IN  @Codes");

                // CodeLike is a nullable value; when it has no value no condition is added, and
                // the other criteria decide alone.
                if (filter.CodeLike.HasValue)
                {
                    // Casting the value to NVARCHAR(20) lets it be matched as text anywhere inside
                    // Code. For example, a value of 12 becomes the pattern N'%12%', which matches
                    // codes whose text contains "12" such as 312 or 1205, not only 12 itself.
                    query.Append(" AND " + mainTableAlias + ".[Code] LIKE  N'%' + CAST(@CodeLike AS NVARCHAR(20)) + N'%'");
                }

                // A null, empty or all-whitespace title adds no condition. The check runs after
                // the conversion above, so it tests the converted value.
                if (!string.IsNullOrWhiteSpace(filter.Title))
                {
                    // The wildcards are added in SQL while the user's text stays in @Title, so the
                    // title matches anywhere in the column. Characters such as % or _ inside the
                    // title keep their LIKE meaning.
                    query.Append(" AND " + mainTableAlias + ".[Title] LIKE  N'%' + @Title + N'%'");
                }
            }

            // The conditions always come out in the same order (Codes, CodeLike, Title), all
            // joined with AND, so a row must meet every criterion that was set.
            return query.ToString();
        }

        /// <summary>
        /// Runs no SQL; it only prepares the object. It changes sample in place rather than
        /// returning a copy, so a caller that wants the stored title in converted form must call it
        /// before binding CommandInsert's parameters from that object.
        /// </summary>
        internal static void Insert2(NewSample sample)
        {
            // Applies the same conversion that BuildWhereClause applies to filter titles, so a
            // title stored after this call and a title searched through that method are compared
            // in the same form.
            sample.Title = sample.Title.PersianCharsToUnicode();
        }
    }
}
