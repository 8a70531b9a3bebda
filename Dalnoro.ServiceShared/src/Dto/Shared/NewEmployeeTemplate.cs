/*
 * Holds an employee's template binary data with a checksum, an index and three short codes, and
 * exposes each code as an enum view.
 */
#region using ...

using Dalnoro.SharedConcepts.DalnoroDefinitions;

#endregion

namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewEmployeeTemplate
    {
        #region Public Properties ....

        public int Id { get; set; }

        public long Emp_No { get; set; }

        public byte[] BinaryData { get; set; }

        public short EnrollType { get; set; }

        public int CheckSum { get; set; }

        public short EnrollStandard { get; set; }

        public short TemplateIndex { get; set; }

        public short ProducerNo { get; set; }

        /// <summary>
        /// The three enum views convert the stored shorts through ToEnum on every read and keep no
        /// state of their own.
        /// </summary>
        public EnrollStandardEnumeration EnrollStandardEnum => "".ToEnum<EnrollStandardEnumeration>(EnrollStandard);

        public EnrollTypeEnumeration EnrollTypeEnum => "".ToEnum<EnrollTypeEnumeration>(EnrollType);

        public ProducerEnumeration ProducerEnum => "".ToEnum<ProducerEnumeration>(ProducerNo);

        #endregion
    }
}
