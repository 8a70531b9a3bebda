using System;
using WorkFlows.Model;

namespace Dalnoro.SharedConcepts.DtoMobile
{
    /// <summary>
    /// One attendance log entry as sent to the mobile client; RequestCardNo stays null when no
    /// request card applies.
    /// </summary>
    public class DtoMobileDataFile : BaseCls
    {
        public DtoMobileDataFile()
        { 
        
        }



        /// <summary>
        /// شماره ردیف می باشد
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// زمان می باشد
        /// </summary>
        public int Time { get; set; }
        /// <summary>
        /// Raw status code of the entry; its values are not defined in this type.
        /// </summary>
        public short Status { get; set; }
        /// <summary>
        /// سیستمی می باشد
        /// </summary>
        public bool Modify { get; set; }
        /// <summary>
        /// شماره دعوت در موبایل استفاده می شود
        /// </summary>
        public Nullable<short> RequestCardNo { get; set; }
    }

    /// <summary>
    /// Pairs a full attendance data file record with the mobile request tied to it; either side may
    /// be null.
    /// </summary>
    public class DtoMobileDataFileAndRequest : BaseCls
    {
        public DtoMobileDataFileAndRequest()
        { }

        public Dalnoro.SharedConcepts.Dto.DtoDataFile DtoDataFile { get; set; }
        public DtoMobileRequest DtoMobileRequest { get; set; }
    }
}
