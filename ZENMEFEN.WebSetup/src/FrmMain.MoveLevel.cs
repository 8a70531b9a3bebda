/*
 * Drives page-to-page movement in the setup wizard. A page raises a move event, and the handler
 * takes the level to show from whether Next or Back was pressed. It then looks that level up under
 * the product being installed and the chosen setup type, and calls the matching page-setup method.
 * Each call receives the levels its Back and Next lead to, and port pages also receive their own
 * level first, so every route through the wizard is spelled out here case by case. Application
 * flags, lock types, self-service options, the self software type and IsForZaltaVel pick between
 * alternative routes. Reaching the Exit level closes the form.
 */
#region Using Directives

using System.Data.SqlClient;
using System.Management;
using System.Net.NetworkInformation;
using System.Security.Principal;
using System.ServiceProcess;
using System.Web;
using System.Web.Configuration;
using System.Windows.Forms;
using log4net;
using Microsoft.Web.Administration;
using MD.PersianDateTime;
using Newtonsoft.Json;
using ZENMEFEN.WebSetup.Definitions;
using ZENMEFEN.WebSetup.Properties;
using ZENMEFEN.WebSetup.UC;
using ZENMEFEN.WebSetup.Utilities;
using static ZENMEFEN.WebSetup.Definitions.SetupParameters;

#endregion

namespace ZENMEFEN.WebSetup
{
    public partial class FrmMain : Form
    {
        #region Events

        /// <summary>
        /// Handles a level move raised by a page. The target level is chosen once from the event.
        /// It is then looked up under three nested switches: product, then setup type, then level.
        /// The same case runs whether the level was reached by Next or by Back, so each case states
        /// both of its neighbours itself. Where a case's back target is conditional, its test must
        /// match the test that sent the user forward. Otherwise Back lands on a page the user never
        /// saw on the way in.
        /// </summary>
        private void UC_MoveLevel(object sender, EventHandlerMoveLevelArg e)
        {
            // For a mobile install, every move is forced into the MobileServices branch. The
            // connection-string cases of that branch overwrite CurrentInstallingApplication with
            // ShortMessage or SelfService just before setting up their page. Without this reset,
            // the next move after such a case would be routed through the ShortMessage or
            // SelfService table instead of the mobile one.
            if (IsMobileInstallation)
            {
                CurrentInstallingApplication = SupportedAppsEnumeration.MobileServices;
            }

            // Both Next and Back carry a level, and IsNext only chooses which field of the event
            // to read. After this line the direction no longer matters. For example, if the
            // Agreement page was set up with Welcome as its back level, pressing Back yields
            // Welcome, and Welcome is then set up exactly as on first entry.
            EnumLevelSetup _levelSetup = e.IsNext ? e.LevelNextSetup : e.LevelPreviousSetup;

            // The outer switch selects the product's table. It has no default, so a product value
            // with no case here makes this handler do nothing at all for any level.
            switch (CurrentInstallingApplication)
            {
                // Route tables for the service product. Its install route is the longest in this
                // method because the lock page and the database address page depend on settings.
                case SupportedAppsEnumeration.DalnoroService:
                    // The second switch selects the setup type. Install, update, and
                    // update-and-delete each have their own route here. Any other setup type
                    // reaches the empty default at the end of this branch, and nothing is set up.
                    switch (SetupParameters.SetupType)
                    {
                        // Install route for the service: Welcome, Agreement, OtherSettings, an
                        // optional ApiAddresses page, ConnString, the SelleZo client port, the
                        // service port, one of the two lock pages, Address, DatabaseAddress,
                        // PrepareInstall, Setup, Complete and finally Exit.
                        case SetupTypeEnumeration.OnlyInstall:
                            switch (_levelSetup)
                            {
                                // Welcome is the first page of the route, so its back target is
                                // Welcome itself. A Back press there reaches this same case and
                                // sets up Welcome again.
                                case EnumLevelSetup.Welcome:
                                    SetupWelcomePage(EnumLevelSetup.Welcome, EnumLevelSetup.Agreement);
                                    break;

                                case EnumLevelSetup.Agreement:
                                    // The Agreement page sits between Welcome and OtherSettings in
                                    // this route. In the update routes its back target becomes
                                    // conditional, because a lock page can come between Welcome
                                    // and Agreement there.
                                    SetupAgreementPage(EnumLevelSetup.Welcome, EnumLevelSetup.OtherSettings);
                                    break;

                                case EnumLevelSetup.OtherSettings:
                                    // The ShortMessage application flag inserts the API address
                                    // page after other settings. The ConnString case below repeats
                                    // the same test for its back target, so the two must change
                                    // together. Example: with ShortMessage set, the order is
                                    // OtherSettings, ApiAddresses, ConnString, and Back from
                                    // ConnString returns to ApiAddresses. Without it,
                                    // OtherSettings leads to ConnString and Back returns to
                                    // OtherSettings.
                                    SetupOtherSettingPage(EnumLevelSetup.Agreement, (SetupParameters.ValidApplications.HasAllFlags(ObriliaApplicationEnumeration.ShortMessage) ? EnumLevelSetup.ApiAddresses : EnumLevelSetup.ConnString));
                                    break;

                                // ApiAddresses has no flag test of its own. In this route it is
                                // named as a target only by OtherSettings, as Next when
                                // ShortMessage is set, and by ConnString, as Back under the same
                                // flag.
                                case EnumLevelSetup.ApiAddresses:
                                    SetupApiAddressPage(EnumLevelSetup.OtherSettings, EnumLevelSetup.ConnString);
                                    break;


                                case EnumLevelSetup.ConnString:
                                    // The back target repeats the ShortMessage test from
                                    // OtherSettings, so Back goes to whichever page actually came
                                    // before the connection string. The next step is always the
                                    // SelleZo client port, whatever the flags.
                                    SetupConnectionStringPage((SetupParameters.ValidApplications.HasAllFlags(ObriliaApplicationEnumeration.ShortMessage) ? EnumLevelSetup.ApiAddresses : EnumLevelSetup.OtherSettings), EnumLevelSetup.SelleZoIpPortForClient);
                                    break;

                                case EnumLevelSetup.SelleZoIpPortForClient:
                                    // One port page method serves several levels. The first
                                    // argument tells it which level it stands for, and the other
                                    // two are the Back and Next levels as elsewhere. Here the page
                                    // sits between ConnString and the service port.
                                    SetupSelectIpPortPage(EnumLevelSetup.SelleZoIpPortForClient, EnumLevelSetup.ConnString, EnumLevelSetup.DalnoroServicePort);
                                    break;

                                case EnumLevelSetup.DalnoroServicePort:
                                    // DalnoroLockType decides which lock page follows the service
                                    // port. Software goes to SoftwareLock, and any other lock type
                                    // goes to LockIp. The Address case tests the same field for
                                    // its back target, so Back returns to whichever lock page was
                                    // shown.
                                    SetupSelectIpPortPage(EnumLevelSetup.DalnoroServicePort, EnumLevelSetup.SelleZoIpPortForClient, (DalnoroLockType == LockTypeEnumeration.Software ? EnumLevelSetup.SoftwareLock : EnumLevelSetup.LockIp));
                                    break;


                                case EnumLevelSetup.LockIp:
                                    // Both lock pages have the same neighbours in this route.
                                    // Whichever one the lock type chose, Back returns to the
                                    // service port and Next moves on to Address.
                                    SetupLockIpPage(EnumLevelSetup.DalnoroServicePort, EnumLevelSetup.Address);
                                    break;

                                case EnumLevelSetup.SoftwareLock:
                                    // The software lock page is set up with the same two targets
                                    // as LockIp. Only the page method differs, so the route after
                                    // the lock step is the same for both lock types.
                                    SetupSoftwareLockPage(EnumLevelSetup.DalnoroServicePort, EnumLevelSetup.Address);
                                    break;

                                case EnumLevelSetup.Address:
                                    // The back target mirrors the lock-type test on the service
                                    // port case. Example: with a Software lock the user came from
                                    // SoftwareLock, so Back returns there; with any other lock
                                    // type Back returns to LockIp.
                                    SetupAddressPage((DalnoroLockType == LockTypeEnumeration.Software ? EnumLevelSetup.SoftwareLock : EnumLevelSetup.LockIp), EnumLevelSetup.DatabaseAddress);
                                    break;

                                case EnumLevelSetup.DatabaseAddress:
                                    // For ZaltaVel, the DatabaseAddress level shows the
                                    // prepare-install page. That page goes back to Address and on
                                    // to Setup, so no database-address page is shown in this flow.
                                    // Address's next is still DatabaseAddress, so that page always
                                    // passes through this case.
                                    if (IsForZaltaVel)
                                    {
                                        SetupPrepareInstallPage(EnumLevelSetup.Address, EnumLevelSetup.Setup);
                                    }
                                    else
                                    {
                                        // Outside ZaltaVel the real database-address page is
                                        // shown, with Address behind it and PrepareInstall after
                                        // it.
                                        SetupDatabaseAddressPage(EnumLevelSetup.Address, EnumLevelSetup.PrepareInstall);
                                    }
                                    break;

                                case EnumLevelSetup.PrepareInstall:
                                    // Back from here names the DatabaseAddress level, so it
                                    // re-enters the case above and goes through the same
                                    // IsForZaltaVel test again.
                                    SetupPrepareInstallPage(EnumLevelSetup.DatabaseAddress, EnumLevelSetup.Setup);
                                    break;

                                case EnumLevelSetup.Setup:
                                    // Setup always follows PrepareInstall in every route of this
                                    // method, and its next level is always Complete. Any route
                                    // that ends differently would need its own Setup arguments.
                                    SetupSetupPage(EnumLevelSetup.PrepareInstall, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Complete:
                                    // Complete names Exit as its next level in every route here.
                                    // Next on the last page therefore reaches the Exit case, which
                                    // closes the form.
                                    SetupCompletePage(EnumLevelSetup.Setup, EnumLevelSetup.Exit);
                                    break;

                                case EnumLevelSetup.Exit:
                                    // Exit is the only level in this method that sets up no page.
                                    // It closes the wizard form instead.
                                    Close();
                                    break;
                                // Levels this route does not list fall through here and the
                                // handler does nothing. Adding a new target level to a route
                                // therefore also needs a case for it in that route's switch.
                                default:

                                    break;
                            }

                            break;

                        // Update route for the service. After the service port it goes straight to
                        // PrepareInstall, leaving out Address, DatabaseAddress and the lock choice
                        // at that point. With a Software lock, the lock page moves up to follow
                        // Welcome instead.
                        case SetupTypeEnumeration.OnlyUpdate:
                            switch (_levelSetup)
                            {
                                case EnumLevelSetup.Welcome:
                                    // With a Software lock, the lock page comes straight after
                                    // Welcome. Any other lock type skips ahead to Agreement.
                                    SetupWelcomePage(EnumLevelSetup.Welcome, DalnoroLockType == LockTypeEnumeration.Software ? EnumLevelSetup.SoftwareLock : EnumLevelSetup.Agreement);
                                    break;
                                case EnumLevelSetup.SoftwareLock:
                                    // Here the software lock page sits between Welcome and
                                    // Agreement, not after the service port as in the install
                                    // route.
                                    SetupSoftwareLockPage(EnumLevelSetup.Welcome, EnumLevelSetup.Agreement);
                                    break;
                                case EnumLevelSetup.Agreement:
                                    // The back target is a nested conditional, traced case by
                                    // case. With a Software lock and ActivationCode 0, Back goes
                                    // to SoftwareLock. With a Software lock and any nonzero
                                    // ActivationCode, Back goes to Welcome. With any other lock
                                    // type, Back goes to Welcome.
                                    SetupAgreementPage(DalnoroLockType == LockTypeEnumeration.Software ? ActivationCode != 0 ? EnumLevelSetup.Welcome : EnumLevelSetup.SoftwareLock : EnumLevelSetup.Welcome, EnumLevelSetup.OtherSettings);
                                    break;

                                case EnumLevelSetup.OtherSettings:
                                    // The ApiAddresses step works as in the install route. The
                                    // ShortMessage application flag decides it, and ConnString
                                    // mirrors the test for its back target.
                                    SetupOtherSettingPage(EnumLevelSetup.Agreement, (SetupParameters.ValidApplications.HasAllFlags(ObriliaApplicationEnumeration.ShortMessage) ? EnumLevelSetup.ApiAddresses : EnumLevelSetup.ConnString));
                                    break;

                                case EnumLevelSetup.ApiAddresses:
                                    SetupApiAddressPage(EnumLevelSetup.OtherSettings, EnumLevelSetup.ConnString);
                                    break;


                                case EnumLevelSetup.ConnString:
                                    // The connection string page is followed by the SelleZo client
                                    // port, as in the install route. The two routes only part ways
                                    // after the service port.
                                    SetupConnectionStringPage((SetupParameters.ValidApplications.HasAllFlags(ObriliaApplicationEnumeration.ShortMessage) ? EnumLevelSetup.ApiAddresses : EnumLevelSetup.OtherSettings), EnumLevelSetup.SelleZoIpPortForClient);
                                    break;

                                case EnumLevelSetup.SelleZoIpPortForClient:
                                    SetupSelectIpPortPage(EnumLevelSetup.SelleZoIpPortForClient, EnumLevelSetup.ConnString, EnumLevelSetup.DalnoroServicePort);
                                    break;

                                case EnumLevelSetup.DalnoroServicePort:
                                    // In the update route, the service port leads straight to
                                    // PrepareInstall. The PrepareInstall case below names the
                                    // service port as its back target to match.
                                    SetupSelectIpPortPage(EnumLevelSetup.DalnoroServicePort, EnumLevelSetup.SelleZoIpPortForClient, EnumLevelSetup.PrepareInstall);
                                    break;


                                case EnumLevelSetup.LockIp:
                                    SetupLockIpPage(EnumLevelSetup.DalnoroServicePort, EnumLevelSetup.PrepareInstall);
                                    break;

                                case EnumLevelSetup.PrepareInstall:
                                    // PrepareInstall returns to the service port, because Address
                                    // and DatabaseAddress are not part of this route.
                                    SetupPrepareInstallPage(EnumLevelSetup.DalnoroServicePort, EnumLevelSetup.Setup);
                                    break;

                                case EnumLevelSetup.Setup:
                                    SetupSetupPage(EnumLevelSetup.PrepareInstall, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Complete:
                                    SetupCompletePage(EnumLevelSetup.Setup, EnumLevelSetup.Exit);
                                    break;

                                case EnumLevelSetup.Exit:
                                    Close();
                                    break;
                                default:

                                    break;
                            }

                            break;

                        // Update-and-delete route for the service. It starts with Welcome and then
                        // the Update page, after which the lock type can insert the software lock
                        // page before Agreement. The rest follows the update route, and UnInstall
                        // ends the route early.
                        case SetupTypeEnumeration.UpdateAndDelete:
                            // This success entry is written on every move in this branch, before
                            // the level is looked at. It is written for each Next or Back, not
                            // only on first entry.
                            MyLogger.LogSuccess("Succefully entered update and delete", "update and delete");

                            switch (_levelSetup)
                            {
                                case EnumLevelSetup.Welcome:
                                    // Arriving at Welcome also logs the lock type and the serial
                                    // number. Each arrival writes these two entries, including a
                                    // Back press that lands on Welcome.
                                    MyLogger.LogSuccess(DalnoroLockType.ToString(), "lock type");
                                    MyLogger.LogSuccess(ApplicationSerialNumber.ToString(), "Exe serial number");
                                    // In this route Welcome leads to the Update page instead of
                                    // Agreement.
                                    SetupWelcomePage(EnumLevelSetup.Welcome, EnumLevelSetup.Update);
                                    break;

                                case EnumLevelSetup.Update:
                                    // The Update page's next level depends on the lock type.
                                    // Software goes to SoftwareLock, and any other lock type goes
                                    // to Agreement.
                                    SetupUpdatePage(EnumLevelSetup.Welcome, DalnoroLockType == LockTypeEnumeration.Software ? EnumLevelSetup.SoftwareLock : EnumLevelSetup.Agreement);
                                    break;

                                // No call in this method names UnInstall as a target. This case
                                // runs when the event itself carries UnInstall. It names Update as
                                // its back level and leads straight to Complete, skipping every
                                // settings page.
                                case EnumLevelSetup.UnInstall:
                                    SetupUnInstallPage(EnumLevelSetup.Update, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.SoftwareLock:
                                    // Back goes to Update here, because in this route the lock
                                    // page follows the Update page rather than Welcome.
                                    SetupSoftwareLockPage(EnumLevelSetup.Update, EnumLevelSetup.Agreement);
                                    break;
                                case EnumLevelSetup.Agreement:
                                    // This is the same nested test as in the update route, with
                                    // Update in place of Welcome. With a Software lock and
                                    // ActivationCode 0, Back goes to SoftwareLock. Every other
                                    // combination goes back to Update.
                                    SetupAgreementPage(DalnoroLockType == LockTypeEnumeration.Software ? ActivationCode != 0 ? EnumLevelSetup.Update : EnumLevelSetup.SoftwareLock : EnumLevelSetup.Update, EnumLevelSetup.OtherSettings);
                                    break;

                                case EnumLevelSetup.OtherSettings:
                                    // OtherSettings and ApiAddresses behave exactly as in the
                                    // other two service routes, keyed on the ShortMessage
                                    // application flag.
                                    SetupOtherSettingPage(EnumLevelSetup.Agreement, (SetupParameters.ValidApplications.HasAllFlags(ObriliaApplicationEnumeration.ShortMessage) ? EnumLevelSetup.ApiAddresses : EnumLevelSetup.ConnString));
                                    break;

                                case EnumLevelSetup.ApiAddresses:
                                    SetupApiAddressPage(EnumLevelSetup.OtherSettings, EnumLevelSetup.ConnString);
                                    break;


                                case EnumLevelSetup.ConnString:
                                    SetupConnectionStringPage((SetupParameters.ValidApplications.HasAllFlags(ObriliaApplicationEnumeration.ShortMessage) ? EnumLevelSetup.ApiAddresses : EnumLevelSetup.OtherSettings), EnumLevelSetup.SelleZoIpPortForClient);
                                    break;

                                case EnumLevelSetup.SelleZoIpPortForClient:
                                    SetupSelectIpPortPage(EnumLevelSetup.SelleZoIpPortForClient, EnumLevelSetup.ConnString, EnumLevelSetup.DalnoroServicePort);
                                    break;

                                case EnumLevelSetup.DalnoroServicePort:
                                    // As in the update route, the service port leads directly to
                                    // PrepareInstall, and PrepareInstall names it as its back
                                    // target.
                                    SetupSelectIpPortPage(
                                        EnumLevelSetup.DalnoroServicePort, EnumLevelSetup.SelleZoIpPortForClient, EnumLevelSetup.PrepareInstall);
                                    break;

                                case EnumLevelSetup.LockIp:
                                    SetupLockIpPage(EnumLevelSetup.DalnoroServicePort, EnumLevelSetup.PrepareInstall);
                                    break;

                                case EnumLevelSetup.PrepareInstall:
                                    // The back target is the service port, matching the update
                                    // route; this route has no database address step.
                                    SetupPrepareInstallPage(EnumLevelSetup.DalnoroServicePort, EnumLevelSetup.Setup);
                                    break;

                                case EnumLevelSetup.Setup:
                                    SetupSetupPage(EnumLevelSetup.PrepareInstall, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Complete:
                                    SetupCompletePage(EnumLevelSetup.Setup, EnumLevelSetup.Exit);
                                    break;

                                case EnumLevelSetup.Exit:
                                    Close();
                                    break;
                                default:

                                    break;
                            }

                            break;
                        default:

                            break;
                    }
                    break;

                // Route tables for the web product. Three application flags select optional pages
                // here: SelleZo, WebWorkflow and Self.
                case SupportedAppsEnumeration.WebDalnoro:
                    switch (SetupParameters.SetupType)
                    {

                        // Install route for the web product: Welcome, Agreement, an optional
                        // SelleZo client port, the service client port, Address, VirtualDirectory,
                        // an optional relation page, OtherSettings, optional ApiAddresses, then
                        // PrepareInstall, Setup and Complete.
                        case SetupTypeEnumeration.OnlyInstall:
                            switch (_levelSetup)
                            {
                                case EnumLevelSetup.Welcome:
                                    // This has the same first two steps as every install route in
                                    // this method: Welcome with itself as its back level, then
                                    // Agreement.
                                    SetupWelcomePage(EnumLevelSetup.Welcome, EnumLevelSetup.Agreement);
                                    break;

                                case EnumLevelSetup.Agreement:
                                    // With the SelleZo flag, a SelleZo client port step comes
                                    // before the service client port. Without it, the agreement
                                    // leads straight to the service port page.
                                    SetupAgreementPage(EnumLevelSetup.Welcome, (SetupParameters.ValidApplications.HasAllFlags(ObriliaApplicationEnumeration.SelleZo) ? EnumLevelSetup.SelleZoIpPortForClient : EnumLevelSetup.DalnoroServiceIpPortForClient));
                                    break;

                                case EnumLevelSetup.SelleZoIpPortForClient:
                                    // The SelleZo port page always returns to Agreement and always
                                    // moves on to the service client port. Its presence is decided
                                    // by the Agreement case, not here.
                                    SetupSelectIpPortPage(EnumLevelSetup.SelleZoIpPortForClient, EnumLevelSetup.Agreement, EnumLevelSetup.DalnoroServiceIpPortForClient);
                                    break;

                                case EnumLevelSetup.DalnoroServiceIpPortForClient:
                                    // The back target repeats the SelleZo test from the
                                    // agreement page, so Back returns to whichever page actually
                                    // preceded this one.
                                    SetupSelectIpPortPage(EnumLevelSetup.DalnoroServiceIpPortForClient, (SetupParameters.ValidApplications.HasAllFlags(ObriliaApplicationEnumeration.SelleZo) ? EnumLevelSetup.SelleZoIpPortForClient : EnumLevelSetup.Agreement), EnumLevelSetup.Address);
                                    break;

                                case EnumLevelSetup.Address:
                                    // Address sits between the service client port and
                                    // VirtualDirectory in the install route. The update routes of
                                    // this product leave out both Address and VirtualDirectory.
                                    SetupAddressPage(EnumLevelSetup.DalnoroServiceIpPortForClient, EnumLevelSetup.VirtualDirectory);
                                    break;

                                case EnumLevelSetup.VirtualDirectory:
                                    // The WebWorkflow application flag inserts the relation page
                                    // between VirtualDirectory and OtherSettings. The
                                    // OtherSettings case repeats the test for its back target.
                                    SetupVirtualDirectoryPage(EnumLevelSetup.Address, SetupParameters.ValidApplications.HasAllFlags(ObriliaApplicationEnumeration.WebWorkflow) ? EnumLevelSetup.SoftwareConnectionLink : EnumLevelSetup.OtherSettings);
                                    break;

                                case EnumLevelSetup.SoftwareConnectionLink:
                                    // The relation page always returns to VirtualDirectory and
                                    // moves on to OtherSettings in this route.
                                    SetupDalnoroAndWorkflowRelationPage(EnumLevelSetup.VirtualDirectory, EnumLevelSetup.OtherSettings);
                                    break;

                                case EnumLevelSetup.OtherSettings:
                                    // Both targets here are conditional. With WebWorkflow set and
                                    // Self clear, Back goes to SoftwareConnectionLink and Next
                                    // goes to PrepareInstall. With both flags clear, Back goes to
                                    // VirtualDirectory and Next goes to PrepareInstall. With Self
                                    // set, Next goes to ApiAddresses.
                                    SetupOtherSettingPage(SetupParameters.ValidApplications.HasAllFlags(ObriliaApplicationEnumeration.WebWorkflow) ? EnumLevelSetup.SoftwareConnectionLink : EnumLevelSetup.VirtualDirectory, SetupParameters.ValidApplications.HasAllFlags(ObriliaApplicationEnumeration.Self) ? EnumLevelSetup.ApiAddresses : EnumLevelSetup.PrepareInstall);
                                    break;

                                case EnumLevelSetup.ApiAddresses:
                                    // OtherSettings sends the user here when the Self flag is set.
                                    // This page has no test of its own and always goes on to
                                    // PrepareInstall.
                                    SetupApiAddressPage(EnumLevelSetup.OtherSettings, EnumLevelSetup.PrepareInstall);
                                    break;

                                case EnumLevelSetup.PrepareInstall:
                                    // The back target repeats the Self test from OtherSettings.
                                    // Back returns to ApiAddresses only when that page was shown
                                    // on the way in.
                                    SetupPrepareInstallPage((SetupParameters.ValidApplications.HasAllFlags(ObriliaApplicationEnumeration.Self) ? EnumLevelSetup.ApiAddresses : EnumLevelSetup.OtherSettings), EnumLevelSetup.Setup);
                                    break;

                                case EnumLevelSetup.Setup:
                                    SetupSetupPage(EnumLevelSetup.PrepareInstall, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Complete:
                                    SetupCompletePage(EnumLevelSetup.Setup, EnumLevelSetup.Exit);
                                    break;

                                case EnumLevelSetup.Exit:
                                    Close();
                                    break;
                                default:

                                    break;
                            }
                            break;

                        // Update route for the web product. There are no Address or
                        // VirtualDirectory pages, so the service client port page leads directly
                        // to the relation page or to OtherSettings.
                        case SetupTypeEnumeration.OnlyUpdate:
                            switch (_levelSetup)
                            {
                                case EnumLevelSetup.Welcome:
                                    SetupWelcomePage(EnumLevelSetup.Welcome, EnumLevelSetup.Agreement);
                                    break;

                                case EnumLevelSetup.Agreement:
                                    // The SelleZo flag test is the same as in the install route,
                                    // and the port page's back target mirrors it.
                                    SetupAgreementPage(EnumLevelSetup.Welcome, (SetupParameters.ValidApplications.HasAllFlags(ObriliaApplicationEnumeration.SelleZo) ? EnumLevelSetup.SelleZoIpPortForClient : EnumLevelSetup.DalnoroServiceIpPortForClient));
                                    break;

                                case EnumLevelSetup.SelleZoIpPortForClient:
                                    SetupSelectIpPortPage(EnumLevelSetup.SelleZoIpPortForClient, EnumLevelSetup.Agreement, EnumLevelSetup.DalnoroServiceIpPortForClient);
                                    break;

                                case EnumLevelSetup.DalnoroServiceIpPortForClient:
                                    // Both targets are conditional here: SelleZo picks the back
                                    // target and WebWorkflow picks the next one. Example: with
                                    // SelleZo clear and WebWorkflow set, Back goes to Agreement
                                    // and Next goes to SoftwareConnectionLink.
                                    SetupSelectIpPortPage(EnumLevelSetup.DalnoroServiceIpPortForClient, (SetupParameters.ValidApplications.HasAllFlags(ObriliaApplicationEnumeration.SelleZo) ? EnumLevelSetup.SelleZoIpPortForClient : EnumLevelSetup.Agreement), (SetupParameters.ValidApplications.HasAllFlags(ObriliaApplicationEnumeration.WebWorkflow) ? EnumLevelSetup.SoftwareConnectionLink : EnumLevelSetup.OtherSettings));
                                    break;

                                case EnumLevelSetup.SoftwareConnectionLink:
                                    // Its back target is the service client port, because
                                    // VirtualDirectory is not part of the update route.
                                    SetupDalnoroAndWorkflowRelationPage(EnumLevelSetup.DalnoroServiceIpPortForClient, EnumLevelSetup.OtherSettings);
                                    break;

                                case EnumLevelSetup.OtherSettings:
                                    // The back target mirrors the WebWorkflow test on the service
                                    // port case. The next target follows the same Self test as in
                                    // the install route.
                                    SetupOtherSettingPage(SetupParameters.ValidApplications.HasAllFlags(ObriliaApplicationEnumeration.WebWorkflow) ? EnumLevelSetup.SoftwareConnectionLink : EnumLevelSetup.DalnoroServiceIpPortForClient, SetupParameters.ValidApplications.HasAllFlags(ObriliaApplicationEnumeration.Self) ? EnumLevelSetup.ApiAddresses : EnumLevelSetup.PrepareInstall);
                                    break;

                                case EnumLevelSetup.ApiAddresses:
                                    SetupApiAddressPage(EnumLevelSetup.OtherSettings, EnumLevelSetup.PrepareInstall);
                                    break;

                                case EnumLevelSetup.PrepareInstall:
                                    SetupPrepareInstallPage((SetupParameters.ValidApplications.HasAllFlags(ObriliaApplicationEnumeration.Self) ? EnumLevelSetup.ApiAddresses : EnumLevelSetup.OtherSettings), EnumLevelSetup.Setup);
                                    break;

                                case EnumLevelSetup.Setup:
                                    SetupSetupPage(EnumLevelSetup.PrepareInstall, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Complete:
                                    SetupCompletePage(EnumLevelSetup.Setup, EnumLevelSetup.Exit);
                                    break;

                                case EnumLevelSetup.Exit:
                                    Close();
                                    break;
                                default:

                                    break;
                            }
                            break;

                        // Update-and-delete route for the web product. It follows the update
                        // route, with the Update page between Welcome and Agreement and UnInstall
                        // as an early end.
                        case SetupTypeEnumeration.UpdateAndDelete:
                            switch (_levelSetup)
                            {
                                case EnumLevelSetup.Welcome:
                                    SetupWelcomePage(EnumLevelSetup.Welcome, EnumLevelSetup.Update);
                                    break;

                                case EnumLevelSetup.Update:
                                    // Update always moves on to Agreement for this product. There
                                    // is no lock-type choice here, unlike the service branch.
                                    SetupUpdatePage(EnumLevelSetup.Welcome, EnumLevelSetup.Agreement);
                                    break;

                                case EnumLevelSetup.UnInstall:
                                    // UnInstall names Update as its back target and Complete as
                                    // its next, so no settings pages are shown on that path.
                                    SetupUnInstallPage(EnumLevelSetup.Update, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Agreement:
                                    // Back from Agreement returns to Update, the page before it in
                                    // this route. The SelleZo test for the next target is the same
                                    // as in the other web routes.
                                    SetupAgreementPage(EnumLevelSetup.Update, SetupParameters.ValidApplications.HasAllFlags(ObriliaApplicationEnumeration.SelleZo) ? EnumLevelSetup.SelleZoIpPortForClient : EnumLevelSetup.DalnoroServiceIpPortForClient);
                                    break;

                                case EnumLevelSetup.SelleZoIpPortForClient:
                                    SetupSelectIpPortPage(EnumLevelSetup.SelleZoIpPortForClient, EnumLevelSetup.Agreement, EnumLevelSetup.DalnoroServiceIpPortForClient);
                                    break;

                                case EnumLevelSetup.DalnoroServiceIpPortForClient:
                                    // The same pair of conditional targets as in the update route.
                                    // SelleZo decides Back and WebWorkflow decides Next.
                                    SetupSelectIpPortPage(EnumLevelSetup.DalnoroServiceIpPortForClient, (SetupParameters.ValidApplications.HasAllFlags(ObriliaApplicationEnumeration.SelleZo) ? EnumLevelSetup.SelleZoIpPortForClient : EnumLevelSetup.Agreement), (SetupParameters.ValidApplications.HasAllFlags(ObriliaApplicationEnumeration.WebWorkflow) ? EnumLevelSetup.SoftwareConnectionLink : EnumLevelSetup.OtherSettings));
                                    break;

                                case EnumLevelSetup.SoftwareConnectionLink:
                                    SetupDalnoroAndWorkflowRelationPage(EnumLevelSetup.DalnoroServiceIpPortForClient, EnumLevelSetup.OtherSettings);
                                    break;

                                case EnumLevelSetup.OtherSettings:
                                    SetupOtherSettingPage(SetupParameters.ValidApplications.HasAllFlags(ObriliaApplicationEnumeration.WebWorkflow) ? EnumLevelSetup.SoftwareConnectionLink : EnumLevelSetup.DalnoroServiceIpPortForClient, SetupParameters.ValidApplications.HasAllFlags(ObriliaApplicationEnumeration.Self) ? EnumLevelSetup.ApiAddresses : EnumLevelSetup.PrepareInstall);
                                    break;

                                case EnumLevelSetup.ApiAddresses:
                                    SetupApiAddressPage(EnumLevelSetup.OtherSettings, EnumLevelSetup.PrepareInstall);
                                    break;

                                case EnumLevelSetup.PrepareInstall:
                                    // As in the other web routes, PrepareInstall returns to
                                    // ApiAddresses only when the Self flag put that page in the
                                    // route.
                                    SetupPrepareInstallPage((SetupParameters.ValidApplications.HasAllFlags(ObriliaApplicationEnumeration.Self) ? EnumLevelSetup.ApiAddresses : EnumLevelSetup.OtherSettings), EnumLevelSetup.Setup);
                                    break;

                                case EnumLevelSetup.Setup:
                                    SetupSetupPage(EnumLevelSetup.PrepareInstall, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Complete:
                                    SetupCompletePage(EnumLevelSetup.Setup, EnumLevelSetup.Exit);
                                    break;

                                case EnumLevelSetup.Exit:
                                    Close();
                                    break;
                                default:

                                    break;
                            }
                            break;
                        default:

                            break;
                    }
                    break;

                // Route tables for the external service product. No flags or lock types are tested
                // in any of its routes.
                case SupportedAppsEnumeration.ExternalService:
                    switch (SetupParameters.SetupType)
                    {
                        // A fixed install route: Welcome, Agreement, the service client port,
                        // Address, VirtualDirectory, PrepareInstall, Setup, Complete.
                        case SetupTypeEnumeration.OnlyInstall:

                            switch (_levelSetup)
                            {
                                case EnumLevelSetup.Welcome:
                                    SetupWelcomePage(EnumLevelSetup.Welcome, EnumLevelSetup.Agreement);
                                    break;

                                case EnumLevelSetup.Agreement:
                                    SetupAgreementPage(EnumLevelSetup.Welcome, EnumLevelSetup.DalnoroServiceIpPortForClient);
                                    break;

                                case EnumLevelSetup.DalnoroServiceIpPortForClient:
                                    // The service client port page follows Agreement directly and
                                    // leads to Address.
                                    SetupSelectIpPortPage(EnumLevelSetup.DalnoroServiceIpPortForClient, EnumLevelSetup.Agreement, EnumLevelSetup.Address);
                                    break;

                                case EnumLevelSetup.Address:
                                    SetupAddressPage(EnumLevelSetup.DalnoroServiceIpPortForClient, EnumLevelSetup.VirtualDirectory);
                                    break;

                                case EnumLevelSetup.VirtualDirectory:
                                    SetupVirtualDirectoryPage(EnumLevelSetup.Address, EnumLevelSetup.PrepareInstall);
                                    break;

                                case EnumLevelSetup.PrepareInstall:
                                    // PrepareInstall returns to VirtualDirectory, the last
                                    // settings page of this install route.
                                    SetupPrepareInstallPage(EnumLevelSetup.VirtualDirectory, EnumLevelSetup.Setup);
                                    break;

                                case EnumLevelSetup.Setup:
                                    SetupSetupPage(EnumLevelSetup.PrepareInstall, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Complete:
                                    SetupCompletePage(EnumLevelSetup.Setup, EnumLevelSetup.Exit);
                                    break;

                                case EnumLevelSetup.Exit:
                                    Close();
                                    break;
                                default:

                                    break;
                            }

                            break;
                        // The update route leaves out Address and VirtualDirectory. The service
                        // port leads straight to PrepareInstall, and PrepareInstall returns to the
                        // port page.
                        case SetupTypeEnumeration.OnlyUpdate:
                            switch (_levelSetup)
                            {

                                case EnumLevelSetup.Welcome:
                                    SetupWelcomePage(EnumLevelSetup.Welcome, EnumLevelSetup.Agreement);
                                    break;

                                case EnumLevelSetup.Agreement:
                                    SetupAgreementPage(EnumLevelSetup.Welcome, EnumLevelSetup.DalnoroServiceIpPortForClient);
                                    break;

                                case EnumLevelSetup.DalnoroServiceIpPortForClient:
                                    SetupSelectIpPortPage(EnumLevelSetup.DalnoroServiceIpPortForClient, EnumLevelSetup.Agreement, EnumLevelSetup.PrepareInstall);
                                    break;

                                case EnumLevelSetup.PrepareInstall:
                                    SetupPrepareInstallPage(EnumLevelSetup.DalnoroServiceIpPortForClient, EnumLevelSetup.Setup);
                                    break;

                                case EnumLevelSetup.Setup:
                                    SetupSetupPage(EnumLevelSetup.PrepareInstall, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Complete:
                                    SetupCompletePage(EnumLevelSetup.Setup, EnumLevelSetup.Exit);
                                    break;

                                case EnumLevelSetup.Exit:
                                    Close();
                                    break;
                                default:

                                    break;
                            }
                            break;

                        // Update-and-delete follows the update route, with Update after Welcome
                        // and UnInstall available from Update.
                        case SetupTypeEnumeration.UpdateAndDelete:
                            switch (_levelSetup)
                            {
                                case EnumLevelSetup.Welcome:
                                    SetupWelcomePage(EnumLevelSetup.Welcome, EnumLevelSetup.Update);
                                    break;

                                case EnumLevelSetup.Update:
                                    SetupUpdatePage(EnumLevelSetup.Welcome, EnumLevelSetup.Agreement);
                                    break;

                                case EnumLevelSetup.UnInstall:
                                    SetupUnInstallPage(EnumLevelSetup.Update, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Agreement:
                                    // Agreement returns to Update and leads to the service client
                                    // port, as in the update route.
                                    SetupAgreementPage(EnumLevelSetup.Update, EnumLevelSetup.DalnoroServiceIpPortForClient);
                                    break;

                                case EnumLevelSetup.DalnoroServiceIpPortForClient:
                                    SetupSelectIpPortPage(EnumLevelSetup.DalnoroServiceIpPortForClient, EnumLevelSetup.Agreement, EnumLevelSetup.PrepareInstall);
                                    break;

                                case EnumLevelSetup.PrepareInstall:
                                    SetupPrepareInstallPage(EnumLevelSetup.DalnoroServiceIpPortForClient, EnumLevelSetup.Setup);
                                    break;

                                case EnumLevelSetup.Setup:
                                    SetupSetupPage(EnumLevelSetup.PrepareInstall, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Complete:
                                    SetupCompletePage(EnumLevelSetup.Setup, EnumLevelSetup.Exit);
                                    break;

                                case EnumLevelSetup.Exit:
                                    Close();
                                    break;
                                default:

                                    break;
                            }
                            break;

                        default:

                            break;
                    }
                    break;

                // Route tables for the ZaltaVel external service product. They match the external
                // service routes, with a connection-string page in place of the service client
                // port page.
                case SupportedAppsEnumeration.ZaltaVelExternalService:
                    switch (SetupParameters.SetupType)
                    {
                        // Install route: Welcome, Agreement, ConnString, Address,
                        // VirtualDirectory, PrepareInstall, Setup, Complete.
                        case SetupTypeEnumeration.OnlyInstall:
                            switch (_levelSetup)
                            {
                                case EnumLevelSetup.Welcome:
                                    SetupWelcomePage(EnumLevelSetup.Welcome, EnumLevelSetup.Agreement);
                                    break;

                                case EnumLevelSetup.Agreement:
                                    SetupAgreementPage(EnumLevelSetup.Welcome, EnumLevelSetup.ConnString);
                                    break;

                                case EnumLevelSetup.ConnString:
                                    // The connection string page follows Agreement and leads to
                                    // Address. There is no port page in this product's routes.
                                    SetupConnectionStringPage(EnumLevelSetup.Agreement, EnumLevelSetup.Address);
                                    break;

                                case EnumLevelSetup.Address:
                                    SetupAddressPage(EnumLevelSetup.ConnString, EnumLevelSetup.VirtualDirectory);
                                    break;

                                case EnumLevelSetup.VirtualDirectory:
                                    SetupVirtualDirectoryPage(EnumLevelSetup.Address, EnumLevelSetup.PrepareInstall);
                                    break;

                                case EnumLevelSetup.PrepareInstall:
                                    SetupPrepareInstallPage(EnumLevelSetup.VirtualDirectory, EnumLevelSetup.Setup);
                                    break;

                                case EnumLevelSetup.Setup:
                                    SetupSetupPage(EnumLevelSetup.PrepareInstall, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Complete:
                                    SetupCompletePage(EnumLevelSetup.Setup, EnumLevelSetup.Exit);
                                    break;

                                case EnumLevelSetup.Exit:
                                    Close();
                                    break;
                                default:

                                    break;
                            }

                            break;
                        // The update route leaves out Address and VirtualDirectory. ConnString
                        // goes straight to PrepareInstall, and PrepareInstall returns to it.
                        case SetupTypeEnumeration.OnlyUpdate:
                            switch (_levelSetup)
                            {
                                case EnumLevelSetup.Welcome:
                                    SetupWelcomePage(EnumLevelSetup.Welcome, EnumLevelSetup.Agreement);
                                    break;

                                case EnumLevelSetup.Agreement:
                                    SetupAgreementPage(EnumLevelSetup.Welcome, EnumLevelSetup.ConnString);
                                    break;

                                case EnumLevelSetup.ConnString:
                                    SetupConnectionStringPage(EnumLevelSetup.Agreement, EnumLevelSetup.PrepareInstall);
                                    break;

                                case EnumLevelSetup.PrepareInstall:
                                    SetupPrepareInstallPage(EnumLevelSetup.ConnString, EnumLevelSetup.Setup);
                                    break;

                                case EnumLevelSetup.Setup:
                                    SetupSetupPage(EnumLevelSetup.PrepareInstall, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Complete:
                                    SetupCompletePage(EnumLevelSetup.Setup, EnumLevelSetup.Exit);
                                    break;

                                case EnumLevelSetup.Exit:
                                    Close();
                                    break;
                                default:

                                    break;
                            }

                            break;
                        // Update-and-delete matches the update route, with the Update page after
                        // Welcome and UnInstall as an early end.
                        case SetupTypeEnumeration.UpdateAndDelete:
                            switch (_levelSetup)
                            {
                                case EnumLevelSetup.Welcome:
                                    SetupWelcomePage(EnumLevelSetup.Welcome, EnumLevelSetup.Update);
                                    break;

                                case EnumLevelSetup.Update:
                                    SetupUpdatePage(EnumLevelSetup.Welcome, EnumLevelSetup.Agreement);
                                    break;

                                case EnumLevelSetup.UnInstall:
                                    SetupUnInstallPage(EnumLevelSetup.Update, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Agreement:
                                    // Agreement returns to Update and moves on to ConnString.
                                    SetupAgreementPage(EnumLevelSetup.Update, EnumLevelSetup.ConnString);
                                    break;

                                case EnumLevelSetup.ConnString:
                                    SetupConnectionStringPage(EnumLevelSetup.Agreement, EnumLevelSetup.PrepareInstall);
                                    break;

                                case EnumLevelSetup.PrepareInstall:
                                    SetupPrepareInstallPage(EnumLevelSetup.ConnString, EnumLevelSetup.Setup);
                                    break;

                                case EnumLevelSetup.Setup:
                                    SetupSetupPage(EnumLevelSetup.PrepareInstall, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Complete:
                                    SetupCompletePage(EnumLevelSetup.Setup, EnumLevelSetup.Exit);
                                    break;

                                case EnumLevelSetup.Exit:
                                    Close();
                                    break;
                                default:

                                    break;
                            }
                            break;

                        default:

                            break;
                    }
                    break;

                // Route tables for the workflow web product. Its install route always includes the
                // relation page.
                case SupportedAppsEnumeration.WebWorkflow:
                    switch (SetupParameters.SetupType)
                    {
                        // Install route: OtherSettings and ConnString come right after Agreement.
                        // Then come the service client port, Address, VirtualDirectory, the
                        // relation page, PrepareInstall, Setup and Complete.
                        case SetupTypeEnumeration.OnlyInstall:
                            switch (_levelSetup)
                            {
                                case EnumLevelSetup.Welcome:
                                    SetupWelcomePage(EnumLevelSetup.Welcome, EnumLevelSetup.Agreement);
                                    break;

                                case EnumLevelSetup.Agreement:
                                    SetupAgreementPage(EnumLevelSetup.Welcome, EnumLevelSetup.OtherSettings);
                                    break;

                                case EnumLevelSetup.OtherSettings:
                                    // OtherSettings leads directly to ConnString here. There is no
                                    // ApiAddresses step and no flag test in this product's routes.
                                    SetupOtherSettingPage(EnumLevelSetup.Agreement, EnumLevelSetup.ConnString);
                                    break;

                                case EnumLevelSetup.ConnString:
                                    SetupConnectionStringPage(EnumLevelSetup.OtherSettings, EnumLevelSetup.DalnoroServiceIpPortForClient);
                                    break;

                                case EnumLevelSetup.DalnoroServiceIpPortForClient:
                                    // The service client port sits between ConnString and Address
                                    // in the install route.
                                    SetupSelectIpPortPage(EnumLevelSetup.DalnoroServiceIpPortForClient, EnumLevelSetup.ConnString, EnumLevelSetup.Address);
                                    break;

                                case EnumLevelSetup.Address:
                                    SetupAddressPage(EnumLevelSetup.DalnoroServiceIpPortForClient, EnumLevelSetup.VirtualDirectory);
                                    break;

                                case EnumLevelSetup.VirtualDirectory:
                                    // The relation page is always part of this product's install
                                    // flow. It is not conditional as it is for WebDalnoro.
                                    SetupVirtualDirectoryPage(EnumLevelSetup.Address, EnumLevelSetup.SoftwareConnectionLink);
                                    break;

                                case EnumLevelSetup.SoftwareConnectionLink:
                                    SetupDalnoroAndWorkflowRelationPage(EnumLevelSetup.VirtualDirectory, EnumLevelSetup.PrepareInstall);
                                    break;

                                case EnumLevelSetup.PrepareInstall:
                                    SetupPrepareInstallPage(EnumLevelSetup.VirtualDirectory, EnumLevelSetup.Setup);
                                    break;

                                case EnumLevelSetup.Setup:
                                    SetupSetupPage(EnumLevelSetup.PrepareInstall, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Complete:
                                    SetupCompletePage(EnumLevelSetup.Setup, EnumLevelSetup.Exit);
                                    break;

                                case EnumLevelSetup.Exit:
                                    Close();
                                    break;
                                default:

                                    break;
                            }
                            break;

                        // The update route leaves out Address and VirtualDirectory. The service
                        // client port leads directly to the relation page, and PrepareInstall
                        // returns to that page.
                        case SetupTypeEnumeration.OnlyUpdate:
                            switch (_levelSetup)
                            {
                                case EnumLevelSetup.Welcome:
                                    SetupWelcomePage(EnumLevelSetup.Welcome, EnumLevelSetup.Agreement);
                                    break;

                                case EnumLevelSetup.Agreement:
                                    SetupAgreementPage(EnumLevelSetup.Welcome, EnumLevelSetup.OtherSettings);
                                    break;

                                case EnumLevelSetup.OtherSettings:
                                    SetupOtherSettingPage(EnumLevelSetup.Agreement, EnumLevelSetup.ConnString);
                                    break;

                                case EnumLevelSetup.ConnString:
                                    SetupConnectionStringPage(EnumLevelSetup.OtherSettings, EnumLevelSetup.DalnoroServiceIpPortForClient);
                                    break;

                                case EnumLevelSetup.DalnoroServiceIpPortForClient:
                                    // Without Address and VirtualDirectory, the relation page
                                    // follows the port page directly.
                                    SetupSelectIpPortPage(EnumLevelSetup.DalnoroServiceIpPortForClient, EnumLevelSetup.ConnString, EnumLevelSetup.SoftwareConnectionLink);
                                    break;

                                case EnumLevelSetup.SoftwareConnectionLink:
                                    SetupDalnoroAndWorkflowRelationPage(EnumLevelSetup.DalnoroServiceIpPortForClient, EnumLevelSetup.PrepareInstall);
                                    break;

                                case EnumLevelSetup.PrepareInstall:
                                    SetupPrepareInstallPage(EnumLevelSetup.SoftwareConnectionLink, EnumLevelSetup.Setup);
                                    break;

                                case EnumLevelSetup.Setup:
                                    SetupSetupPage(EnumLevelSetup.PrepareInstall, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Complete:
                                    SetupCompletePage(EnumLevelSetup.Setup, EnumLevelSetup.Exit);
                                    break;

                                case EnumLevelSetup.Exit:
                                    Close();
                                    break;
                                default:

                                    break;
                            }
                            break;

                        // Update-and-delete follows the update route, with the Update page after
                        // Welcome and UnInstall after Update.
                        case SetupTypeEnumeration.UpdateAndDelete:

                            switch (_levelSetup)
                            {
                                case EnumLevelSetup.Welcome:
                                    SetupWelcomePage(EnumLevelSetup.Welcome, EnumLevelSetup.Update);
                                    break;

                                case EnumLevelSetup.Update:
                                    SetupUpdatePage(EnumLevelSetup.Welcome, EnumLevelSetup.Agreement);
                                    break;

                                case EnumLevelSetup.UnInstall:
                                    SetupUnInstallPage(EnumLevelSetup.Update, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Agreement:
                                    SetupAgreementPage(EnumLevelSetup.Welcome, EnumLevelSetup.OtherSettings);
                                    break;

                                case EnumLevelSetup.OtherSettings:
                                    SetupOtherSettingPage(EnumLevelSetup.Agreement, EnumLevelSetup.ConnString);
                                    break;

                                case EnumLevelSetup.ConnString:
                                    SetupConnectionStringPage(EnumLevelSetup.OtherSettings, EnumLevelSetup.DalnoroServiceIpPortForClient);
                                    break;

                                case EnumLevelSetup.DalnoroServiceIpPortForClient:
                                    // The port page leads to the relation page, and the relation
                                    // page leads on to PrepareInstall, as in the update route.
                                    SetupSelectIpPortPage(EnumLevelSetup.DalnoroServiceIpPortForClient, EnumLevelSetup.ConnString, EnumLevelSetup.SoftwareConnectionLink);
                                    break;

                                case EnumLevelSetup.SoftwareConnectionLink:
                                    SetupDalnoroAndWorkflowRelationPage(EnumLevelSetup.DalnoroServiceIpPortForClient, EnumLevelSetup.PrepareInstall);
                                    break;

                                case EnumLevelSetup.PrepareInstall:
                                    SetupPrepareInstallPage(EnumLevelSetup.SoftwareConnectionLink, EnumLevelSetup.Setup);
                                    break;

                                case EnumLevelSetup.Setup:
                                    SetupSetupPage(EnumLevelSetup.PrepareInstall, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Complete:
                                    SetupCompletePage(EnumLevelSetup.Setup, EnumLevelSetup.Exit);
                                    break;

                                case EnumLevelSetup.Exit:
                                    Close();
                                    break;
                                default:

                                    break;
                            }

                            break;

                        default:

                            break;
                    }
                    break;

                // Route tables for the SelleZo product. Its install route depends on
                // IsForZaltaVel, but its update routes do not.
                case SupportedAppsEnumeration.SelleZo:
                    switch (SetupParameters.SetupType)
                    {
                        // Install route: Welcome, Agreement, ConnString, the server service port,
                        // the SelleZo setting page (not for ZaltaVel), the service port, Address,
                        // PrepareInstall, Setup, Complete.
                        case SetupTypeEnumeration.OnlyInstall:

                            switch (_levelSetup)
                            {
                                case EnumLevelSetup.Welcome:
                                    SetupWelcomePage(EnumLevelSetup.Welcome, EnumLevelSetup.Agreement);
                                    break;

                                case EnumLevelSetup.Agreement:
                                    SetupAgreementPage(EnumLevelSetup.Welcome, EnumLevelSetup.ConnString);
                                    break;

                                case EnumLevelSetup.ConnString:
                                    // The connection string page leads to the server service port
                                    // rather than to a client port.
                                    SetupConnectionStringPage(EnumLevelSetup.Agreement, EnumLevelSetup.SelleZoServerServicePort);
                                    break;

                                case EnumLevelSetup.SelleZoServerServicePort:
                                    // For ZaltaVel, the SelleZo setting step is skipped. The
                                    // server port leads straight to the service port.
                                    if (IsForZaltaVel)
                                    {
                                        SetupSelectIpPortPage(EnumLevelSetup.SelleZoServerServicePort, EnumLevelSetup.ConnString, EnumLevelSetup.DalnoroServicePort);
                                    }
                                    else
                                    {
                                        SetupSelectIpPortPage(EnumLevelSetup.SelleZoServerServicePort, EnumLevelSetup.ConnString, EnumLevelSetup.SelleZoServiceSetting);
                                    }
                                    break;

                                case EnumLevelSetup.SelleZoServiceSetting:
                                    // The setting page always returns to the server port and moves
                                    // on to the service port. IsForZaltaVel only decides whether
                                    // this case is reached by Next from the server port.
                                    SetupSelleZoSettingPage(EnumLevelSetup.SelleZoServerServicePort, EnumLevelSetup.DalnoroServicePort);
                                    break;


                                case EnumLevelSetup.DalnoroServicePort:
                                    // The back target repeats the IsForZaltaVel test on the
                                    // server-port page. For ZaltaVel it returns to the server port,
                                    // otherwise to the setting page.
                                    if (IsForZaltaVel)
                                    {
                                        SetupSelectIpPortPage(EnumLevelSetup.DalnoroServicePort, EnumLevelSetup.SelleZoServerServicePort, EnumLevelSetup.Address);
                                    }
                                    else
                                    {
                                        SetupSelectIpPortPage(EnumLevelSetup.DalnoroServicePort, EnumLevelSetup.SelleZoServiceSetting, EnumLevelSetup.Address);
                                    }
                                    break;

                                case EnumLevelSetup.Address:
                                    // Address follows the service port, and there is no
                                    // VirtualDirectory step in this product's routes.
                                    SetupAddressPage(EnumLevelSetup.DalnoroServicePort, EnumLevelSetup.PrepareInstall);
                                    break;

                                case EnumLevelSetup.PrepareInstall:
                                    // PrepareInstall returns to Address in the install route.
                                    SetupPrepareInstallPage(EnumLevelSetup.Address, EnumLevelSetup.Setup);
                                    break;

                                case EnumLevelSetup.Setup:
                                    SetupSetupPage(EnumLevelSetup.PrepareInstall, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Complete:
                                    SetupCompletePage(EnumLevelSetup.Setup, EnumLevelSetup.Exit);
                                    break;

                                case EnumLevelSetup.Exit:
                                    Close();
                                    break;
                                default:

                                    break;
                            }

                            break;
                        // The update route leaves out Address. The service port leads straight to
                        // PrepareInstall, and PrepareInstall returns to it.
                        case SetupTypeEnumeration.OnlyUpdate:
                            switch (_levelSetup)
                            {
                                case EnumLevelSetup.Welcome:
                                    SetupWelcomePage(EnumLevelSetup.Welcome, EnumLevelSetup.Agreement);
                                    break;

                                case EnumLevelSetup.Agreement:
                                    SetupAgreementPage(EnumLevelSetup.Welcome, EnumLevelSetup.ConnString);
                                    break;

                                case EnumLevelSetup.ConnString:
                                    SetupConnectionStringPage(EnumLevelSetup.Agreement, EnumLevelSetup.SelleZoServerServicePort);
                                    break;

                                case EnumLevelSetup.SelleZoServerServicePort:
                                    // An update always shows the setting page and does not test
                                    // IsForZaltaVel.
                                    SetupSelectIpPortPage(EnumLevelSetup.SelleZoServerServicePort, EnumLevelSetup.ConnString, EnumLevelSetup.SelleZoServiceSetting);
                                    break;

                                case EnumLevelSetup.SelleZoServiceSetting:
                                    SetupSelleZoSettingPage(EnumLevelSetup.SelleZoServerServicePort, EnumLevelSetup.DalnoroServicePort);
                                    break;

                                case EnumLevelSetup.DalnoroServicePort:
                                    // With no IsForZaltaVel test in the update route, the service
                                    // port always returns to the setting page.
                                    SetupSelectIpPortPage(EnumLevelSetup.DalnoroServicePort, EnumLevelSetup.SelleZoServiceSetting, EnumLevelSetup.PrepareInstall);
                                    break;

                                case EnumLevelSetup.PrepareInstall:
                                    SetupPrepareInstallPage(EnumLevelSetup.DalnoroServicePort, EnumLevelSetup.Setup);
                                    break;

                                case EnumLevelSetup.Setup:
                                    SetupSetupPage(EnumLevelSetup.PrepareInstall, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Complete:
                                    SetupCompletePage(EnumLevelSetup.Setup, EnumLevelSetup.Exit);
                                    break;

                                case EnumLevelSetup.Exit:
                                    Close();
                                    break;
                                default:

                                    break;
                            }

                            break;
                        // Update-and-delete has no service port page. The setting page leads
                        // directly to PrepareInstall, which returns to it.
                        case SetupTypeEnumeration.UpdateAndDelete:
                            switch (_levelSetup)
                            {
                                case EnumLevelSetup.Welcome:
                                    SetupWelcomePage(EnumLevelSetup.Welcome, EnumLevelSetup.Update);
                                    break;

                                case EnumLevelSetup.Update:
                                    SetupUpdatePage(EnumLevelSetup.Welcome, EnumLevelSetup.Agreement);
                                    break;

                                case EnumLevelSetup.UnInstall:
                                    SetupUnInstallPage(EnumLevelSetup.Update, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Agreement:
                                    SetupAgreementPage(EnumLevelSetup.Update, EnumLevelSetup.ConnString);
                                    break;

                                case EnumLevelSetup.ConnString:
                                    SetupConnectionStringPage(EnumLevelSetup.Agreement, EnumLevelSetup.SelleZoServerServicePort);
                                    break;

                                case EnumLevelSetup.SelleZoServerServicePort:
                                    SetupSelectIpPortPage(EnumLevelSetup.SelleZoServerServicePort, EnumLevelSetup.ConnString, EnumLevelSetup.SelleZoServiceSetting);
                                    break;

                                case EnumLevelSetup.SelleZoServiceSetting:
                                    // Here the setting page's next level is PrepareInstall, not
                                    // the service port as in the other two SelleZo routes.
                                    SetupSelleZoSettingPage(EnumLevelSetup.SelleZoServerServicePort, EnumLevelSetup.PrepareInstall);
                                    break;


                                case EnumLevelSetup.PrepareInstall:
                                    SetupPrepareInstallPage(EnumLevelSetup.SelleZoServiceSetting, EnumLevelSetup.Setup);
                                    break;

                                case EnumLevelSetup.Setup:
                                    SetupSetupPage(EnumLevelSetup.PrepareInstall, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Complete:
                                    SetupCompletePage(EnumLevelSetup.Setup, EnumLevelSetup.Exit);
                                    break;

                                case EnumLevelSetup.Exit:
                                    Close();
                                    break;
                                default:

                                    break;
                            }
                            break;

                        default:

                            break;
                    }
                    break;

                // Route tables for the self service product. Its option and lock tests read its
                // own fields, not ValidApplications or DalnoroLockType.
                case SupportedAppsEnumeration.SelfService:
                    // This setup-type switch has no default. A setup type with no case matches
                    // nothing, and the handler does nothing.
                    switch (SetupParameters.SetupType)
                    {

                        // Install route: an optional ApiAddresses page, ConnString,
                        // DatabaseAddress, one lock page, MonitoringUrlAddress, Address,
                        // VirtualDirectory, the SelleZo port page, and a client port page for
                        // DalnoroConnected. Then come PrepareInstall, Setup and Complete.
                        case SetupTypeEnumeration.OnlyInstall:
                            switch (_levelSetup)
                            {
                                case EnumLevelSetup.Welcome:
                                    SetupWelcomePage(EnumLevelSetup.Welcome, EnumLevelSetup.Agreement);
                                    break;

                                case EnumLevelSetup.Agreement:
                                    // The ShortMessage test here reads SelfOptions rather than
                                    // ValidApplications. ConnString repeats it for its back
                                    // target. Example: with the option set, Agreement leads to
                                    // ApiAddresses and then ConnString; without it, Agreement
                                    // leads to ConnString directly.
                                    SetupAgreementPage(EnumLevelSetup.Welcome, (SelfOptions.HasAllFlags(SelfOptionEnumeration.ShortMessage) ? EnumLevelSetup.ApiAddresses : EnumLevelSetup.ConnString));
                                    break;

                                case EnumLevelSetup.ApiAddresses:
                                    SetupApiAddressPage(EnumLevelSetup.Agreement, EnumLevelSetup.ConnString);
                                    break;


                                case EnumLevelSetup.ConnString:
                                    // The back target mirrors the SelfOptions test on Agreement.
                                    // Next goes to DatabaseAddress in this route.
                                    SetupConnectionStringPage((SelfOptions.HasAllFlags(SelfOptionEnumeration.ShortMessage) ? EnumLevelSetup.ApiAddresses : EnumLevelSetup.Agreement), EnumLevelSetup.DatabaseAddress);
                                    break;

                                case EnumLevelSetup.DatabaseAddress:
                                    // SelfLockType, not DalnoroLockType, chooses the lock page here.
                                    // Both lock pages lead on to the monitoring URL page.
                                    SetupDatabaseAddressPage(EnumLevelSetup.ConnString, (SetupParameters.SelfLockType == LockTypeEnumeration.Software ? EnumLevelSetup.SoftwareLock : EnumLevelSetup.LockIp));
                                    break;

                                case EnumLevelSetup.LockIp:
                                    // Both lock pages share their neighbours: Back goes to
                                    // DatabaseAddress and Next goes to the monitoring URL page.
                                    SetupLockIpPage(EnumLevelSetup.DatabaseAddress, EnumLevelSetup.MonitoringUrlAddress);
                                    break;

                                case EnumLevelSetup.SoftwareLock:
                                    SetupSoftwareLockPage(EnumLevelSetup.DatabaseAddress, EnumLevelSetup.MonitoringUrlAddress);
                                    break;
                                case EnumLevelSetup.MonitoringUrlAddress:
                                    // The back target repeats the SelfLockType test from
                                    // DatabaseAddress. Back returns to SoftwareLock for a Software
                                    // lock and to LockIp for any other lock type.
                                    SetupMonitoringUrlPage((SetupParameters.SelfLockType == LockTypeEnumeration.Software ? EnumLevelSetup.SoftwareLock : EnumLevelSetup.LockIp), EnumLevelSetup.Address);
                                    break;

                                case EnumLevelSetup.Address:
                                    SetupAddressPage(EnumLevelSetup.MonitoringUrlAddress, EnumLevelSetup.VirtualDirectory);
                                    break;
                                case EnumLevelSetup.VirtualDirectory:
                                    // VirtualDirectory leads to the SelleZo port page of the self
                                    // service, not to PrepareInstall.
                                    SetupVirtualDirectoryPage(EnumLevelSetup.Address, EnumLevelSetup.SelfServiceDalnoroIpPortForSelleZo);
                                    break;

                                case EnumLevelSetup.SelfServiceDalnoroIpPortForSelleZo:
                                    // Next is PrepareInstall for every software type except
                                    // DalnoroConnected, which adds the client port page. Example:
                                    // DalnoroConnected goes to SelfServiceDalnoroIpPortForClient
                                    // and then PrepareInstall; any other type goes to
                                    // PrepareInstall directly.
                                    SetupSelectIpPortPage(EnumLevelSetup.SelfServiceDalnoroIpPortForSelleZo, EnumLevelSetup.VirtualDirectory, (SelfSoftwareType != SelfSoftwareTypeEnumeration.DalnoroConnected ? EnumLevelSetup.PrepareInstall : EnumLevelSetup.SelfServiceDalnoroIpPortForClient));
                                    break;

                                case EnumLevelSetup.SelfServiceDalnoroIpPortForClient:
                                    // This client port page always returns to the SelleZo port
                                    // page and goes on to PrepareInstall.
                                    SetupSelectIpPortPage(EnumLevelSetup.SelfServiceDalnoroIpPortForClient, EnumLevelSetup.SelfServiceDalnoroIpPortForSelleZo, EnumLevelSetup.PrepareInstall);
                                    break;


                                case EnumLevelSetup.PrepareInstall:
                                    // Back returns to the client port page only for DalnoroConnected.
                                    // Every other type returns to the SelleZo port page.
                                    SetupPrepareInstallPage(SelfSoftwareType == SelfSoftwareTypeEnumeration.DalnoroConnected ? EnumLevelSetup.SelfServiceDalnoroIpPortForClient : EnumLevelSetup.SelfServiceDalnoroIpPortForSelleZo, EnumLevelSetup.Setup);
                                    break;


                                case EnumLevelSetup.Setup:
                                    SetupSetupPage(EnumLevelSetup.PrepareInstall, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Complete:
                                    SetupCompletePage(EnumLevelSetup.Setup, EnumLevelSetup.Exit);
                                    break;

                                case EnumLevelSetup.Exit:
                                    Close();
                                    break;
                                default:

                                    break;
                            }
                            break;

                        // Update route: no DatabaseAddress, Address or VirtualDirectory.
                        // MonitoringUrlAddress follows ConnString, and LockIp always follows it,
                        // with no lock-type test.
                        case SetupTypeEnumeration.OnlyUpdate:
                            switch (_levelSetup)
                            {

                                case EnumLevelSetup.Welcome:
                                    SetupWelcomePage(EnumLevelSetup.Welcome, EnumLevelSetup.Agreement);
                                    break;

                                case EnumLevelSetup.Agreement:
                                    SetupAgreementPage(EnumLevelSetup.Welcome, (SelfOptions.HasAllFlags(SelfOptionEnumeration.ShortMessage) ? EnumLevelSetup.ApiAddresses : EnumLevelSetup.ConnString));
                                    break;

                                case EnumLevelSetup.ApiAddresses:
                                    SetupApiAddressPage(EnumLevelSetup.Agreement, EnumLevelSetup.ConnString);
                                    break;


                                case EnumLevelSetup.ConnString:
                                    // In the update route the connection string page leads to the
                                    // monitoring URL page, because DatabaseAddress is left out.
                                    SetupConnectionStringPage((SelfOptions.HasAllFlags(SelfOptionEnumeration.ShortMessage) ? EnumLevelSetup.ApiAddresses : EnumLevelSetup.Agreement), EnumLevelSetup.MonitoringUrlAddress);
                                    break;

                                case EnumLevelSetup.MonitoringUrlAddress:
                                    SetupMonitoringUrlPage(EnumLevelSetup.ConnString, EnumLevelSetup.LockIp);
                                    break;

                                case EnumLevelSetup.LockIp:
                                    // LockIp leads to the SelleZo port page, and that page names
                                    // LockIp as its back target in this route.
                                    SetupLockIpPage(EnumLevelSetup.MonitoringUrlAddress, EnumLevelSetup.SelfServiceDalnoroIpPortForSelleZo);
                                    break;


                                case EnumLevelSetup.SelfServiceDalnoroIpPortForSelleZo:
                                    // The same DalnoroConnected test as in the install route
                                    // decides whether the client port page follows.
                                    SetupSelectIpPortPage(EnumLevelSetup.SelfServiceDalnoroIpPortForSelleZo, EnumLevelSetup.LockIp, (SelfSoftwareType != SelfSoftwareTypeEnumeration.DalnoroConnected ? EnumLevelSetup.PrepareInstall : EnumLevelSetup.SelfServiceDalnoroIpPortForClient));
                                    break;

                                case EnumLevelSetup.SelfServiceDalnoroIpPortForClient:
                                    SetupSelectIpPortPage(EnumLevelSetup.SelfServiceDalnoroIpPortForClient, EnumLevelSetup.SelfServiceDalnoroIpPortForSelleZo, EnumLevelSetup.PrepareInstall);
                                    break;


                                case EnumLevelSetup.PrepareInstall:
                                    // The back target mirrors the software-type test, as in the
                                    // install route.
                                    SetupPrepareInstallPage(SelfSoftwareType == SelfSoftwareTypeEnumeration.DalnoroConnected ? EnumLevelSetup.SelfServiceDalnoroIpPortForClient : EnumLevelSetup.SelfServiceDalnoroIpPortForSelleZo, EnumLevelSetup.Setup);
                                    break;

                                case EnumLevelSetup.Setup:
                                    SetupSetupPage(EnumLevelSetup.PrepareInstall, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Complete:
                                    SetupCompletePage(EnumLevelSetup.Setup, EnumLevelSetup.Exit);
                                    break;

                                case EnumLevelSetup.Exit:
                                    Close();
                                    break;
                                default:

                                    break;
                            }
                            break;

                        // Update-and-delete follows the update route, with the Update page after
                        // Welcome and UnInstall after Update.
                        case SetupTypeEnumeration.UpdateAndDelete:
                            switch (_levelSetup)
                            {
                                case EnumLevelSetup.Welcome:
                                    SetupWelcomePage(EnumLevelSetup.Welcome, EnumLevelSetup.Update);
                                    break;

                                case EnumLevelSetup.Update:
                                    SetupUpdatePage(EnumLevelSetup.Welcome, EnumLevelSetup.Agreement);
                                    break;

                                case EnumLevelSetup.UnInstall:
                                    SetupUnInstallPage(EnumLevelSetup.Update, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Agreement:
                                    SetupAgreementPage(EnumLevelSetup.Welcome, (SelfOptions.HasAllFlags(SelfOptionEnumeration.ShortMessage) ? EnumLevelSetup.ApiAddresses : EnumLevelSetup.ConnString));
                                    break;

                                case EnumLevelSetup.ApiAddresses:
                                    SetupApiAddressPage(EnumLevelSetup.Agreement, EnumLevelSetup.ConnString);
                                    break;

                                case EnumLevelSetup.ConnString:
                                    SetupConnectionStringPage((SelfOptions.HasAllFlags(SelfOptionEnumeration.ShortMessage) ? EnumLevelSetup.ApiAddresses : EnumLevelSetup.Agreement), EnumLevelSetup.MonitoringUrlAddress);
                                    break;

                                case EnumLevelSetup.MonitoringUrlAddress:
                                    // As in the update route, the monitoring URL page always leads
                                    // to LockIp, whatever SelfLockType holds.
                                    SetupMonitoringUrlPage(EnumLevelSetup.ConnString, EnumLevelSetup.LockIp);
                                    break;
                                case EnumLevelSetup.LockIp:
                                    SetupLockIpPage(EnumLevelSetup.MonitoringUrlAddress, EnumLevelSetup.SelfServiceDalnoroIpPortForSelleZo);
                                    break;


                                case EnumLevelSetup.SelfServiceDalnoroIpPortForSelleZo:
                                    // The SelleZo port page returns to LockIp. The software-type
                                    // test decides whether the client port page comes next.
                                    SetupSelectIpPortPage(EnumLevelSetup.SelfServiceDalnoroIpPortForSelleZo, EnumLevelSetup.LockIp, (SelfSoftwareType != SelfSoftwareTypeEnumeration.DalnoroConnected ? EnumLevelSetup.PrepareInstall : EnumLevelSetup.SelfServiceDalnoroIpPortForClient));
                                    break;

                                case EnumLevelSetup.SelfServiceDalnoroIpPortForClient:
                                    SetupSelectIpPortPage(EnumLevelSetup.SelfServiceDalnoroIpPortForClient, EnumLevelSetup.SelfServiceDalnoroIpPortForSelleZo, EnumLevelSetup.PrepareInstall);
                                    break;


                                case EnumLevelSetup.PrepareInstall:
                                    SetupPrepareInstallPage(SelfSoftwareType == SelfSoftwareTypeEnumeration.DalnoroConnected ? EnumLevelSetup.SelfServiceDalnoroIpPortForClient : EnumLevelSetup.SelfServiceDalnoroIpPortForSelleZo, EnumLevelSetup.Setup);
                                    break;

                                case EnumLevelSetup.Setup:
                                    SetupSetupPage(EnumLevelSetup.PrepareInstall, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Complete:
                                    SetupCompletePage(EnumLevelSetup.Setup, EnumLevelSetup.Exit);
                                    break;

                                case EnumLevelSetup.Exit:
                                    Close();
                                    break;
                                default:

                                    break;
                            }
                            break;
                    }
                    break;

                // Route tables for the self UI product. As with the self service, its setup-type
                // switch has no default.
                case SupportedAppsEnumeration.SelfUi:
                    switch (SetupParameters.SetupType)
                    {

                        // Install route: ApiAddresses comes right after Agreement, then Address,
                        // VirtualDirectory and PrepareInstall. There is no connection-string page
                        // and no port page.
                        case SetupTypeEnumeration.OnlyInstall:
                            switch (_levelSetup)
                            {
                                case EnumLevelSetup.Welcome:
                                    SetupWelcomePage(EnumLevelSetup.Welcome, EnumLevelSetup.Agreement);
                                    break;

                                case EnumLevelSetup.Agreement:
                                    SetupAgreementPage(EnumLevelSetup.Welcome, EnumLevelSetup.ApiAddresses);
                                    break;

                                case EnumLevelSetup.ApiAddresses:
                                    // ApiAddresses is always part of this product's routes, with
                                    // no flag test, and in the install route it leads to Address.
                                    SetupApiAddressPage(EnumLevelSetup.Agreement, EnumLevelSetup.Address);
                                    break;

                                case EnumLevelSetup.Address:
                                    SetupAddressPage(EnumLevelSetup.ApiAddresses, EnumLevelSetup.VirtualDirectory);
                                    break;

                                case EnumLevelSetup.VirtualDirectory:
                                    SetupVirtualDirectoryPage(EnumLevelSetup.Address, EnumLevelSetup.PrepareInstall);
                                    break;

                                case EnumLevelSetup.PrepareInstall:
                                    SetupPrepareInstallPage(EnumLevelSetup.VirtualDirectory, EnumLevelSetup.Setup);
                                    break;

                                case EnumLevelSetup.Setup:
                                    SetupSetupPage(EnumLevelSetup.PrepareInstall, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Complete:
                                    SetupCompletePage(EnumLevelSetup.Setup, EnumLevelSetup.Exit);
                                    break;

                                case EnumLevelSetup.Exit:
                                    Close();
                                    break;
                                default:

                                    break;
                            }

                            break;
                        // The update route leaves out Address and VirtualDirectory. ApiAddresses
                        // leads directly to PrepareInstall, which returns to it.
                        case SetupTypeEnumeration.OnlyUpdate:
                            switch (_levelSetup)
                            {
                                case EnumLevelSetup.Welcome:
                                    SetupWelcomePage(EnumLevelSetup.Welcome, EnumLevelSetup.Agreement);
                                    break;

                                case EnumLevelSetup.Agreement:
                                    SetupAgreementPage(EnumLevelSetup.Welcome, EnumLevelSetup.ApiAddresses);
                                    break;

                                case EnumLevelSetup.ApiAddresses:
                                    SetupApiAddressPage(EnumLevelSetup.Agreement, EnumLevelSetup.PrepareInstall);
                                    break;

                                case EnumLevelSetup.PrepareInstall:
                                    SetupPrepareInstallPage(EnumLevelSetup.ApiAddresses, EnumLevelSetup.Setup);
                                    break;

                                case EnumLevelSetup.Setup:
                                    SetupSetupPage(EnumLevelSetup.PrepareInstall, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Complete:
                                    SetupCompletePage(EnumLevelSetup.Setup, EnumLevelSetup.Exit);
                                    break;

                                case EnumLevelSetup.Exit:
                                    Close();
                                    break;
                                default:

                                    break;
                            }
                            break;

                        // Update-and-delete matches the update route, with Update after Welcome
                        // and UnInstall after Update.
                        case SetupTypeEnumeration.UpdateAndDelete:
                            switch (_levelSetup)
                            {
                                case EnumLevelSetup.Welcome:
                                    SetupWelcomePage(EnumLevelSetup.Welcome, EnumLevelSetup.Update);
                                    break;

                                case EnumLevelSetup.Update:
                                    SetupUpdatePage(EnumLevelSetup.Welcome, EnumLevelSetup.Agreement);
                                    break;

                                case EnumLevelSetup.UnInstall:
                                    SetupUnInstallPage(EnumLevelSetup.Update, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Agreement:
                                    // Agreement returns to Update and moves on to ApiAddresses.
                                    SetupAgreementPage(EnumLevelSetup.Update, EnumLevelSetup.ApiAddresses);
                                    break;

                                case EnumLevelSetup.ApiAddresses:
                                    SetupApiAddressPage(EnumLevelSetup.Agreement, EnumLevelSetup.PrepareInstall);
                                    break;

                                case EnumLevelSetup.PrepareInstall:
                                    SetupPrepareInstallPage(EnumLevelSetup.ApiAddresses, EnumLevelSetup.Setup);
                                    break;

                                case EnumLevelSetup.Setup:
                                    SetupSetupPage(EnumLevelSetup.PrepareInstall, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Complete:
                                    SetupCompletePage(EnumLevelSetup.Setup, EnumLevelSetup.Exit);
                                    break;

                                case EnumLevelSetup.Exit:
                                    Close();
                                    break;
                                default:

                                    break;
                            }
                            break;
                    }
                    break;

                // Route tables for the short message product. Its routes have no optional pages.
                case SupportedAppsEnumeration.ShortMessage:

                    switch (SetupParameters.SetupType)
                    {

                        // Install route: Welcome, Agreement, ConnString, Address,
                        // VirtualDirectory, PrepareInstall, Setup, Complete.
                        case SetupTypeEnumeration.OnlyInstall:
                            switch (_levelSetup)
                            {
                                case EnumLevelSetup.Welcome:
                                    SetupWelcomePage(EnumLevelSetup.Welcome, EnumLevelSetup.Agreement);
                                    break;

                                case EnumLevelSetup.Agreement:
                                    SetupAgreementPage(EnumLevelSetup.Welcome, EnumLevelSetup.ConnString);
                                    break;

                                case EnumLevelSetup.ConnString:
                                    SetupConnectionStringPage(EnumLevelSetup.Agreement, EnumLevelSetup.Address);
                                    break;

                                case EnumLevelSetup.Address:
                                    SetupAddressPage(EnumLevelSetup.ConnString, EnumLevelSetup.VirtualDirectory);
                                    break;

                                case EnumLevelSetup.VirtualDirectory:
                                    SetupVirtualDirectoryPage(EnumLevelSetup.Address, EnumLevelSetup.PrepareInstall);
                                    break;

                                case EnumLevelSetup.PrepareInstall:
                                    SetupPrepareInstallPage(EnumLevelSetup.VirtualDirectory, EnumLevelSetup.Setup);
                                    break;

                                case EnumLevelSetup.Setup:
                                    SetupSetupPage(EnumLevelSetup.PrepareInstall, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Complete:
                                    SetupCompletePage(EnumLevelSetup.Setup, EnumLevelSetup.Exit);
                                    break;

                                case EnumLevelSetup.Exit:
                                    Close();
                                    break;
                                default:

                                    break;
                            }

                            break;
                        // The update route leaves out Address and VirtualDirectory. ConnString
                        // leads straight to PrepareInstall, which returns to it.
                        case SetupTypeEnumeration.OnlyUpdate:
                            switch (_levelSetup)
                            {
                                case EnumLevelSetup.Welcome:
                                    SetupWelcomePage(EnumLevelSetup.Welcome, EnumLevelSetup.Agreement);
                                    break;

                                case EnumLevelSetup.Agreement:
                                    SetupAgreementPage(EnumLevelSetup.Welcome, EnumLevelSetup.ConnString);
                                    break;

                                case EnumLevelSetup.ConnString:
                                    SetupConnectionStringPage(EnumLevelSetup.Agreement, EnumLevelSetup.PrepareInstall);
                                    break;

                                case EnumLevelSetup.PrepareInstall:
                                    SetupPrepareInstallPage(EnumLevelSetup.ConnString, EnumLevelSetup.Setup);
                                    break;

                                case EnumLevelSetup.Setup:
                                    SetupSetupPage(EnumLevelSetup.PrepareInstall, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Complete:
                                    SetupCompletePage(EnumLevelSetup.Setup, EnumLevelSetup.Exit);
                                    break;

                                case EnumLevelSetup.Exit:
                                    Close();
                                    break;
                                default:

                                    break;
                            }
                            break;

                        // Update-and-delete follows the update route, with the Update page after
                        // Welcome and UnInstall after Update.
                        case SetupTypeEnumeration.UpdateAndDelete:
                            switch (_levelSetup)
                            {
                                case EnumLevelSetup.Welcome:
                                    SetupWelcomePage(EnumLevelSetup.Welcome, EnumLevelSetup.Update);
                                    break;

                                case EnumLevelSetup.Update:
                                    SetupUpdatePage(EnumLevelSetup.Welcome, EnumLevelSetup.Agreement);
                                    break;

                                case EnumLevelSetup.UnInstall:
                                    SetupUnInstallPage(EnumLevelSetup.Update, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Agreement:
                                    SetupAgreementPage(EnumLevelSetup.Welcome, EnumLevelSetup.ConnString);
                                    break;

                                case EnumLevelSetup.ConnString:
                                    SetupConnectionStringPage(EnumLevelSetup.Agreement, EnumLevelSetup.PrepareInstall);
                                    break;

                                case EnumLevelSetup.PrepareInstall:
                                    SetupPrepareInstallPage(EnumLevelSetup.ConnString, EnumLevelSetup.Setup);
                                    break;

                                case EnumLevelSetup.Setup:
                                    SetupSetupPage(EnumLevelSetup.PrepareInstall, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Complete:
                                    SetupCompletePage(EnumLevelSetup.Setup, EnumLevelSetup.Exit);
                                    break;

                                case EnumLevelSetup.Exit:
                                    Close();
                                    break;
                                default:

                                    break;
                            }
                            break;
                        default:

                            break;
                    }
                    break;
                // Route tables for the mobile product. Through the override at the top, a mobile
                // install enters this branch on every move. Its routes can show the
                // connection-string page twice, setting CurrentInstallingApplication to a
                // different product before each call.
                case SupportedAppsEnumeration.MobileServices:
                    switch (SetupParameters.SetupType)
                    {
                        // Install route: Welcome, Agreement, ConnString, SelfConnString when Self
                        // is valid, the service client port, Address, VirtualDirectory,
                        // PrepareInstall, Setup, Complete.
                        case SetupTypeEnumeration.OnlyInstall:
                            switch (_levelSetup)
                            {
                                case EnumLevelSetup.Welcome:
                                    SetupWelcomePage(EnumLevelSetup.Welcome, EnumLevelSetup.Agreement);
                                    break;

                                case EnumLevelSetup.Agreement:
                                    SetupAgreementPage(EnumLevelSetup.Welcome, EnumLevelSetup.ConnString);
                                    break;

                                case EnumLevelSetup.ConnString:

                                    // Set before the page is built, so the first connection-string
                                    // page is set up while ShortMessage is the current
                                    // application. The override at the top puts MobileServices
                                    // back on the next move.
                                    CurrentInstallingApplication = SupportedAppsEnumeration.ShortMessage;
                                    // The Self application flag decides whether a second
                                    // connection-string step follows. Example: with Self set, the
                                    // order is ConnString, SelfConnString, then the service port.
                                    // Without it, ConnString leads straight to the service port.
                                    // The port page's back target repeats the test.
                                    SetupConnectionStringPage(EnumLevelSetup.Agreement, ((SetupParameters.ValidApplications.HasFlag(ObriliaApplicationEnumeration.Self)) ? EnumLevelSetup.SelfConnString : EnumLevelSetup.DalnoroServiceIpPortForClient));
                                    break;

                                case EnumLevelSetup.SelfConnString:
                                    // The second connection-string step uses the same page method
                                    // as ConnString. Apart from the targets, the only difference
                                    // between the two calls is that CurrentInstallingApplication
                                    // is now SelfService.
                                    CurrentInstallingApplication = SupportedAppsEnumeration.SelfService;
                                    SetupConnectionStringPage(EnumLevelSetup.ConnString, EnumLevelSetup.DalnoroServiceIpPortForClient);
                                    break;

                                case EnumLevelSetup.DalnoroServiceIpPortForClient:
                                    // The back target mirrors the Self test on ConnString. Back
                                    // goes to SelfConnString only when that step was shown.
                                    SetupSelectIpPortPage(EnumLevelSetup.DalnoroServiceIpPortForClient, ((SetupParameters.ValidApplications.HasFlag(ObriliaApplicationEnumeration.Self)) ? EnumLevelSetup.SelfConnString : EnumLevelSetup.ConnString), EnumLevelSetup.Address);
                                    break;

                                case EnumLevelSetup.Address:
                                    // After the port page, the mobile routes continue to Address
                                    // and then VirtualDirectory, except in update-and-delete.
                                    SetupAddressPage(EnumLevelSetup.DalnoroServiceIpPortForClient, EnumLevelSetup.VirtualDirectory);
                                    break;

                                case EnumLevelSetup.VirtualDirectory:
                                    SetupVirtualDirectoryPage(EnumLevelSetup.Address, EnumLevelSetup.PrepareInstall);
                                    break;

                                case EnumLevelSetup.PrepareInstall:
                                    SetupPrepareInstallPage(EnumLevelSetup.VirtualDirectory, EnumLevelSetup.Setup);
                                    break;

                                case EnumLevelSetup.Setup:
                                    SetupSetupPage(EnumLevelSetup.PrepareInstall, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Complete:
                                    SetupCompletePage(EnumLevelSetup.Setup, EnumLevelSetup.Exit);
                                    break;

                                case EnumLevelSetup.Exit:
                                    Close();
                                    break;
                                default:

                                    break;
                            }

                            break;
                        // The update route is the same sequence as the install route, including
                        // Address and VirtualDirectory.
                        case SetupTypeEnumeration.OnlyUpdate:
                            switch (_levelSetup)
                            {
                                case EnumLevelSetup.Welcome:
                                    SetupWelcomePage(EnumLevelSetup.Welcome, EnumLevelSetup.Agreement);
                                    break;

                                case EnumLevelSetup.Agreement:
                                    SetupAgreementPage(EnumLevelSetup.Welcome, EnumLevelSetup.ConnString);
                                    break;

                                case EnumLevelSetup.ConnString:

                                    // This is the same application switch as in the install route:
                                    // ShortMessage is set for the first connection-string page,
                                    // and the top of the handler restores MobileServices on the
                                    // next move.
                                    CurrentInstallingApplication = SupportedAppsEnumeration.ShortMessage;
                                    SetupConnectionStringPage(EnumLevelSetup.Agreement, ((SetupParameters.ValidApplications.HasFlag(ObriliaApplicationEnumeration.Self)) ? EnumLevelSetup.SelfConnString : EnumLevelSetup.DalnoroServiceIpPortForClient));
                                    break;

                                case EnumLevelSetup.SelfConnString:
                                    // SelfService is set for the second connection-string page, as
                                    // in the install route.
                                    CurrentInstallingApplication = SupportedAppsEnumeration.SelfService;
                                    SetupConnectionStringPage(EnumLevelSetup.ConnString, EnumLevelSetup.DalnoroServiceIpPortForClient);
                                    break;

                                case EnumLevelSetup.DalnoroServiceIpPortForClient:
                                    SetupSelectIpPortPage(EnumLevelSetup.DalnoroServiceIpPortForClient, ((SetupParameters.ValidApplications.HasFlag(ObriliaApplicationEnumeration.Self)) ? EnumLevelSetup.SelfConnString : EnumLevelSetup.ConnString), EnumLevelSetup.Address);
                                    break;

                                case EnumLevelSetup.Address:
                                    SetupAddressPage(EnumLevelSetup.DalnoroServiceIpPortForClient, EnumLevelSetup.VirtualDirectory);
                                    break;

                                case EnumLevelSetup.VirtualDirectory:
                                    SetupVirtualDirectoryPage(EnumLevelSetup.Address, EnumLevelSetup.PrepareInstall);
                                    break;

                                case EnumLevelSetup.PrepareInstall:
                                    SetupPrepareInstallPage(EnumLevelSetup.VirtualDirectory, EnumLevelSetup.Setup);
                                    break;

                                case EnumLevelSetup.Setup:
                                    SetupSetupPage(EnumLevelSetup.PrepareInstall, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Complete:
                                    SetupCompletePage(EnumLevelSetup.Setup, EnumLevelSetup.Exit);
                                    break;

                                case EnumLevelSetup.Exit:
                                    Close();
                                    break;
                                default:

                                    break;
                            }

                            break;
                        // Update-and-delete leaves out VirtualDirectory. Address goes straight to
                        // PrepareInstall, and PrepareInstall returns to Address.
                        case SetupTypeEnumeration.UpdateAndDelete:
                            switch (_levelSetup)
                            {
                                case EnumLevelSetup.Welcome:
                                    SetupWelcomePage(EnumLevelSetup.Welcome, EnumLevelSetup.Update);
                                    break;

                                case EnumLevelSetup.Update:
                                    SetupUpdatePage(EnumLevelSetup.Welcome, EnumLevelSetup.Agreement);
                                    break;

                                case EnumLevelSetup.UnInstall:
                                    SetupUnInstallPage(EnumLevelSetup.Update, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Agreement:
                                    SetupAgreementPage(EnumLevelSetup.Update, EnumLevelSetup.ConnString);
                                    break;

                                case EnumLevelSetup.ConnString:

                                    // The first connection-string page is again set up under
                                    // ShortMessage, and the Self flag decides the next step.
                                    CurrentInstallingApplication = SupportedAppsEnumeration.ShortMessage;
                                    SetupConnectionStringPage(EnumLevelSetup.Agreement, ((SetupParameters.ValidApplications.HasFlag(ObriliaApplicationEnumeration.Self)) ? EnumLevelSetup.SelfConnString : EnumLevelSetup.DalnoroServiceIpPortForClient));
                                    break;

                                case EnumLevelSetup.SelfConnString:
                                    // The second connection-string page is set up under
                                    // SelfService and leads to the service client port.
                                    CurrentInstallingApplication = SupportedAppsEnumeration.SelfService;
                                    SetupConnectionStringPage(EnumLevelSetup.ConnString, EnumLevelSetup.DalnoroServiceIpPortForClient);
                                    break;

                                case EnumLevelSetup.DalnoroServiceIpPortForClient:
                                    SetupSelectIpPortPage(EnumLevelSetup.DalnoroServiceIpPortForClient, ((SetupParameters.ValidApplications.HasFlag(ObriliaApplicationEnumeration.Self)) ? EnumLevelSetup.SelfConnString : EnumLevelSetup.ConnString), EnumLevelSetup.Address);
                                    break;

                                case EnumLevelSetup.Address:
                                    // Address is the last settings page in this route and leads
                                    // directly to PrepareInstall.
                                    SetupAddressPage(EnumLevelSetup.DalnoroServiceIpPortForClient, EnumLevelSetup.PrepareInstall);
                                    break;

                                case EnumLevelSetup.PrepareInstall:
                                    SetupPrepareInstallPage(EnumLevelSetup.Address, EnumLevelSetup.Setup);
                                    break;

                                case EnumLevelSetup.Setup:
                                    SetupSetupPage(EnumLevelSetup.PrepareInstall, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Complete:
                                    SetupCompletePage(EnumLevelSetup.Setup, EnumLevelSetup.Exit);
                                    break;

                                case EnumLevelSetup.Exit:
                                    Close();
                                    break;
                                default:

                                    break;
                            }
                            break;

                        default:

                            break;
                    }
                    break;
                // Route tables for the monitoring product. Its install and update routes include a
                // Shortcut page.
                case SupportedAppsEnumeration.ZkMonitoring:
                    switch (SetupParameters.SetupType)
                    {
                        // Install route: ConnString, the service client port, Address, then a
                        // Shortcut page before PrepareInstall, Setup and Complete.
                        case SetupTypeEnumeration.OnlyInstall:
                            switch (_levelSetup)
                            {

                                case EnumLevelSetup.Welcome:
                                    SetupWelcomePage(EnumLevelSetup.Welcome, EnumLevelSetup.Agreement);
                                    break;

                                case EnumLevelSetup.Agreement:
                                    SetupAgreementPage(EnumLevelSetup.Welcome, EnumLevelSetup.ConnString);
                                    break;

                                case EnumLevelSetup.ConnString:
                                    SetupConnectionStringPage(EnumLevelSetup.Agreement, EnumLevelSetup.DalnoroServiceIpPortForClient);
                                    break;

                                case EnumLevelSetup.DalnoroServiceIpPortForClient:
                                    SetupSelectIpPortPage(EnumLevelSetup.DalnoroServiceIpPortForClient, EnumLevelSetup.ConnString, EnumLevelSetup.Address);
                                    break;

                                case EnumLevelSetup.Address:
                                    SetupAddressPage(EnumLevelSetup.DalnoroServiceIpPortForClient, EnumLevelSetup.Shortcut);
                                    break;

                                case EnumLevelSetup.Shortcut:
                                    // The Shortcut page appears only in this product's routes in
                                    // this method. It returns to Address and leads on to
                                    // PrepareInstall.
                                    SetupShortcutPage(EnumLevelSetup.Address, EnumLevelSetup.PrepareInstall);
                                    break;

                                case EnumLevelSetup.PrepareInstall:
                                    SetupPrepareInstallPage(EnumLevelSetup.Shortcut, EnumLevelSetup.Setup);
                                    break;

                                case EnumLevelSetup.Setup:
                                    SetupSetupPage(EnumLevelSetup.PrepareInstall, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Complete:
                                    SetupCompletePage(EnumLevelSetup.Setup, EnumLevelSetup.Exit);
                                    break;

                                case EnumLevelSetup.Exit:
                                    Close();
                                    break;
                                default:

                                    break;
                            }

                            break;
                        // The update route keeps Address and Shortcut and matches the install
                        // route step for step.
                        case SetupTypeEnumeration.OnlyUpdate:
                            switch (_levelSetup)
                            {
                                case EnumLevelSetup.Welcome:
                                    SetupWelcomePage(EnumLevelSetup.Welcome, EnumLevelSetup.Agreement);
                                    break;

                                case EnumLevelSetup.Agreement:
                                    SetupAgreementPage(EnumLevelSetup.Welcome, EnumLevelSetup.ConnString);
                                    break;

                                case EnumLevelSetup.ConnString:
                                    SetupConnectionStringPage(EnumLevelSetup.Agreement, EnumLevelSetup.DalnoroServiceIpPortForClient);
                                    break;

                                case EnumLevelSetup.DalnoroServiceIpPortForClient:
                                    SetupSelectIpPortPage(EnumLevelSetup.DalnoroServiceIpPortForClient, EnumLevelSetup.ConnString, EnumLevelSetup.Address);
                                    break;

                                case EnumLevelSetup.Address:
                                    SetupAddressPage(EnumLevelSetup.DalnoroServiceIpPortForClient, EnumLevelSetup.Shortcut);
                                    break;

                                case EnumLevelSetup.Shortcut:
                                    SetupShortcutPage(EnumLevelSetup.Address, EnumLevelSetup.PrepareInstall);
                                    break;

                                case EnumLevelSetup.PrepareInstall:
                                    SetupPrepareInstallPage(EnumLevelSetup.Shortcut, EnumLevelSetup.Setup);
                                    break;

                                case EnumLevelSetup.Setup:
                                    SetupSetupPage(EnumLevelSetup.PrepareInstall, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Complete:
                                    SetupCompletePage(EnumLevelSetup.Setup, EnumLevelSetup.Exit);
                                    break;

                                case EnumLevelSetup.Exit:
                                    Close();
                                    break;
                                default:

                                    break;
                            }

                            break;
                        // Update-and-delete leaves out Address and Shortcut. The service client
                        // port goes straight to PrepareInstall, which returns to it.
                        case SetupTypeEnumeration.UpdateAndDelete:
                            switch (_levelSetup)
                            {

                                case EnumLevelSetup.Welcome:
                                    SetupWelcomePage(EnumLevelSetup.Welcome, EnumLevelSetup.Update);
                                    break;

                                case EnumLevelSetup.Update:
                                    SetupUpdatePage(EnumLevelSetup.Welcome, EnumLevelSetup.Agreement);
                                    break;

                                case EnumLevelSetup.UnInstall:
                                    SetupUnInstallPage(EnumLevelSetup.Update, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Agreement:
                                    SetupAgreementPage(EnumLevelSetup.Update, EnumLevelSetup.ConnString);
                                    break;

                                case EnumLevelSetup.ConnString:
                                    SetupConnectionStringPage(EnumLevelSetup.Agreement, EnumLevelSetup.DalnoroServiceIpPortForClient);
                                    break;

                                case EnumLevelSetup.DalnoroServiceIpPortForClient:
                                    // The port page's next level is PrepareInstall in this route,
                                    // not Address as in the other two monitoring routes.
                                    SetupSelectIpPortPage(EnumLevelSetup.DalnoroServiceIpPortForClient, EnumLevelSetup.ConnString, EnumLevelSetup.PrepareInstall);
                                    break;

                                case EnumLevelSetup.PrepareInstall:
                                    SetupPrepareInstallPage(EnumLevelSetup.DalnoroServiceIpPortForClient, EnumLevelSetup.Setup);
                                    break;

                                case EnumLevelSetup.Setup:
                                    SetupSetupPage(EnumLevelSetup.PrepareInstall, EnumLevelSetup.Complete);
                                    break;

                                case EnumLevelSetup.Complete:
                                    SetupCompletePage(EnumLevelSetup.Setup, EnumLevelSetup.Exit);
                                    break;

                                case EnumLevelSetup.Exit:
                                    Close();
                                    break;
                                default:

                                    break;
                            }
                            break;

                        default:

                            break;
                    }
                    break;
            }


        }





        #endregion
    }
}
