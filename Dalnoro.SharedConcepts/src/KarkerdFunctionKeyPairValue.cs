/*
 * Pairs each KarkerdFunctionEnumeration value with its label from DalnoroSharedResource. Sum and
 * Average each make a new pair from the resource text, and All gathers them into an array, so
 * every list reflects the resource values at the time of the call.
 */
using System.Collections.Generic;

namespace Dalnoro.SharedConcepts
{
    public static class KarkerdFunctionKeyPairValue
    {
        #region All KeyPair Values From Model
        /// <summary>
        /// Built on each access, so the label follows the current DalnoroSharedResource.Culture.
        /// </summary>
        public static KeyValuePair<DalnoroDefinitions.KarkerdFunctionEnumeration, string> Sum
            => new KeyValuePair<DalnoroDefinitions.KarkerdFunctionEnumeration, string>(DalnoroDefinitions.KarkerdFunctionEnumeration.Sum,
                DalnoroSharedResource.KarkerdFunctionEnumerationSum);
        public static KeyValuePair<DalnoroDefinitions.KarkerdFunctionEnumeration, string> Average
            => new KeyValuePair<DalnoroDefinitions.KarkerdFunctionEnumeration, string>(DalnoroDefinitions.KarkerdFunctionEnumeration.Average,
                DalnoroSharedResource.KarkerdFunctionEnumerationAverage);

        /// <summary>
        /// A new array is built on every get, so a caller that edits the returned array does not
        /// change what later callers receive.
        /// </summary>
        public static KeyValuePair<DalnoroDefinitions.KarkerdFunctionEnumeration, string>[] All
        {
            get
            {
                // The size is fixed at two, so a new function needs a larger size here and its own
                // assignment below.
                var keyPairValues = new KeyValuePair<DalnoroDefinitions.KarkerdFunctionEnumeration, string>[2];

                keyPairValues[0] = Sum;
                keyPairValues[1] = Average;

                return keyPairValues;
            }
        }
        #endregion
    }
}
