/*
 * Declares two plain data holders, one pairing a nullable final-approval flag with a count and one
 * pairing an action id with a print-access value, beside an empty part of the request business
 * object.
 */
using Dapper;
using Dalnoro.Common;
using Dalnoro.Framework.BusinessBase.Shared.BusinessObject;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.WorkflowDto;
using MD.PersianDateTime;
using System.Runtime;
using System.Security.Cryptography;
using Dalnoro.SharedConcepts;
using System.Data.SqlClient;

namespace Dalnoro.Framework.BusinessBase.Workflow.BusinessObject
{
    public partial class RequestBusinessObject : SharedBaseBusinessObject
    {
    }

    public class DtoRequestExist
    {
        public bool? IsFinalApproved { get; set; }
        public int Count { get; set; }
    }

    public class DtoAccess
    {
        public int ActionId { get; set; }
        public short PrintAccess { get; set; }
    }
}
