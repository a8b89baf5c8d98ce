/*
 * Builds an organization service for a server reached over its web endpoint. The connection-string
 * overload parses its settings and calls the full overload. The full overload first obtains a
 * bearer token, then wraps a web proxy client carrying that token in EarlyBoundService.
 * GetBearerToken makes two HTTP calls in order: a GET without a token, whose WWW-Authenticate
 * header names the authority, then a password-grant POST to the token endpoint derived from it.
 * The async overloads run the same blocking work on the thread pool.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;
using Microsoft.Xrm.Sdk.WebServiceClient;

namespace PRINETOR.Crm.Common.Helpers
{
    /// <summary>
    /// Connects to an online organization: signs the user in with the authority the organization
    /// names and returns an organization service that carries the bearer token.
    /// </summary>
    public static class CrmServiceHelper
    {
        #region Fields

        /// <summary>
        /// Appended both for the challenge GET and for the proxy client's endpoint, so the
        /// authority is asked of the same address the service later calls.
        /// </summary>
        private const string OrganizationServicePath = "/XRMServices/2011/Organization.svc/web";

        // The public client application registered for signing in to the organization service,
        // used when no MFA application is given.
        private const string DefaultClientId = "51f81489-12ee-4a9e-aaae-a2591f45987d";
        /// <summary>
        /// Sent as redirect_uri whenever the caller's redirect URI is null, empty or white space,
        /// together with DefaultClientId under the same rule.
        /// </summary>
        private const string DefaultRedirectUri = "app://58145B91-0C36-4500-8554-080854F2AC97";

        #endregion

        #region Methods

        public static IOrganizationService GetOrganizationService(string organizationUrl, string userName, string password, string mfaAppId, string mfaReturnUrl, string homeRealmUrl, SecurityProtocolType? protocol)
        {
            // ServicePointManager.SecurityProtocol is process-wide, so a given protocol applies to
            // every later connection in the process, not only this one; null leaves it untouched.
            if (protocol.HasValue)
            {
                ServicePointManager.SecurityProtocol = protocol.Value;
            }

            // Trailing slashes are removed so that appending the service path gives a single
            // slash; the trimmed URL is also the resource the token is requested for. A null URL
            // throws a NullReferenceException here.
            string serverUrl = organizationUrl.TrimEnd('/');
            // mfaAppId and mfaReturnUrl become the client id and redirect URI of the token
            // request.
            BearerToken token = GetBearerToken(serverUrl, userName, password, mfaAppId, mfaReturnUrl);
            // Only the token text reaches the proxy; the expiry and other fields of the
            // BearerToken are not used past this point.
            return new EarlyBoundService(new OrganizationWebProxyClient(new Uri(serverUrl + OrganizationServicePath), false)
            {
                HeaderToken = token.Token
            });
        }

        /// <summary>
        /// Reads the connection from the keys Url, Username, Password, AppId and RedirectUri.
        /// </summary>
        public static IOrganizationService GetOrganizationService(string connectionString, SecurityProtocolType? protocol)
        {
            // DbConnectionStringBuilder parses the key=value; pairs and matches keys without
            // regard to case, so url and Url both work.
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            // A key that is absent, or whose value is not a string, yields null instead of
            // throwing.
            string Value(string key) => builder.TryGetValue(key, out object value) ? value as string : null;

            // The home realm is always passed as null from this overload.
            return GetOrganizationService(Value("Url"), Value("Username"), Value("Password"), Value("AppId"), Value("RedirectUri"), null, protocol);
        }

        public static Task<IOrganizationService> GetOrganizationServiceAsync(string organizationUrl, string userName, string password, string mfaAppId, string mfaReturnUrl, string homeRealmUrl, SecurityProtocolType? protocol)
        {
            // Task.Run moves the whole blocking sign-in and proxy construction onto a thread-pool
            // thread; any exception surfaces when the task is awaited.
            return Task.Run(() => GetOrganizationService(organizationUrl, userName, password, mfaAppId, mfaReturnUrl, homeRealmUrl, protocol));
        }

        public static Task<IOrganizationService> GetOrganizationServiceAsync(string connectionString, SecurityProtocolType? protocol)
        {
            return Task.Run(() => GetOrganizationService(connectionString, protocol));
        }

        /// <summary>
        /// Signs the user in with the authority that the server names and returns the user's token.
        /// </summary>
        private static BearerToken GetBearerToken(string serverUrl, string userName, string password, string clientId, string redirectUri)
        {
            // One HttpClient serves both the challenge and the token request and is disposed once
            // the token has been read.
            using (var client = new HttpClient())
            {
                // Asked without a token, the organization names its sign-in authority.
                HttpResponseMessage challenge = client.GetAsync(serverUrl + OrganizationServicePath).Result;
                // Several WWW-Authenticate headers may come back; only the first starting with
                // Bearer, in any case, is used, and a response with none yields null.
                string header = challenge.Headers.TryGetValues("WWW-Authenticate", out IEnumerable<string> values)
                    ? values.FirstOrDefault(h => h.StartsWith("Bearer", StringComparison.OrdinalIgnoreCase))
                    : null;
                // Takes the value after authorization_uri=, with or without an opening quote, up
                // to a quote, comma or white space; e.g. authorization_uri="A/oauth2/authorize",
                // resource_id=B yields A/oauth2/authorize.
                Match authority = Regex.Match(header ?? string.Empty, "authorization_uri=\"?(?<uri>[^\",\\s]+)");
                if (!authority.Success)
                {
                    throw new InvalidOperationException("The organization '" + serverUrl + "' did not name a sign-in authority.");
                }

                string authorizeUrl = authority.Groups["uri"].Value.TrimEnd('/');
                // An authority ending in /authorize has that last segment swapped, so
                // A/oauth2/authorize becomes A/oauth2/token; any other authority gets
                // /oauth2/token appended.
                string tokenUrl = authorizeUrl.EndsWith("/authorize")
                    ? authorizeUrl.Substring(0, authorizeUrl.Length - "authorize".Length) + "token"
                    : authorizeUrl + "/oauth2/token";
                // This is the OAuth 2.0 resource-owner password grant: the user's name and
                // password are exchanged directly for a token issued for the server URL.
                var form = new FormUrlEncodedContent(new Dictionary<string, string>
                {
                    ["grant_type"] = "password",
                    ["resource"] = serverUrl,
                    ["client_id"] = string.IsNullOrWhiteSpace(clientId) ? DefaultClientId : clientId,
                    ["redirect_uri"] = string.IsNullOrWhiteSpace(redirectUri) ? DefaultRedirectUri : redirectUri,
                    ["username"] = userName,
                    ["password"] = password
                });
                HttpResponseMessage response = client.PostAsync(tokenUrl, form).Result;
                // The body is read before the status check so that a failure's message can carry
                // the authority's error text.
                string body = response.Content.ReadAsStringAsync().Result;
                if (!response.IsSuccessStatusCode)
                {
                    throw new InvalidOperationException("Signing in as '" + userName + "' failed: " + (int)response.StatusCode + " " + body);
                }

                TokenResponse tokenResponse;
                using (var stream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(body)))
                {
                    // DataContractJsonSerializer fills only the members marked DataMember, by
                    // their JSON names; other fields of the token response are ignored.
                    tokenResponse = (TokenResponse)new DataContractJsonSerializer(typeof(TokenResponse)).ReadObject(stream);
                }

                // A missing expires_in counts as 0 seconds, giving an expiry of now; e.g. "3599"
                // gives now plus 3599 seconds. Text that is not a number makes double.Parse throw.
                return new BearerToken
                {
                    Token = tokenResponse.AccessToken,
                    UserName = userName,
                    Expires = DateTimeOffset.UtcNow.AddSeconds(double.Parse(tokenResponse.ExpiresIn ?? "0", System.Globalization.CultureInfo.InvariantCulture)),
                    ServerUrl = serverUrl
                };
            }
        }

        #endregion

        #region Types

        /// <summary>
        /// Sends early-bound records (classes derived from Entity) as the plain records they wrap, and
        /// typed requests as the named requests they are, answered with the typed response: under Mono
        /// the service's serializer knows only the base types, as no proxy-type surrogate is applied.
        /// </summary>
        private class EarlyBoundService : IOrganizationService
        {
            private readonly IOrganizationService _service;

            public EarlyBoundService(IOrganizationService service)
            {
                _service = service;
            }

            /// <summary>
            /// Null and records whose runtime type is exactly Entity pass through; any derived type
            /// is converted by ToEntity&lt;Entity&gt;() into a base Entity.
            /// </summary>
            private static Entity Plain(Entity entity) => entity == null || entity.GetType() == typeof(Entity) ? entity : entity.ToEntity<Entity>();

            /// <summary>
            /// Only outgoing records are converted, so Retrieve and RetrieveMultiple return
            /// whatever the inner service returns.
            /// </summary>
            public Guid Create(Entity entity) => _service.Create(Plain(entity));
            public Entity Retrieve(string entityName, Guid id, ColumnSet columnSet) => _service.Retrieve(entityName, id, columnSet);
            public void Update(Entity entity) => _service.Update(Plain(entity));
            public void Delete(string entityName, Guid id) => _service.Delete(entityName, id);
            public OrganizationResponse Execute(OrganizationRequest request)
            {
                // A base OrganizationRequest with the same name and id replaces the typed one.
                // Each Entity parameter is converted and every other value is passed as it is.
                var named = new OrganizationRequest(request.RequestName) { RequestId = request.RequestId };
                foreach (var parameter in request.Parameters)
                    named[parameter.Key] = parameter.Value is Entity entity ? Plain(entity) : parameter.Value;

                OrganizationResponse response = _service.Execute(named);
                // The typed response type is looked up by name in the request's assembly:
                // Microsoft.Xrm.Sdk.Messages.RetrieveEntityRequest gives
                // Microsoft.Xrm.Sdk.Messages.RetrieveEntityResponse.
                Type responseType = request.GetType().Assembly.GetType(request.GetType().FullName.Substring(0, request.GetType().FullName.Length - "Request".Length) + "Response");
                // The base response is returned unchanged when no such type exists, when the type
                // is not a response, or when the response already has that type. For example, a
                // plain OrganizationRequest maps to OrganizationResponse, which the response
                // already is.
                if (responseType == null || !typeof(OrganizationResponse).IsAssignableFrom(responseType) || responseType.IsInstanceOfType(response))
                    return response;

                // The typed response needs a public parameterless constructor; it takes over the
                // name and Results of the base response, so its typed properties read the same
                // values.
                var typed = (OrganizationResponse)Activator.CreateInstance(responseType);
                typed.ResponseName = response.ResponseName;
                typed.Results = response.Results;
                return typed;
            }
            public void Associate(string entityName, Guid entityId, Relationship relationship, EntityReferenceCollection relatedEntities) => _service.Associate(entityName, entityId, relationship, relatedEntities);
            public void Disassociate(string entityName, Guid entityId, Relationship relationship, EntityReferenceCollection relatedEntities) => _service.Disassociate(entityName, entityId, relationship, relatedEntities);
            public EntityCollection RetrieveMultiple(QueryBase query) => _service.RetrieveMultiple(query);
        }

        [DataContract]
        private class TokenResponse
        {
            [DataMember(Name = "access_token")]
            public string AccessToken { get; set; }

            // Sent as a number or as a string of digits, depending on the authority.
            [DataMember(Name = "expires_in")]
            public string ExpiresIn { get; set; }
        }

        #endregion
    }
}
