/*
 * Validates an entity by reflection, running each ObjectValidationAttribute found on its public
 * properties and returning one CustomValidationResult per failed check. The properties come from
 * the runtime type and may be narrowed to a list of names. Rules come from the property itself and
 * from a property of the same name on the metadata class that MetadataTypeAttribute names on T. An
 * empty list means the entity passed or was null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;


namespace Dalnoro.Data.CustomValidation
{
    public static class CustomValidatorChecker
    {
        public static List<CustomValidationResult> CheckValidity<T>(T entity, List<string> includedProperties = null) where T : class
        {
            var result = new List<CustomValidationResult>();

            if (entity == null) return result;
            bool fileMetadata = false;


            // This is looked up on the declared type T rather than on entity.GetType(), so
            // metadata declared only on a derived runtime type is not seen.
            var metaType = typeof(T).GetCustomAttribute(typeof(MetadataTypeAttribute));

            PropertyInfo[] metaTypeProperties = null;

            if (metaType != null)
            {
                fileMetadata = true;
                metaTypeProperties = ((MetadataTypeAttribute)metaType).MetadataClassType.GetProperties();
            }

            var entityProperties = entity.GetType()
                .GetProperties();

            //If you want to check special properties:
            if (includedProperties != null)
            {
                // An empty list is treated like null, so all properties are validated; names that
                // match no property are simply ignored.
                if (includedProperties.Count >= 1)
                {
                    entityProperties = entityProperties.Where(property => includedProperties.Contains(property.Name)).ToArray();
                }
            }

            PropertyInfo[] entityPropertiesToValidate = entityProperties;

            for (int i = 0; i < entityPropertiesToValidate.Length; i++)
            {
                var propertyInfo = entityPropertiesToValidate[i];

                foreach (var validationAttribute in propertyInfo.GetCustomAttributes())
                {
                    var eValidationAttribute = validationAttribute as ObjectValidationAttribute;
                    if (eValidationAttribute != null)
                    {
                        //doValidations
                        if (!eValidationAttribute.IsValid(entity, propertyInfo))
                        {
                            var validationResult = new CustomValidationResult();
                            validationResult.Status = eValidationAttribute.ErrorResultValue;
                            validationResult.ErrorMessage = eValidationAttribute.ErrorMessage;
                            validationResult.PropertyName = propertyInfo.Name;
                            result.Add(validationResult);
                        }
                    }
                }

                // Metadata rules run after the property's own rules and are given the entity's
                // PropertyInfo, so the value they check is the entity's; a rule declared in both
                // places yields two results.
                if (fileMetadata)
                {
                    var metaTypeProp =
                        metaTypeProperties.FirstOrDefault(metaProperty => metaProperty.Name == propertyInfo.Name);

                    if (metaTypeProp != null)
                    {
                        foreach (var validationAttribute in metaTypeProp.GetCustomAttributes())
                        {
                            var eValidationAttribute = validationAttribute as ObjectValidationAttribute;
                            if (eValidationAttribute != null)
                            {
                                //doValidations
                                if (!eValidationAttribute.IsValid(entity, propertyInfo))
                                {
                                    var validationResult = new CustomValidationResult();
                                    validationResult.Status = eValidationAttribute.ErrorResultValue;
                                    validationResult.ErrorMessage = eValidationAttribute.ErrorMessage;
                                    validationResult.PropertyName = propertyInfo.Name;
                                    result.Add(validationResult);
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

    }
}
