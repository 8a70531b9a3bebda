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

          string filterCondition = BuildWhereClause(searchInfo.Filter, "mm");
          string sortCondition = searchInfo.ExtractOrderByCondition(SortColumnMap, "");
          string orderByCondition = searchInfo.ExtractOrderByCondition("tmp", " RowNumber  ");

          command = searchInfo.PageSize != RequestManager.GetAllCode ?
                            string.Format(CommandSelectWithPaging, filterCondition, sortCondition, orderByCondition)
                            : string.Format(CommandSelect, filterCondition, sortCondition);

          return conn.Query<NewMorMam>(command, searchInfo.Filter, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();

        }

        command = string.Format(CommandSelect, string.Empty, string.Empty);
        return conn.Query<NewMorMam>(command, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
      }
    }

    public int GetCount(PagingData<MorMamFilter, MorMamSortEnumeration> searchInfo)
    {
      string filterCondition;
      if (searchInfo != null)
      {
        filterCondition = BuildWhereClause(searchInfo.Filter, "mm");

        using (IDbConnection conn = _connectionFactory.GetConnection())
        {
          string command = string.Format(CommandCount, filterCondition);
          return conn.ExecuteScalar<int>(command, searchInfo.Filter, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
        }
      }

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
        conn.Execute(GetInsertCommand(entities), commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
      }
    }

    public void InsertAndSetRefNumber(List<NewMorMam> entities)
    {
      using (IDbConnection conn = _connectionFactory.GetConnection())
      {
        foreach (NewMorMam entity in entities)
        {
          conn.Execute(GetInsertCommand(entity), commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
          entity.RefNumber = conn.ExecuteScalar<long>(" SELECT  IDENT_CURRENT('[dbo].[Mor_Mam]')");
        }
      }
    }

    public void UpdateWithRefNumber(List<NewMorMam> entities)
    {
      using (IDbConnection conn = _connectionFactory.GetConnection())
      {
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
      var command = new StringBuilder();
      foreach (var entity in entities)
      {
        command.Append(GetInsertCommand(entity));
      }
      return command.ToString();
    }

    public string GetInsertCommand(NewMorMam entity)
    {
      BindNewMorMam(entity);

      return string.Format(CommandInsert,
                entity.EmployeeNumber.To(),
                entity.SDate.To(),
                entity.Value.To(),
                entity.IncType.To(),
                entity.Type.To(),
                entity.Description.To(),
                entity.ChargeReferenceNumber.To(),
                entity.Status.To(),
                entity.TemporaryId.To(),
                entity.EnumKardexStartMode.To(),
                entity.ActualWork.To(),
                entity.IsFromKardex.To(),
                entity.ExchangeReferenceNumber.To(),
                entity.Requested.To());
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

      return string.Format(CommandUpdateWithId,
                entity.EmployeeNumber.To(),
                entity.SDate.To(),
                entity.Value.To(),
                entity.IncType.To(),
                entity.Type.To(),
                entity.Description.To(),
                entity.ChargeReferenceNumber.To(),
                entity.Status.To(),
                entity.TemporaryId.To(),
                entity.EnumKardexStartMode.To(),
                entity.ActualWork.To(),
                entity.IsFromKardex.To(),
                entity.ExchangeReferenceNumber.To(),
                entity.Requested.To(),
                entity.RefNumber.To());
    }

    public string GetUpdateRequestedCommandWithRefNumber(NewMorMam entity, bool updateIssueDate)
    {
      BindNewMorMam(entity);

      if (updateIssueDate)
        return string.Format(CommandRequestedWithIdAndIssueDate,
                               entity.Description.To(),
                               entity.ChargeReferenceNumber.To(),
                               entity.ActualWork.To(),
                               entity.IsFromKardex.To(),
                               entity.ExchangeReferenceNumber.To(),
                               entity.Requested.To(),
                               entity.TemporaryId.To(),
                               entity.RefNumber.To());
      else
        return string.Format(CommandUpdateWithId,
                               entity.Description.To(),
                               entity.ChargeReferenceNumber.To(),
                               entity.ActualWork.To(),
                               entity.IsFromKardex.To(),
                               entity.ExchangeReferenceNumber.To(),
                               entity.Requested.To(),
                               entity.TemporaryId.To(),
                               entity.RefNumber.To());
    }

    public string GetDeleteCommandWithRefNumber(List<long> refNumbers)
    {
      return string.Format(CommandDeleteWithId, string.Join(",", refNumbers));
    }

    public string GetDeleteCommandWithRefNumber(long refNumber)
    {
      return string.Format(CommandDeleteWithId, refNumber);
    }

    public List<NewRemainingCardexResult> CalculateRemainingCardex(List<long> employeeNumbers, PersianDateTime selectedDate, PersianDateTime kardexStartDate, int estehghaghiKardType)
    {
      if (CollectionHelper.IsCollectionNullOrEmpty(employeeNumbers))
      {
        return new List<NewRemainingCardexResult>();
      }

      using (IDbConnection conn = _connectionFactory.GetConnection())
      {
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
      if (employeeNumbers == null || !employeeNumbers.Any())
      {
        return new List<NewKardexIncreamentAndDcreamentResult>();
      }

      using (IDbConnection conn = _connectionFactory.GetConnection())
      {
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
      string filterCondition = $@"mm.[Emp_No] IN ( {employeeNumbersText} )
    AND mm.[E_Date] IS NULL 
    AND mm.[Type] = @CardNumberEsth 
  AND (
    (  mm.[S_Date] = @StartDate AND ( mm.[Inc_Type] IN ( @TypeAutoInc, @TypeJanbaz)))
    OR (  mm.[S_Date] = @EndDate AND ( mm.[Inc_Type] IN (@TypeScript, @TypeHourlySh, @TypeKasr)))
  ) ";

      using (IDbConnection conn = _connectionFactory.GetConnection())
      {
        string command = string.Format(CommandSelect, filterCondition, string.Empty);

        var sqlParameters = new
        {
          CardNumberEsth = Convert.ToInt16(EnumAuto.AutoMorMam.CardRecord),
          StartDate = startDate,
          EndDate = endDate,
          TypeAutoInc = Convert.ToInt16(EnumAuto.IncrementOrDecrement.AutoIncrement),
          TypeJanbaz = Convert.ToInt16(EnumAuto.IncrementOrDecrement.Janbaz),
          TypeScript = Convert.ToInt16(EnumAuto.IncrementOrDecrement.Script),
          TypeHourlySh = Convert.ToInt16(EnumAuto.IncrementOrDecrement.HourlySh),
          TypeKasr = Convert.ToInt16(EnumAuto.IncrementOrDecrement.Kasr),
        };

        return conn.Query<NewMorMam>(command, sqlParameters, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
      }
    }

    public int MorMamBulkDelete(List<long> allRefNumbersToDelete, SharedParameters sharedParameters, string additionalInformation)
    {
      if (CollectionHelper.IsCollectionNullOrEmpty(allRefNumbersToDelete))
      {
        return GeneralHelper.InvalidNumber;
      }
      var refNumbers = string.Join(",", allRefNumbersToDelete.Select(refNumber => refNumber.ToString()));

      using (IDbConnection conn = _connectionFactory.GetConnection())
      {
        return conn.QueryFirstOrDefault<int?>(CommandProcedureBulkDelete,
          new
          {
            DeleteUniqueId = sharedParameters.Id.Value,
            DeleteUserName = sharedParameters.UserName,
            DeleteApplication = (int)sharedParameters.Application,
            DeleteUserId = GeneralHelper.InvalidNumber,
            DeleteDescription = additionalInformation,
            RefNumbers = refNumbers
          }, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.StoredProcedure).GetValueOrDefault();
      }
    }

    public string GetDeleteHourlyMorMamCommand(List<long> employeeNumbers, int datePersianInt, IncTypeEnumeration incType)
    {
      string employeeNumbersText = string.Join(",", employeeNumbers);

      return string.Format(CommandDeleteHourlyMorMam, employeeNumbersText, datePersianInt.To(), ((Int16)incType).To());
    }


  }
}
