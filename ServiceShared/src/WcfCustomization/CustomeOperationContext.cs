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
        /// Gets the context of the current WCF call, attaching a new one to the call on first use
        /// </summary>
        public static CustomeOperationContext Current
        {
            get
            {
                var operationContext = OperationContext.Current;
                var context = operationContext.Extensions.Find<CustomeOperationContext>();
                if (context == null)
                {
                    context = new CustomeOperationContext();
                    operationContext.Extensions.Add(context);
                }

                return context;
            }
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

            var retVal = new SharedParameters { RequestDate = System.DateTime.Now };

            var items = CustomeOperationContext.Current.Items;

            if (items.ContainsKey("UserSerial"))
                retVal.UserSerial = (System.Guid?)items["UserSerial"];

            if (items.ContainsKey("Username"))
                retVal.Username = (string)items["Username"];

            if (items.ContainsKey("ApplicationType"))
                retVal.ApplicationType = (Dalnoro.SharedConcepts.DalnoroDefinitions.ApplicationEnum)items["ApplicationType"];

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
