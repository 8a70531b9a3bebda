/*
 * Mirrors NewEmployeeTemplate's fields except BinaryData and CheckSum, carrying only the
 * identifiers, the index and the three short codes with their enum views.
 */
#region using ...

using Dalnoro.SharedConcepts.DalnoroDefinitions;

#endregion

namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewEmployeeTemplateSummary
    {
        #region Public Properties ....

        public int Id { get; set; }

        public long Emp_No { get; set; }

        public short EnrollType { get; set; }

        public short EnrollStandard { get; set; }

        public short TemplateIndex { get; set; }

        public short ProducerNo { get; set; }

        /// <summary>
        /// Each enum view is converted from its short code on every read, so changing the short
        /// changes the view.
        /// </summary>
        public EnrollStandardEnumeration EnrollStandardEnum => "".ToEnum<EnrollStandardEnumeration>(EnrollStandard);

        public EnrollTypeEnumeration EnrollTypeEnum => "".ToEnum<EnrollTypeEnumeration>(EnrollType);

        public ProducerEnumeration ProducerEnum => "".ToEnum<ProducerEnumeration>(ProducerNo);

        #endregion
    }
}
