using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Dalnoro.Data.Assets;
using Dalnoro.Data.Repositories;
using Dalnoro.Data.Shared;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using NewEmployeeTemplate = Dalnoro.ServiceShared.Dto.Shared.NewEmployeeTemplate;
using NewEmpYearSpec = Dalnoro.ServiceShared.Dto.Shared.NewEmpYearSpec;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Xunit;

namespace Dalnoro.Tests.DalnoroData
{
    /// <summary>
    /// The repositories send their search SQL through Dapper with the filter as the parameter
    /// object; a connection that records each command (and returns no rows) shows what SQL Server
    /// would be sent.
    /// </summary>
    public class RepositorySearchTests
    {
        /// <summary>
        /// Every connection it makes shares one command list, so all commands a repository runs
        /// land there in order.
        /// </summary>
        private sealed class RecordingFactory : IConnectionFactory
        {
            public readonly List<Sent> Commands = new List<Sent>();
            /// <summary>When set, every output parameter comes back with this value.</summary>
            public object OutputValue;
            public IDataAdapter GetDataAdapter(string commandText, IDbConnection connection) { throw new NotSupportedException(); }
            /// <summary>
            /// OutputValue is copied when each connection is made, so it must be set before the
            /// repository opens one.
            /// </summary>
            public IDbConnection GetConnection() { return new RecordingConnection(Commands) { OutputValue = OutputValue }; }
            public int GetCommandTimeout() { return 30; }
            public int GetLongCommandTimeout() { return 60; }
            public int GetVeryLongCommandTimeout() { return 120; }
            public ConnectionConfiguration GetConnectionConfiguration() { return null; }
        }

        /// <summary>A command as it was executed: its text and the values bound to each name.</summary>
        internal sealed class Sent
        {
            public string Text;
            /// <summary>
            /// Names are stored without the leading @ and are looked up ignoring case.
            /// </summary>
            public Dictionary<string, object> Parameters;
        }

        internal sealed class RecordingConnection : DbConnection
        {
            private readonly List<Sent> _commands;
            /// <summary>
            /// State must follow Open and Close, because Dapper opens a closed connection itself
            /// and closes it again after the call.
            /// </summary>
            private ConnectionState _state = ConnectionState.Closed;
            public object OutputValue;
            public RecordingConnection(List<Sent> commands) { _commands = commands; }
            public override string ConnectionString { get; set; }
            public override string Database { get { return "test"; } }
            public override string DataSource { get { return "localhost"; } }
            public override string ServerVersion { get { return "0"; } }
            public override ConnectionState State { get { return _state; } }
            public override void ChangeDatabase(string databaseName) { }
            public override void Close() { _state = ConnectionState.Closed; }
            public override void Open() { _state = ConnectionState.Open; }
            /// <summary>
            /// Beginning a transaction throws, so a repository that starts one fails here.
            /// </summary>
            protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { throw new NotSupportedException(); }
            protected override DbCommand CreateDbCommand()
            {
                return new RecordingCommand(_commands) { Connection = this, OutputValue = OutputValue };
            }
        }

        internal sealed class RecordingCommand : DbCommand
        {
            /// <summary>
            /// A real SqlCommand holds the parameters, so the parameters Dapper adds are
            /// SqlParameters with SqlClient's names and types.
            /// </summary>
            private readonly SqlCommand _parameterHolder = new SqlCommand();
            private readonly List<Sent> _sent;
            public object OutputValue;
            public RecordingCommand(List<Sent> sent) { _sent = sent; }
            private void Record()
            {
                // Only output parameters are overwritten, and only when OutputValue is set. Input
                // values are recorded as they were bound.
                foreach (DbParameter p in _parameterHolder.Parameters)
                    if (OutputValue != null && p.Direction == ParameterDirection.Output) p.Value = OutputValue;
                // Two parameters whose names differ only by case or a leading @ would make
                // ToDictionary throw.
                _sent.Add(new Sent
                {
                    Text = CommandText,
                    Parameters = _parameterHolder.Parameters.Cast<DbParameter>()
                        .ToDictionary(p => p.ParameterName.TrimStart('@'), p => p.Value, StringComparer.OrdinalIgnoreCase)
                });
            }
            public override string CommandText { get; set; }
            public override int CommandTimeout { get; set; }
            public override CommandType CommandType { get; set; }
            public override bool DesignTimeVisible { get; set; }
            public override UpdateRowSource UpdatedRowSource { get; set; }
            protected override DbConnection DbConnection { get; set; }
            protected override DbParameterCollection DbParameterCollection { get { return _parameterHolder.Parameters; } }
            protected override DbTransaction DbTransaction { get; set; }
            public override void Cancel() { }
            public override int ExecuteNonQuery() { Record(); return 0; }
            /// <summary>
            /// The command is recorded before 0 is returned, so a scalar call still appears in the
            /// list.
            /// </summary>
            public override object ExecuteScalar() { Record(); return 0; }
            public override void Prepare() { }
            protected override DbParameter CreateDbParameter() { return new SqlParameter(); }
            /// <summary>
            /// An empty DataTable's reader gives Dapper no rows, so every query maps to an empty
            /// result.
            /// </summary>
            protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { Record(); return new DataTable().CreateDataReader(); }
        }

        [Fact]
        public void PagedSearchesBindEveryNameTheirSqlUses()
        {
            var paged = new List<string>();
            // Repositories are found by reflection: concrete types in the two namespaces that have
            // a constructor taking only IConnectionFactory. A type without that constructor is not
            // exercised.
            var repositories = typeof(IConnectionFactory).Assembly.GetTypes()
                .Where(t => !t.IsAbstract && (t.Namespace == "Dalnoro.Data.Repositories" || t.Namespace == "Dalnoro.Data.Shared")
                            && t.GetConstructor(new[] { typeof(IConnectionFactory) }) != null);
            foreach (var type in repositories)
            {
                // Only public Search methods whose single parameter is a PagingData<,> are driven.
                foreach (var search in type.GetMethods(BindingFlags.Public | BindingFlags.Instance)
                             .Where(m => m.Name.StartsWith("Search") && m.GetParameters().Length == 1
                                         && m.GetParameters()[0].ParameterType.IsGenericType
                                         && m.GetParameters()[0].ParameterType.GetGenericTypeDefinition() == typeof(PagingData<,>)))
                {
                    var factory = new RecordingFactory();
                    var repository = Activator.CreateInstance(type, factory);
                    var pagingType = search.GetParameters()[0].ParameterType;
                    var searchInfo = Activator.CreateInstance(pagingType);
                    // Filled sets every writable property, so each optional condition and its
                    // parameter reaches the SQL.
                    pagingType.GetProperty("Filter").SetValue(searchInfo, Filled(pagingType.GetGenericArguments()[0]));
                    // Page 3 of 10 rows keeps rows (3 - 1) × 10 + 1 = 21 through 3 × 10 = 30.
                    pagingType.GetProperty("PageInfo").SetValue(searchInfo, new CurrentPageInfo { PageNumber = 3, ItemPerPage = 10 });

                    search.Invoke(repository, new[] { searchInfo });

                    // Only the first command each search sends is checked.
                    var command = factory.Commands.First();
                    AssertParses(type.Name + "." + search.Name, command.Text);
                    // The lookbehind skips @@ system names such as @@IDENTITY, which are never
                    // bound.
                    foreach (Match name in Regex.Matches(command.Text, @"(?<!@)@(\w+)"))
                        Assert.True(command.Parameters.ContainsKey(name.Groups[1].Value), type.Name + "." + search.Name + " sends @" + name.Groups[1].Value + " unbound");
                    // A search without ROW_NUMBER is not paged, so only its parsing and binding
                    // are checked.
                    if (command.Text.IndexOf("ROW_NUMBER()", StringComparison.OrdinalIgnoreCase) < 0)
                        continue;
                    // A paged select keeps rows 21 to 30 for page 3 of 10 rows.
                    Assert.Contains("BETWEEN @PagingFirstRow AND @PagingLastRow", command.Text);
                    Assert.Equal(21, command.Parameters["PagingFirstRow"]);
                    Assert.Equal(30, command.Parameters["PagingLastRow"]);
                    paged.Add(type.Name + "." + search.Name);
                }
            }
            // These searches must still be found and still page. One that stops paging, or drops
            // out of the reflection query, fails here instead of passing silently.
            Assert.Contains("GateRepository.Search", paged);
            Assert.Contains("UserAccessGroupRepository.Search", paged);
            Assert.Contains("GradeRepository.Search", paged);
            Assert.Contains("VisitCardRepository.SearchExtended", paged);
            Assert.Contains("CardRepository.Search", paged);
            Assert.Contains("BranchCardRepository.Search", paged);
            Assert.Contains("EmployeeTemplateRepository.SearchSummary", paged);
            Assert.Contains("UserRepository.Search", paged);
            Assert.Contains("DalnoroUserRepository.Search", paged);
            Assert.Contains("DalnoroUserRepository.SearchSummary", paged);
            Assert.Contains("KarkardRepository.SearchDayStatus", paged);
        }

        [Fact]
        public void WrittenBaseRepositoriesSendTheirTablesColumnsAndBoundValues()
        {
            var factory = new RecordingFactory();
            var branchConfigs = new DalnoroBranchConfigRepository(factory);
            branchConfigs.UpdateDalnoroInfo(new NewDalnoroBranchConfig { BranchCode = 7, Start_Day = 21 });
            branchConfigs.UpdateWorkflowInfo(new NewWorkflowParamFile { BranchCode = 7, WF_Tolerance = 15 });
            var employees = new EmployeeRepository(factory);
            // One count with a section title and a date, one with an empty filter, so their joins
            // can be compared.
            employees.GetCount(new PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> { Filter = new NewEmployeeFilter { SectionTitle = "x", EmpDateFrom = 13990101 } });
            employees.GetCount(new PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> { Filter = new NewEmployeeFilter() });

            // The Dalnoro settings go to BranchConfig's storage columns (Start_Day is stored as
            // K_SD), the workflow settings only to the WF_ columns, both keyed by the branch.
            var dalnoro = factory.Commands[0];
            // The tabs and spacing in the expected text must match the SQL templates exactly; a
            // whitespace change in a template breaks these assertions.
            Assert.Contains("UPDATE\t\t[dbo].[BranchConfig]", dalnoro.Text);
            Assert.Contains("[K_SD] = @Start_Day", dalnoro.Text);
            Assert.EndsWith("WHERE [BranchCode] = @BranchCode", dalnoro.Text);
            Assert.DoesNotContain("WF_", dalnoro.Text);
            Assert.Equal(21, dalnoro.Parameters["Start_Day"]);
            Assert.Equal(7, dalnoro.Parameters["BranchCode"]);
            var workflow = factory.Commands[1];
            Assert.Contains("[WF_Tolerance] = @WF_Tolerance", workflow.Text);
            Assert.DoesNotContain("K_SD", workflow.Text);
            Assert.Equal(15, workflow.Parameters["WF_Tolerance"]);

            // A section title filter joins Sections under the alias its condition uses; without it
            // the employee table stands alone.
            var withTitle = factory.Commands[2];
            Assert.Contains("FROM [dbo].[Employee] AS e\tINNER JOIN [dbo].[Sections] AS s ON e.[Sec_No]", withTitle.Text);
            Assert.Contains("s.[Title] LIKE  N'%' + @SectionTitle + N'%'", withTitle.Text);
            Assert.Equal("x", withTitle.Parameters["SectionTitle"]);
            Assert.Equal(13990101, withTitle.Parameters["EmpDateFrom"]);
            Assert.DoesNotContain("JOIN", factory.Commands[3].Text);
        }

        [Fact]
        public void BranchCardsInsertNewRowsAndMatchTitlesAndCardTypesThroughTheirJoin()
        {
            var factory = new RecordingFactory();
            var branchCards = new BranchCardRepository(factory);
            branchCards.Insert(new List<NewBranchCard> { new NewBranchCard { Card_No = 12, BranchCode = 3, Title = "t" } });
            var byTitle = new PagingData<BranchCardFilter, BranchCardSortEnumeration>
            {
                Filter = new BranchCardFilter { BranchCardTitle = "ab" },
                SortItems = new List<SortInfo<BranchCardSortEnumeration>> { new SortInfo<BranchCardSortEnumeration> { SortItemEnum = BranchCardSortEnumeration.Title } }
            };
            branchCards.Search(byTitle);
            new CardRepository(factory).Search(new PagingData<CardFilter, CardSortEnumeration> { Filter = new CardFilter { CardTypeTitle = "m" } });
            // The commands run in this order: insert, branch search, card search, branch count.
            // That is why the card join is at index 2 and the count at index 3.
            branchCards.GetCount(byTitle);

            var insert = factory.Commands[0];
            Assert.StartsWith(" INSERT INTO \t\t[dbo].[BranchCards]", insert.Text);
            // Card_No is bound as a short, and a boxed int 12 would not equal it, so the expected
            // value is cast.
            Assert.Equal((short)12, insert.Parameters["Card_No"]);
            // The title pattern wraps the bound value; a title filter alone needs no card join.
            var search = factory.Commands[1];
            Assert.Contains("bc.[Title] LIKE N'%' + @BranchCardTitle + N'%'", search.Text);
            Assert.Equal("ab", search.Parameters["BranchCardTitle"]);
            Assert.DoesNotContain("JOIN", search.Text);
            Assert.Contains("ORDER BY bc.[Title]", search.Text);
            // The count of the same request carries no ORDER BY, which SQL Server refuses there.
            Assert.DoesNotContain("ORDER BY", factory.Commands[3].Text);
            // A card-type condition names ct, so the cards search joins CardTypes.
            Assert.Contains("INNER JOIN [dbo].[CardTypes] AS ct", factory.Commands[2].Text);
        }

        [Fact]
        public void SectionShiftsAreReplacedByDeletingThenInsertingEachShift()
        {
            var factory = new RecordingFactory();
            new SectionShiftRepository(factory).UpdateSectionShifts(40, new List<short> { 2, 5 });

            // One delete, then one insert per shift: 1 + 2 = 3 commands. Index 2 is the last
            // shift, 5.
            Assert.Equal(3, factory.Commands.Count);
            Assert.Contains("DELETE FROM\t\t[dbo].[SectionShifts]", factory.Commands[0].Text);
            Assert.Equal(40, factory.Commands[0].Parameters["Sec_No"]);
            Assert.Contains("INSERT INTO [dbo].[SectionShifts]", factory.Commands[2].Text);
            Assert.Equal((short)5, factory.Commands[2].Parameters["Shift_No"]);
            Assert.Equal(40, factory.Commands[2].Parameters["Sec_No"]);
        }

        [Fact]
        public void SectionsAreListedWithoutPagingDataAndUpdatedWithTheirShiftAccess()
        {
            var factory = new RecordingFactory();
            var sections = new DalnoroSectionRepository(factory);
            // Null paging data is accepted and gives the full list.
            sections.Search(null);
            new SectionRepository(factory).Search(null);
            sections.Update(new NewDalnoroSection { Sec_No = 40, Title = "a", ShiftAccess = true });

            // Without paging data every section is listed; the update writes the shift access too.
            Assert.All(factory.Commands.Take(2), c => Assert.Contains("FROM [dbo].[Sections] AS s", c.Text));
            Assert.Contains("[ShiftAccess] = @ShiftAccess", factory.Commands[2].Text);
            Assert.Equal(true, factory.Commands[2].Parameters["ShiftAccess"]);
            foreach (var command in factory.Commands)
                AssertParses("SectionsAreListedWithoutPagingDataAndUpdatedWithTheirShiftAccess", command.Text);
        }

        [Fact]
        public void SectionsAndDevicesAreCountedWithTheJoinsTheirSearchNeeds()
        {
            var factory = new RecordingFactory();
            new SectionRepository(factory).GetCount(new PagingData<SectionFilter, SectionSortEnumeration> { Filter = new SectionFilter { ManagerEmployeeFullName = "a" } });
            new DeviceRepository(factory).GetCount(new PagingData<DeviceFilter, DeviceSortEnumeration> { Filter = new DeviceFilter { ProducerNumbers = new List<int> { 3 } } });
            // A null request to GetCount is accepted too.
            new DeviceRepository(factory).GetCount(null);

            Assert.Contains("JOIN [dbo].[Employee] AS e", factory.Commands[0].Text);
            Assert.Contains("JOIN [dbo].[SpecialGroups] AS spg", factory.Commands[1].Text);
            foreach (var command in factory.Commands)
                AssertParses("SectionsAndDevicesAreCounted", command.Text);
        }

        [Fact]
        public void NamadFiguresAreReadFromTheProceduresDecimalOutputs()
        {
            // Every output parameter returns 12.5m, so each figure read from an output shows as
            // "12.5".
            var factory = new RecordingFactory { OutputValue = 12.5m };
            var result = new KarkardRepository(factory).GetNamadData(55, 1402, 3);

            Assert.Equal("12.5", result.S_Abs);
            Assert.Equal("12.5", result.Friday);
            // Pers_No echoes the employee number passed in; it is not read from an output.
            Assert.Equal(55, result.Pers_No);
        }

        [Fact]
        public void EmployeeTemplatesAreLookedUpByTheKeyTheirSelectBuilds()
        {
            var factory = new RecordingFactory();
            var templates = new EmployeeTemplateRepository(factory);
            // An empty key list returns an empty result without sending a command.
            Assert.Empty(templates.SelectByKey(new List<NewEmployeeTemplate>()));
            templates.SelectByKey(new List<NewEmployeeTemplate>
            {
                new NewEmployeeTemplate { Emp_No = 1001, TemplateIndex = 4, EnrollStandard = 1, EnrollType = 2, ProducerNo = 3 },
                new NewEmployeeTemplate { Emp_No = 7 }
            });

            // Only the second call reaches the database; the key follows the select's column order.
            var command = Assert.Single(factory.Commands);
            // Each key joins five members with %, and unset members show as 0: 1001%4%1%2%3 and
            // 7%0%0%0%0.
            Assert.EndsWith("IN (N'1001%4%1%2%3', N'7%0%0%0%0')", command.Text);
        }

        [Fact]
        public void UsersAreCountedByTheirFlagsWithoutTheAdministrator()
        {
            var factory = new RecordingFactory();
            new UserRepository(factory).GetCount(new PagingData<NewUserFilter, NewUserSortEnumeration>
            {
                Filter = new NewUserFilter { HasAllApplication = 5, HasAtLeastOneUserAccessSetting = 2, ExcludeAdmin = true }
            });

            var count = Assert.Single(factory.Commands);
            // HasAllApplication requires every one of its bits (the masked value equals the mask).
            // HasAtLeastOneUserAccessSetting requires any one of its bits (the masked value is
            // non-zero).
            Assert.Contains("AND (u.[ApplicationId] & @HasAllApplication) = @HasAllApplication", count.Text);
            Assert.Contains("AND (u.[UserAccessSetting] & @HasAtLeastOneUserAccessSetting) <> 0", count.Text);
            // The admin domain is written into the text as a number, not bound as a parameter.
            Assert.Contains("AND u.[AccessDomain] <> " + (short)Dalnoro.SharedConcepts.DalnoroDefinitions.AccessDomainEnumeration.Admin, count.Text);
            Assert.Equal(5, count.Parameters["HasAllApplication"]);
        }

        [Fact]
        public void WritesFillTheirTablesTemplatesWithThisVersionsMembers()
        {
            var factory = new RecordingFactory();
            // The spaces around the username and the apostrophe check trimming and quoting in text
            // that is returned rather than executed.
            var logInsert = new LogDataFileRepository(factory).GetInsertCommand(new List<NewLogDataFile>
            {
                new NewLogDataFile { UserId = Guid.Empty, ApplicationId = 2, Username = " ali ", AddictionInformation = "it's", EditDate = 14000101, EditTime = 930, IoDate = 14000102, Emp_No = 55, NewTime = 800, OldPrevDay = true }
            });
            var cards = new DeviceSpecialCardRepository(factory);
            var card = new NewDeviceSpecialCard { Emp_No = 55, DeviceNumber = 3, Password = "12", Face = true };
            cards.Insert(new List<NewDeviceSpecialCard> { card });
            cards.Update(new List<NewDeviceSpecialCard> { card, card });
            cards.Delete(new List<NewDeviceSpecialCard> { card });
            var specs = new EmpYearSpecRepository(factory);
            var spec = new NewEmpYearSpec { Emp_No = 55, SpecCode = 4, Year = 1400, M1 = 10, M12 = 120 };
            specs.Insert(new List<NewEmpYearSpec> { spec });
            specs.Update(new List<NewEmpYearSpec> { spec });
            specs.BulkUpdate(new List<long> { 5, 6 }, 4, 1, 1400, 9, null, new global::ServiceShared.SharedParameters { Username = "u" }, "why");

            // The log entry takes its 16 columns in the template's order, text quoted and trimmed.
            Assert.Contains("'00000000-0000-0000-0000-000000000000'\n , 2\n , N'ali'\n , N'it''s'\n , 14000101\n , 930\n , 14000102\n , 55\n , NULL\n , 800\n", logInsert.Replace("\r", ""));
            Assert.Contains(", 1\n , NULL\n )", logInsert.Replace("\r", ""));
            var insert = factory.Commands[0];
            Assert.Contains("55\n , 3\n , N'12'\n , 0\n , 0\n , 0\n , 1\n )", insert.Text);
            // Each updated card is one command with its own bound values, keyed by device and employee.
            Assert.Equal(new[] { 3, 3 }, factory.Commands.Skip(1).Take(2).Select(c => (int)c.Parameters["DeviceNumber"]));
            // Each update binds its values by @ name, while the delete at index 3 writes the key
            // as literals.
            Assert.Contains("[Password] = @Password", factory.Commands[1].Text);
            Assert.EndsWith("WHERE [DeviceNumber]= @DeviceNumber\n\tAND [Emp_No]= @Emp_No", factory.Commands[1].Text);
            Assert.EndsWith("WHERE [DeviceNumber]= 3\n\tAND [Emp_No]= 55", factory.Commands[3].Text);
            // The year spec insert binds @ names; its key update at index 5 writes literals
            // instead.
            Assert.Contains("@Emp_No\n , @SpecCode", factory.Commands[4].Text);
            Assert.Equal(120, factory.Commands[4].Parameters["M12"]);
            Assert.Contains("[M1] = 10\n", factory.Commands[5].Text);
            Assert.Contains("[M12] = 120\n WHERE \n   [Emp_No] = 55\n  AND [SpecCode] = 4\n  AND [Year] = 1400", factory.Commands[5].Text);
            // The bulk change runs the procedure with the caller and both change types bound.
            var bulk = factory.Commands[6];
            Assert.Equal("dalnoro_emp_BulkUpdateForYearSpec", bulk.Text);
            // Employee numbers are joined with commas and no spaces.
            Assert.Equal("5,6", bulk.Parameters["EmployeeNumbers"]);
            Assert.Equal("u", bulk.Parameters["Username"]);
            Assert.Equal((int)Dalnoro.SharedConcepts.DalnoroDefinitions.ChangeTypesForLog.Update, bulk.Parameters["ChangeTypeForUpdate"]);
            foreach (var sql in new[] { logInsert }.Concat(factory.Commands.Select(c => c.Text)))
                AssertParses("WritesFillTheirTablesTemplatesWithThisVersionsMembers", sql);
        }

        [Fact]
        public void LeaveAndMissionRowsAndTheirLogsKeepTheirColumnsInOrder()
        {
            var factory = new RecordingFactory();
            var morMams = new MorMamRepository(factory);
            var leave = new NewMorMam { RefNumber = 41, Emp_No = 55, S_Date = 14020315, Requested = 130, Type = 57, Babat = "b", Inc_Type = 2 };
            // The Get...Command methods only return text, so Search is the only command recorded,
            // hence the Single below.
            var insert = morMams.GetInsertCommand(leave);
            var requested = morMams.GetUpdateRequestedCommandWithRefNumber(leave, false);
            var requestedAndIssue = morMams.GetUpdateRequestedCommandWithRefNumber(new NewMorMam { RefNumber = 41, S_Date = 14020315, Issue_Date = 14020301 }, true);
            morMams.Search(new PagingData<MorMamFilter, MorMamSortEnumeration>
            {
                Filter = new MorMamFilter { EmployeeNumbers = new List<long> { 5, 6 }, EndDateIsNull = true, UserIds = new List<Guid> { Guid.Empty } }
            });
            var log = new LogMorMamRepository(factory).GetInsertCommand(leave,
                new global::ServiceShared.SharedParameters { UserSerial = Guid.Empty, Username = "u", ApplicationType = Dalnoro.SharedConcepts.DalnoroDefinitions.ApplicationEnum.MobileApps },
                Dalnoro.SharedConcepts.DalnoroDefinitions.ChangeTypesForLog.Delete);

            // The standard forms are stored beside the entered ones: the day of 1402/03/15 and
            // 01:30 as 90 minutes.
            Assert.Contains(" 55\n , 14020315\n , '2023-06-05T00:00:00.000'\n , NULL\n , NULL\n , 130\n , 90\n , NULL\n , 0\n , 57\n , N'b'\n , 2\n", insert);
            Assert.EndsWith("WHERE [RefNumber] = 41", requested);
            Assert.DoesNotContain("Issue_Date", requested);
            Assert.Contains("[Issue_Date] = 14020301\n WHERE [RefNumber] = 41", requestedAndIssue);
            var search = factory.Commands.Single();
            Assert.Contains("mm.[Emp_No] IN  ( 5, 6 )", search.Text);
            Assert.Contains("mm.[E_Date] IS NULL", search.Text);
            // Dapper expands the one-element Guid list into (@UserIds1). The employee numbers are
            // written into the text instead.
            Assert.Contains("mm.[UserId] IN (@UserIds1)", search.Text);
            // The log row names the caller and the change, then the leave's own columns.
            Assert.Contains(", N'u'\n , N''\n", log.Replace("\r", ""));
            Assert.Contains(" , 41\n , 55\n , 14020315\n", log.Replace("\r", ""));
            foreach (var sql in new[] { insert, requested, requestedAndIssue, log }.Concat(factory.Commands.Select(c => c.Text)))
                AssertParses("LeaveAndMissionRowsAndTheirLogsKeepTheirColumnsInOrder", sql);
        }

        [Fact]
        public void KeyedWritesNameTheirRowsByThisVersionsKeys()
        {
            var factory = new RecordingFactory();
            var overs = new OversRepository(factory);
            var over = new NewOver { Id = 9, Emp_No = 55, OverDate = 14020315, OverTime = 130 };
            var overInsert = overs.GetInsertCommand(over);
            var overByKey = overs.GetUpdateCommandWithKey(new List<NewOver> { over });
            var overLog = new LogOversRepository(factory).GetInsertCommandForPreviousInsert(new NewLogOver { OverId = 9, Emp_No = 55, Username = "u", OverDate = 14020315 });
            var overTimes = new OverTimeRepository(factory);
            overTimes.DeleteWithKey(new List<NewOverTime> { new NewOverTime { Emp_No = 55, OverDate = 14020315 } });
            var dataFiles = new DataFileRepository(factory);
            var record = new NewDataFile { Id = 3, Emp_No = 55, Date = 14020315, Time = 800, Status = 1, PrevDay = true };
            var recordInsert = dataFiles.GetInsertCommand(new List<NewDataFile> { record });
            var recordUpdate = dataFiles.GetUpdateCommandWithId(new List<NewDataFile> { record });
            new DalnoroEmployeeRepository(factory).UpdateIsCut(new List<NewDalnoroEmployee> { new NewDalnoroEmployee { Emp_No = 55, End_Date = 14020401, Cut_Reason = "left" } });
            var partTime = new PartTimeRepository(factory).GetUpdateCommandWithKey(new NewPartTime { Emp_No = 55, Year = 1402, Month = 3, Movazaf = 1, Mazad = 17 });
            new ShiftRepository(factory).Insert(new NewShift { Shift_No = 4, Title = "a", ShiftParts = new List<NewShiftPart> { new NewShiftPart { Shift_No = 4, DayType = 1 } } });

            // Flat turns each whitespace run into one space, so the checks ignore the templates'
            // tabs and line breaks.
            Assert.Contains("VALUES ( 55 , 130 ,", Flat(overInsert));
            Assert.EndsWith("WHERE [Emp_No] = 55 AND [OverDate] = 14020315", Flat(overByKey));
            // The log of an over inserted in the same batch takes its id from that insert.
            Assert.Contains("N'u' , 0 , '0001-01-01T00:00:00.000' , NULL , @@IDENTITY , 55 , NULL", Flat(overLog));
            // Flat leaves a trailing space where the statement ended in whitespace, so it is
            // trimmed before EndsWith.
            Assert.EndsWith("WHERE [Emp_No] = 55 AND [OverDate] = 14020315", Flat(factory.Commands[0].Text).TrimEnd());
            // The plain insert leaves IsInvalid to the table; both forms write Status and PrevDay.
            Assert.DoesNotContain("IsInvalid", recordInsert);
            Assert.Contains("( 55 , 14020315 , 800 , 1 , 0 , 0 , 0 , NULL , 0 , 1 )", Flat(recordInsert));
            Assert.Contains("SET [Time] = 800 ,[Status] = 1", Flat(recordUpdate));
            Assert.EndsWith("WHERE [Id] = 3", Flat(recordUpdate));
            // Recorded commands: 0 is the over-time delete, 1 the IsCut update, 2 and 3 the shift
            // and its part, 4 the data-file search.
            var isCut = Flat(factory.Commands[1].Text);
            Assert.Contains("[End_Date] = 14020401 , [Cut_Reason] = N'left' WHERE [Emp_No] = 55;", isCut);
            Assert.EndsWith("[Mazad] = 17 WHERE [Emp_No]= 55 AND [Year]= 1402 AND [Month]= 3", Flat(partTime));
            // The shift and then its part, each bound by its own @ names.
            Assert.Equal((short)4, factory.Commands[2].Parameters["Shift_No"]);
            Assert.Equal("a", factory.Commands[2].Parameters["Title"]);
            Assert.Contains("[dbo].[ShiftParts]", factory.Commands[3].Text);
            Assert.Equal((short)1, factory.Commands[3].Parameters["DayType"]);
            // The records with their employee, section and gate, by id.
            dataFiles.SearchDataFileExtendedWithKey(new List<long> { 3, 4 });
            Assert.Contains("AND df.[Id] IN (3,4)", Flat(factory.Commands[4].Text));
            foreach (var sql in new[] { overInsert, overByKey, overLog, recordInsert, recordUpdate, partTime }.Concat(factory.Commands.Select(c => c.Text)))
                AssertParses("KeyedWritesNameTheirRowsByThisVersionsKeys", sql);
        }

        [Fact]
        public void MonthlyWorkRowsAreFoundByEmployeeAndCalculationMonthAndTakeEachDaysStatusInItsColumn()
        {
            var factory = new RecordingFactory();
            var karkard = new KarkardRepository(factory);
            // An empty key list returns empty and sends nothing.
            Assert.Empty(karkard.GetByKey(new List<NewCalculationEmployeeWorkData>()));
            Assert.Empty(factory.Commands);

            var month = new NewCalculationDateInfo { StartDateOfMonthForCalculationMonth = new MD.PersianDateTime.PersianDateTime(1402, 3, 1) };
            karkard.GetByKey(new List<NewCalculationEmployeeWorkData>
            {
                new NewCalculationEmployeeWorkData(0, 0, 0) { EmployeeNumber = 55, DateInfo = month },
                new NewCalculationEmployeeWorkData(0, 0, 0) { EmployeeNumber = 56, DateInfo = month }
            });
            Assert.Equal("dalnoro_kk_SelectByKey", factory.Commands[0].Text);
            // Each key is employee%year%month of the calculation month, and keys are joined by
            // commas: 55%1402%3.
            Assert.Equal("55%1402%3,56%1402%3", factory.Commands[0].Parameters["Keys"]);

            var days = karkard.GetDayUpdateCommand(new List<NewKarkardDayStatusData>
            {
                new NewKarkardDayStatusData { Year = 1402, Month = 3, Day = 1, DayStatus = 3 },
                new NewKarkardDayStatusData { Year = 1402, Month = 3, Day = 2, DayStatus = 2 }
            }, 55, 1402, 3);
            // Day n's status goes to column Dn, with all days in one SET.
            Assert.Contains("SET [D1] = 3,[D2] = 2 WHERE [Emp_No] = 55 AND [Year] = 1402 AND [Month] = 3", Flat(days));
            AssertParses("GetDayUpdateCommand", days);
        }

        [Fact]
        public void ShiftLogPartsTakeTheIdOfTheLogRowInsertedBeforeThem()
        {
            var factory = new RecordingFactory();
            new LogShiftRepository(factory).Insert(4, new global::ServiceShared.SharedParameters { Username = "u" }, Dalnoro.SharedConcepts.DalnoroDefinitions.ChangeTypesForLog.Update);

            // The header copy goes first; its parts, rest periods and overtime rules then take
            // the identity of the table that header went into.
            Assert.Equal(4, factory.Commands.Count);
            // The log table's name is read from the header insert, so the check does not depend on
            // which table that is.
            var logTable = Regex.Match(factory.Commands[0].Text, @"INSERT INTO\s+(\S+)").Groups[1].Value;
            foreach (var child in factory.Commands.Skip(1))
                Assert.Contains("IDENT_CURRENT('" + logTable + "')", child.Text);
        }

        [Fact]
        public void PagedSurveysReadOnlyTheNamesTheirPageQueryGives()
        {
            var factory = new RecordingFactory();
            new SurveyServRepository(factory).Search(new PagingData<SurveyServFilter, SurveyServSortEnumeration>
            {
                Filter = new SurveyServFilter { Title = "x" },
                PageInfo = new CurrentPageInfo { PageNumber = 2, ItemPerPage = 10 },
                SortItems = new List<SortInfo<SurveyServSortEnumeration>> { new SortInfo<SurveyServSortEnumeration> { SortItemEnum = SurveyServSortEnumeration.Id } }
            });

            var text = factory.Commands.Single().Text;
            AssertParses("SurveyServRepository.Search", text);
            // The outer part is the text before the first FROM; the inner part runs from
            // ROW_NUMBER on.
            var outer = text.Substring(0, text.IndexOf("FROM", StringComparison.Ordinal));
            var inner = text.Substring(text.IndexOf("ROW_NUMBER()", StringComparison.Ordinal));
            // Every tmp column the outer select reads must be one of the aliases the inner query
            // gives.
            var given = Regex.Matches(inner, @"\bAS\s+(\w+)").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
            foreach (Match column in Regex.Matches(outer, @"tmp\.(\S+)"))
                Assert.Contains(column.Groups[1].Value.Trim('[', ']'), given);
            // The opinion columns come from the joined opinions; both tables hold an Id, so the
            // page order names the survey's.
            Assert.Contains("JOIN [dbo].[ServOpinions] AS srvop", inner);
            Assert.Contains("ORDER BY srv.[Id]", inner);
        }

        [Fact]
        public void UserFunctionsAreLookedUpByTheirUsersIds()
        {
            var factory = new RecordingFactory();
            var functions = new UserFunctionRepository(factory);
            var users = new List<Guid> { new Guid("3f2504e0-4f89-11d3-9a0c-0305e82c3301") };
            functions.SearchInUserFunctions(users);
            functions.SearchInUserFunctionsWithAllFlags(users, Dalnoro.SharedConcepts.DalnoroDefinitions.ApplicationEnum.WebDalnoro);

            foreach (var command in factory.Commands)
            {
                // The two spaces around IN must match the template exactly.
                Assert.Contains("[F1]  IN  ('3f2504e0-4f89-11d3-9a0c-0305e82c3301')", command.Text);
                AssertParses("UserFunctionRepository", command.Text);
            }
        }

        /// <summary>SQL Server's own grammar (ScriptDom) reads the text without an error.</summary>
        internal static void AssertParses(string what, string sql)
        {
            IList<Microsoft.SqlServer.TransactSql.ScriptDom.ParseError> errors;
            using (var reader = new System.IO.StringReader(sql))
                new Microsoft.SqlServer.TransactSql.ScriptDom.TSql160Parser(true).Parse(reader, out errors);
            // Each error's line and column are reported together with the full SQL.
            Assert.True(errors.Count == 0, what + ": " + string.Join("; ", errors.Select(e => e.Line + ":" + e.Column + " " + e.Message)) + "\n" + sql);
        }

        private static string Flat(string sql)
        {
            return Regex.Replace(sql, @"\s+", " ");
        }

        /// <summary>
        /// Every settable property gets a value, so every condition of the filter is written.
        /// </summary>
        internal static object Filled(Type type)
        {
            var filter = Activator.CreateInstance(type);
            foreach (var p in type.GetProperties().Where(p => p.CanWrite && p.GetIndexParameters().Length == 0))
            {
                var propertyType = p.PropertyType;
                // Nullable properties are filled through their underlying type. An enum takes the
                // first value Enum.GetValues returns, and any other primitive takes 1 converted to
                // its type. Other types, such as decimal or classes, stay unset.
                var item = Nullable.GetUnderlyingType(propertyType) ?? propertyType;
                if (propertyType == typeof(string)) p.SetValue(filter, "x");
                else if (typeof(IList).IsAssignableFrom(propertyType) && propertyType.IsGenericType)
                {
                    var list = (IList)Activator.CreateInstance(propertyType);
                    var element = propertyType.GetGenericArguments()[0];
                    // A list gets one element: "x" for strings, the default for value types, and
                    // null for other reference types.
                    list.Add(element == typeof(string) ? "x" : element.IsValueType ? Activator.CreateInstance(element) : null);
                    p.SetValue(filter, list);
                }
                else if (item == typeof(bool)) p.SetValue(filter, true);
                else if (item == typeof(DateTime)) p.SetValue(filter, new DateTime(2020, 1, 1));
                else if (item == typeof(Guid)) p.SetValue(filter, Guid.NewGuid());
                else if (item.IsEnum) p.SetValue(filter, Enum.GetValues(item).GetValue(0));
                else if (item.IsPrimitive) p.SetValue(filter, Convert.ChangeType(1, item));
            }
            return filter;
        }
    }
}
