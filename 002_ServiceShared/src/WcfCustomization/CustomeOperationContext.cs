namespace ServiceShared.WcfCustomization
{
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.ServiceModel;


    /// <summary>
    /// Define the <see cref="CustomeOperationContext" />
    /// </summary>
    public partial class CustomeOperationContext : IExtension<OperationContext>
    {
        /// <summary>
        /// Defines the items
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IDictionary<string, object> items;

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomeOperationContext" /> class.
        /// </summary>
        private CustomeOperationContext()
        {
            items = new Dictionary<string, object>();
        }

        /// <summary>
        /// Gets the Items
        /// </summary>
        public IDictionary<string, object> Items
        {
            get { return items; }
        }

        /// <summary>
        /// The GetCurrentCallSharedParameter
        /// </summary>
        /// <returns>The <see cref="SharedParameters"/></returns>
        public SharedParameters GetCurrentCallSharedParameter()
        {

            var retVal = new SharedParameters();

            var items = CustomeOperationContext.Current.Items;

            if (items.ContainsKey("UserSerial"))
                retVal.UserSerial = (long)items["UserSerial"];

            if (items.ContainsKey("Username"))
                retVal.Username = (string)items["Username"];

            if (items.ContainsKey("ApplicationType"))
                retVal.Application = (Dalnoro.SharedConcepts.DalnoroDefinitions.ApplicationEnum)items["ApplicationType"];

            if (items.ContainsKey("ClientIp"))
                retVal.ClientIp = (string)items["ClientIp"];

            return retVal;
        }

        /// <summary>
        /// The Attach
        /// </summary>
        /// <param name="owner">The owner<see cref="OperationContext"/></param>
        public void Attach(OperationContext owner)
        {
        }

        /// <summary>
        /// The Detach
        /// </summary>
        /// <param name="owner">The owner<see cref="OperationContext"/></param>
        public void Detach(OperationContext owner)
        {
        }
    }
}
