using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Dalnoro.SharedConcepts.DtoMobile;
using Support;

namespace Dalnoro.Web.Models.WorkFlow
{
    /// <MetaDataID>{2ceb7a2f-c1ff-4148-8aef-9c376237170f}</MetaDataID>
    public class ReceiveVisitorViewModel
    {
        /// <MetaDataID>{06fe2fe9-9f30-4690-bfcd-4613515f74c3}</MetaDataID>
        [ColumnName("FullName")]
        public string NameFamily { get; set; }
        /// <MetaDataID>{6d773729-6434-4465-aded-8c3c88017194}</MetaDataID>
        [ColumnName("NationalId")]
        public string NationalCode { get; set; }
        /// <MetaDataID>{7ec6af60-4878-4fde-8e00-39e96506016f}</MetaDataID>
        [ColumnName("MobileNumber")]
        public string PhoneNO { get; set; }
        /// <MetaDataID>{c08c5dbc-13c1-499f-8a2b-3d43d7a7024c}</MetaDataID>
        [ColumnName("ArrivalTime")]
        public DateTime TradodTime { get; set; }
        /// <MetaDataID>{1777b7b4-dd3e-4e9b-bd66-4a1c7369c282}</MetaDataID>
        [ColumnName("DateOfApplication")]
        public DateTime TradodDate { get; set; }
        /// <MetaDataID>{e0e419de-5154-4366-b3a3-237e5458a782}</MetaDataID>
        [ColumnName("Period")]
        public int VisitDurtion { get; set; }
        /// <MetaDataID>{3a394ca1-3034-4d26-a703-81d085b5136b}</MetaDataID>
        [ColumnName("CountHamrah")]
        public int AttendantsCount { get; set; }
        /// <MetaDataID>{0fc8f8f5-7eac-4810-8073-ebab4767efe0}</MetaDataID>
        [ColumnName("Plaque")]
        public string VehicleNO { get; set; }
        /// <MetaDataID>{b9b474d9-c72c-4016-8b94-d4e021ccc0c5}</MetaDataID>
        [ColumnName("DescriptionAndEquipment")]
        public string Description { get; set; }
        /// <MetaDataID>{14d40241-f9a8-4e0f-b7f4-f4f42fdc0520}</MetaDataID>
        [ColumnName("VisitCard")]
        public string VisitCardNo { get; set; }
        /// <MetaDataID>{beecb876-14fd-4b77-88cc-ca1514563936}</MetaDataID>
        [ColumnName("HostInfo")]
        public long? HostEmpNO { get; set; }

        /// <MetaDataID>{c57c5956-4f1d-4a8c-9e1a-8ecdb0534d8c}</MetaDataID>
        [ColumnName("VisitCard")]
        public int VisitCard { get; set; }
        /// <MetaDataID>{aaaf5948-35d4-4c09-add5-f98632e08fd1}</MetaDataID>
        public string HostName { get; set; }
        /// <MetaDataID>{c2c9bfeb-fde2-46b8-a0c1-37dc85bf9b34}</MetaDataID>
        public List<DtoMobileRequest> Requests { get; set; }
        /// <MetaDataID>{51816adf-6132-40e0-9b82-d7dfeb2af34c}</MetaDataID>
        public DtoMobileRequest CurRequest { get; set; }
    }

}
