/*
 * Describes a call to the IsEmployeePreSale action, which is read as a bool; it sends no body and
 * passes the employee number in the query string.
 */
using System.Collections.Generic;
using System.Net.Http;

namespace Dalnoro.Web.Assets.Helpers.HttpClientService.Requests;
    
public class GetAccessPreSale : RequestBase<bool>
{
    public GetAccessPreSale(string EmpNo) : base("IsEmployeePreSale")
    {
        this.EmpNo = EmpNo;
    }

    public string EmpNo { get; set; }
        
    public override HttpContent CreateHttpContent() => null;

    public override Dictionary<string, string> QueryString()
    {
        var query = new Dictionary<string, string>();
        // With a null or empty number the query is empty, so the action gets no parameters.
        if (!string.IsNullOrEmpty(EmpNo))
        {
            query.Add("employeenumber", EmpNo);
        }
            
        return query;
    }
}
