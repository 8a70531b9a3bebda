using System;
using System.ComponentModel.DataAnnotations;
using Dalnoro.SharedConcepts.DalnoroDefinitions;


namespace Dalnoro.Data
{
    /// <summary>
    /// DayInf
    /// </summary>
    public class Sample : EntityBaseType
    {
        /// <summary>
        /// Name of the database table this entity maps to; the class name and the table name are
        /// the same here.
        /// </summary>
        public const string TableName = "Sample";

        #region Constructor Method

        /// <summary>
        /// Does nothing. All 28 shift slots, Sh1 to Sh28, start as null, and null marks an unused
        /// slot. Code, SampleType and Title start at 0, 0 and null.
        /// </summary>
        public Sample()
        {
        }

        #endregion

        #region Properties


        /// <summary>
        /// Code
        /// </summary>
        public int Code { get; set; }

        /// <summary>
        /// Title
        /// </summary>
        public string Title { get; set; }


        /// <summary>
        /// DayType
        /// </summary>
        public Int16 SampleType { get; set; }

        /// <summary>
        /// Sh1
        /// </summary>
        public Int16? Sh1 { get; set; }

        /// <summary>
        /// Sh2
        /// </summary>
        public Int16? Sh2 { get; set; }

        /// <summary>
        /// Sh3
        /// </summary>
        public Int16? Sh3 { get; set; }

        /// <summary>
        /// Sh4
        /// </summary>
        public Int16? Sh4 { get; set; }

        /// <summary>
        /// Sh5
        /// </summary>
        public Int16? Sh5 { get; set; }

        /// <summary>
        /// Sh6
        /// </summary>
        public Int16? Sh6 { get; set; }

        /// <summary>
        /// Sh7
        /// </summary>
        public Int16? Sh7 { get; set; }

        /// <summary>
        /// Sh8
        /// </summary>
        public Int16? Sh8 { get; set; }

        /// <summary>
        /// Sh9
        /// </summary>
        public Int16? Sh9 { get; set; }

        /// <summary>
        /// Sh10
        /// </summary>
        public Int16? Sh10 { get; set; }

        /// <summary>
        /// Sh11
        /// </summary>
        public Int16? Sh11 { get; set; }

        /// <summary>
        /// Sh12
        /// </summary>
        public Int16? Sh12 { get; set; }

        /// <summary>
        /// Sh13
        /// </summary>
        public Int16? Sh13 { get; set; }

        /// <summary>
        /// Sh14
        /// </summary>
        public Int16? Sh14 { get; set; }

        /// <summary>
        /// Sh15
        /// </summary>
        public Int16? Sh15 { get; set; }

        /// <summary>
        /// Sh16
        /// </summary>
        public Int16? Sh16 { get; set; }

        /// <summary>
        /// Sh17
        /// </summary>
        public Int16? Sh17 { get; set; }

        /// <summary>
        /// Sh18
        /// </summary>
        public Int16? Sh18 { get; set; }

        /// <summary>
        /// Sh19
        /// </summary>
        public Int16? Sh19 { get; set; }

        /// <summary>
        /// Sh20
        /// </summary>
        public Int16? Sh20 { get; set; }

        /// <summary>
        /// Sh21
        /// </summary>
        public Int16? Sh21 { get; set; }

        /// <summary>
        /// Sh22
        /// </summary>
        public Int16? Sh22 { get; set; }

        /// <summary>
        /// Sh23
        /// </summary>
        public Int16? Sh23 { get; set; }

        /// <summary>
        /// Sh24
        /// </summary>
        public Int16? Sh24 { get; set; }

        /// <summary>
        /// Sh25
        /// </summary>
        public Int16? Sh25 { get; set; }

        /// <summary>
        /// Sh26
        /// </summary>
        public Int16? Sh26 { get; set; }

        /// <summary>
        /// Sh27
        /// </summary>
        public Int16? Sh27 { get; set; }

        /// <summary>
        /// Sh28
        /// </summary>
        public Int16? Sh28 { get; set; }

        /// <summary>
        /// Read-only view of SampleType as SampleTypeEnumeration. The cast does no range check, so
        /// a stored value with no matching member comes back as a bare number rather than failing.
        /// It has no setter, so writes must go through SampleType.
        /// </summary>
        public SampleTypeEnumeration DayTypeEnum { get { return (SampleTypeEnumeration)SampleType; } }

        #endregion
    }
}
