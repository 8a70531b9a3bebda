/*
 * Pairs a service form model with a grid view model for one page.
 */
using System.Runtime.CompilerServices;

namespace Dalnoro.Web.Models
{
    public class ServiceManagementModel
    {
        public ServiceModel Service { get; set; }
        public MdsKnockoutGridViewModel GridViewModel { get; set; }
    }
}
