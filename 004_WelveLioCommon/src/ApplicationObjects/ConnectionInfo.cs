using Microsoft.Xrm.Sdk;
using PRINETOR.Crm.Common.Helpers;
using System;
using System.Net;
using System.Xml.Serialization;

namespace WelveLio.Common.ApplicationObjects
{
    /// <summary>
    /// This object represents the connection information to connect to CRM.
    /// </summary>
    public class ConnectionInfo
    {
        /// <summary>
        /// Selected CRM organization URL.
        /// </summary>
        public String OrganizationURL { get; set; }

        /// <summary>
        /// Username for authentication.
        /// </summary>
        public String UserName { get; set; }

        /// <summary>
        /// Password for authentication.
        /// </summary>
        public String Password { get; set; }

        /// <summary>
        /// The connection string for authentication.
        /// </summary>
        public String ConnectionString { get; set; }

        /// <summary>
        /// Gets or sets if multi-factor authentication should be used to connection to CRM.
        /// </summary>
        public Boolean? IsMFA
        {
            get
            {
                if (_isMFA.HasValue)
                {
                    return _isMFA;
                }

                if (!String.IsNullOrWhiteSpace(this.MFAAppId))
                {
                    return true;
                }

                return _isMFA;
            }
            set
            {
                _isMFA = value;
            }
        }
        private Boolean? _isMFA;

        /// <summary>
        /// Gets or sets the MFA client/application id.
        /// </summary>
        public String MFAAppId { get; set; }

        /// <summary>
        /// Gets or sets the MFA return url.
        /// </summary>
        public String MFAReturnURL { get; set; }

        /// <summary>
        /// Gets or sets the SSO Home Realm URI to use when using SSO. Otherwise,
        /// you can use null to access online crm service endpoints.
        /// </summary>
        public String HomeRealmURL { get; set; }

        /// <summary>
        /// Gets or sets the security protocol to use when connecting to CRM.
        /// </summary>
        public SecurityProtocolType? ConnectionProtocol { get; set; }

        /// <summary>
        /// Gets or sets if the user remembers their password.
        /// </summary>
        public Boolean RememberPassword { get; set; }

        /// <summary>
        /// Gets the org base URL.
        /// </summary>
        public String BaseOrganizationURL
        {
            get
            {
                if (!String.IsNullOrEmpty(this.OrganizationURL))
                {
                    var prefix = this.OrganizationURL.Contains("https://") ? "https://" : "http://";
                    var value = this.OrganizationURL.Replace(prefix, "");
                    if (value.Contains("/"))
                    {
                        value = value.Substring(0, value.IndexOf("/"));
                    }

                    return prefix + value;
                }

                return null;
            }
        }

        /// <summary>
        /// Gets the org domain.
        /// </summary>
        public String Domain
        {
            get
            {
                if (!String.IsNullOrEmpty(this.OrganizationURL))
                {
                    var prefix = OrganizationURL.Contains("https://") ? "https://" : "http://";
                    var value = this.OrganizationURL.Replace(prefix, "");
                    if (value.Contains("/"))
                    {
                        value = value.Substring(0, value.IndexOf("/"));
                    }

                    value = value.Contains(".") ? value.Substring(value.IndexOf(".")) : String.Empty;
                    return value;
                }

                return null;
            }
        }

        /// <summary>
        /// Gets the org base URL.
        /// </summary>
        public String Prefix
        {
            get
            {
                if (!String.IsNullOrEmpty(this.OrganizationURL))
                {
                    return OrganizationURL.Contains("https://") ? "https://" : "http://";
                }

                return null;
            }
        }

        /// <summary>
        /// Specifies the type of connection this object is using (i.e. using properties or the connection string).
        /// </summary>
        public ConnectionType ConnectionType { get; set; } = ConnectionType.Properties;

        /// <summary>
        /// Gets the connection's organization url.
        /// </summary>
        /// <returns></returns>
        public override String ToString()
        {
            return this.OrganizationURL;
        }

        /// <summary>
        /// Creates a new organization service object.
        /// </summary>
        /// <returns>The connection to CRM.</returns>
        public IOrganizationService CreateNewOrganizationService()
        {
            if (this.ConnectionType == ConnectionType.Properties)
            {
                return CrmServiceHelper.GetOrganizationService(this.OrganizationURL, this.UserName, this.Password, this.MFAAppId, this.MFAReturnURL, this.HomeRealmURL, this.ConnectionProtocol);
            }
            else
            {
                return CrmServiceHelper.GetOrganizationService(this.ConnectionString, this.ConnectionProtocol);
            }
        }

        /// <summary>
        /// Creates a new organization service object.
        /// </summary>
        /// <returns>The connection to CRM.</returns>
        public async System.Threading.Tasks.Task<IOrganizationService> CreateNewOrganizationServiceAsync()
        {
            if (this.ConnectionType == ConnectionType.Properties)
            {
                return await CrmServiceHelper.GetOrganizationServiceAsync(this.OrganizationURL, this.UserName, this.Password, this.MFAAppId, this.MFAReturnURL, this.HomeRealmURL, this.ConnectionProtocol);
            }
            else
            {
                return await CrmServiceHelper.GetOrganizationServiceAsync(this.ConnectionString, this.ConnectionProtocol);
            }
        }
    }
}
