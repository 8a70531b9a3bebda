using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZENMEFEN.WebSetup.Definitions;
using ZENMEFEN.WebSetup.Properties;
using ZENMEFEN.WebSetup.UC;

namespace ZENMEFEN.WebSetup.Tests
{
    /// <summary>One test a wizard page: what it checks, what it writes, where Next leads.</summary>
    public class StepTests
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so this runs before each one. It resets
        /// static setup state that an earlier test may have changed.
        /// </summary>
        public StepTests()
        {
            SetupParameters.SetupType = SetupTypeEnumeration.OnlyInstall;
            SetupParameters.ValidApplications = 0;
        }

        [Fact]
        public void WizardShowsThePageForTheChosenLevelWithItsNeighbours()
        {
            SetupParameters.CurrentInstallingApplication = SupportedAppsEnumeration.ZkMonitoring;
            using (var form = Ui.Create(() => new FrmMain()))
            {
                // UC_MoveLevel is private, so it is found by name. If it is renamed, GetMethod
                // returns null and the Invoke calls throw.
                var move = typeof(FrmMain).GetMethod("UC_MoveLevel", BindingFlags.NonPublic | BindingFlags.Instance);
                // The form sets the page's neighbours from the level it opens, not from this
                // argument: Welcome is passed as previous, yet the Shortcut page is expected to
                // get Address.
                move.Invoke(form, new object[] { null, new EventHandlerMoveLevelArg { LevelPreviousSetup = EnumLevelSetup.Welcome, LevelNextSetup = EnumLevelSetup.Shortcut, IsNext = true } });

                // Single() holds the form to exactly one page at a time, so the old page must be
                // taken off before the new one is added.
                var page = Assert.IsType<UcShortcut>(form.Controls.Cast<Control>().Single());
                Assert.Equal(EnumLevelSetup.Address, page.LevelPreviousSetup);
                Assert.Equal(EnumLevelSetup.PrepareInstall, page.LevelNextSetup);
                // Back goes by the previous level.
                move.Invoke(form, new object[] { null, new EventHandlerMoveLevelArg { LevelPreviousSetup = EnumLevelSetup.Address, IsNext = false } });
                Assert.IsType<UcAddress>(form.Controls.Cast<Control>().Single());
            }
        }

        [Fact]
        public void WelcomeNamesTheProgramAndHasNoBack()
        {
            SetupParameters.CurrentInstallingApplication = SupportedAppsEnumeration.DalnoroService;
            var page = Ui.Show(() => new UcWelcome { LevelNextSetup = EnumLevelSetup.Agreement });
            Assert.Equal(SetupSharedResource.DalnoroServiceName, page.lblTitleHeader.Text);
            Assert.False(page.BtnPrev.Enabled);
            Assert.Equal(EnumLevelSetup.Agreement, Ui.Next(page).LevelNextSetup);
        }

        [Fact]
        public void AgreementMustBeAcceptedBeforeNext()
        {
            SetupParameters.CurrentInstallingApplication = SupportedAppsEnumeration.SelleZo;
            var page = Ui.Show(() => new UcAgreement());
            // The agreement text depends on the program being set up.
            Assert.Equal(SetupSharedResource.AgreementAutoCollect, Ui.Find<TextBox>(page, "txtAgreement").Text);
            Assert.False(page.BtnNext.Enabled);
            Ui.Find<RadioButton>(page, "rdbAgree").Checked = true;
            Assert.True(page.BtnNext.Enabled);
        }

        [Fact]
        public void UpdatePageChoosesRemoveOrUpdatePath()
        {
            SetupParameters.DalnoroLockType = LockTypeEnumeration.Software;
            var page = Ui.Show(() => new UcUpdate());
            // The radio choice is written at once, with no Next needed. It also turns the next
            // level between UnInstall and SoftwareLock, since the lock type is Software.
            Ui.Find<RadioButton>(page, "rdbDelete").Checked = true;
            Assert.True(SetupParameters.IsDeleteSelected);
            Assert.Equal(EnumLevelSetup.UnInstall, page.LevelNextSetup);
            Ui.Find<RadioButton>(page, "rdbUpdate").Checked = true;
            Assert.False(SetupParameters.IsDeleteSelected);
            Assert.Equal(EnumLevelSetup.SoftwareLock, page.LevelNextSetup);
        }

        [Fact]
        public void ServiceAddressIsCheckedAndKeptForTheLevel()
        {
            // With no stored address, the page offers localhost.
            SetupParameters.SelleZoServiceIpAddress = null;
            var page = Ui.Show(() => new UcSelectIpPort(EnumLevelSetup.SelleZoIpPortForClient) { LevelNextSetup = EnumLevelSetup.Agreement });
            var address = Ui.Find<TextBox>(page, "txtAddress");
            Assert.Equal("localhost", address.Text);

            address.Text = "";
            // A null from Ui.Next means the page did not move on, and lblError says why.
            Assert.Null(Ui.Next(page));
            Assert.Equal(SetupSharedResource.ErrorIpAddress, Ui.Find<Label>(page, "lblError").Text);

            address.Text = "10.1.1.9";
            // NumericUpDown holds a decimal, and it is stored as the whole number 3000.
            Ui.Find<NumericUpDown>(page, "txtPort").Value = 3000;
            Assert.Equal(EnumLevelSetup.Agreement, Ui.Next(page).LevelNextSetup);
            Assert.Equal("10.1.1.9", SetupParameters.SelleZoServiceIpAddress);
            Assert.Equal(3000, SetupParameters.SelleZoServicePortNumber);
        }

        [Fact]
        public void LockIpMustBeAnAddress()
        {
            SetupParameters.CurrentInstallingApplication = SupportedAppsEnumeration.DalnoroService;
            SetupParameters.DalnoroLockIp = null;
            var page = Ui.Show(() => new UcLockIp());
            var ip = Ui.Find<TextBox>(page, "txtIPAddress");
            Assert.Equal("127.0.0.1", ip.Text);

            // A host name is refused, and only a literal IP address is accepted. A refused value
            // is not stored.
            ip.Text = "lock-server";
            Assert.Null(Ui.Next(page));
            Assert.Null(SetupParameters.DalnoroLockIp);

            ip.Text = "192.168.0.20";
            Assert.NotNull(Ui.Next(page));
            Assert.Equal("192.168.0.20", SetupParameters.DalnoroLockIp);
        }

        [Fact]
        public void SelfAddressesOfTheWebSiteAreKept()
        {
            SetupParameters.CurrentInstallingApplication = SupportedAppsEnumeration.WebDalnoro;
            SetupParameters.DalnoroWebSelfServiceUrl = SetupParameters.DalnoroWebSelfUiUrl = null;
            var page = Ui.Show(() => new UcApiAddress());
            // When both values are null, the first address defaults to port 8091 with /self/api/.
            // The untouched first field is still stored on Next.
            Assert.Equal("http://localhost:" + "8091" + "/self/api/", Ui.Find<TextBox>(page, "txtFirstServiceAddress").Text);
            Ui.Find<TextBox>(page, "txtSecondServiceAddress").Text = "http://self:81/";
            Ui.Next(page);
            Assert.Equal("http://localhost:8091/self/api/", SetupParameters.DalnoroWebSelfServiceUrl);
            Assert.Equal("http://self:81/", SetupParameters.DalnoroWebSelfUiUrl);
        }

        [Fact]
        public void MonitoringUrlComesFromTheProgramConfigAndMustBeGiven()
        {
            using (var folder = new TempFolder())
            {
                // The default monitoring URL is read from Web.config in the source folder.
                folder.File("Web.config", @"<configuration><appSettings><add key=""MonitoringUrl"" value=""http://mon:9000/"" /></appSettings></configuration>");
                SetupParameters.CurrentInstallingApplication = SupportedAppsEnumeration.SelfService;
                SetupParameters.SourceFolderPath = folder.Path;
                var page = Ui.Show(() => new UcMonitoringUrl());
                var url = Ui.Find<TextBox>(page, "txtMonitoringUrlIpAndPort");
                Assert.Equal("http://mon:9000/", url.Text);

                url.Text = "";
                Assert.Null(Ui.Next(page));
                url.Text = "http://mon:9001/";
                Assert.NotNull(Ui.Next(page));
                Assert.Equal("http://mon:9001/", SetupParameters.SelfServiceMonitoringUrl);
            }
        }

        [Fact]
        public void ConnectionTypeIsWrittenInEachProgramsForm()
        {
            SetupParameters.CurrentInstallingApplication = SupportedAppsEnumeration.WebWorkflow;
            var page = Ui.Show(() => new UcOtherSettings());
            Ui.Find<RadioButton>(page, "rbConnectionTypeHttps").Checked = true;
            Ui.Next(page);
            Assert.Equal("https://", SetupParameters.ConnectionType);

            // The same page shows the rebuild-index box for DalnoroService on an update, and Next
            // writes its value.
            SetupParameters.CurrentInstallingApplication = SupportedAppsEnumeration.DalnoroService;
            SetupParameters.SetupType = SetupTypeEnumeration.OnlyUpdate;
            SetupParameters.RebuildIndex = false;
            page = Ui.Show(() => new UcOtherSettings());
            Ui.Find<CheckBox>(page, "chkRebuildIndex").Checked = true;
            Ui.Next(page);
            Assert.True(SetupParameters.RebuildIndex);
        }

        [Fact]
        public void RelationLinkNeedsANumericPort()
        {
            SetupParameters.CurrentInstallingApplication = SupportedAppsEnumeration.WebDalnoro;
            SetupParameters.DalnoroAndWorkflowRelationLinkIp = null;
            var page = Ui.Show(() => new UcDalnoroAndWorkflowRelation());
            var port = Ui.Find<TextBox>(page, "txtRelationLinkPort");
            Assert.Equal("8082", port.Text);

            // A port that is not a number is refused. The IP address, never edited here, is stored
            // as its default localhost.
            port.Text = "eighty";
            Assert.Null(Ui.Next(page));
            port.Text = "8085";
            Assert.NotNull(Ui.Next(page));
            Assert.Equal("localhost", SetupParameters.DalnoroAndWorkflowRelationLinkIp);
            Assert.Equal(8085, SetupParameters.DalnoroAndWorkflowRelationLinkPort);
        }

        [Fact]
        public void AutoCollectIntervalIsKept()
        {
            // A stored 0 does not survive. The page starts at 5, and Next writes 5 back.
            SetupParameters.SelleZoAutoCollectInterval = 0;
            var page = Ui.Show(() => new UcSelleZoSetting());
            Ui.Next(page);
            Assert.Equal(5, SetupParameters.SelleZoAutoCollectInterval);
        }

        [Fact]
        public void ShortcutChoiceIsKept()
        {
            var page = Ui.Show(() => new UcShortcut());
            // The box writes CreateShortcut as soon as it changes.
            Ui.Find<CheckBox>(page, "chbShortcut").Checked = true;
            Assert.True(SetupParameters.CreateShortcut);
            Ui.Find<CheckBox>(page, "chbShortcut").Checked = false;
            Assert.False(SetupParameters.CreateShortcut);
        }

        [Fact]
        public void InstallFolderIsTheChosenFolderPlusTheProgramFolder()
        {
            using (var folder = new TempFolder())
            {
                SetupParameters.CurrentInstallingApplication = SupportedAppsEnumeration.ZkMonitoring;
                // The stored destination already ends in the program folder, and the page shows
                // only its parent. On Next the program folder is added again to what was typed:
                // <temp>/Programs becomes <temp>/Programs/ZkMonitoring.
                SetupParameters.DestinationFolderPath = Path.Combine(folder.Path, "ZkMonitoring");
                var page = Ui.Show(() => new UcAddress());
                Assert.Equal(folder.Path, Ui.Find<TextBox>(page, "txtFilesDirectory").Text);

                Ui.Find<TextBox>(page, "txtFilesDirectory").Text = Path.Combine(folder.Path, "Programs");
                Ui.Next(page);
                Assert.Equal(Path.Combine(folder.Path, "Programs", "ZkMonitoring"), SetupParameters.DestinationFolderPath);
            }
        }

        [Fact]
        public void AnEmptyInstallFolderIsRefused()
        {
            SetupParameters.CurrentInstallingApplication = SupportedAppsEnumeration.ZkMonitoring;
            SetupParameters.DestinationFolderPath = null;
            var page = Ui.Show(() => new UcAddress());
            // An empty folder is refused with the no-path error, and the destination stays null.
            Ui.Find<TextBox>(page, "txtFilesDirectory").Text = "";
            Assert.Null(Ui.Next(page));
            Assert.Null(SetupParameters.DestinationFolderPath);
            Assert.Equal(SetupSharedResource.ErrorNoPathSelected, Ui.Find<Label>(page, "lblError").Text);
        }

        [Fact]
        public void TickingDatabaseExistsIsKept()
        {
            SetupParameters.CurrentInstallingApplication = SupportedAppsEnumeration.DalnoroService;
            // Detection found no database, so the box starts unticked.
            SetupParameters.IsDatabaseExists = false;
            SetupParameters.DatabaseFolderPath = "/data/db";
            var page = Ui.Show(() => new UcDatabaseAddress());
            // Ticking the box overrides the detected false. The database folder is kept as it was.
            Ui.Find<CheckBox>(page, "chkDatabaseExists").Checked = true;
            Assert.NotNull(Ui.Next(page));
            Assert.True(SetupParameters.IsDatabaseExists);
            Assert.Equal("/data/db", SetupParameters.DatabaseFolderPath);
            // The constructor does not reset these two values, so they are cleared here to keep
            // them out of later tests.
            SetupParameters.IsDatabaseExists = null;
            SetupParameters.DatabaseFolderPath = null;
        }

        [Fact]
        public void WebSiteNeedsANameAndARunningIis()
        {
            SetupParameters.CurrentInstallingApplication = SupportedAppsEnumeration.WebDalnoro;
            SetupParameters.WebAppsSiteName = null;
            SetupParameters.WebAppsPortNumber = 0;
            var page = Ui.Show(() => new UcVirtualDirectory());
            var name = Ui.Find<TextBox>(page, "txtWebsiteName");
            Assert.Equal("DalnoroWeb", name.Text);

            // A name of only spaces is refused, the same as an empty one.
            name.Text = " ";
            Assert.Null(Ui.Next(page));
            Assert.Equal(SetupSharedResource.ErrorEnterWebsiteName, Ui.Find<Label>(page, "lblError").Text);
            // These machines have no IIS service, so the site is not taken.
            name.Text = "Dalnoro";
            Assert.Null(Ui.Next(page));
            Assert.Equal(SetupSharedResource.ErrorIisIsNotRunning, Ui.Find<Label>(page, "lblError").Text);
            // Nothing is stored while the IIS check fails.
            Assert.Null(SetupParameters.WebAppsSiteName);
        }

        [Fact]
        public void SetupCopiesTheProgramAndPointsItsConfigAtTheChosenServers()
        {
            using (var source = new TempFolder())
            using (var destination = new TempFolder())
            {
                source.File("SelleZo.ZkMonitoring.exe", "program");
                source.File("SelleZo.ZkMonitoring.exe.config", @"<configuration>
  <connectionStrings><add name=""SelleZoDalnoroEntities"" connectionString=""x"" /></connectionStrings>
  <system.serviceModel><client><endpoint address=""http://old:1/Dalnoro/EventReporter/"" /></client></system.serviceModel>
</configuration>");
                SetupParameters.CurrentInstallingApplication = SupportedAppsEnumeration.ZkMonitoring;
                // An update leaves the registry as it is.
                SetupParameters.SetupType = SetupTypeEnumeration.OnlyUpdate;
                SetupParameters.SourceFolderPath = source.Path;
                SetupParameters.DestinationFolderPath = destination.Path;
                SetupParameters.ConnectionStringDataSource = "db-server";
                SetupParameters.ConnectionStringLoginName = "sa";
                SetupParameters.ConnectionStringPassword = "pw";
                SetupParameters.DalnoroServiceIpAddress = "svc";
                SetupParameters.DalnoroServicePortNumber = 2551;
                SetupParameters.CreateShortcut = false;
                SetupParameters.IsSetupCompleted = false;
                // Create, not Show: Setup() is called directly here rather than through Next, and
                // MoveLevel is caught to see where setup leads.
                var page = Ui.Create(() => new UcSetup { LevelNextSetup = EnumLevelSetup.Complete });
                EventHandlerMoveLevelArg moved = null;
                page.MoveLevel += (s, e) => moved = e;

                Assert.True(page.Setup());

                Assert.Equal(EnumLevelSetup.Complete, moved.LevelNextSetup);
                Assert.True(SetupParameters.IsSetupCompleted);
                var config = Path.Combine(destination.Path, "SelleZo.ZkMonitoring.exe.config");
                Assert.True(File.Exists(Path.Combine(destination.Path, "SelleZo.ZkMonitoring.exe")));
                // Only the host and port of the old endpoint are replaced; the
                // /Dalnoro/EventReporter/ path is kept.
                Assert.Contains("http://svc:2551/Dalnoro/EventReporter/", File.ReadAllText(config));
                // Reading with this key succeeds only if setup encrypted the string with the same
                // one.
                var connection = Utilities.ConfigFileHelper.GetConnectionString(config, "SelleZoDalnoroEntities", "YOUR_CONNECTION_STRING_KEY");
                Assert.Equal("db-server", connection.DataSource);
                // The test never sets a catalog, so "Dalnoro" comes from setup itself. Only the
                // server is taken from the chosen values.
                Assert.Equal("Dalnoro", connection.InitialCatalog);
            }
        }

        [Fact]
        public void ReviewPageListsTheLicenceAndServerChoices()
        {
            SetupParameters.CurrentInstallingApplication = SupportedAppsEnumeration.DalnoroService;
            SetupParameters.CustomerName = "Acme";
            SetupParameters.ConnectionStringDataSource = "db-server";
            SetupParameters.DalnoroSoftwareType = SoftwareTypeEnumeration.Factory;
            SetupParameters.DalnoroEmployeeCountEnum = EmployeeCountEnumeration.UpTo200;
            var page = Ui.Show(() => new UcPrepareInstall());
            Assert.Equal("Acme", Ui.Find<Label>(page, "lblInformation1Value").Text);
            Assert.Equal("db-server", Ui.Find<Label>(page, "lblInformation3Value").Text);
            Assert.Equal(SetupSharedResource.SoftwareTypeFactory, Ui.Find<Label>(page, "lblInformation4Value").Text);
            // The UpTo200 count is shown as the number 200.
            Assert.Equal("200", Ui.Find<Label>(page, "lblInformation5Value").Text);
        }

        [Fact]
        public void CompletePageReportsARemoval()
        {
            SetupParameters.CurrentInstallingApplication = SupportedAppsEnumeration.WebWorkflow;
            SetupParameters.IsDeleteProcessDone = true;
            var page = Ui.Show(() => new UcComplete());
            // After a removal, the title is the delete text with the program's name.
            Assert.Equal(string.Format(SetupSharedResource.DeleteTitle, SetupSharedResource.WorkflowWebName), Ui.Find<Label>(page, "lblSetupComplete").Text);
            // This is cleared here because the constructor does not reset it, and a later Complete
            // page would otherwise report a removal.
            SetupParameters.IsDeleteProcessDone = false;
        }
    }
}
