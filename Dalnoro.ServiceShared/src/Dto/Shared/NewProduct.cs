/*
 * Describes a product by its number, brand, title, type, producer and enroll-standard codes, with
 * full and thumbnail images as raw bytes and four capability flags.
 */
#region using ...

using Dalnoro.SharedConcepts.DalnoroDefinitions;

#endregion

namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewProduct
    {
        #region Public Properties ....

        public int ProductNumber { get; set; }

        public string BrandName { get; set; }

        public string Title { get; set; }

        public short ProductType { get; set; }

        public short ProducerNo { get; set; }

        public short EnrollStandard { get; set; }

        public byte[] Image { get; set; }

        public byte[] ThumbnailImage { get; set; }

        public bool HasFingerPrint { get; set; }

        public bool HasFace { get; set; }

        public bool HasRfReader { get; set; }

        public bool HasU { get; set; }

        /// <summary>
        /// ProducerEnum and EnrollStandardEnum are recomputed from ProducerNo and EnrollStandard on
        /// each read; ProductType has no enum view here.
        /// </summary>
        public ProducerEnumeration ProducerEnum => "".ToEnum<ProducerEnumeration>(ProducerNo);

        public EnrollStandardEnumeration EnrollStandardEnum => "".ToEnum<EnrollStandardEnumeration>(EnrollStandard);

        #endregion
    }
}
