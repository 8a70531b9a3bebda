/*
 * Holds the dependencies of a partial controller derived from BaseController: the constructor
 * takes an AutoMapper mapper, a workflow service and a section service and stores each in a
 * read-only field, doing nothing else.
 */
using AutoMapper;
using Dalnoro.Web.Assets;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Models;
using Newtonsoft.Json;
using UAParser;

namespace Dalnoro.Web.Controllers
{
    public partial class WardenControlController : BaseController
    {
        private readonly IMapper mapper;
        private readonly WorkflowWCFService workflowService;
        private readonly SectionService sectionService;

        public WardenControlController(IMapper mapper, WorkflowWCFService workflowWCFService, SectionService sectionService)
        {
            this.mapper = mapper;
            workflowService = workflowWCFService;
            this.sectionService = sectionService;
        }
    }
}
