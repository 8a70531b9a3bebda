/*
 * Bundles a knockout grid view model with one GroupModel, so a single page model carries both the
 * groups grid and one group's fields.
 */
using Support;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

namespace Dalnoro.Web.Models
{
    public class GroupsManagementModel
    {
        public MdsKnockoutGridViewModel GridViewModel { get; set; }

        public GroupModel Group { get; set; }
    }
}
