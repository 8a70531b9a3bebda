/*
 * Builds and runs raw SQL against the Employee table for a business object over SelfEmployee
 * entities keyed by int. Static methods turn an entity into INSERT or UPDATE text by filling
 * numbered placeholders with string.Format, and ToSqlText quotes the text fields. A static name
 * map translates entity property names into column names for callers that build partial or bulk
 * updates. Instance methods take the connection string from the injected DbContext, open a fresh
 * SqlConnection per call and run Dapper queries: a bulk update, per-employee lookups of terminal
 * permissions, images and grouped template counts, and a stored procedure that returns
 * neighbouring employee numbers. The only shared state is the read-only mapping, filled once by
 * the static constructor.
 */
#region

using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Self.Dto;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.Utilities.SharedExtentions;
using MD.PersianDateTime;
using ServiceShared.EntityFrameworkBase;

#endregion

namespace Dalnoro.Framework.BusinessBase.Self.PwBusinessObject
{
    /// <summary>
    /// Works on SelfEmployee entities whose key is an int. Most of its database work bypasses the
    /// entity context and uses Dapper on a separate connection built from the same connection
    /// string.
    /// </summary>
    public class ZaltaVelSelfEmployeeBusinessObject : BaseBusinessObject<SelfEmployee, int>
    {
        #region Properties

        /// <summary>
        /// Supplies the base class with the name of the key column. It matches the Emp_No column
        /// that every WHERE clause in this class filters on.
        /// </summary>
        protected override string IdentifierColumnName
        {
            get { return "Emp_No"; }
        }

        /// <summary>
        /// Template for GetInsertCommand with 55 columns and placeholders {0} through {54}. They
        /// pair by position, so the Nth column receives the Nth argument after the template. Adding
        /// or moving a column means renumbering here and reordering the arguments in
        /// GetInsertCommand in the same way. Each value is spliced in as formatted text; only the
        /// arguments wrapped by ToSqlText arrive quoted.
        /// </summary>
        private const string _insertCommand = @"INSERT INTO [dbo].[EMPLOYEE]
                                                                         (
                                                                             [EMP_NO],
                                                                             [PERS_NO],
                                                                             [NAME],
                                                                             [FAMILY],
                                                                             [NationalID],
                                                                             [EMP_DATE],
                                                                             [END_DATE],
                                                                             [SEX],
                                                                             [IsCut],
                                                                             [SEC_NO],
                                                                             [EMP_TYPE],
                                                                             [POS_NO],
                                                                             [SYS_ACTIVE],
                                                                             [TERM1_ALLO],
                                                                             [TERM2_ALLO],
                                                                             [TERM3_ALLO],
                                                                             [TERM4_ALLO],
                                                                             [Term5_Allo],
                                                                             [Term6_Allo],
                                                                             [Term7_Allo],
                                                                             [Term8_Allo],
                                                                             [IO_CONTROL],
                                                                             [PRE_SALE],
                                                                             [IsPresaleAssistant],
                                                                             [PresaleAssistant],
                                                                             [PAYROLL],
                                                                             [MAX_MEALS],
                                                                             [FRST_MEALS],
                                                                             [SCND_MEALS],
                                                                             [THRD_MEALS],
                                                                             [F_LUNCH_P],
                                                                             [S_LUNCH_P],
                                                                             [T_LUNCH_P],
                                                                             [FMEAL_PRIC],
                                                                             [SMEAL_PRIC],
                                                                             [TMEAL_PRIC],
                                                                             [PAY_METHOD],
                                                                             [IS_MEHMAN],
                                                                             [PreP],
                                                                             [CreditValue],
                                                                             [ADDRESS],
                                                                             [TEL],
                                                                             [BaseCalory],
                                                                             [LunchCalory],
                                                                             [MODI_DATE],
                                                                             [Weight],
                                                                             [Height],
                                                                             [MinHozoor4Meal],
                                                                             [UserDevicePassword],
                                                                             [UserDevicePrivilage],
                                                                             [UserDeviceEnabled],
                                                                             [UserDeviceAuth],
                                                                             [UserDeviceCardId],
                                                                             [MaxDsr],
                                                                             [IfNoPresaled]
                                                                         )
                                                                         VALUES
                                                                         (
                                                                             {0},
                                                                             {1},
                                                                             {2},
                                                                             {3},
                                                                             {4},
                                                                             {5},
                                                                             {6},
                                                                             {7},
                                                                             {8},
                                                                             {9},
                                                                             {10},
                                                                             {11},
                                                                             {12},
                                                                             {13},
                                                                             {14},
                                                                             {15},
                                                                             {16},
                                                                             {17},
                                                                             {18},
                                                                             {19},
                                                                             {20},
                                                                             {21},
                                                                             {22},
                                                                             {23},
                                                                             {24},
                                                                             {25},
                                                                             {26},
                                                                             {27},
                                                                             {28},
                                                                             {29},
                                                                             {30},
                                                                             {31},
                                                                             {32},
                                                                             {33},
                                                                             {34},
                                                                             {35},
                                                                             {36},
                                                                             {37},
                                                                             {38},
                                                                             {39},
                                                                             {40},
                                                                             {41},
                                                                             {42},
                                                                             {43},
                                                                             {44},
                                                                             {45},
                                                                             {46},
                                                                             {47},
                                                                             {48},
                                                                             {49},
                                                                             {50},
                                                                             {51},
                                                                             {52},
                                                                             {53},
                                                                             {54})";

        /// <summary>
        /// Template with 37 placeholders. {0}–{35} set the self-service columns, including
        /// ShiftOrder, which the insert template does not write. {36} is the employee number in the
        /// WHERE clause, so it must always be the last argument passed by
        /// GetUpdateCommandForEmployeeSelfInfo. Name, family, section, active flag and the dates
        /// are left untouched.
        /// </summary>
        private const string _updateCommandForEmployeeSelfInfo = @"UPDATE [dbo].[Employee]
                                                                  SET    [Pre_Sale]               = {0},
                                                                         [CreditValue]            = {1},
                                                                         [Term1_Allo]             = {2},
                                                                         [Term2_Allo]             = {3},
                                                                         [Term3_Allo]             = {4},
                                                                         [Term4_Allo]             = {5},
                                                                         [Term5_Allo]             = {6},
                                                                         [Term6_Allo]             = {7},
                                                                         [Term7_Allo]             = {8},
                                                                         [Term8_Allo]             = {9},
                                                                         [IsPresaleAssistant]     = {10},
                                                                         [PresaleAssistant]       = {11},
                                                                         [Io_Control]             = {12},
                                                                         [Payroll]                = {13},
                                                                         [Max_Meals]              = {14},
                                                                         [Frst_Meals]             = {15},
                                                                         [Scnd_Meals]             = {16},
                                                                         [Thrd_Meals]             = {17},
                                                                         [F_Lunch_P]              = {18},
                                                                         [S_Lunch_P]              = {19},
                                                                         [T_Lunch_P]              = {20},
                                                                         [FMeal_Pric]             = {21},
                                                                         [SMeal_Pric]             = {22},
                                                                         [TMeal_Pric]             = {23},
                                                                         [Pay_Method]             = {24},
                                                                         [Modi_Date]              = {25},
                                                                         [Is_Mehman]              = {26},
                                                                         [PreP]                   = {27},
                                                                         [BaseCalory]             = {28},
                                                                         [LunchCalory]            = {29},
                                                                         [Weight]                 = {30},
                                                                         [Height]                 = {31},
                                                                         [MinHozoor4Meal]         = {32},
                                                                         [MaxDsr]                 = {33},
                                                                         [IfNoPresaled]           = {34},
                                                                         [ShiftOrder]             = {35}
                                                                  WHERE  Emp_No                   = {36}";

        /// <summary>
        /// Template with 42 placeholders. {0}–{32} match the self-info update column for column.
        /// {33}–{40} also overwrite Name, Family, Sec_No, Sys_Active, End_Date, MaxDsr, Emp_Date
        /// and IfNoPresaled, and ShiftOrder is left out. {41} is the key in the WHERE clause.
        /// </summary>
        private const string _UpdateCommandForMehmanCards = @"UPDATE [dbo].[Employee]
                                                             SET    [Pre_Sale]               = {0},
                                                                    [CreditValue]            = {1},
                                                                    [Term1_Allo]             = {2},
                                                                    [Term2_Allo]             = {3},
                                                                    [Term3_Allo]             = {4},
                                                                    [Term4_Allo]             = {5},
                                                                    [Term5_Allo]             = {6},
                                                                    [Term6_Allo]             = {7},
                                                                    [Term7_Allo]             = {8},
                                                                    [Term8_Allo]             = {9},
                                                                    [IsPresaleAssistant]     = {10},
                                                                    [PresaleAssistant]       = {11},
                                                                    [Io_Control]             = {12},
                                                                    [Payroll]                = {13},
                                                                    [Max_Meals]              = {14},
                                                                    [Frst_Meals]             = {15},
                                                                    [Scnd_Meals]             = {16},
                                                                    [Thrd_Meals]             = {17},
                                                                    [F_Lunch_P]              = {18},
                                                                    [S_Lunch_P]              = {19},
                                                                    [T_Lunch_P]              = {20},
                                                                    [FMeal_Pric]             = {21},
                                                                    [SMeal_Pric]             = {22},
                                                                    [TMeal_Pric]             = {23},
                                                                    [Pay_Method]             = {24},
                                                                    [Modi_Date]              = {25},
                                                                    [Is_Mehman]              = {26},
                                                                    [PreP]                   = {27},
                                                                    [BaseCalory]             = {28},
                                                                    [LunchCalory]            = {29},
                                                                    [Weight]                 = {30},
                                                                    [Height]                 = {31},
                                                                    [MinHozoor4Meal]         = {32},
                                                                    [Name]                   = {33},
                                                                    [Family]                 = {34},
                                                                    [Sec_No]                 = {35},
                                                                    [Sys_Active]             = {36},
                                                                    [End_Date]               = {37},
                                                                    [MaxDsr]                 = {38},
                                                                    [Emp_Date]               = {39},
                                                                    [IfNoPresaled]           = {40}
                                                             WHERE  Emp_No                   = {41}";

        /// <summary>
        /// {0} is a complete SET list supplied by the caller, such as "Pay_Method = 2". {1} is a
        /// comma-joined list of employee numbers. With [5, 9] the result is "UPDATE Employee SET
        /// Pay_Method = 2 WHERE Emp_No IN (5,9)".
        /// </summary>
        private const string _employeeBulkUpdateCommand = @"UPDATE Employee
                                                                    SET    {0}
                                                                    WHERE  Emp_No IN ({1})";

        /// <summary>
        /// Same idea for one row: {0} is the caller's comma-joined assignment list and {1} the
        /// single employee number.
        /// </summary>
        private const string _partialUpdateCommand = @"UPDATE Employee
                                                           SET    {0}
                                                           WHERE  Emp_No = {1}";

        /// <summary>
        /// Counts template rows per employee, producer, enroll type and enroll standard. An
        /// employee with three rows for producer 1 and one row for producer 2, all with the same
        /// type and standard, yields two result rows with TemplateCount 3 and 1. Employees with no
        /// templates produce no rows. EnrollStandard is grouped but is not in ORDER BY, so rows
        /// that differ only by standard come back in no guaranteed order.
        /// </summary>
        private const string _employeeGetTemplateSummaryCommand = @"SELECT Emp_No,
                                                          et.ProducerNo,
                                                          EnrollType,
                                                          et.EnrollStandard,
                                                          COUNT(*)            AS TemplateCount
                                                   FROM   SelfEmployeeTemplates  AS et
                                                   WHERE  et.Emp_No IN ({0})
                                                   GROUP BY
                                                          Emp_No,
                                                          et.ProducerNo,
                                                          EnrollType,
                                                          et.EnrollStandard
                                                   ORDER BY
                                                          Emp_No,
                                                          et.ProducerNo,
                                                          EnrollType";

        /// <summary>
        /// The Term columns are aliased to TermNAllowed so that Dapper can match them to properties
        /// by name. Is_Uniq is recoded: a stored 0 becomes 1 and any other value becomes 2. A NULL
        /// also becomes 2, because NULL = 0 is not true in SQL.
        /// </summary>
        private const string _employeeGetSelfRelatedInformationForOrganizerCommand =
            @"SELECT [Emp_No],
                                                                                 [Term1_Allo]  AS Term1Allowed,
                                                                                 [Term2_Allo]  AS Term2Allowed,
                                                                                 [Term3_Allo]  AS Term3Allowed,
                                                                                 [Term4_Allo]  AS Term4Allowed,
                                                                                 [Term5_Allo]  AS Term5Allowed,
                                                                                 [Term6_Allo]  AS Term6Allowed,
                                                                                 [Term7_Allo]  AS Term7Allowed,
                                                                                 [Term8_Allo]  AS Term8Allowed,
                                                                                 CAST(CASE WHEN IS_UNIQ = 0 THEN 1 ELSE 2 END AS TINYINT) AS Is_Uniq
                                                                          FROM   [dbo].[Employee]
                                                                          WHERE  Emp_No IN ({0})";

        /// <summary>
        /// Returns the Img column with its Emp_No for each requested employee. Numbers with no
        /// matching row simply return nothing.
        /// </summary>
        private const string _getEmployeeImageAndThumbnailByEmployeeNumber =
            @"SELECT Emp_No, Img FROM EMPLOYEE WHERE Emp_No IN ({0})";


        /// <summary>
        /// Name of a stored procedure, not SQL text. GetNextAndPreviousEmployeeNumber runs it with
        /// CommandType.StoredProcedure.
        /// </summary>
        private const string _getNextEmployeeNumber =
            @"zaltaVel_emp_GetNextAndPrevious";

        /// <summary>
        /// Maps entity property names to Employee column names. It is written only by the static
        /// constructor and only read afterwards. It uses the default case-sensitive string
        /// comparer.
        /// </summary>
        private static readonly Dictionary<string, string> _databaseAndEntityFieldNameMapping;

        #endregion

        #region Constructor

        /// <summary>
        /// Runs once before the type is first used and fills the name map. Each MapData call pairs
        /// an entity-side name (first argument) with the column that GetDatabaseFieldName returns
        /// for it (second argument). Names that are not registered here, such as the employee
        /// number, first and last name or ShiftOrder, have no mapping.
        /// </summary>
        static ZaltaVelSelfEmployeeBusinessObject()
        {
            _databaseAndEntityFieldNameMapping = new Dictionary<string, string>();

            _databaseAndEntityFieldNameMapping.MapData("Presale", "Pre_Sale");
            _databaseAndEntityFieldNameMapping.MapData("CreditValue", "CreditValue");
            _databaseAndEntityFieldNameMapping.MapData("Term1Allowed", "Term1_Allo");
            _databaseAndEntityFieldNameMapping.MapData("Term2Allowed", "Term2_Allo");
            _databaseAndEntityFieldNameMapping.MapData("Term3Allowed", "Term3_Allo");
            _databaseAndEntityFieldNameMapping.MapData("Term4Allowed", "Term4_Allo");
            _databaseAndEntityFieldNameMapping.MapData("Term5Allowed", "Term5_Allo");
            _databaseAndEntityFieldNameMapping.MapData("Term6Allowed", "Term6_Allo");
            _databaseAndEntityFieldNameMapping.MapData("Term7Allowed", "Term7_Allo");
            _databaseAndEntityFieldNameMapping.MapData("Term8Allowed", "Term8_Allo");
            _databaseAndEntityFieldNameMapping.MapData("IsPresaleAssistant", "IsPresaleAssistant");
            _databaseAndEntityFieldNameMapping.MapData("PresaleAssistant", "PresaleAssistant");
            _databaseAndEntityFieldNameMapping.MapData("IoControl", "Io_Control");
            _databaseAndEntityFieldNameMapping.MapData("Payroll", "Payroll");
            _databaseAndEntityFieldNameMapping.MapData("MaxMeals", "Max_Meals");
            _databaseAndEntityFieldNameMapping.MapData("FirstMeals", "Frst_Meals");
            _databaseAndEntityFieldNameMapping.MapData("SecondMeals", "Scnd_Meals");
            _databaseAndEntityFieldNameMapping.MapData("ThirdMeals", "Thrd_Meals");
            _databaseAndEntityFieldNameMapping.MapData("FirstLunchPrice", "F_Lunch_P");
            _databaseAndEntityFieldNameMapping.MapData("SecondLunchPrice", "S_Lunch_P");
            _databaseAndEntityFieldNameMapping.MapData("ThirdLunchPrice", "T_Lunch_P");
            _databaseAndEntityFieldNameMapping.MapData("FirstMealPrice", "FMeal_Pric");
            _databaseAndEntityFieldNameMapping.MapData("SecondMealPrice", "SMeal_Pric");
            _databaseAndEntityFieldNameMapping.MapData("ThirdMealPrice", "TMeal_Pric");
            _databaseAndEntityFieldNameMapping.MapData("PayMethod", "Pay_Method");
            _databaseAndEntityFieldNameMapping.MapData("Address", "Address");
            _databaseAndEntityFieldNameMapping.MapData("Tel", "Tel");
            // The entity-side name differs completely from the column here: SelfPresalePassword is
            // stored in PreP.
            _databaseAndEntityFieldNameMapping.MapData("SelfPresalePassword", "PreP");
            _databaseAndEntityFieldNameMapping.MapData("BaseCalory", "BaseCalory");
            _databaseAndEntityFieldNameMapping.MapData("LunchCalory", "LunchCalory");
            _databaseAndEntityFieldNameMapping.MapData("Weight", "Weight");
            _databaseAndEntityFieldNameMapping.MapData("Height", "Height");
            _databaseAndEntityFieldNameMapping.MapData("IsMehman", "Is_Mehman");
            // LastModifyDate is written to Modi_Date, the same column the update templates fill
            // from the converted modification date.
            _databaseAndEntityFieldNameMapping.MapData("LastModifyDate", "Modi_Date");
            _databaseAndEntityFieldNameMapping.MapData("MinHozoor4Meal", "MinHozoor4Meal");
            _databaseAndEntityFieldNameMapping.MapData("MaxDsr", "MaxDsr");
            _databaseAndEntityFieldNameMapping.MapData("UserDeviceAuth", "UserDeviceAuth");
            _databaseAndEntityFieldNameMapping.MapData("UserDeviceCardId", "UserDeviceCardId");
            _databaseAndEntityFieldNameMapping.MapData("UserDeviceEnabled", "UserDeviceEnabled");
            _databaseAndEntityFieldNameMapping.MapData("UserDevicePassword", "UserDevicePassword");
            _databaseAndEntityFieldNameMapping.MapData("UserDevicePrivilage", "UserDevicePrivilage");
        }

        /// <summary>
        /// The context is kept by the base class. The Dapper methods below read only its connection
        /// string and command timeout from it.
        /// </summary>
        public ZaltaVelSelfEmployeeBusinessObject(DbContext context)
            : base(context)
        {
        }

        #endregion

        #region Others

        /// <summary>
        /// Turns a value into an N-prefixed SQL string literal with each single quote doubled. For
        /// example, a'b becomes N'a''b'. A null value becomes the bare keyword NULL rather than a
        /// quoted string.
        /// </summary>
        private static string ToSqlText(object value)
        {
            return value == null ? "NULL" : "N'" + value.ToString().Replace("'", "''") + "'";
        }

        /// <summary>
        /// Produces INSERT text only and does not execute it. Arguments are listed in the exact
        /// order of the template's columns. Name, family, national code, address and telephone go
        /// through ToSqlText. The other values are spliced in as string.Format renders them.
        /// Boolean-like fields go through ToInt, and sex is reduced to the comparison Sex == 1
        /// before ToInt. The modification date is formatted, its Persian digits are converted to
        /// Latin, and it is turned into a PersianDateTime whose text lands in the statement.
        /// </summary>
        public static string GetInsertCommand(SelfEmployee entity)
        {
            return string.Format(
                _insertCommand,
                entity.Number,
                entity.PersonnelNumber,
                ToSqlText(entity.FirstName),
                ToSqlText(entity.LastName),
                ToSqlText(entity.NationalCode),
                entity.EmploymentDate,
                entity.EndingDate,
                (entity.Sex == 1).ToInt(),
                entity.IsCut.ToInt(),
                entity.SectionNumber,
                entity.EmploymentType,
                entity.Position,
                entity.IsActive.ToInt(),
                entity.Term1Allowed,
                entity.Term2Allowed,
                entity.Term3Allowed,
                entity.Term4Allowed,
                entity.Term5Allowed,
                entity.Term6Allowed,
                entity.Term7Allowed,
                entity.Term8Allowed,
                entity.IpControl,
                entity.Presale.ToInt(),
                entity.IsPresaleAssistant.ToInt(),
                entity.PresaleAssistant,
                entity.Payroll,
                entity.MaxMeals,
                entity.FisrtMeals,
                entity.SecondMeals,
                entity.ThirdMeals,
                entity.FirstLunchPrice,
                entity.SecondLunchPrice,
                entity.ThirdLunchPrice,
                entity.FirstMealPrice,
                entity.SecondMealPrice,
                entity.ThirdMealPrice,
                entity.PayMethod,
                entity.IsMehman.ToInt(),
                entity.SelfPresalePassword,
                entity.CreditValue,
                ToSqlText(entity.Address),
                ToSqlText(entity.Tel),
                entity.BaseCalory,
                entity.LunchCaslory,
                entity.LastModifyDate.ToFormalFromatString().ConvertPersianNumbersToLatin(false).ToPersianDateTime(),
                entity.Weight,
                entity.Height,
                entity.MinHozoor4Meal,
                entity.UserDevicePassword,
                entity.UserDevicePrivilage,
                entity.UserDeviceEnabled,
                entity.UserDeviceAuth,
                entity.UserDeviceCardId,
                entity.MaxDsr,
                entity.IfNoPresaled);
        }

        /// <summary>
        /// Fills the 37-slot self-info template in placeholder order and ends with the entity's
        /// Number as the key. Only the modification date passes through the Persian date conversion
        /// chain. Nothing is executed here; the caller runs the returned text.
        /// </summary>
        public static string GetUpdateCommandForEmployeeSelfInfo(SelfEmployee entity)
        {
            return string.Format(
                _updateCommandForEmployeeSelfInfo,
                entity.Presale.ToInt(),
                entity.CreditValue,
                entity.Term1Allowed,
                entity.Term2Allowed,
                entity.Term3Allowed,
                entity.Term4Allowed,
                entity.Term5Allowed,
                entity.Term6Allowed,
                entity.Term7Allowed,
                entity.Term8Allowed,
                entity.IsPresaleAssistant.ToInt(),
                entity.PresaleAssistant,
                entity.IpControl,
                entity.Payroll,
                entity.MaxMeals,
                entity.FisrtMeals,
                entity.SecondMeals,
                entity.ThirdMeals,
                entity.FirstLunchPrice,
                entity.SecondLunchPrice,
                entity.ThirdLunchPrice,
                entity.FirstMealPrice,
                entity.SecondMealPrice,
                entity.ThirdMealPrice,
                entity.PayMethod,
                entity.LastModifyDate.ToFormalFromatString().ConvertPersianNumbersToLatin(false).ToPersianDateTime(),
                entity.IsMehman.ToInt(),
                entity.SelfPresalePassword,
                entity.BaseCalory,
                entity.LunchCaslory,
                entity.Weight,
                entity.Height,
                entity.MinHozoor4Meal,
                entity.MaxDsr,
                entity.IfNoPresaled,
                entity.ShiftOrder,
                entity.Number);
        }

        /// <summary>
        /// Fills the 42-slot template for guest cards. It writes the same fields as the self-info
        /// update plus name, family, section, active flag, both dates and IfNoPresaled, and ends
        /// with Number as the key. The ending and employment dates go through the same format,
        /// digit-conversion and PersianDateTime chain as the modification date. The name and family
        /// are quoted by ToSqlText.
        /// </summary>
        public static string GetUpdateCommandForMehmanCards(SelfEmployee entity)
        {
            return string.Format(
                _UpdateCommandForMehmanCards,
                entity.Presale.ToInt(),
                entity.CreditValue,
                entity.Term1Allowed,
                entity.Term2Allowed,
                entity.Term3Allowed,
                entity.Term4Allowed,
                entity.Term5Allowed,
                entity.Term6Allowed,
                entity.Term7Allowed,
                entity.Term8Allowed,
                entity.IsPresaleAssistant.ToInt(),
                entity.PresaleAssistant,
                entity.IpControl,
                entity.Payroll,
                entity.MaxMeals,
                entity.FisrtMeals,
                entity.SecondMeals,
                entity.ThirdMeals,
                entity.FirstLunchPrice,
                entity.SecondLunchPrice,
                entity.ThirdLunchPrice,
                entity.FirstMealPrice,
                entity.SecondMealPrice,
                entity.ThirdMealPrice,
                entity.PayMethod,
                entity.LastModifyDate.ToFormalFromatString().ConvertPersianNumbersToLatin(false).ToPersianDateTime(),
                entity.IsMehman.ToInt(),
                entity.SelfPresalePassword,
                entity.BaseCalory,
                entity.LunchCaslory,
                entity.Weight,
                entity.Height,
                entity.MinHozoor4Meal,
                ToSqlText(entity.FirstName),
                ToSqlText(entity.LastName),
                entity.SectionNumber,
                entity.IsActive.ToInt(),
                entity.EndingDate.ToFormalFromatString().ConvertPersianNumbersToLatin(false).ToPersianDateTime(),
                entity.MaxDsr,
                entity.EmploymentDate.ToFormalFromatString().ConvertPersianNumbersToLatin(false).ToPersianDateTime(),
                entity.IfNoPresaled,
                entity.Number
                );
        }

        /// <summary>
        /// Looks up the column for an entity property name. It returns string.Empty for any name
        /// that is not in the map, so callers can test for an empty result instead of catching an
        /// exception. For example, "FirstMeals" gives "Frst_Meals", while "firstmeals" gives an
        /// empty string because the lookup is case-sensitive.
        /// </summary>
        public static string GetDatabaseFieldName(string entityFieldName)
        {
            if (!_databaseAndEntityFieldNameMapping.ContainsKey(entityFieldName))
            {
                return string.Empty;
            }

            return _databaseAndEntityFieldNameMapping[entityFieldName];
        }

        /// <summary>
        /// Applies one caller-built SET clause to every listed employee in a single statement.
        /// updateableField is spliced in verbatim, so it must be a valid assignment list, typically
        /// built with column names from GetDatabaseFieldName.
        /// </summary>
        public void EmployeeBulkUpdate(string updateableField, List<int> employeeNumbers)
        {
            // The early return is needed because an empty list would format to "IN ()", which SQL
            // Server rejects as a syntax error.
            if (employeeNumbers.IsCollectionNullOrEmpty())
            {
                return;
            }

            // A new connection is used for each call, separate from the context's own connection,
            // and it is disposed when the block ends. Dapper opens it as needed.
            using (var sqlConnection = new SqlConnection(Context.Database.Connection.ConnectionString))
            {
                // Query is used to run the UPDATE and its result is discarded. The arguments are
                // no parameters, no transaction, buffered results, the context's command timeout
                // and plain text.
                sqlConnection.Query(
                    string.Format(
                        _employeeBulkUpdateCommand,
                        updateableField,
                        string.Join(",", employeeNumbers)),
                    null,
                    null,
                    true,
                    Context.Database.CommandTimeout,
                    CommandType.Text);
            }
        }

        /// <summary>
        /// Only builds text: the assignments are joined with commas and no space. For example,
        /// ["Pay_Method = 1", "Weight = 70"] and 12 give "UPDATE Employee SET Pay_Method = 1,Weight
        /// = 70 WHERE Emp_No = 12". The list must hold at least one assignment or the SET clause is
        /// left empty.
        /// </summary>
        public static string GetPartialUpdateCommand(List<string> updateList, int employeeNumber)
        {
            return string.Format(_partialUpdateCommand, string.Join(",", updateList), employeeNumber);
        }

        /// <summary>
        /// Returns the eight terminal permission flags and the recoded Is_Uniq value for each
        /// requested employee. Rows come back only for numbers that exist in Employee, in no order
        /// the query guarantees.
        /// </summary>
        public List<SelfDataOrganizerEmployeeSelfRelatedInfo> EmployeeGetSelfRelatedDataForOrganizer(
            List<int> employeeNumbers)
        {
            // An empty input returns an empty list without touching the database, which also
            // avoids an empty IN clause.
            if (employeeNumbers.IsCollectionNullOrEmpty())
            {
                return new List<SelfDataOrganizerEmployeeSelfRelatedInfo>();
            }

            // Despite its name, this variable holds the whole formatted query, not just the list.
            // Numbers are joined with ", ", so [3, 8] gives "WHERE Emp_No IN (3, 8)".
            string commaSeperatedemployeeNumbers = string.Format(
                _employeeGetSelfRelatedInformationForOrganizerCommand,
                string.Join(", ", employeeNumbers));

            using (var sqlConnection = new SqlConnection(Context.Database.Connection.ConnectionString))
            {
                // Dapper matches the result columns to DTO properties by name, which is why the
                // query aliases the Term columns. ToList keeps the rows in memory after the
                // connection is disposed.
                return sqlConnection.Query<SelfDataOrganizerEmployeeSelfRelatedInfo>(
                    commaSeperatedemployeeNumbers,
                    null,
                    null,
                    true,
                    Context.Database.CommandTimeout,
                    CommandType.Text).ToList();
            }
        }

        /// <summary>
        /// Fetches stored images for a set of employees on its own connection. The list-handling
        /// pattern is the same as in the organizer lookup.
        /// </summary>
        public List<DtoEmployeeImageAndThumbnail> GetEmployeeImageAndThumbnailByEmployeeNumber(
            List<int> employeeNumbers)
        {
            // An empty input returns an empty list without a database call.
            if (employeeNumbers.IsCollectionNullOrEmpty())
            {
                return new List<DtoEmployeeImageAndThumbnail>();
            }

            // The variable again holds the full SELECT, with the numbers joined by ", " into the
            // IN clause.
            string commaSeperatedEmployeeNumbers = string.Format(
                _getEmployeeImageAndThumbnailByEmployeeNumber,
                string.Join(", ", employeeNumbers));

            using (var sqlConnection = new SqlConnection(Context.Database.Connection.ConnectionString))
            {
                // Each row's Emp_No and Img columns are mapped onto the DTO by name. The results
                // are buffered and materialised before the connection closes.
                return sqlConnection.Query<DtoEmployeeImageAndThumbnail>(
                    commaSeperatedEmployeeNumbers,
                    null,
                    null,
                    true,
                    Context.Database.CommandTimeout,
                    CommandType.Text).ToList();
            }
        }

        /// <summary>
        /// Asks the stored procedure for the employee numbers before and after employeeNumber,
        /// within the given list and according to fieldName. Unlike the other lookups, the list is
        /// sent as one comma-joined parameter rather than spliced into SQL, and there is no early
        /// return for an empty list.
        /// </summary>
        public EmployeeNextAndPrevious GetNextAndPreviousEmployeeNumber(
           List<int> employeeNumbers, int employeeNumber, string fieldName)
        {
            // A dedicated connection is used for each call, as in the other Dapper methods.
            using (var sqlConnection = new SqlConnection(Context.Database.Connection.ConnectionString))
            {
                // The anonymous object's property names become the procedure's parameter names.
                // With [4, 7, 9], 7 and a field name, Dapper sends "4,7,9", 7 and that name.
                // QueryFirstOrDefault reads only the first row and yields null when the procedure
                // returns no rows.
                var result = sqlConnection.QueryFirstOrDefault<EmployeeNextAndPrevious>(
                  _getNextEmployeeNumber,
                  new
                  {
                      EmployeeNumberCommaSeperatedNumber = string.Join(",", employeeNumbers),
                      IdentityFieldValue = employeeNumber,
                      IfieldName = fieldName
                  },
                  null,
                  Context.Database.CommandTimeout,
                  CommandType.StoredProcedure);

                // A fresh result object is returned in every case, so callers never receive null.
                var returnValue = new EmployeeNextAndPrevious();

                // When no row came back, the two numbers keep their default values. Otherwise only
                // NextEmployeeNumber and PreviousEmployeeNumber are copied across.
                if (result != null)
                {
                    returnValue.NextEmployeeNumber = result.NextEmployeeNumber;
                    returnValue.PreviousEmployeeNumber = result.PreviousEmployeeNumber;
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Returns grouped template counts for the requested employees. The rows are sorted by
        /// employee, producer and enroll type as the query orders them.
        /// </summary>
        public List<DtoTemplateSummery> EmployeeTemplateSummeryWithEmployee(
            List<int> employeeNumbers)
        {
            // Returning early avoids both the database call and an empty IN clause.
            if (employeeNumbers.IsCollectionNullOrEmpty())
            {
                return new List<DtoTemplateSummery>();
            }

            // Numbers are joined without spaces, so [2, 5] gives "2,5" inside the IN clause.
            string commaSeperatedEmployeeNumber = string.Join(",", employeeNumbers);

            using (var sqlConnection = new SqlConnection(Context.Database.Connection.ConnectionString))
            {
                // The formatted query is run as plain text with the context's timeout, and each
                // grouped row is mapped by column name, including the TemplateCount alias.
                return sqlConnection.Query<DtoTemplateSummery>(
                    string.Format(_employeeGetTemplateSummaryCommand, commaSeperatedEmployeeNumber),
                    null,
                    null,
                    true,
                    Context.Database.CommandTimeout,
                    CommandType.Text).ToList();
            }
        }

        #endregion
    }
}
