/*
 * Serializable holders for filter selections. Each pairs a list of chosen integer ids with a
 * filtering string, and the attribute lets the binary serializer store them.
 */
using System.Collections.Generic;
using System;
namespace Dalnoro.Web.Models
{
    [Serializable()]
    public class SelectedActionsModel
    {
        /// <summary>
        /// The list stays null until it is assigned, because no default list is created.
        /// </summary>
        public List<int> SelectedActions { get; set; }
        public string ActionsFilteringString { get; set; }
    }
    [Serializable()]
    public class SelectedEzReasonsModel
    {
        public List<int> SelectedEzReasons { get; set; }
        public string EzReasonsFilteringString { get; set; }
    } 
    [Serializable()]
    public class SelectedEmpTypesModel
    {
        public List<int> SelectedEmpTypes { get; set; }
        public string EmpTypeFilteringString { get; set; }
    }
    [Serializable()]
    public class SelectedGroupsModel
    {
        public List<int> SelectedGrpNo { get; set; }
        public string GroupFilteringString { get; set; }
    }


}
