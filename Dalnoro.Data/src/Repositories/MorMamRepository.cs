/*
 * Reads and writes NewMorMam rows with Dapper, over connections taken from an injected factory,
 * and calls stored procedures for kardex remainders, kardex changes and bulk deletes. The SQL
 * templates, BindNewMorMam and BuildWhereClause are inherited; the methods here fill the templates
 * with string.Format, using either literals made by ToSqlValue or Dapper parameters. The
 * Get...Command builders are public and return text without running it. Insert, update and delete
 * send a whole list as one batch, while InsertAndSetRefNumber runs one insert per entity so it can
 * read back each new identity. Each method that reaches the database opens and disposes its own
 * connection and uses the factory's command timeout.
 */
using Dapper;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using ServiceShared;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace Dalnoro.Data.Repositories
{
  public class MorMamRepository : MorMamBaseRepository, IMorMamRepository
  {
    /// <summary>
    /// The factory goes to the base class, which exposes it as _connectionFactory; every query here
    /// takes both its connection and its command timeout from it.
    /// </summary>
    public MorMamRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
    {

    }

    public List<NewMorMam> Search(PagingData<MorMamFilter, MorMamSortEnumeration> searchInfo)
    {
      using (IDbConnection conn = _connectionFactory.GetConnection())
      {
        string command;

        if (searchInfo != null)
        {

          // With paging, the three pieces fill CommandSelectWithPaging as {0} filter, {1} sort and
          // {2} row-number ordering over the alias tmp. Without paging, the row-number text is
          // still built, but only the filter and sort are used.
          string filterCondition = BuildWhereClause(searchInfo.Filter, "mm");
          string sortCondition = searchInfo.GetSortStatement(SortColumnMap, "");
          string orderByCondition = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");

          command = searchInfo.IsPaged() ?
                            string.Format(CommandSelectWithPaging, filterCondition, sortCondition, orderByCondition)
                            : string.Format(CommandSelect, filterCondition, sortCondition);

          // ToList() materializes the rows before the using block disposes the connection.
          return conn.Query<NewMorMam>(command, searchInfo.GetParameters(), commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();

        }

        // With a null searchInfo, both placeholders get empty strings and no parameters are sent.
        command = string.Format(CommandSelect, string.Empty, string.Empty);
        return conn.Query<NewMorMam>(command, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
      }
    }

    public int GetCount(PagingData<MorMamFilter, MorMamSortEnumeration> searchInfo)
    {
      string filterCondition;
      if (searchInfo != null)
      {
        // Unlike Search, the count binds searchInfo.Filter itself as the parameter object, so
        // Dapper reads the values from the filter's properties; paging and sorting play no part in
        // a count.
        filterCondition = BuildWhereClause(searchInfo.Filter, "mm");

        using (IDbConnection conn = _connectionFactory.GetConnection())
        {
          string command = string.Format(CommandCount, filterCondition);
          return conn.ExecuteScalar<int>(command, searchInfo.Filter, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
        }
      }

      // With no searchInfo, the count runs with an empty filter and no parameters.
      using (IDbConnection conn = _connectionFactory.GetConnection())
      {
        string command = string.Format(CommandCount, string.Empty);
        return conn.ExecuteScalar<int>(command, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
      }
    }

    public void Insert(List<NewMorMam> entities)
    {
      using (IDbConnection conn = _connectionFactory.GetConnection())
      {
        // All inserts reach the server as one concatenated text, in list order, through a single
        // Execute call.
        conn.Execute(GetInsertCommand(entities), commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
      }
    }

    public void InsertAndSetRefNumber(List<NewMorMam> entities)
    {
      using (IDbConnection conn = _connectionFactory.GetConnection())
      {
        // Each entity gets its own round trip on the same open connection, because
        // SCOPE_IDENTITY() returns only the last identity made in the current batch; several
        // inserts in one batch would yield a single number.
        foreach (NewMorMam entity in entities)
        {
          // The new identity is written back into entity.RefNumber, so callers see the keys on the
          // list they passed in. If an insert throws, earlier entities keep their numbers and
          // later ones stay unchanged.
          entity.RefNumber = conn.ExecuteScalar<long>(GetInsertCommand(entity) + Environment.NewLine + " SELECT CAST(SCOPE_IDENTITY() AS BIGINT)", commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
        }
      }
    }

    public void UpdateWithRefNumber(List<NewMorMam> entities)
    {
      using (IDbConnection conn = _connectionFactory.GetConnection())
      {
        // One batch holds an update per entity, each closing with that entity's RefNumber.
        conn.Execute(GetUpdateCommandWithRefNumber(entities), commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
      }
    }

    public void DeleteWithRefNumber(List<long> ids)
    {
      using (IDbConnection conn = _connectionFactory.GetConnection())
      {
        conn.Execute(GetDeleteCommandWithRefNumber(ids), commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
      }
    }

    public string GetInsertCommand(List<NewMorMam> entities)
    {
      // Pieces are appended in list order with nothing added between them; an empty list yields an
      // empty string.
      var command = new StringBuilder();
      foreach (var entity in entities)
      {
        command.Append(GetInsertCommand(entity));
      }
      return command.ToString();
    }

    public string GetInsertCommand(NewMorMam entity)
    {
      // BindNewMorMam runs before any value is read, so whatever it sets on the entity shows up in
      // the SQL.
      BindNewMorMam(entity);

      // The 14 literals fill placeholders {0} to {13} of CommandInsert.
      return string.Format(CommandInsert, ColumnValues(entity).ToArray());
    }

    /// <summary>
    /// The row's values in CommandInsert's column order (Emp_No to LastModifyDate), as SQL
    /// literals; CommandUpdateWithId takes the same list and then the RefNumber.
    /// </summary>
    private static List<object> ColumnValues(NewMorMam entity)
    {
      // Each boxed value is converted by ToSqlValue on its own. Adding or moving a property here
      // shifts every later placeholder in both CommandInsert and CommandUpdateWithId.
      return new List<object>
      {
        entity.Emp_No, entity.S_Date, entity.S_DateStandard, entity.E_Date, entity.E_DateStandard,
        entity.Requested, entity.StandardRequested, entity.SerialNumber, entity.Issue_Date,
        entity.Type, entity.Babat, entity.Inc_Type, entity.UserId, entity.LastModifyDate
      }.Select(value => (object)value.ToSqlValue()).ToList();
    }

    public string GetUpdateCommandWithRefNumber(List<NewMorMam> entities)
    {
      var command = new StringBuilder();
      foreach (var entity in entities)
      {
        command.Append(GetUpdateCommandWithRefNumber(entity));
      }
      return command.ToString();
    }

    public string GetUpdateCommandWithRefNumber(NewMorMam entity)
    {
      BindNewMorMam(entity);

      var values = ColumnValues(entity);
      // With 14 column values ahead of it, the RefNumber lands at placeholder {14}.
      values.Add(entity.RefNumber.ToSqlValue());
      return string.Format(CommandUpdateWithId, values.ToArray());
    }

    public string GetUpdateRequestedCommandWithRefNumber(NewMorMam entity, bool updateIssueDate)
    {
      BindNewMorMam(entity);

      // The requested amount, Babat, Inc_Type and the audit fields, then (with updateIssueDate)
      // the issue date, and last the RefNumber of the row.
      var values = new List<object>
      {
        entity.Requested, entity.StandardRequested, entity.Babat, entity.Inc_Type, entity.UserId,
        entity.LastModifyDate
      };
      // The list length decides the RefNumber's placeholder: {7} with the issue date and {6}
      // without it, so each template must match its count.
      if (updateIssueDate)
        values.Add(entity.Issue_Date);
      values.Add(entity.RefNumber);
      // Unlike ColumnValues, the raw values are turned into literals all together by ToSqlValues
      // just before formatting.
      return string.Format(updateIssueDate ? CommandRequestedWithIdAndIssueDate : CommandRequestedWithId,
                           SqlLiteralExtensions.ToSqlValues(values.ToArray()));
    }

    public string GetDeleteCommandWithRefNumber(List<long> refNumbers)
    {
      // Ref numbers are inlined as a comma list; for example, [5, 9] becomes 5,9. An empty list
      // leaves the placeholder empty.
      return string.Format(CommandDeleteWithId, string.Join(",", refNumbers));
    }

    public string GetDeleteCommandWithRefNumber(long refNumber)
    {
      // The single-id form fills the same template, with the number formatted by string.Format
      // rather than ToSqlValue.
      return string.Format(CommandDeleteWithId, refNumber);
    }

    public List<NewRemainingCardexResult> CalculateRemainingCardex(List<long> employeeNumbers, PersianDateTime selectedDate, PersianDateTime kardexStartDate, int estehghaghiKardType)
    {
      // With no employees, the procedure is not called and no connection is opened.
      if (CollectionHelper.IsCollectionNullOrEmpty(employeeNumbers))
      {
        return new List<NewRemainingCardexResult>();
      }

      using (IDbConnection conn = _connectionFactory.GetConnection())
      {
        // The procedure receives the employee numbers as one comma-separated string and each date
        // as the int from PersianDateTime.ToInt().
        return conn.Query<NewRemainingCardexResult>(CommandProcedureRemainKardex,
          new
          {
            EmployeeNumber = string.Join(",", employeeNumbers),
            InputDate = selectedDate.ToInt(),
            KardexStartDate = kardexStartDate.ToInt(),
            KardType = estehghaghiKardType,
          }, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.StoredProcedure).ToList();
      }
    }

    public List<NewKardexIncreamentAndDcreamentResult> CalculateIncreamentAndDecreament(List<long> employeeNumbers, PersianDateTime startDate, PersianDateTime endDate, PersianDateTime kardexStartDate, int estehghaghiKardType)
    {
      // This is the same early return as in CalculateRemainingCardex, written as an explicit
      // null-or-empty test.
      if (employeeNumbers == null || !employeeNumbers.Any())
      {
        return new List<NewKardexIncreamentAndDcreamentResult>();
      }

      using (IDbConnection conn = _connectionFactory.GetConnection())
      {
        // Both ends of the range go in as ints, together with the kardex start date and the card
        // type.
        return conn.Query<NewKardexIncreamentAndDcreamentResult>(CommandProcedureKardexChanges,
          new
          {
            EmployeeNumber = string.Join(",", employeeNumbers),
            FirstDate = startDate.ToInt(),
            SecondDate = endDate.ToInt(),
            KardexStartDate = kardexStartDate.ToInt(),
            KardType = estehghaghiKardType,
          }, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.StoredProcedure).ToList();
      }
    }

    public List<NewMorMam> SearchInKardexRelated(List<long> employeeNumbers, PersianDateTime startDatePersian, PersianDateTime endDatePersian)
    {
      if (CollectionHelper.IsCollectionNullOrEmpty(employeeNumbers))
      {
        return new List<NewMorMam>();
      }

      int startDate = startDatePersian.ToInt();
      int endDate = endDatePersian.ToInt();

      string employeeNumbersText = string.Join(",", employeeNumbers);
      // The employee numbers are inlined into the text, while every other value is a parameter.
      // The automatic and Janbaz kinds are matched on the start date, and the script,
      // hourly-vacation and Kasr kinds on the end date.
      string filterCondition = $@"mm.[Emp_No] IN ( {employeeNumbersText} )
    AND mm.[E_Date] IS NULL 
    AND mm.[Type] = @CardNumberEsth 
  AND (
    (  mm.[S_Date] = @StartDate AND ( mm.[Inc_Type] IN ( @TypeAutoInc, @TypeJanbaz)))
    OR (  mm.[S_Date] = @EndDate AND ( mm.[Inc_Type] IN (@TypeScript, @TypeHourlySh, @TypeKasr)))
  ) ";

      using (IDbConnection conn = _connectionFactory.GetConnection())
      {
        // The empty second argument leaves the sort placeholder blank.
        string command = string.Format(CommandSelect, filterCondition, string.Empty);

        // Convert.ToInt16 turns each enum into a short for the query and throws OverflowException
        // for a value outside that range.
        var sqlParameters = new
        {
          // The kardex's own rows: type 57 with no end date, as CommandDeleteHourlyMorMam
          // deletes them; their Inc_Type tells the kind of increment or decrement.
          CardNumberEsth = Convert.ToInt16(CardNumberEnumeration.DailyEstehghaghi),
          StartDate = startDate,
          EndDate = endDate,
          TypeAutoInc = Convert.ToInt16(IncTypeEnumeration.AutomaticIncreament),
          TypeJanbaz = Convert.ToInt16(IncTypeEnumeration.JanbazIncreament),
          TypeScript = Convert.ToInt16(IncTypeEnumeration.ScriptIncreament),
          TypeHourlySh = Convert.ToInt16(IncTypeEnumeration.HourlyVacationDecrement),
          TypeKasr = Convert.ToInt16(IncTypeEnumeration.KasrDecrement),
        };

        return conn.Query<NewMorMam>(command, sqlParameters, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
      }
    }

    public int MorMamBulkDelete(List<long> allRefNumbersToDelete, SharedParameters sharedParameters, string additionalInformation)
    {
      // -1 stands for "no number": an empty list deletes nothing, and the delete is not
      // made by a numbered user.
      if (CollectionHelper.IsCollectionNullOrEmpty(allRefNumbersToDelete))
      {
        return -1;
      }
      // For example, [12, 40] becomes the string "12,40", passed as one parameter.
      var refNumbers = string.Join(",", allRefNumbersToDelete.Select(refNumber => refNumber.ToString()));

      using (IDbConnection conn = _connectionFactory.GetConnection())
      {
        // The procedure's first column is read as a nullable int, and GetValueOrDefault turns a
        // missing row or a NULL into 0. sharedParameters must not be null, since its members are
        // read here.
        return conn.QueryFirstOrDefault<int?>(CommandProcedureBulkDelete,
          new
          {
            DeleteUniqueId = sharedParameters.UserSerial.Value,
            DeleteUserName = sharedParameters.Username,
            DeleteApplication = (int)sharedParameters.ApplicationType,
            DeleteUserId = -1,
            DeleteDescription = additionalInformation,
            RefNumbers = refNumbers
          }, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.StoredProcedure).GetValueOrDefault();
      }
    }

    public string GetDeleteHourlyMorMamCommand(List<long> employeeNumbers, int datePersianInt, IncTypeEnumeration incType)
    {
      // An empty list leaves {0} empty, and a null list makes string.Join throw
      // ArgumentNullException.
      string employeeNumbersText = string.Join(",", employeeNumbers);

      // Only text is returned: the employees at {0}, the date literal at {1}, and at {2} the
      // Inc_Type, cast to Int16 before ToSqlValue.
      return string.Format(CommandDeleteHourlyMorMam, employeeNumbersText, datePersianInt.ToSqlValue(), ((Int16)incType).ToSqlValue());
    }


  }
}
