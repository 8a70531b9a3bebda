namespace ZENMEFEN.WebSetup
{
    /// <summary>
    /// The values after PrepareInstall are numbered from 9. They are set explicitly so that the
    /// numbers stay fixed.
    /// </summary>
    public enum EnumLevelSetup
    {
        /// <summary>
        /// صفحه اصلی برنامه
        /// </summary>
        Welcome,
        /// <summary>
        /// Welcome through Shortcut are 0 to 8, so PrepareInstall = 9 continues without a gap.
        /// </summary>
        Update,
        Agreement,
        UnInstall,

        ConnString,

        Address,
        VirtualDirectory,
        Shortcut,
        PrepareInstall = 9,
        Setup,
        Complete,

        /// <summary>
        /// Exit is 12. The value 13 is left unused before DalnoroServicePort = 14.
        /// </summary>
        Exit,

        //For Client Options Activation and WorkflowService Activation 


        /// <summary>
        /// For Activation Options of DalnoroService
        /// </summary>
        DalnoroServicePort = 14,

        /// <summary>
        /// For Activation Options of ExternalService
        /// </summary>
        SelleZoServerServicePort,

        /// <summary>
        /// For Activation Options of DalnoroClient
        /// </summary>
        DalnoroServiceIpPortForClient,

        /// <summary>
        /// For Activation Options of SelleZo
        /// </summary>
        SelleZoIpPortForClient,

        /// <summary>
        /// For Further Options of DalnoroService and ExternalService
        /// </summary>
        SoftwareLock,

        /// <summary>
        /// For Further Options of DalnoroService and ExternalService
        /// </summary>
        LockIp,
        /// <summary>
        /// These continue from LockIp (19) at 20, 21 and so on. Inserting a member above them
        /// shifts every later value.
        /// </summary>
        SoftwareConnectionLink,
        SelleZoServiceSetting,
        DatabaseAddress,
        OtherSettings,
        SelfServiceDalnoroIpPortForClient,
        SelfServiceDalnoroIpPortForSelleZo,
        ApiAddresses,
        SelfConnString,
        MonitoringUrlAddress
    }
}
