/*
 * Holds stored image data for one employee, keyed by Emp_No, with navigation links to the Employee
 * and ViewEmployee entities. Two static lists name which image properties belong to other-system
 * use and which to workflow use. Their strings must match the property names declared here.
 */
namespace Dalnoro.Data
{
    /// <summary>
    /// داده های استاندارد غیر سیستمی کارکنان شامل عکس و ...
    /// و قابل توسعه در آینده
    /// </summary>
    public class EmployeeExtendedInfo : EntityBaseType
    {
        public const string TableName = "EmployeeExtendedInfo";

        #region Properties
        public int Emp_No { get; set; }
        public byte[] Img { get; set; }
        public byte[] WF_SignatureImg { get; set; }
        public byte[] ThumbnailImg { get; set; }

        #endregion


        #region Static Members
        /// <summary>
        /// Builds a new array on every read, so a caller that changes the returned array does not
        /// affect later reads. It names two properties.
        /// </summary>
        public static string[] OtherSystemRelatedFieldName
        {
            get
            {
                string[] result = {
                                         "Img",
                                         "ThumbnailImg",
                                     };

                return result;
            }
        }

        /// <summary>
        /// Repeats the list above and adds WF_SignatureImg, so it is a superset of it. Renaming a
        /// property requires updating its matching string here.
        /// </summary>
        public static string[] WorkFlowRelatedFieldName
        {
            get
            {
                string[] result = {
                                         "Img",
                                         "ThumbnailImg",
                                         "WF_SignatureImg",
                                     };

                return result;
            }
        } 
        #endregion

        #region Navigation Properties

        public virtual ViewEmployee ViewEmployee { get; set; }
        public virtual Employee Employee { get; set; }

        #endregion
    }
}
