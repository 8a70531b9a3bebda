/*
 * Carries a lighter product record than NewProduct, without the images, ProductType or HasU,
 * keeping the number, brand, title, producer, enroll standard and three capability flags.
 */
#region using

using Dalnoro.SharedConcepts.DalnoroDefinitions;

#endregion

namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewProductSummaryInformation
    {
        #region Public Properties ....

        public int ProductNumber { get; set; }

        public string BrandName { get; set; }

        public string Title { get; set; }

        public short ProducerNo { get; set; }

        public bool HasFingerPrint { get; set; }

        public bool HasFace { get; set; }

        public bool HasRfReader { get; set; }

        public short EnrollStandard { get; set; }

        /// <summary>
        /// Both enum views are derived from the short codes on each read rather than stored.
        /// </summary>
        public ProducerEnumeration ProducerEnum => "".ToEnum<ProducerEnumeration>(ProducerNo);

        public EnrollStandardEnumeration EnrollStandardEnum => "".ToEnum<EnrollStandardEnumeration>(EnrollStandard);

        #endregion
    }
}
