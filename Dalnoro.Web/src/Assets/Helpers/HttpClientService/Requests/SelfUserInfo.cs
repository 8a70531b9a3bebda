/*
 * Describes a request for a DtoSelfUser built from a username and three flags, sent with no body.
 * WebRequest.MakeRequestAsync appends the pairs from QueryString to the action name and posts it.
 */
using System.Collections.Generic;
using System.Net.Http;
using Dalnoro.SharedConcepts.SelfDto;

namespace Dalnoro.Web.Assets.Helpers.HttpClientService.Requests;

public class SelfUserInfo : RequestBase<DtoSelfUser>
{

    /// <summary>
    /// Properties stay at their defaults (UserName null, flags false), so QueryString then yields
    /// only the three flags, each as "False".
    /// </summary>
    public SelfUserInfo(string methodName) : base(methodName)
    {
    }

    /// <summary>
    /// The action name is fixed to GetUserWithUsername.
    /// </summary>
    public SelfUserInfo(string username, bool getUserFucntions, bool getUserEmployees, bool getUserSection) : base("GetUserWithUsername")
    {
        this.UserName = username;
        this.GetUserFucntions = getUserFucntions;
        this.GetUserEmployees = getUserEmployees;
        this.GetUserSection = getUserSection;
    }

    public string UserName { get; set; }
    public bool GetUserFucntions { get; set; }
    public bool GetUserEmployees { get; set; }
    public bool GetUserSection { get; set; }
    /// <summary>
    /// Returning null makes WebRequest leave Content unset, so the POST has no body.
    /// </summary>
    public override HttpContent CreateHttpContent() => null;

    public override Dictionary<string, string> QueryString()
    {
        var query = new Dictionary<string, string>();
        // A null or empty username is omitted rather than sent empty.
        if (!string.IsNullOrEmpty(this.UserName))
            query.Add("username", UserName);

        // bool.ToString() gives "True"/"False". All three flags are always sent, even when false.
        query.Add("GetUserFucntions", this.GetUserFucntions.ToString());
        query.Add("GetUserEmployees", this.GetUserEmployees.ToString());
        query.Add("GetUserSection", this.GetUserSection.ToString());

        return query;
    }
}
