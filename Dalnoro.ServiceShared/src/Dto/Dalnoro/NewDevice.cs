/*
 * Carries one device's settings as plain get/set properties. These cover identity, network or
 * serial connection values, transfer tuning, behaviour flags and a block of short-valued key
 * settings. It also holds the gate and product it refers to, and read-only properties reinterpret
 * the stored numeric codes as enumerations.
 */
using System;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewDevice
    {
        #region Properties

        public int DeviceNumber { get; set; }
        public string Title { get; set; }
        public int GateId { get; set; }
        public int ProductNumber { get; set; }
        public string DevicePassword { get; set; }
        /// <summary>
        /// Stored as a raw number; ConnectionTypeEnum reads this same value, so the two can never
        /// disagree.
        /// </summary>
        public short ConnectionType { get; set; }
        public string DeviceIp { get; set; }
        /// <summary>
        /// Nullable, so a device can have no TCP port, whereas the non-nullable numbers default to
        /// zero.
        /// </summary>
        public Nullable<int> TcpPort { get; set; }
        public int BaudRate { get; set; }
        public short ComPort { get; set; }
        public int BlockLen { get; set; }
        public short DeviceType { get; set; }
        public int Retry { get; set; }
        public int TimeOut { get; set; }
        public bool BeepInTest { get; set; }
        public bool ClearData { get; set; }
        public bool AppendIOs { get; set; }
        public bool TextFormat { get; set; }
        public bool SaveInStructEnabled { get; set; }
        public string CoolDiskFileName { get; set; }
        public bool BaudAdjust { get; set; }
        public string ModemId { get; set; }
        public short IsAutoCollectActive { get; set; }
        /// <summary>
        /// K0 to K9, F1 to F4, Up, Down and Planning are independent short values that this class
        /// neither checks nor relates.
        /// </summary>
        public short K0 { get; set; }
        public short K1 { get; set; }
        public short K2 { get; set; }
        public short K3 { get; set; }
        public short K4 { get; set; }
        public short K5 { get; set; }
        public short K6 { get; set; }
        public short K7 { get; set; }
        public short K8 { get; set; }
        public short K9 { get; set; }
        public short F1 { get; set; }
        public short F2 { get; set; }
        public short F3 { get; set; }
        public short F4 { get; set; }
        public short Up { get; set; }
        public short Down { get; set; }
        public short Planning { get; set; }
        public int Mor_Card { get; set; }
        public int Mam_Card { get; set; }
        public int ServiceDelay_Card { get; set; }
        public Nullable<DateTime> LastReadTime { get; set; }

        #endregion

        #region Navigations

        /// <summary>
        /// Nothing here keeps Gate in step with GateId or Product with ProductNumber; each is set
        /// on its own.
        /// </summary>
        public virtual NewGate Gate { get; set; }
        public virtual NewProduct Product { get; set; }

        #endregion

        #region Enums

        /// <summary>
        /// These only cast the stored number without checking it, so a code with no matching member
        /// gives an unnamed enum value rather than an error. There is no setter, so change the
        /// underlying field instead.
        /// </summary>
        public ConnectionTypeEnumeration ConnectionTypeEnum { get => (ConnectionTypeEnumeration)this.ConnectionType; }
        public BaudRateEnumeration BaudRateEnum { get => (BaudRateEnumeration)this.BaudRate; }
        public DeviceTypeEnumeration DeviceTypeEnum { get => (DeviceTypeEnumeration)this.DeviceType; }
        public AutoCollectStatusEnumeration AutoCollectStatusEnum { get => (AutoCollectStatusEnumeration)this.IsAutoCollectActive; }

        #endregion
    }
}
