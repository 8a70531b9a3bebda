using System;
using ServiceShared.WebApi;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace ServiceShared
{
    /// <summary>
    /// The shared parameters
    /// </summary>
    public class SharedParameters
    {
        /// <summary>
        /// The parameter namespace
        /// </summary>
        public const string ParameterNamespace = "http://www.service-parameters.example/";

        /// <summary>
        /// The parameter name other parameter prefix
        /// </summary>
        public const string ParameterNameOtherParameterPrefix = "OtherParameter";

        /// <summary>
        /// The parameter name application type
        /// </summary>
        public const string ParameterNameApplicationType = "ApplicationType";

        /// <summary>
        /// The parameter name user serial
        /// </summary>
        public const string ParameterNameUserSerial = "UserSerial";

        /// <summary>
        /// The parameter name username
        /// </summary>
        public const string ParameterNameUsername = "Username";

        /// <summary>
        /// The parameter name client ip
        /// </summary>
        public const string ParameterNameClientIp = "ClientIp";

        /// <summary>
        /// Gets or sets the user serial.
        /// </summary>
        /// <value>
        /// The user serial.
        /// </value>
        public Guid? UserSerial { get; set; }

        /// <summary>
        /// Gets or sets the username.
        /// </summary>
        /// <value>
        /// The username.
        /// </value>
        public String Username { get; set; }

        /// <summary>
        /// Gets or sets the request date.
        /// </summary>
        /// <value>
        /// The request date.
        /// </value>
        public DateTime RequestDate { get; set; }

        /// <summary>
        /// Gets or sets the client ip.
        /// </summary>
        /// <value>
        /// The client ip.
        /// </value>
        public string ClientIp { get; set; }

        /// <summary>
        /// Gets a value indicating whether [current request from mobile].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [current request from mobile]; otherwise, <c>false</c>.
        /// </value>
        /// <exception cref="WelraLorServiceFaultCustomException"></exception>
        public bool IsCurrentRequestFromMobile
            => (ApplicationType ?? throw new WelraLorServiceFaultCustomException(
                    OperationResultStatus.ApplicationTypeIsNotDefined)) ==
               ApplicationEnum.MobileApps;

        /// <summary>
        /// Gets or sets the type of the application.
        /// </summary>
        /// <value>
        /// The type of the application.
        /// </value>
        public ApplicationEnum? ApplicationType { get; set; }
    }
}
