using System.Collections.Generic;
using System.Net.Http;

namespace Dalnoro.Web.Assets.Helpers.HttpClientService;

/// <summary>
/// One call of the back end's HTTP API whose JSON answer is a T: the action name, and the query
/// string and body each request builds (null for none). WebRequest sends it.
/// </summary>
public abstract class RequestBase<T>
{
    protected RequestBase(string actionName)
    {
        ActionName = actionName;
    }

    public string ActionName { get; set; }

    /// <summary>The application this site signs in as, sent by the token request.</summary>
    public string AppId { get; set; }

    public abstract HttpContent CreateHttpContent();

    public abstract Dictionary<string, string> QueryString();
}
