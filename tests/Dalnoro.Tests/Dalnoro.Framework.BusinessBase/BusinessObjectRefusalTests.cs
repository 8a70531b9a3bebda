using System;
using System.Data.SqlClient;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.Framework.BusinessBase.Workflow.BusinessObject;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;
using ServiceShared.EntityFrameworkBase;
using ServiceShared.ServiceLayerShared;
using Xunit;

namespace Dalnoro.Tests.FrameworkBusinessBase
{
    public class BusinessObjectRefusalTests
    {
        private static DalnoroEntities NewContext()
        {
            // The test configuration is applied before each context is built; every context points
            // at a local server.
            TestAppConfig.Use();
            return new DalnoroEntities("Data Source=localhost;Initial Catalog=Dalnoro;Integrated Security=True");
        }

        [Fact]
        public void CardTypesAreNeitherAddedNorRemoved()
        {
            var businessObject = new CardTypeBusinessObject(NewContext());

            // Adding and deleting are refused alike, each with the single ErrorFound status.
            foreach (Action write in new Action[]
                     {
                         () => businessObject.Add(new CardType()),
                         () => businessObject.Delete(new CardType())
                     })
            {
                var refusal = Assert.Throws<OperationResultFailureException>(write);
                Assert.Equal(new[] { OperationResultStatus.ErrorFound }, refusal.OperationResult.GetErrors());
            }
        }

        [Fact]
        public void DeletingNoEntityIsRefusedWithTheStatusEachObjectNames()
        {
            var context = NewContext();

            // A null delete is refused differently by each business object, in both exception type
            // and status; these assertions pin each pairing, so changing one object's guard breaks
            // only its own line.
            var hpShift = Assert.Throws<DalnoroException>(() => new HpShiftBusinessObject(context).Delete((HpShift)null));
            Assert.Equal(new[] { OperationResultStatus.CanNotDeleteIsnullObject }, hpShift.OperationResult.GetErrors());

            var product = Assert.Throws<DalnoroException>(() => new ProductBusinessObject(context).Delete((Product)null));
            Assert.Equal(new[] { OperationResultStatus.NullParameter }, product.OperationResult.GetErrors());

            var sample = Assert.Throws<InputParameterValidationException>(() => new SampleBusinessObject(context).Delete((Sample)null));
            Assert.Equal(new[] { OperationResultStatus.InValidInput }, sample.OperationResult.GetErrors());

            var accessGroup = Assert.Throws<InputParameterValidationException>(() => new UserAccessGroupBusinessObject(context).Delete((UserAccessGroup)null));
            Assert.Equal(new[] { OperationResultStatus.ObjectNotFound }, accessGroup.OperationResult.GetErrors());

            var partTime = Assert.Throws<DalnoroException>(() => new PartTimeBusinessObject(context).Delete((PartTime)null));
            Assert.Equal(new[] { OperationResultStatus.SupervisorCodeNotFound }, partTime.OperationResult.GetErrors());

            var karkerd = Assert.Throws<InputParameterValidationException>(() => new KarkerdBusinessObject(context).Delete((Karkerd)null));
            Assert.Equal(new[] { OperationResultStatus.InvalidParameter }, karkerd.OperationResult.GetErrors());
        }

        [Fact]
        public void ChangeLogNeedsTheCallersUserAndApplication()
        {
            var context = NewContext();

            // Both UserSerial and ApplicationType are checked in the constructor; missing either
            // one gives MethodUsageInvalid.
            var noUser = Assert.Throws<InputParameterValidationException>(
                () => new LogChangeDataBusinessObject(context, new SharedParameters { ApplicationType = ApplicationEnum.WebDalnoro }));
            Assert.Equal(new[] { OperationResultStatus.MethodUsageInvalid }, noUser.OperationResult.GetErrors());

            var noApplication = Assert.Throws<InputParameterValidationException>(
                () => new LogChangeDataBusinessObject(context, new SharedParameters { UserSerial = Guid.NewGuid() }));
            Assert.Equal(new[] { OperationResultStatus.MethodUsageInvalid }, noApplication.OperationResult.GetErrors());
        }

        [Fact]
        public void GroupLogNeedsTheCallersUserAndApplicationAndAGroup()
        {
            var context = NewContext();

            Assert.Throws<InputParameterValidationException>(
                () => new LogGroupBusinessObject(context, new SharedParameters { ApplicationType = ApplicationEnum.WebDalnoro }));
            Assert.Throws<InputParameterValidationException>(
                () => new LogGroupBusinessObject(context, new SharedParameters { UserSerial = Guid.NewGuid() }));

            var log = new LogGroupBusinessObject(context, new SharedParameters
            {
                UserSerial = Guid.NewGuid(), ApplicationType = ApplicationEnum.WebDalnoro, Username = "admin"
            });
            // The group log is refused with ServiceLayerException, whose status list sits on
            // Detail rather than OperationResult.
            var noGroup = Assert.Throws<ServiceLayerException>(() => log.InsertLog(null, ChangeTypesForLog.Update));
            Assert.Equal(new[] { OperationResultStatus.ParameterToBeLoggedCannotBeNull }, noGroup.Detail.GetErrors());
        }

        [Fact]
        public void SharedChangeLogCommandCarriesTheCallerTheTableAndTheEntity()
        {
            var user = Guid.NewGuid();
            var parameters = new SharedParameters { UserSerial = user, ApplicationType = ApplicationEnum.WebDalnoro, Username = "O'Neil" };

            var command = Dalnoro.Framework.BusinessBase.Shared.BusinessObject.SharedLogChangeDataBusinessObject
                .GetInsertCommand(new Device { Title = "Gate 1" }, ChangeTypesForLog.Update, parameters);

            // Values are embedded as N-prefixed literals rather than parameters, so the apostrophe
            // in "O'Neil" has to come out doubled.
            Assert.Contains("N'" + user + "'", command);
            Assert.Contains("N'O''Neil'", command);
            Assert.Contains("N'Devices'", command);
            Assert.Contains("<Title>Gate 1</Title>", command);

            Assert.Throws<InputParameterValidationException>(
                () => new Dalnoro.Framework.BusinessBase.Shared.BusinessObject.SharedLogChangeDataBusinessObject(null, new SharedParameters { ApplicationType = ApplicationEnum.WebDalnoro }));
            // A null context is accepted once the caller's parameters are complete, and the null
            // list is still refused before any database use.
            var log = new Dalnoro.Framework.BusinessBase.Shared.BusinessObject.SharedLogChangeDataBusinessObject(null, parameters);
            Assert.Throws<InputParameterValidationException>(() => log.InsertNewLog((System.Collections.Generic.List<Device>)null, ChangeTypesForLog.Insert));
        }

        [Fact]
        public void PartTimeUpdateKeysTheRowByEmployeeYearAndMonth()
        {
            var partTime = new PartTime { Emp_No = 1234, Year = 1402, Month = 7, R_Mam = 3, Ezafe_T = 5 };

            var insert = PartTimeBusinessObject.GetPartTimeInsertCommand(partTime);
            var update = PartTimeBusinessObject.GetPartTimeUpdateCommand(partTime);

            // Each insert value is followed by a comment naming its column, which is what these
            // fragments match on.
            Assert.Contains("(1234 --<Emp_No", insert);
            Assert.Contains(",3 --<R_Mam", insert);
            Assert.Contains(",5 --<Ezafe_T", insert);
            // The update is keyed by employee, year and month, never by Id, so those three values
            // identify the row.
            Assert.Matches(@"WHERE\s+\[Emp_No\] =\s+1234\s+AND \[Year\] =\s+1402\s+AND \[Month\] =\s+7;", update);
        }

        [Fact]
        public void OverDeletionLogCarriesTheCallerAndTheDeletedOver()
        {
            var user = Guid.NewGuid();
            var over = new Over { Id = 77, Emp_No = 1234, OverDate = 14020710, OverTime = null, BranchCode = 2 };

            var command = LogOverBusinessObject.GetLogOversInsertCommandWithCurrentSharedParametersForDelete(over,
                new SharedParameters { UserSerial = user, ApplicationType = ApplicationEnum.WebDalnoro, Username = "admin" });

            Assert.Matches(@"'" + user + @"'\s+-- UserId", command);
            Assert.Matches(@"N'admin'\s+-- Username", command);
            // The delete variant takes no change type argument, yet the script always carries 3.
            Assert.Matches(@", 3\s+-- ChangeType", command);
            Assert.Matches(@", 77\s+-- OverId", command);
            // A null OverTime is written as a bare SQL NULL, not as a quoted value.
            Assert.Matches(@", NULL\s+-- OverTime", command);
        }

        [Fact]
        public void OverScriptsStoreTheGregorianDateAndLogADeletion()
        {
            var over = new Over { Id = 77, Emp_No = 1234, OverDate = 14020710 };
            var overs = new OverBusinessObject(NewContext(), new SharedParameters
            {
                UserSerial = Guid.NewGuid(), ApplicationType = ApplicationEnum.WebDalnoro, Username = "admin"
            });

            // The same Persian date 14020710 is written as the Gregorian literal 2023-10-02 with
            // milliseconds, next to the OverDateStandard column marker.
            Assert.Matches(@"'2023-10-02T00:00:00\.000'\s+-- OverDateStandard", OverBusinessObject.GetOverInsertCommand(over));

            var delete = overs.GetDeleteByIdCommand(over, true);
            // With the second argument true, the DELETE comes first and the LogOvers insert
            // follows in the same batch.
            Assert.StartsWith("DELETE FROM dbo.Overs WHERE  Id = 77; ", delete);
            Assert.Contains("INSERT INTO dbo.LogOvers", delete);

            // Deleting a null Over reports IdentifierNotFound, unlike the null-delete statuses of
            // the other objects.
            var missing = Assert.Throws<DalnoroException>(() => overs.Delete((Over)null));
            Assert.Equal(new[] { OperationResultStatus.IdentifierNotFound }, missing.OperationResult.GetErrors());
        }

        [Fact]
        public void BranchMoveTakesItsGregorianDateFromThePersianOneBeforeTheSave()
        {
            var move = new EmpBranch { Emp_No = 1234, Date = 14020710, DateStandard = new DateTime(2000, 1, 1) };

            // No SQL Server here: the save fails after the hook has run.
            Assert.ThrowsAny<Exception>(() => new EmpBranchesBusinessObject(NewContext()).Add(move));

            // DateStandard starts at 2000-01-01 so a changed value proves the pre-save hook ran;
            // 14020710 (1402/07/10) must become 2023-10-02.
            Assert.Equal(new DateTime(2023, 10, 2), move.DateStandard);
        }

        [Fact]
        public void ShiftLogBatchCarriesTheCallersUserAndTheShiftAsLiterals()
        {
            var user = Guid.NewGuid();
            var logShift = new LogShiftBusinessObject(NewContext(), new SharedParameters
            {
                UserSerial = user, ApplicationType = ApplicationEnum.WebDalnoro, Username = "O'Neil"
            });

            var batch = logShift.GetInsertCommandForLogShift(new Shift { Shift_No = 42 }, ChangeTypesForLog.Update);

            Assert.Contains("'" + user + "'", batch);
            Assert.Contains("N'O''Neil'", batch);
            // The timestamp is a literal with millisecond precision, so only its shape can be
            // checked.
            Assert.Matches(@"'\d{4}-\d{2}-\d{2}T\d{2}:\d{2}:\d{2}\.\d{3}'", batch);
            Assert.Contains("INSERT INTO LogShifts", batch);
            Assert.Contains("42", batch);
        }

        [Fact]
        public void ConfermentExistenceCheckRefusesAMissingOrDisposedConnection()
        {
            // A null connection and a disposed one fail with different exceptions, both before any
            // server is contacted.
            Assert.Throws<InvalidOperationException>(
                () => new WorkflowConfermentBusinessObject(null).GetExist(1, 2, 3, DateTime.Today, DateTime.Today));

            var connection = new SqlConnection("Data Source=localhost;Initial Catalog=Dalnoro;Integrated Security=True");
            connection.Dispose();
            Assert.Throws<ObjectDisposedException>(
                () => new WorkflowConfermentBusinessObject(connection).GetExist(1, 2, 3, DateTime.Today, DateTime.Today));
        }

        [Fact]
        public void CardAccessListsRefuseAnEmptyRequestWithoutTheDatabase()
        {
            var cards = new WorkflowCardBusinessObject(null);

            // With a null connection, null or empty requests come back as null or false without
            // touching the database.
            Assert.Null(cards.GetQualifiedOrDisqualifiedAccessCardEmployee(null));
            Assert.False(cards.InsertEmployeeNotAccessCard(new System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoGeneralKeyPairValue>()));
            Assert.False(cards.DeleteEmployeeNotAccessCard(null));
        }

        [Fact]
        public void ShiftBatchWritesTheShiftAndItsPartsAsLiterals()
        {
            var shift = new Shift { Shift_No = 7, Title = "O'Day" };
            // One part is added so the batch has to contain a ShiftParts insert next to the shift
            // itself.
            shift.ShiftParts.Add(new ShiftPart());

            var batch = new ShiftBusinessObject(NewContext()).GetInsertCommandForShift(shift);

            Assert.Contains("INSERT INTO Shifts", batch);
            Assert.Contains("N'O''Day'", batch);
            Assert.Contains("INSERT INTO ShiftParts", batch);
        }
    }
}
