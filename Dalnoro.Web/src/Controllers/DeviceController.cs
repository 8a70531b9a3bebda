/*
 * Holds the mapper and the service clients that the controller's actions call, each supplied
 * through the constructor and kept in readonly fields, alongside three fixed lists of integer
 * codes. The without-fingerprint page uses deviceService to count devices whose ProductNumber
 * matches MessageCodesTertiary.
 */
using AutoMapper;
using Dalnoro.ServiceProxy;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dalnoro.Web.Controllers
{
    public partial class DeviceController : BaseController
    {
        private readonly IMapper mapper;
        private readonly DeviceService deviceService;
        private readonly ProductService productService;
        private readonly EmployeeService employeeService;
        private readonly ParamFileService paramFileService;
        private readonly MonitoringService monitoringService;
        /// <summary>
        /// Each argument is stored unchanged, and nothing here checks for null.
        /// </summary>
        public DeviceController(DeviceService deviceService, EmployeeService employeeService, IMapper mapper, ProductService productService, ParamFileService paramFileService, MonitoringService monitoringService)
        {
            this.monitoringService = monitoringService;
            this.deviceService = deviceService;
            this.employeeService = employeeService;
            this.mapper = mapper;
            this.productService = productService;
            this.paramFileService = paramFileService;
        }

        private static readonly List<int> MessageCodesPrimary = new List<int>
        {
            1814,
            1815,
            1816,
            1817,
            1818
        };
        private static readonly List<int> MessageCodesSecondary = new List<int>
        {
            1819,
            1820,
            1821,
            1822
        };

        /// <summary>
        /// WithoutFingerPrintManagementAsync passes this list as the ProductNumber filter for its
        /// device count, so editing its entries changes whether that page reports any devices.
        /// </summary>
        private static readonly List<int> MessageCodesTertiary = new List<int>
        {
            1823,
            1824,
            1825,
            1826,
            1827
        };
    }
}
