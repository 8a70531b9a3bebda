/*
 * Describes a token request to the GetToken action: the credentials and ApplicationId go in a JSON
 * body rather than the query string.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;

namespace Dalnoro.Web.Assets.Helpers.HttpClientService.Requests;

public class GetToken : RequestBase<string>
{

    /// <summary>
    /// Builds a request with the given action name but no credentials, so its body carries only
    /// ApplicationId.
    /// </summary>
    public GetToken(string methodName) : base(methodName)
    {
    }

    public GetToken(string Username, string _securityKey) : base("GetToken")
    {
        this.username = Username;
        this.securityKey = _securityKey;
    }
        
    public string username {get; set;}
        
    public string securityKey {get; set;}

    public override HttpContent CreateHttpContent()
    {
        var query = new Dictionary<string, string>();
        if (!string.IsNullOrEmpty(this.username))
        {
            query.Add("username", username);
        }
        
        if (!string.IsNullOrEmpty(this.securityKey))
        {
            query.Add("securityKey", securityKey);
        }
        // ApplicationId is added even when both credentials are missing; with username "a" and no
        // key, the body is {"username":"a","ApplicationId":…}.
        query.Add("ApplicationId", AppId);
        string jsonValue = JsonConvert.SerializeObject(query);
        return new StringContent(jsonValue, Encoding.UTF8, "application/json");
    }

    public override Dictionary<string, string> QueryString() => null;
}
