/*
 * Declares validation rules as attributes on metadata classes for devices, device deactivation
 * times, handwork records and products; the classes hold no logic, and the rules take effect only
 * when something reads the attributes and runs the validators. Each attribute receives a bound
 * pair or an enum type, an OperationResultStatus code cast from an integer, the
 * DalnoroSharedResource type and a resource key for the message. Enum checks use the key
 * EnumIsNotDefined, while numeric and time checks use PropertyRangeIsNotValid. Every validated
 * property passes its own status code, so a failure can be traced back to one property.
 */
namespace Dalnoro.Data.Metadata
{
    /// <summary>
    /// Four properties are typed object and checked against enum types; Retry, TcpPort and ComPort
    /// are int and get numeric bounds instead.
    /// </summary>
    public class DeviceMetadata
    {
        [Dalnoro.Data.CustomValidation.EnumValidator(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.ConnectionTypeEnumeration),
            (Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus)11200, typeof(Dalnoro.SharedConcepts.DalnoroSharedResource),
            "EnumIsNotDefined")]
        public object ConnectionType { get; set; }

        /// <summary>
        /// Status numbers do not follow declaration order here: DeviceType uses 11202 and BaudRate
        /// 11201. Map a failure by its code, not by the property's position.
        /// </summary>
        [Dalnoro.Data.CustomValidation.EnumValidator(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.DeviceTypeEnumeration),
            (Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus)11202, typeof(Dalnoro.SharedConcepts.DalnoroSharedResource),
            "EnumIsNotDefined")]
        public object DeviceType { get; set; }

        [Dalnoro.Data.CustomValidation.EnumValidator(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.BaudRateEnumeration),
            (Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus)11201, typeof(Dalnoro.SharedConcepts.DalnoroSharedResource),
            "EnumIsNotDefined")]
        public object BaudRate { get; set; }

        /// <summary>
        /// Allowed values come from AutoCollectStatusEnumeration, and the status 11224 lies apart
        /// from the 11200 to 11209 run used by the other device rules.
        /// </summary>
        [Dalnoro.Data.CustomValidation.EnumValidator(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.AutoCollectStatusEnumeration),
            (Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus)11224, typeof(Dalnoro.SharedConcepts.DalnoroSharedResource),
            "EnumIsNotDefined")]
        public object IsAutoCollectActive { get; set; }

        [Dalnoro.Data.CustomValidation.NumberRangeValidator(0, 100,
            (Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus)11203, typeof(Dalnoro.SharedConcepts.DalnoroSharedResource),
            "PropertyRangeIsNotValid")]
        public int Retry { get; set; }

        /// <summary>
        /// The bounds 0 and 65535 span the full 16-bit TCP port range, while ComPort below is held
        /// to the much narrower 0 to 99.
        /// </summary>
        [Dalnoro.Data.CustomValidation.NumberRangeValidator(0, 65535,
            (Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus)11204, typeof(Dalnoro.SharedConcepts.DalnoroSharedResource),
            "PropertyRangeIsNotValid")]
        public int TcpPort { get; set; }

        [Dalnoro.Data.CustomValidation.NumberRangeValidator(0, 99,
            (Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus)11209, typeof(Dalnoro.SharedConcepts.DalnoroSharedResource),
            "PropertyRangeIsNotValid")]
        public int ComPort { get; set; }
    }

    /// <summary>
    /// Each time is validated on its own; nothing here compares StartTime with EndTime, so an end
    /// earlier than the start is not caught by these attributes.
    /// </summary>
    public class DeviceDeactiveTimeMetadata
    {
        /// <summary>
        /// StartTime and EndTime both go through the hour-minute validator with the bounds 1 and
        /// 2400, so both accept the same values and report a failure as hh:mm. The validator
        /// compares the whole number only, so a minute part of 60 or more within the bounds
        /// (1275, say) still passes for either time.
        /// </summary>
        [Dalnoro.Data.CustomValidation.HourMinuteDurationRangeValidator(1, 2400,
            (Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus)11218, typeof(Dalnoro.SharedConcepts.DalnoroSharedResource),
            "PropertyRangeIsNotValid")]
        public object StartTime { get; set; }

        /// <summary>
        /// EndTime reports 11219, one above StartTime's 11218, so the two range failures can be
        /// told apart.
        /// </summary>
        [Dalnoro.Data.CustomValidation.HourMinuteDurationRangeValidator(1, 2400,
            (Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus)11219, typeof(Dalnoro.SharedConcepts.DalnoroSharedResource),
            "PropertyRangeIsNotValid")]
        public object EndTime { get; set; }
    }

    /// <summary>
    /// Month is checked as a plain number from 1 to 12; every other property is a duration checked
    /// by HourMinuteDurationRangeValidator with lower bound 0 and one of two upper bounds.
    /// </summary>
    public class HandworkMetadata
    {
        /// <summary>
        /// Month uses status 16000 and Adi 16002; from Kasr_Abs onward the codes run from 16013 to
        /// 16024 in declaration order.
        /// </summary>
        [Dalnoro.Data.CustomValidation.NumberRangeValidator(1, 12,
            (Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus)16000, typeof(Dalnoro.SharedConcepts.DalnoroSharedResource),
            "PropertyRangeIsNotValid")]
        public object Month { get; set; }

        [Dalnoro.Data.CustomValidation.HourMinuteDurationRangeValidator(0, 22720,
            (Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus)16002,
            typeof(Dalnoro.SharedConcepts.DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Adi { get; set; }

        /// <summary>
        /// The four Kasr_ properties share the smaller upper bound 3600, while Adi and the S_,
        /// Nowbat, Shabkari, Ezafe1, Holiday_W and Ez_Janbaz properties share 22720. Each bound is
        /// written out literally, so changing one group's limit means editing every attribute in
        /// that group.
        /// </summary>
        [Dalnoro.Data.CustomValidation.HourMinuteDurationRangeValidator(0, 3600,
            (Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus)16013,
            typeof(Dalnoro.SharedConcepts.DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Kasr_Abs { get; set; }

        [Dalnoro.Data.CustomValidation.HourMinuteDurationRangeValidator(0, 3600,
            (Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus)16014,
            typeof(Dalnoro.SharedConcepts.DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Kasr_Bh { get; set; }

        [Dalnoro.Data.CustomValidation.HourMinuteDurationRangeValidator(0, 3600,
            (Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus)16015,
            typeof(Dalnoro.SharedConcepts.DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Kasr_Bim { get; set; }

        [Dalnoro.Data.CustomValidation.HourMinuteDurationRangeValidator(0, 3600,
            (Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus)16016,
            typeof(Dalnoro.SharedConcepts.DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Kasr_Esth { get; set; }

        [Dalnoro.Data.CustomValidation.HourMinuteDurationRangeValidator(0, 22720,
            (Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus)16017,
            typeof(Dalnoro.SharedConcepts.DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object S_Abs { get; set; }

        [Dalnoro.Data.CustomValidation.HourMinuteDurationRangeValidator(0, 22720,
            (Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus)16018,
            typeof(Dalnoro.SharedConcepts.DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object S_Bh { get; set; }

        [Dalnoro.Data.CustomValidation.HourMinuteDurationRangeValidator(0, 22720,
            (Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus)16019,
            typeof(Dalnoro.SharedConcepts.DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object S_Esth { get; set; }

        [Dalnoro.Data.CustomValidation.HourMinuteDurationRangeValidator(0, 22720,
            (Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus)16020,
            typeof(Dalnoro.SharedConcepts.DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Nowbat { get; set; }

        [Dalnoro.Data.CustomValidation.HourMinuteDurationRangeValidator(0, 22720,
            (Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus)16021,
            typeof(Dalnoro.SharedConcepts.DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Shabkari { get; set; }

        [Dalnoro.Data.CustomValidation.HourMinuteDurationRangeValidator(0, 22720,
            (Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus)16022,
            typeof(Dalnoro.SharedConcepts.DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Ezafe1 { get; set; }

        [Dalnoro.Data.CustomValidation.HourMinuteDurationRangeValidator(0, 22720,
            (Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus)16023,
            typeof(Dalnoro.SharedConcepts.DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Holiday_W { get; set; }

        /// <summary>
        /// Ez_Janbaz takes the last code of the run, 16024, and the same 22720 bound as the other
        /// long durations.
        /// </summary>
        [Dalnoro.Data.CustomValidation.HourMinuteDurationRangeValidator(0, 22720,
            (Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus)16024,
            typeof(Dalnoro.SharedConcepts.DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Ez_Janbaz { get; set; }
    }

    /// <summary>
    /// Only ProducerNo is validated, against ProducerEnumeration; its failure status 11100 sits
    /// apart from the 112xx codes used for devices.
    /// </summary>
    public class ProductMetadata
    {
        [Dalnoro.Data.CustomValidation.EnumValidator(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.ProducerEnumeration),
            (Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus)11100, typeof(Dalnoro.SharedConcepts.DalnoroSharedResource),
            "EnumIsNotDefined")]
        public object ProducerNo { get; set; }
    }
}
