// Stand-in for the Swagger document annotations of Swashbuckle for Web API 2 (not served here),
// written from the external-services API's use: the attributes its actions carry and the
// operation-filter contract its header filter implements. No Swagger document is generated.
using System;
using System.Collections.Generic;
using System.Net;
using System.Web.Http.Description;

namespace Swashbuckle.Swagger
{
    public interface IOperationFilter
    {
        void Apply(Operation operation, SchemaRegistry schemaRegistry, ApiDescription apiDescription);
    }

    /// <summary>One operation of the document; member names follow the Swagger 2.0 field names.</summary>
    public class Operation
    {
        public IList<Parameter> parameters { get; set; }
    }

    public class Parameter
    {
        public string name { get; set; }
        public string @in { get; set; }
        public string description { get; set; }
        public bool? required { get; set; }
        public string type { get; set; }
    }

    public class SchemaRegistry
    {
    }
}

namespace Swashbuckle.Swagger.Annotations
{
    /// <summary>Names the operation filter that documents an action.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = true)]
    public class SwaggerOperationFilterAttribute : Attribute
    {
        public SwaggerOperationFilterAttribute(Type filterType)
        {
            FilterType = filterType;
        }

        public Type FilterType { get; }
    }

    /// <summary>Documents one status code an action answers with, and the type of its body.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = true)]
    public class SwaggerResponseAttribute : Attribute
    {
        public SwaggerResponseAttribute(HttpStatusCode statusCode, string description = null, Type type = null)
        {
            StatusCode = (int)statusCode;
            Description = description;
            Type = type;
        }

        public int StatusCode { get; }

        public string Description { get; }

        public Type Type { get; set; }
    }
}
