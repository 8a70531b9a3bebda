using System;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    /// <summary>Marks a parameter model of the API and gives its description.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class RegisterApiParameterModelAttribute : Attribute
    {
        public RegisterApiParameterModelAttribute(string description)
        {
            Description = description;
        }

        public string Description { get; }
    }

    /// <summary>Describes one parameter of an API parameter model; ConvertToJson sends it as JSON.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ReportApiParameterAttribute : Attribute
    {
        public ReportApiParameterAttribute(string description)
        {
            Description = description;
        }

        public string Description { get; }

        public bool ConvertToJson { get; set; }
    }
}
