// Plain stand-in for a CRM organization and its sign-in service. It answers a request without a
// valid bearer token with the bearer challenge that names its sign-in authority, issues tokens at
// /oauth2/token for the one user name and password it was started with, and takes the organization
// service's SOAP calls (Create, Retrieve, Update, RetrieveMultiple with conditions, and the
// Execute requests SetState, CreateEntity, RetrieveEntity, CreateAttribute, RetrieveAttribute). It
// keeps in memory what it is sent and answers from that alone.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Linq;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Metadata;
using Microsoft.Xrm.Sdk.Query;

namespace WelveLio.StandIns
{
    public class CrmServer : StandInServer
    {
        private static readonly XNamespace Services = "http://schemas.microsoft.com/xrm/2011/Contracts/Services";

        private readonly string _userName;
        private readonly string _password;
        private readonly HashSet<string> _tokens = new HashSet<string>();
        private readonly Dictionary<string, Entity> _records = new Dictionary<string, Entity>();
        private readonly Dictionary<string, EntityMetadata> _entities = new Dictionary<string, EntityMetadata>();
        private readonly Dictionary<string, AttributeMetadata> _attributes = new Dictionary<string, AttributeMetadata>();

        public CrmServer(int port, string userName, string password) : base(port)
        {
            _userName = userName;
            _password = password;
        }

        protected override void Handle(HttpListenerContext context, string body)
        {
            if (context.Request.Url.AbsolutePath.EndsWith("/oauth2/token", StringComparison.OrdinalIgnoreCase))
            {
                IssueToken(context, System.Web.HttpUtility.ParseQueryString(body));
                return;
            }

            string authorization = context.Request.Headers["Authorization"] ?? string.Empty;
            bool signedIn;
            lock (_tokens)
            {
                // Any token this stub issued stays valid for as long as the stub runs, although
                // the token response states an expiry of 3600 seconds; sign-in services of this
                // kind reject an expired token.
                signedIn = authorization.StartsWith("Bearer ") && _tokens.Contains(authorization.Substring(7).Trim());
            }
            if (!signedIn)
            {
                context.Response.AddHeader("WWW-Authenticate", $"Bearer authorization_uri=http://127.0.0.1:{Port}/oauth2/authorize, resource_id=http://127.0.0.1:{Port}/");
                Write(context, 401, "text/plain", "A bearer token is required.");
                return;
            }
            if (context.Request.HttpMethod != "POST")
            {
                Write(context, 200, "text/plain", string.Empty);
                return;
            }

            XElement operation = Operation(body);
            MethodInfo method = typeof(IOrganizationService).GetMethod(operation.Name.LocalName);
            if (method == null)
                throw new NotSupportedException("The operation '" + operation.Name.LocalName + "' is not supported.");

            object[] arguments = method.GetParameters()
                .Select(p => Read(operation.Element(Services + p.Name), p.ParameterType))
                .ToArray();
            object result;
            lock (_records)
            {
                result = Call(method.Name, arguments);
            }

            var response = new XElement(Services + (method.Name + "Response"));
            if (method.ReturnType != typeof(void))
                response.Add(Write(result, method.ReturnType, method.Name + "Result"));
            Write(context, 200, "text/xml; charset=utf-8", Envelope(response).ToString(SaveOptions.DisableFormatting));
        }

        private void IssueToken(HttpListenerContext context, NameValueCollection form)
        {
            if (form["grant_type"] != "password" || form["username"] != _userName || form["password"] != _password)
            {
                // Only the password grant for the one user given to the constructor gets a token.
                Write(context, 400, "application/json", "{\"error\":\"invalid_grant\",\"error_description\":\"The user name or password is incorrect.\"}");
                return;
            }
            string token = Guid.NewGuid().ToString("N");
            lock (_tokens)
            {
                _tokens.Add(token);
            }
            Write(context, 200, "application/json", "{\"token_type\":\"Bearer\",\"expires_in\":\"3600\",\"access_token\":\"" + token + "\"}");
        }

        #region Organization service

        private object Call(string operation, object[] arguments)
        {
            switch (operation)
            {
                case "Create":
                    var created = (Entity)arguments[0];
                    if (created.Id == Guid.Empty)
                        created.Id = Guid.NewGuid();
                    // The stub stores only the attributes the caller sent, plus the id; a CRM
                    // organization also fills in system attributes such as createdon and
                    // modifiedon.
                    _records[Key(created.LogicalName, created.Id)] = Copy(created, new ColumnSet(true));
                    return created.Id;
                case "Retrieve":
                    return Copy(Find((string)arguments[0], (Guid)arguments[1]), (ColumnSet)arguments[2]);
                case "Update":
                    var changes = (Entity)arguments[0];
                    Entity record = Find(changes.LogicalName, changes.Id);
                    // Updates copy the sent values and leave modifiedon alone, unlike a CRM
                    // organization, which sets it on each update.
                    foreach (var attribute in changes.Attributes)
                        record[attribute.Key] = attribute.Value;
                    return null;
                case "RetrieveMultiple":
                    // Only QueryExpression is taken, whereas a CRM organization also takes
                    // FetchExpression and QueryByAttribute.
                    var query = arguments[0] as QueryExpression ?? throw new NotSupportedException("Only QueryExpression queries are supported.");
                    var found = new EntityCollection { EntityName = query.EntityName };
                    found.Entities.AddRange(_records.Values
                        .Where(r => r.LogicalName == query.EntityName && Matches(r, query.Criteria))
                        .Select(r => Copy(r, query.ColumnSet)));
                    return found;
                case "Execute":
                    return Execute((OrganizationRequest)arguments[0]);
                default:
                    throw new NotSupportedException("The operation '" + operation + "' is not supported.");
            }
        }

        private OrganizationResponse Execute(OrganizationRequest request)
        {
            var response = new OrganizationResponse { ResponseName = request.RequestName };
            switch (request.RequestName)
            {
                case "SetState":
                    var moniker = (EntityReference)request["EntityMoniker"];
                    Entity record = Find(moniker.LogicalName, moniker.Id);
                    // The state and status are stored as given, without the check that a CRM
                    // organization makes on whether the pair is valid.
                    record["statecode"] = request["State"];
                    record["statuscode"] = request["Status"];
                    break;
                case "CreateEntity":
                    var entity = (EntityMetadata)request["Entity"];
                    // Only the entity is stored, so a RetrieveAttribute call for its primary
                    // attribute fails here, whereas a CRM organization creates that attribute
                    // together with the entity.
                    _entities[entity.LogicalName] = entity;
                    response["EntityId"] = Guid.NewGuid();
                    break;
                case "RetrieveEntity":
                    if (!_entities.TryGetValue((string)request["LogicalName"], out EntityMetadata found))
                        throw new InvalidOperationException("Could not find an entity with the name '" + request["LogicalName"] + "'.");
                    response["EntityMetadata"] = found;
                    break;
                case "CreateAttribute":
                    var attribute = (AttributeMetadata)request["Attribute"];
                    _attributes[Key((string)request["EntityName"], attribute.LogicalName)] = attribute;
                    response["AttributeId"] = Guid.NewGuid();
                    break;
                case "RetrieveAttribute":
                    if (!_attributes.TryGetValue(Key((string)request["EntityLogicalName"], request["LogicalName"]), out AttributeMetadata foundAttribute))
                        throw new InvalidOperationException("Could not find the attribute '" + request["LogicalName"] + "'.");
                    response["AttributeMetadata"] = foundAttribute;
                    break;
                default:
                    // Only these five request names are handled, and any other request throws.
                    throw new NotSupportedException("The request '" + request.RequestName + "' is not supported.");
            }
            return response;
        }

        private Entity Find(string logicalName, Guid id)
        {
            if (!_records.TryGetValue(Key(logicalName, id), out Entity record))
                throw new InvalidOperationException($"{logicalName} With Id = {id} Does Not Exist");
            return record;
        }

        private static bool Matches(Entity record, FilterExpression filter)
        {
            if (filter == null)
                return true;
            var results = filter.Conditions.Select(c => Matches(record, c)).Concat(filter.Filters.Select(f => Matches(record, f))).ToList();
            return filter.FilterOperator == LogicalOperator.Or ? results.Count == 0 || results.Any(r => r) : results.All(r => r);
        }

        private static bool Matches(Entity record, ConditionExpression condition)
        {
            // Only Equal conditions are handled, unlike the many condition operators a CRM
            // organization supports.
            if (condition.Operator != ConditionOperator.Equal)
                throw new NotSupportedException("Only equality conditions are supported.");
            object value = record.Contains(condition.AttributeName) ? record[condition.AttributeName] : null;
            if (value is EntityReference reference)
                value = reference.Id;
            if (value is OptionSetValue option)
                value = option.Value;
            if (condition.AttributeName == record.LogicalName + "id")
                value = record.Id;
            return condition.Values.Any(v => Equals(v, value));
        }

        private static Entity Copy(Entity record, ColumnSet columns)
        {
            var copy = new Entity(record.LogicalName, record.Id);
            foreach (var attribute in record.Attributes.Where(a => columns == null || columns.AllColumns || columns.Columns.Contains(a.Key)))
                copy[attribute.Key] = attribute.Value;
            return copy;
        }

        private static string Key(string name, object id)
        {
            return name + "|" + id;
        }

        #endregion

        #region Serialization

        private static object Read(XElement element, Type type)
        {
            var serializer = new DataContractSerializer(type, new DataContractSerializerSettings
            {
                RootName = new XmlDictionary().Add(element.Name.LocalName),
                RootNamespace = new XmlDictionary().Add(element.Name.NamespaceName),
                DataContractResolver = new KnownTypesResolver()
            });
            return serializer.ReadObject(element.CreateReader());
        }

        private static XElement Write(object value, Type type, string name)
        {
            var serializer = new DataContractSerializer(type, new DataContractSerializerSettings
            {
                RootName = new XmlDictionary().Add(name),
                RootNamespace = new XmlDictionary().Add(Services.NamespaceName),
                DataContractResolver = new KnownTypesResolver()
            });
            var document = new XDocument();
            using (var writer = document.CreateWriter())
            {
                serializer.WriteObject(writer, value);
            }
            return document.Root;
        }

        #endregion
    }
}
