/*
 * Flat record describing a product: an int ProductNumber, BrandName and Title strings, a short
 * ProducerNo, four feature flags and a short EnrollStandard. Every member is a plain field-backed
 * property with no validation, so every value comes straight from whoever fills the object.
 */
namespace Dalnoro.Business.Dalnoro.Dto
{
    public class ProductSummaryInformation
    {
        public ProductSummaryInformation()
        {

        }
        private int _productNumber;
        private string _brandName;
        private string _title;
        /// <summary>
        /// ProducerNo and EnrollStandard are short, so a caller holding an int must cast it, and
        /// values outside -32768 to 32767 will not fit.
        /// </summary>
        private short _producerNo;
        /// <summary>
        /// HasFingerPrint, HasFace, HasRfReader and RCS all start false, so an object that was
        /// never filled reports none of these features.
        /// </summary>
        private bool _hasFingerPrint;
        private bool _hasFace;
        private bool _hasRfReader;
        private bool _rCs;
        private short _enrollStandard;

        public int ProductNumber
        {
            get { return _productNumber; }
            set { _productNumber = value; }
        }

        public string BrandName
        {
            get { return _brandName; }
            set { _brandName = value; }
        }

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public short ProducerNo
        {
            get { return _producerNo; }
            set { _producerNo = value; }
        }

        public bool HasFingerPrint
        {
            get { return _hasFingerPrint; }
            set { _hasFingerPrint = value; }
        }

        public bool HasFace
        {
            get { return _hasFace; }
            set { _hasFace = value; }
        }

        public bool HasRfReader
        {
            get { return _hasRfReader; }
            set { _hasRfReader = value; }
        }
        
        public bool RCS
        {
            get { return _rCs; }
            set { _rCs = value; }
        }
    
        public short EnrollStandard
        {
            get { return _enrollStandard; }
            set { _enrollStandard = value; }
        }
    }
}
