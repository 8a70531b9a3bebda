/*
 * Describes a device product model: its number, brand, title, type, producer and
 * enrolment-standard codes, two images, a set of capability flags, and the list of Device entities
 * of that model. A MetadataType attribute points data-annotation consumers at ProductMetadata for
 * this class's rules, while the properties themselves only store and return values. The producer
 * and enrolment-standard codes are kept as shorts and exposed as enums through read-only casting
 * properties.
 */
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;
namespace Dalnoro.Data
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Metadata;
    using Dalnoro.SharedConcepts;

    /// <summary>
    /// MetadataType links this class to ProductMetadata, so frameworks that read the attribute
    /// apply the annotations declared there to Product's properties without attributes on this
    /// class itself.
    /// </summary>
    [MetadataType(typeof(ProductMetadata))]
    public class Product : EntityBaseType
    {
        // Field
        private int _productNumber;

        private string _brandName;

        private string _title;

        private short _productType;

        private short _producerNo;

        private short _enrollStandard;

        /// <summary>
        /// The image arrays are returned and stored by reference, so a caller that edits the
        /// returned bytes changes the entity's data directly.
        /// </summary>
        private byte[] _image;

        /// <summary>
        /// Nothing derives the thumbnail from Image or keeps the two in step, so each must be set
        /// separately.
        /// </summary>
        private byte[] _thumbnailImage;

        private bool _hasFingerPrint;

        private bool _hasFace;

        private bool _hasRfReader;

        private bool _hasU;

        private bool _rcs;

        private bool _ipt;

        private List<Device> _devices;
        /// <summary>
        /// Unlike the singular class name, this constant holds the plural table name Products.
        /// </summary>
        public const string TableName = "Products";

        // Method 
        public Product()
        {
            // Devices starts as an empty list so that Add works on a new Product, although the
            // setter still allows null to be assigned.
            Devices = new List<Device>();
        }

        // Property

        public int ProductNumber
        {
            get
            {
                return _productNumber;
            }
            set
            {
                _productNumber = value;
            }
        }

        public string BrandName
        {
            get
            {
                return _brandName;
            }
            set
            {
                _brandName = value;
            }
        }

        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
            }
        }

        public short ProductType
        {
            get
            {
                return _productType;
            }
            set
            {
                _productType = value;
            }
        }

        public short ProducerNo
        {
            get
            {
                return _producerNo;
            }
            set
            {
                _producerNo = value;
            }
        }

        public short EnrollStandard
        {
            get
            {
                return _enrollStandard;
            }
            set
            {
                _enrollStandard = value;
            }
        }

        public byte[] Image
        {
            get
            {
                return _image;
            }
            set
            {
                _image = value;
            }
        }

        public byte[] ThumbnailImage
        {
            get
            {
                return _thumbnailImage;
            }
            set
            {
                _thumbnailImage = value;
            }
        }

        public bool HasFingerPrint
        {
            get
            {
                return _hasFingerPrint;
            }
            set
            {
                _hasFingerPrint = value;
            }
        }

        public bool HasFace
        {
            get
            {
                return _hasFace;
            }
            set
            {
                _hasFace = value;
            }
        }

        public bool HasRfReader
        {
            get
            {
                return _hasRfReader;
            }
            set
            {
                _hasRfReader = value;
            }
        }

        public bool HasU
        {
            get
            {
                return _hasU;
            }
            set
            {
                _hasU = value;
            }
        }

        public bool RCS
        {
            get
            {
                return _rcs;
            }
            set
            {
                _rcs = value;
            }
        }

        public bool IPT
        {
            get
            {
                return _ipt;
            }
            set
            {
                _ipt = value;
            }
        }

        public virtual List<Device> Devices
        {
            get
            {
                return _devices;
            }
            set
            {
                _devices = value;
            }
        }

        /// <summary>
        /// Unchecked cast of ProducerNo: a code outside the enum's members gives an unnamed enum
        /// value, not an exception.
        /// </summary>
        public DalnoroDefinitions.ProducerEnumeration ProducerEnum
        {
            get
            {
                return (DalnoroDefinitions.ProducerEnumeration)ProducerNo;
            }
        }
        
        /// <summary>
        /// Computed on every read from EnrollStandard with the same unchecked cast, so it never
        /// goes stale after EnrollStandard is changed.
        /// </summary>
        public DalnoroDefinitions.EnrollStandardEnumeration EnrollStandardEnum
        {
            get
            {
                return (DalnoroDefinitions.EnrollStandardEnumeration)EnrollStandard;
            }
        }
    }
}
