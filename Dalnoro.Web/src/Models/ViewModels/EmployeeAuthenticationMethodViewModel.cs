/*
 * Bundles the data for an employee-device page: a knockout grid model, number and title lookups
 * for groups and sections, posted device rows and a JSON string of changes. Each member is a plain
 * field-backed property with no default value, so each one stays null until a caller assigns it.
 */
using Dalnoro.SharedConcepts.Dto;
using System.Collections.Generic;

namespace Dalnoro.Web.Models.ViewModels
{
    public class EmployeeAuthenticationMethodViewModel
    {
        #region Props
        private MdsKnockoutGridViewModel _gridViewModel;

        public MdsKnockoutGridViewModel GridViewModel
        {
            get { return _gridViewModel; }
            set { _gridViewModel = value; }
        }

        /// <summary>
        /// Group keys are short while section keys below are int, so a lookup list built for one
        /// cannot be assigned to the other.
        /// </summary>
        private List<KeyValuePair<short, string>> _groups;

        public List<KeyValuePair<short, string>> AllGroupsNumberTitle
        {
            get { return _groups; }
            set { _groups = value; }
        }

        private List<KeyValuePair<int, string>> _sections;

        public List<KeyValuePair<int, string>> AllSectionsNumberTitle
        {
            get { return _sections; }
            set { _sections = value; }
        }
        private List<PostDataModel<DtoEmployeeDevice>> _postDataModels;

        public List<PostDataModel<DtoEmployeeDevice>> postDataModels
        {
            get { return _postDataModels; }
            set { _postDataModels = value; }
        }
        private string _chengedDataInJsonFormat;

        public string ChengedDataInJsonFormat
        {
            get { return _chengedDataInJsonFormat; }
            set { _chengedDataInJsonFormat = value; }
        }
        #endregion
    }
}
