/*
 * Adds a required "clientpassword" string header to each Swagger operation this filter is applied
 * to. Documentation then shows the field that PasswordAuthorizeAttribute reads, creating the
 * parameter list first when the operation has none.
 */
using System.Collections.Generic;
using System.Web.Http.Description;
using Swashbuckle.Swagger;

namespace Dalnoro.ExternalServices.Assets
{
    public class SwaggerClientPasswordHeaderParameter : IOperationFilter
    {
        public void Apply(Operation operation, SchemaRegistry schemaRegistry, ApiDescription apiDescription)
        {
            if (operation.parameters == null)
            {
                operation.parameters = new List<Parameter>();
            }

            var parameters = operation.parameters;
            if (parameters == null)
                return;

            // The name must match PasswordAuthorizeAttribute.HeaderName, or the documented header
            // would not be the one checked.
            parameters.Add(new Parameter
            {
                name = "clientpassword",
                @in = "header",
                description = "کلمه ی عبور اختصاص داده شده به مشتری برای استفاده از سرویس",
                required = true,
                type = "string"
            });
        }
    }
}
