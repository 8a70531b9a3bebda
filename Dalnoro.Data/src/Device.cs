using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;
using Dalnoro.Data.Metadata;

using Dalnoro.SharedConcepts;

namespace Dalnoro.Data
{
    /// <summary>
    /// Validation and display attributes for these properties are declared on DeviceMetadata, so
    /// that this class can keep plain property declarations.
    /// </summary>
    [MetadataType(typeof(DeviceMetadata))]
    public class Device : EntityBaseType
    {
        /// <summary>
        /// This is the table name used by code that builds queries by hand, such as Dapper queries,
        /// so it must match the mapped table.
        /// </summary>
        public const String TableName = "Devices";

        public Device()
        {
            // The collections start out empty so that code can add to or enumerate them on a new
            // Device before it is saved or loaded, without checking for null.
            DataFiles = new List<DataFile>();
            DeviceSpecialCards = new List<DeviceSpecialCard>();
        }
        
        /// <summary>
        /// Gets or sets the value of DeviceNumber 
        /// </summary>
        public Int32 DeviceNumber { get; set; }
        /// <summary>
        /// Gets or sets the value of Title 
        /// </summary>
        public String Title { get; set; }
        /// <summary>
        /// Gets or sets the value of GateId 
        /// </summary>
        public Int32 GateId { get; set; }
        /// <summary>
        /// Gets or sets the value of ProductNumber 
        /// </summary>
        public Int32 ProductNumber { get; set; }
        /// <summary>
        /// Gets or sets the value of DevicePassword 
        /// </summary>
        public String DevicePassword { get; set; }
        /// <summary>
        /// Gets or sets the value of ConnectionType 
        /// </summary>
        public Int16 ConnectionType { get; set; }
        /// <summary>
        /// Gets or sets the value of DeviceIp 
        /// </summary>
        public String DeviceIp { get; set; }
        /// <summary>
        /// Gets or sets the value of TcpPort 
        /// </summary>
        public Nullable<Int32> TcpPort { get; set; }
        /// <summary>
        /// Gets or sets the value of BaudRate 
        /// </summary>
        public Int32 BaudRate { get; set; }
        /// <summary>
        /// Gets or sets the value of ComPort 
        /// </summary>
        public Int16 ComPort { get; set; }
        /// <summary>
        /// Gets or sets the value of BlockLen 
        /// </summary>
        public Int32 BlockLen { get; set; }
        /// <summary>
        /// Gets or sets the value of DeviceType 
        /// </summary>
        public Int16 DeviceType { get; set; }
        /// <summary>
        /// Gets or sets the value of Retry 
        /// </summary>
        public Int32 Retry { get; set; }
        /// <summary>
        /// Gets or sets the value of TimeOut 
        /// </summary>
        public Int32 TimeOut { get; set; }
        /// <summary>
        /// Gets or sets the value of BeepInTest 
        /// </summary>
        public Boolean BeepInTest { get; set; }
        /// <summary>
        /// Gets or sets the value of ClearData 
        /// </summary>
        public Boolean ClearData { get; set; }
        /// <summary>
        /// Gets or sets the value of AppendIOs 
        /// </summary>
        public Boolean AppendIOs { get; set; }
        /// <summary>
        /// Gets or sets the value of TextFormat 
        /// </summary>
        public Boolean TextFormat { get; set; }
        /// <summary>
        /// Gets or sets the value of SaveInStructEnabled 
        /// </summary>
        public Boolean SaveInStructEnabled { get; set; }
        /// <summary>
        /// Gets or sets the value of CoolDiskFileName 
        /// </summary>
        public String CoolDiskFileName { get; set; }
        /// <summary>
        /// Gets or sets the value of BaudAdjust 
        /// </summary>
        public Boolean BaudAdjust { get; set; }
        /// <summary>
        /// Gets or sets the value of ModemId 
        /// </summary>
        public String ModemId { get; set; }
        /// <summary>
        /// Gets or sets the value of IsAutoCollectActive 
        /// </summary>
        public Int16 IsAutoCollectActive { get; set; }
        /// <summary>
        /// Gets or sets the value of K0 
        /// </summary>
        public Int16 K0 { get; set; }
        /// <summary>
        /// Gets or sets the value of K1 
        /// </summary>
        public Int16 K1 { get; set; }
        /// <summary>
        /// Gets or sets the value of K2 
        /// </summary>
        public Int16 K2 { get; set; }
        /// <summary>
        /// Gets or sets the value of K3 
        /// </summary>
        public Int16 K3 { get; set; }
        /// <summary>
        /// Gets or sets the value of K4 
        /// </summary>
        public Int16 K4 { get; set; }
        /// <summary>
        /// Gets or sets the value of K5 
        /// </summary>
        public Int16 K5 { get; set; }
        /// <summary>
        /// Gets or sets the value of K6 
        /// </summary>
        public Int16 K6 { get; set; }
        /// <summary>
        /// Gets or sets the value of K7 
        /// </summary>
        public Int16 K7 { get; set; }
        /// <summary>
        /// Gets or sets the value of K8 
        /// </summary>
        public Int16 K8 { get; set; }
        /// <summary>
        /// Gets or sets the value of K9 
        /// </summary>
        public Int16 K9 { get; set; }
        /// <summary>
        /// Gets or sets the value of F1 
        /// </summary>
        public Int16 F1 { get; set; }
        /// <summary>
        /// Gets or sets the value of F2 
        /// </summary>
        public Int16 F2 { get; set; }
        /// <summary>
        /// Gets or sets the value of F3 
        /// </summary>
        public Int16 F3 { get; set; }
        /// <summary>
        /// Gets or sets the value of F4 
        /// </summary>
        public Int16 F4 { get; set; }
        /// <summary>
        /// Gets or sets the value of Up 
        /// </summary>
        public Int16 Up { get; set; }
        /// <summary>
        /// Gets or sets the value of Down 
        /// </summary>
        public Int16 Down { get; set; }
        /// <summary>
        /// Gets or sets the value of Planning 
        /// </summary>
        public Int16 Planning { get; set; }
        /// <summary>
        /// Gets or sets the value of Mor_Card 
        /// </summary>
        public Int32 Mor_Card { get; set; }
        /// <summary>
        /// Gets or sets the value of Mam_Card 
        /// </summary>
        public Int32 Mam_Card { get; set; }
        /// <summary>
        /// Gets or sets the value of ServiceDelay_Card 
        /// </summary>
        public Int32 ServiceDelay_Card { get; set; }
        /// <summary>
        /// Gets or sets the value of LastReadTime 
        /// </summary>
        public Nullable<DateTime> LastReadTime { get; set; }
        /// <summary>
        /// Gets or sets the value of BranchCode 
        /// </summary>
        public Int32 BranchCode { get; set; }


        /// <summary>
        /// These navigation properties are virtual so that Entity Framework can override them in
        /// proxies for lazy loading. Removing virtual would leave them unloaded unless they are
        /// included explicitly.
        /// </summary>
        public virtual List<DataFile> DataFiles { get; set; }
        public virtual Gate Gate { get; set; }
        public virtual List<DeviceSpecialCard> DeviceSpecialCards { get; set; }
        public virtual Product Product { get; set; }

        /// <summary>
        /// Gets the value of ConnectionType in Enumerable format
        /// </summary>
        public Dalnoro.SharedConcepts.DalnoroDefinitions.ConnectionTypeEnumeration ConnectionTypeEnum 
        { 
            get
            {
                // The cast from the stored Int16 is not checked, so a database value with no
                // matching enum member comes back as a bare number rather than failing. Compare
                // against defined members instead of assuming the value is one of them.
                return (Dalnoro.SharedConcepts.DalnoroDefinitions.ConnectionTypeEnumeration)ConnectionType;
            }
        }
        /// <summary>
        /// Gets the value of BaudRate in Enumerable format
        /// </summary>
        public Dalnoro.SharedConcepts.DalnoroDefinitions.BaudRateEnumeration BaudRateEnum 
        { 
            get
            {
                // BaudRate is stored as a plain Int32 and cast as is, so enum members must keep
                // the same numeric values as the stored rates. Renumbering the enum would change
                // the meaning of rows that already exist.
                return (Dalnoro.SharedConcepts.DalnoroDefinitions.BaudRateEnumeration)BaudRate;
            }
        }
        /// <summary>
        /// Gets the value of DeviceType in Enumerable format
        /// </summary>
        public Dalnoro.SharedConcepts.DalnoroDefinitions.DeviceTypeEnumeration DeviceTypeEnum 
        { 
            get
            {
                // This is an unchecked cast of the stored Int16, so unknown device type codes pass
                // through silently.
                return (Dalnoro.SharedConcepts.DalnoroDefinitions.DeviceTypeEnumeration)DeviceType;
            }
        }
        /// <summary>
        /// Gets the value of IsAutoCollectActive in Enumerable format
        /// </summary>
        public Dalnoro.SharedConcepts.DalnoroDefinitions.AutoCollectStatusEnumeration AutoCollectStatusEnum 
        { 
            get
            {
                // The name IsAutoCollectActive suggests a yes/no value, but it is an Int16 mapped
                // onto a status enumeration, so values other than 0 and 1 are possible.
                return (Dalnoro.SharedConcepts.DalnoroDefinitions.AutoCollectStatusEnumeration)IsAutoCollectActive;
            }
        }
        /// <summary>
        /// Gets the value of ProductNumber in Enumerable format
        /// </summary>
        public Dalnoro.SharedConcepts.DalnoroDefinitions.ProductsEnumeration ProductNumberEnum 
        { 
            get
            {
                // ProductNumber is also the foreign key behind Product. This view is only a cast
                // and never loads or checks that Product row.
                return (Dalnoro.SharedConcepts.DalnoroDefinitions.ProductsEnumeration)ProductNumber;
            }
        }
    }
}
