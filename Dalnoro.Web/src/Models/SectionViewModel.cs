using Dalnoro.Common;
using System;
using System.Collections.Generic;

namespace Dalnoro.Web.Models
{
    /// <summary>
    /// مدل واحد
    /// </summary>
    [Serializable]
    public class SectionViewModel
    {

        /// <summary>
        /// This view model mirrors the unit fields but carries none of its validation attributes,
        /// so values bound here are not checked on the client.
        /// </summary>
        public int Sec_No { get; set; } 
        /// <summary>
        /// عنوان واحد
        /// </summary>
        public string Title { get; set; } 

        /// <summary>
        /// شماره داخلی واحد
        /// </summary>
        public  string LocalTel { get; set; } 
        /// <summary>
        /// کد واحد مافوق این واحد
        /// </summary>
        public int? TFather { get; set; } 



        public string ParentSectionTitle { get; set; }


        public int? ManagerEmp_No { get; set; } 

        public string ManagerFullName { get; set; } 


        public int BranchCode { get; set; } 

        public int RadehId { get; set; } 

        public bool IsNewForm { get; set; }

        /// <summary>
        /// Children are typed as the full unit model, not this view model, so a tree built from it
        /// holds validated models.
        /// </summary>
        [IgnoreMapping]
        public List<SectionModel> Childrens { get; set; }

        public int EmployeesCount { get; set; } 

    }
}
