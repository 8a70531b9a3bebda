/*
 * Describes one device as a serializable data contract: connection settings (IP and TCP port or
 * COM port and baud rate), retry and timeout values, option flags, short-valued K, F and key
 * fields, card values, and the related gate and product. It holds no logic or validation, so any
 * value a caller sets is serialized as given.
 */
namespace Dalnoro.SharedConcepts.Dto {
   using System.Runtime.Serialization;

   /// <summary>
   /// Only members marked DataMember are serialized, so a new property without that attribute is
   /// silently left out of the payload.
   /// </summary>
   [DataContract]
   public class DtoDevice : DtoBase {
      #region Properties

      /// <summary>
      /// No DataMember Name or Order is given, so each element takes its property's name and order
      /// falls back to the default (base members first, then alphabetical); renaming a property
      /// changes the wire format.
      /// </summary>
      [DataMember]
      public int      DeviceNumber    { get; set; }
      [DataMember]
      public string   Title           { get; set; }
      [DataMember]
      public int      GateId          { get; set; }
      [DataMember]
      public int      ProductNumber   { get; set; }
      [DataMember]
      public string   DevicePassword  { get; set; }
      [DataMember]
      public short    ConnectionType  { get; set; }
      [DataMember]
      public string   DeviceIp        { get; set; }
      /// <summary>
      /// Nullable, so "no port" is distinct from 0, unlike the other integer fields, which read 0
      /// when never set.
      /// </summary>
      [DataMember]
      public int?     TcpPort         { get; set; }
      [DataMember]
      public bool     BaudAdjust      { get; set; }
      [DataMember]
      public int      BaudRate        { get; set; }
      [DataMember]
      public short    ComPort         { get; set; }
      [DataMember]
      public int      BlockLen        { get; set; }
      [DataMember]
      public short    DeviceType      { get; set; }
      [DataMember]
      public int      Retry           { get; set; }
      [DataMember]
      public int      TimeOut         { get; set; }
      [DataMember]
      public bool     BeepInTest      { get; set; }
      [DataMember]
      public bool     ClearData       { get; set; }
      [DataMember]
      public bool     AppendIOs       { get; set; }
      [DataMember]
      public bool     TextFormat      { get; set; }
      [DataMember]
      public bool     SaveInStructEnabled { get; set; }
      [DataMember]
      public string   CoolDiskFileName    { get; set; }
      [DataMember]
      public string   ModemId             { get; set; }
      [DataMember]
      public short    IsAutoCollectActive { get; set; }
      [DataMember]
      public short    K0          { get; set; }
      [DataMember]
      public short    K1          { get; set; }
      [DataMember]
      public short    K2          { get; set; }
      [DataMember]
      public short    K3          { get; set; }
      [DataMember]
      public short    K4          { get; set; }
      [DataMember]
      public short    K5          { get; set; }
      [DataMember]
      public short    K6          { get; set; }
      [DataMember]
      public short    K7          { get; set; }
      [DataMember]
      public short    K8          { get; set; }
      [DataMember]
      public short    K9          { get; set; }
      [DataMember]
      public short    F1          { get; set; }
      [DataMember]
      public short    F2          { get; set; }
      [DataMember]
      public short    F3          { get; set; }
      [DataMember]
      public short    F4          { get; set; }
      [DataMember]
      public short    Planning    { get; set; }
      [DataMember]
      public short    Up          { get; set; }
      [DataMember]
      public short    Down        { get; set; }
      [DataMember]
      public int    Mor_Card          { get; set; }
      [DataMember]
      public int    Mam_Card          { get; set; }
      [DataMember]
      public int    ServiceDelay_Card { get; set; }
      /// <summary>
      /// Reference-typed members may be null; by default the serializer still writes them as nil
      /// elements.
      /// </summary>
      [DataMember]
      public DtoGate   Gate { get; set; }
      [DataMember]
      public DtoProduct   Product { get; set; }

      #endregion   // Properties
   }
}
