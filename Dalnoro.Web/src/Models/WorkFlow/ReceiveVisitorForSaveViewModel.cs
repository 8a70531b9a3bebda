/*
 * Defines two form models for visitor reception. The first posts a mobile request to save together
 * with an action number. The second carries a free-text search, a sort column and direction
 * (ascending by default), and a start and end date.
 */
using System;
using Dalnoro.SharedConcepts.DtoMobile;
using System.ComponentModel.DataAnnotations;

namespace Dalnoro.Web.Models.WorkFlow
{

    /// <MetaDataID>{f921fbeb-da8b-4ed9-8b01-55ff1b6b69d0}</MetaDataID>
    public class ReceiveVisitorForSaveViewModel
    {
        /// <summary>
        /// The data for save
        /// </summary>
        public DtoMobileRequest CurRequest { set; get; }
        /// <summary>
        /// An integer action code sent alongside CurRequest; nothing here limits its range, so any
        /// int binds.
        /// </summary>
        public int ActionNumber { set; get; }

    }
    /// <MetaDataID>{2a1aae45-0469-44f0-aa3c-bf27bc90b9b0}</MetaDataID>
    public class ReceiveVisitorSearchViewModel
    {
        /// <MetaDataID>{3eab3962-4225-45d6-a739-e793b4aad199}</MetaDataID>
        public string GSearch { get; set; }
        /// <MetaDataID>{f7bb35e0-ae56-4358-bb3a-9f132c43fde5}</MetaDataID>
        public string Sort { set; get; }
        /// <MetaDataID>{df09b18f-0138-4f7a-a05e-70febb8c03c3}</MetaDataID>
        public string SortType { set; get; } = "Asc";
        /// <MetaDataID>{26cce2d3-8924-4ec5-905c-14b7899ebcc9}</MetaDataID>
        public DateTime StartDate { get; set; }
        /// <MetaDataID>{08bc64c8-f3f8-46a4-8d82-46c0ed63befe}</MetaDataID>
        public DateTime EndDate { get; set; }
    }
}
