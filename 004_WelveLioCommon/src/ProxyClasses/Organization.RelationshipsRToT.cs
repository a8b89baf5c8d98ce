/*
 * Lets an Organization record fetch the records on the "many" side of its one-to-many
 * relationships, from ribbontabtocommandmap through transactioncurrency. Every method is a
 * one-line wrapper around the GetRelatedOneToManyEntities helper. Each call hands over the
 * caller's IOrganizationService, Id, a child entity logical name, this class's PrimaryIdAttribute
 * and the requested columns, and returns what the helper returns. Each relationship except
 * ribbontabtocommandmap has two overloads, one taking column names as params string[] and one
 * taking a ColumnSet, and both forward identical arguments. The wrappers keep no state between
 * calls and need no call order; each call reads Id as it stands at that moment.
 */
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Query;
using System.Collections.Generic;
using System.CodeDom.Compiler;

namespace WelveLio.Common.ProxyClasses
{
	public partial class Organization : BaseProxyClass
	{
		#region Related Entities

		#region ribbontabtocommandmap_organization

		/// <summary>
		/// 1:N, ribbontabtocommandmap_organization
		/// </summary>
		public List<Entity> GetRibbonTabToCommandMap(IOrganizationService Service, ColumnSet Columns)
		{
			// Only a ColumnSet form exists for ribbontabtocommandmap, so a caller holding plain
			// column names must wrap them first, as in new ColumnSet("name"). A literal null
			// argument also compiles here, because no second overload competes for it.
			return GetRelatedOneToManyEntities(Service, Id, "ribbontabtocommandmap", PrimaryIdAttribute, Columns);
		}

		#endregion

		#region role_Organization

		/// <summary>
		/// 1:N, role_Organization
		/// </summary>
		public List<Entity> GetSecurityRoles_Organization(IOrganizationService Service, params string[] Columns)
		{
			// The params array lets callers list columns inline.
			// GetSecurityRoles_Organization(service, "name", "businessunitid") arrives as a
			// two-element array, and a call with the service alone arrives as an empty array
			// rather than null; both go to the helper unchanged.
			return GetRelatedOneToManyEntities(Service, Id, "role", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// 1:N, role_Organization
		/// </summary>
		public List<Entity> GetSecurityRoles_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			// A ColumnSet argument binds to this overload rather than the params one. A bare null
			// matches both string[] and ColumnSet, so the compiler rejects it as ambiguous, and a
			// null must be cast to choose an overload.
			return GetRelatedOneToManyEntities(Service, Id, "role", PrimaryIdAttribute, Columns);
		}

		#endregion

		#region routingrule_organization

		/// <summary>
		/// 1:N, routingrule_organization
		/// </summary>
		public List<Entity> GetRoutingRuleSets_Organization(IOrganizationService Service, params string[] Columns)
		{
			// The method name speaks of rule sets, but the child entity handed to the helper is
			// routingrule, and that is the name to search for when tracing these queries.
			return GetRelatedOneToManyEntities(Service, Id, "routingrule", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// 1:N, routingrule_organization
		/// </summary>
		public List<Entity> GetRoutingRuleSets_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			// Same query as the string-column form above; only the way columns are supplied
			// differs, so a change to the entity name has to be made in both overloads.
			return GetRelatedOneToManyEntities(Service, Id, "routingrule", PrimaryIdAttribute, Columns);
		}

		#endregion

		#region routingruleitem_organization

		/// <summary>
		/// 1:N, routingruleitem_organization
		/// </summary>
		public List<Entity> GetRuleItems_Organization(IOrganizationService Service, params string[] Columns)
		{
			// Queries routingruleitem even though the method name shortens it to rule items; the
			// full relationship name, routingruleitem_organization, appears only in the summary.
			return GetRelatedOneToManyEntities(Service, Id, "routingruleitem", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// 1:N, routingruleitem_organization
		/// </summary>
		public List<Entity> GetRuleItems_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			// Both overloads send routingruleitem, Id and PrimaryIdAttribute, so editing one
			// without the other would make them return different record sets for the same columns.
			return GetRelatedOneToManyEntities(Service, Id, "routingruleitem", PrimaryIdAttribute, Columns);
		}

		#endregion

		#region salesliterature_organization

		/// <summary>
		/// 1:N, salesliterature_organization
		/// </summary>
		public List<Entity> GetSalesLiterature_Organization(IOrganizationService Service, params string[] Columns)
		{
			// Each call is its own round trip through the service passed in. Nothing is cached on
			// the instance, so two calls in a row query salesliterature twice.
			return GetRelatedOneToManyEntities(Service, Id, "salesliterature", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// 1:N, salesliterature_organization
		/// </summary>
		public List<Entity> GetSalesLiterature_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			// new ColumnSet(true) asks for all columns of the salesliterature rows, while new
			// ColumnSet("name") asks for just that one.
			return GetRelatedOneToManyEntities(Service, Id, "salesliterature", PrimaryIdAttribute, Columns);
		}

		#endregion

		#region savedquery_Organization

		/// <summary>
		/// 1:N, savedquery_Organization
		/// </summary>
		public List<Entity> GetViews_Organization(IOrganizationService Service, params string[] Columns)
		{
			// GetViews maps to the savedquery logical name, which is what the helper needs; the
			// friendlier word "views" lives only in the method name.
			return GetRelatedOneToManyEntities(Service, Id, "savedquery", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// 1:N, savedquery_Organization
		/// </summary>
		public List<Entity> GetViews_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			// The results are typed as Entity, so attributes of the savedquery rows are read by
			// logical name, for example with GetAttributeValue<string>("name").
			return GetRelatedOneToManyEntities(Service, Id, "savedquery", PrimaryIdAttribute, Columns);
		}

		#endregion

		#region savedqueryvisualization_Organization

		/// <summary>
		/// 1:N, savedqueryvisualization_Organization
		/// </summary>
		public List<Entity> GetSystemCharts_Organization(IOrganizationService Service, params string[] Columns)
		{
			// System charts are stored under the savedqueryvisualization logical name, which is
			// why that string, not the method name, is passed.
			return GetRelatedOneToManyEntities(Service, Id, "savedqueryvisualization", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// 1:N, savedqueryvisualization_Organization
		/// </summary>
		public List<Entity> GetSystemCharts_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			// The ColumnSet twin of the chart lookup; it passes Id and PrimaryIdAttribute in the
			// same positions as the params form.
			return GetRelatedOneToManyEntities(Service, Id, "savedqueryvisualization", PrimaryIdAttribute, Columns);
		}

		#endregion

		#region sdkmessage_organization

		/// <summary>
		/// 1:N, sdkmessage_organization
		/// </summary>
		public List<Entity> GetSdkMessages(IOrganizationService Service, params string[] Columns)
		{
			// Unlike most methods here, the SDK message getters carry no _Organization suffix; the
			// relationship is still sdkmessage_organization, as the summary states.
			return GetRelatedOneToManyEntities(Service, Id, "sdkmessage", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// 1:N, sdkmessage_organization
		/// </summary>
		public List<Entity> GetSdkMessages(IOrganizationService Service, ColumnSet Columns)
		{
			// Columns given here are forwarded as-is; this wrapper does not check them against the
			// sdkmessage attributes.
			return GetRelatedOneToManyEntities(Service, Id, "sdkmessage", PrimaryIdAttribute, Columns);
		}

		#endregion

		#region sdkmessagefilter_organization

		/// <summary>
		/// 1:N, sdkmessagefilter_organization
		/// </summary>
		public List<Entity> GetSdkMessageFilters(IOrganizationService Service, params string[] Columns)
		{
			// The entity string must match the platform logical name exactly. A typo here
			// compiles, so it would only show up when the query runs.
			return GetRelatedOneToManyEntities(Service, Id, "sdkmessagefilter", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// 1:N, sdkmessagefilter_organization
		/// </summary>
		public List<Entity> GetSdkMessageFilters(IOrganizationService Service, ColumnSet Columns)
		{
			// Same lookup as above with a prebuilt ColumnSet, which a caller can reuse across
			// several of these getters.
			return GetRelatedOneToManyEntities(Service, Id, "sdkmessagefilter", PrimaryIdAttribute, Columns);
		}

		#endregion

		#region sdkmessagepair_organization

		/// <summary>
		/// 1:N, sdkmessagepair_organization
		/// </summary>
		public List<Entity> GetSdkMessagePairs(IOrganizationService Service, params string[] Columns)
		{
			// sdkmessagepair is queried with the organization's Id; any narrowing beyond that link
			// is up to the helper.
			return GetRelatedOneToManyEntities(Service, Id, "sdkmessagepair", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// 1:N, sdkmessagepair_organization
		/// </summary>
		public List<Entity> GetSdkMessagePairs(IOrganizationService Service, ColumnSet Columns)
		{
			// ColumnSet overload for sdkmessagepair; it forwards the same three leading arguments
			// as every other wrapper in this file.
			return GetRelatedOneToManyEntities(Service, Id, "sdkmessagepair", PrimaryIdAttribute, Columns);
		}

		#endregion

		#region sdkmessageprocessingstep_organization

		/// <summary>
		/// 1:N, sdkmessageprocessingstep_organization
		/// </summary>
		public List<Entity> GetSdkMessageProcessingSteps(IOrganizationService Service, params string[] Columns)
		{
			// Processing steps come back as plain Entity rows, so step fields are read by their
			// logical names.
			return GetRelatedOneToManyEntities(Service, Id, "sdkmessageprocessingstep", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// 1:N, sdkmessageprocessingstep_organization
		/// </summary>
		public List<Entity> GetSdkMessageProcessingSteps(IOrganizationService Service, ColumnSet Columns)
		{
			// Keep the entity name identical to the params overload above, or the two forms of
			// GetSdkMessageProcessingSteps would drift apart.
			return GetRelatedOneToManyEntities(Service, Id, "sdkmessageprocessingstep", PrimaryIdAttribute, Columns);
		}

		#endregion

		#region sdkmessageprocessingstepimage_organization

		/// <summary>
		/// 1:N, sdkmessageprocessingstepimage_organization
		/// </summary>
		public List<Entity> GetSdkMessageProcessingStepImages(IOrganizationService Service, params string[] Columns)
		{
			// Step images hang off the organization directly in this relationship, so the query
			// does not need a processing step id.
			return GetRelatedOneToManyEntities(Service, Id, "sdkmessageprocessingstepimage", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// 1:N, sdkmessageprocessingstepimage_organization
		/// </summary>
		public List<Entity> GetSdkMessageProcessingStepImages(IOrganizationService Service, ColumnSet Columns)
		{
			// The ColumnSet form of the step image lookup; nothing but the column argument type
			// differs from the method above.
			return GetRelatedOneToManyEntities(Service, Id, "sdkmessageprocessingstepimage", PrimaryIdAttribute, Columns);
		}

		#endregion

		#region sdkmessageprocessingstepsecureconfig_organization

		/// <summary>
		/// 1:N, sdkmessageprocessingstepsecureconfig_organization
		/// </summary>
		public List<Entity> GetSdkMessageProcessingStepSecureConfigurations(IOrganizationService Service, params string[] Columns)
		{
			// The method name spells out "Configurations", while the logical name passed ends in
			// secureconfig; search by the string when matching traces.
			return GetRelatedOneToManyEntities(Service, Id, "sdkmessageprocessingstepsecureconfig", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// 1:N, sdkmessageprocessingstepsecureconfig_organization
		/// </summary>
		public List<Entity> GetSdkMessageProcessingStepSecureConfigurations(IOrganizationService Service, ColumnSet Columns)
		{
			// Columns requested here are whatever the caller names; the wrapper adds none on its
			// own.
			return GetRelatedOneToManyEntities(Service, Id, "sdkmessageprocessingstepsecureconfig", PrimaryIdAttribute, Columns);
		}

		#endregion

		#region sdkmessagerequest_organization

		/// <summary>
		/// 1:N, sdkmessagerequest_organization
		/// </summary>
		public List<Entity> GetSdkMessageRequests(IOrganizationService Service, params string[] Columns)
		{
			// sdkmessagerequest rows, keyed back to the organization through the attribute named
			// by PrimaryIdAttribute as handed to the helper.
			return GetRelatedOneToManyEntities(Service, Id, "sdkmessagerequest", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// 1:N, sdkmessagerequest_organization
		/// </summary>
		public List<Entity> GetSdkMessageRequests(IOrganizationService Service, ColumnSet Columns)
		{
			// Mirrors the params version; an empty ColumnSet and an empty params array are both
			// forwarded without change.
			return GetRelatedOneToManyEntities(Service, Id, "sdkmessagerequest", PrimaryIdAttribute, Columns);
		}

		#endregion

		#region sdkmessagerequestfield_organization

		/// <summary>
		/// 1:N, sdkmessagerequestfield_organization
		/// </summary>
		public List<Entity> GetSdkMessageRequestFields(IOrganizationService Service, params string[] Columns)
		{
			// Request fields are fetched as a flat list across the whole organization, not grouped
			// per request; any grouping is the caller's job.
			return GetRelatedOneToManyEntities(Service, Id, "sdkmessagerequestfield", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// 1:N, sdkmessagerequestfield_organization
		/// </summary>
		public List<Entity> GetSdkMessageRequestFields(IOrganizationService Service, ColumnSet Columns)
		{
			// ColumnSet form for sdkmessagerequestfield, identical in routing to the call above.
			return GetRelatedOneToManyEntities(Service, Id, "sdkmessagerequestfield", PrimaryIdAttribute, Columns);
		}

		#endregion

		#region sdkmessageresponse_organization

		/// <summary>
		/// 1:N, sdkmessageresponse_organization
		/// </summary>
		public List<Entity> GetSdkMessageResponses(IOrganizationService Service, params string[] Columns)
		{
			// The response getter follows the same naming as the request getter, with no
			// _Organization suffix.
			return GetRelatedOneToManyEntities(Service, Id, "sdkmessageresponse", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// 1:N, sdkmessageresponse_organization
		/// </summary>
		public List<Entity> GetSdkMessageResponses(IOrganizationService Service, ColumnSet Columns)
		{
			// The ColumnSet twin for sdkmessageresponse; it passes the same arguments apart from
			// the columns.
			return GetRelatedOneToManyEntities(Service, Id, "sdkmessageresponse", PrimaryIdAttribute, Columns);
		}

		#endregion

		#region sdkmessageresponsefield_organization

		/// <summary>
		/// 1:N, sdkmessageresponsefield_organization
		/// </summary>
		public List<Entity> GetSdkMessageResponseFields(IOrganizationService Service, params string[] Columns)
		{
			// Response fields come back as a single list across the organization, in the same way
			// as the request fields above.
			return GetRelatedOneToManyEntities(Service, Id, "sdkmessageresponsefield", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// 1:N, sdkmessageresponsefield_organization
		/// </summary>
		public List<Entity> GetSdkMessageResponseFields(IOrganizationService Service, ColumnSet Columns)
		{
			// Forwards the caller's ColumnSet object itself to the helper rather than building a
			// new one.
			return GetRelatedOneToManyEntities(Service, Id, "sdkmessageresponsefield", PrimaryIdAttribute, Columns);
		}

		#endregion

		#region service_organization

		/// <summary>
		/// 1:N, service_organization
		/// </summary>
		public List<Entity> GetServices_Organization(IOrganizationService Service, params string[] Columns)
		{
			// The service entity shares its name with the IOrganizationService parameter called
			// Service, but "service" here is only the child logical name string.
			return GetRelatedOneToManyEntities(Service, Id, "service", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// 1:N, service_organization
		/// </summary>
		public List<Entity> GetServices_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			// ColumnSet form of the service lookup, kept identical to the params one apart from
			// the column type.
			return GetRelatedOneToManyEntities(Service, Id, "service", PrimaryIdAttribute, Columns);
		}

		#endregion

		#region serviceendpoint_organization

		/// <summary>
		/// 1:N, serviceendpoint_organization
		/// </summary>
		public List<Entity> GetServiceEndpoints(IOrganizationService Service, params string[] Columns)
		{
			// serviceendpoint is passed with Id exactly as the other getters pass it; no
			// endpoint-specific filter is added here.
			return GetRelatedOneToManyEntities(Service, Id, "serviceendpoint", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// 1:N, serviceendpoint_organization
		/// </summary>
		public List<Entity> GetServiceEndpoints(IOrganizationService Service, ColumnSet Columns)
		{
			// Same query expressed with a ColumnSet, as the params overload above.
			return GetRelatedOneToManyEntities(Service, Id, "serviceendpoint", PrimaryIdAttribute, Columns);
		}

		#endregion

		#region sharepointdata_Organization

		/// <summary>
		/// 1:N, sharepointdata_Organization
		/// </summary>
		public List<Entity> GetSharePointData_Organization(IOrganizationService Service, params string[] Columns)
		{
			// The "Data" in the method name comes straight from the sharepointdata logical name,
			// not from a plural.
			return GetRelatedOneToManyEntities(Service, Id, "sharepointdata", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// 1:N, sharepointdata_Organization
		/// </summary>
		public List<Entity> GetSharePointData_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			// Both sharepointdata overloads must keep the same string so that they return the same
			// rows.
			return GetRelatedOneToManyEntities(Service, Id, "sharepointdata", PrimaryIdAttribute, Columns);
		}

		#endregion

		#region sharepointdocument_Organization

		/// <summary>
		/// 1:N, sharepointdocument_Organization
		/// </summary>
		public List<Entity> GetDocuments_Organization(IOrganizationService Service, params string[] Columns)
		{
			// GetDocuments reads the sharepointdocument entity, so callers looking for document
			// records should search by that logical name.
			return GetRelatedOneToManyEntities(Service, Id, "sharepointdocument", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// 1:N, sharepointdocument_Organization
		/// </summary>
		public List<Entity> GetDocuments_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			// Returns the sharepointdocument rows with the columns chosen through the ColumnSet.
			return GetRelatedOneToManyEntities(Service, Id, "sharepointdocument", PrimaryIdAttribute, Columns);
		}

		#endregion

		#region similarityrule_organizationid

		/// <summary>
		/// 1:N, similarityrule_organizationid
		/// </summary>
		public List<Entity> GetSimilarityRules_OrganizationId(IOrganizationService Service, params string[] Columns)
		{
			// The _OrganizationId suffix follows the relationship name
			// similarityrule_organizationid rather than the _Organization pattern used by most
			// getters.
			return GetRelatedOneToManyEntities(Service, Id, "similarityrule", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// 1:N, similarityrule_organizationid
		/// </summary>
		public List<Entity> GetSimilarityRules_OrganizationId(IOrganizationService Service, ColumnSet Columns)
		{
			// ColumnSet variant of the similarity rule lookup; its arguments match the params form
			// apart from the columns.
			return GetRelatedOneToManyEntities(Service, Id, "similarityrule", PrimaryIdAttribute, Columns);
		}

		#endregion

		#region site_Organization

		/// <summary>
		/// 1:N, site_Organization
		/// </summary>
		public List<Entity> GetSites_Organization(IOrganizationService Service, params string[] Columns)
		{
			// site_Organization maps to the site logical name, which is passed unchanged.
			return GetRelatedOneToManyEntities(Service, Id, "site", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// 1:N, site_Organization
		/// </summary>
		public List<Entity> GetSites_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			// Reuses the same helper call; only the column argument type differs.
			return GetRelatedOneToManyEntities(Service, Id, "site", PrimaryIdAttribute, Columns);
		}

		#endregion

		#region sitemap_organization

		/// <summary>
		/// 1:N, sitemap_organization
		/// </summary>
		public List<Entity> GetSiteMaps(IOrganizationService Service, params string[] Columns)
		{
			// sitemap rows linked to this organization, returned as late-bound Entity objects.
			return GetRelatedOneToManyEntities(Service, Id, "sitemap", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// 1:N, sitemap_organization
		/// </summary>
		public List<Entity> GetSiteMaps(IOrganizationService Service, ColumnSet Columns)
		{
			// The ColumnSet form of GetSiteMaps.
			return GetRelatedOneToManyEntities(Service, Id, "sitemap", PrimaryIdAttribute, Columns);
		}

		#endregion

		#region socialinsightsconfiguration_organization

		/// <summary>
		/// 1:N, socialinsightsconfiguration_organization
		/// </summary>
		public List<Entity> GetSocialInsightsConfigurations_Organization(IOrganizationService Service, params string[] Columns)
		{
			// The relationship is socialinsightsconfiguration_organization, and its entity string
			// is passed exactly as the platform spells it.
			return GetRelatedOneToManyEntities(Service, Id, "socialinsightsconfiguration", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// 1:N, socialinsightsconfiguration_organization
		/// </summary>
		public List<Entity> GetSocialInsightsConfigurations_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			// The same query with a ColumnSet for the columns.
			return GetRelatedOneToManyEntities(Service, Id, "socialinsightsconfiguration", PrimaryIdAttribute, Columns);
		}

		#endregion

		#region solution_Organization

		/// <summary>
		/// 1:N, solution_Organization
		/// </summary>
		public List<Entity> GetSolutions_Organization(IOrganizationService Service, params string[] Columns)
		{
			// solution rows linked to Id, with the requested columns only.
			return GetRelatedOneToManyEntities(Service, Id, "solution", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// 1:N, solution_Organization
		/// </summary>
		public List<Entity> GetSolutions_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			// The ColumnSet form of GetSolutions_Organization, whose entity string is the same as
			// in the params form.
			return GetRelatedOneToManyEntities(Service, Id, "solution", PrimaryIdAttribute, Columns);
		}

		#endregion

		#region statusmap_organization

		/// <summary>
		/// 1:N, statusmap_organization
		/// </summary>
		public List<Entity> GetStatusMaps(IOrganizationService Service, params string[] Columns)
		{
			// statusmap is a metadata-style entity, but it is fetched through the same generic
			// one-to-many path as the business entities.
			return GetRelatedOneToManyEntities(Service, Id, "statusmap", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// 1:N, statusmap_organization
		/// </summary>
		public List<Entity> GetStatusMaps(IOrganizationService Service, ColumnSet Columns)
		{
			// Forwards the ColumnSet unchanged; the result list comes straight from the helper.
			return GetRelatedOneToManyEntities(Service, Id, "statusmap", PrimaryIdAttribute, Columns);
		}

		#endregion

		#region stringmap_organization

		/// <summary>
		/// 1:N, stringmap_organization
		/// </summary>
		public List<Entity> GetStringMaps(IOrganizationService Service, params string[] Columns)
		{
			// stringmap rows are fetched through the same generic path as statusmap above, with
			// the caller's columns.
			return GetRelatedOneToManyEntities(Service, Id, "stringmap", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// 1:N, stringmap_organization
		/// </summary>
		public List<Entity> GetStringMaps(IOrganizationService Service, ColumnSet Columns)
		{
			// The ColumnSet form of GetStringMaps.
			return GetRelatedOneToManyEntities(Service, Id, "stringmap", PrimaryIdAttribute, Columns);
		}

		#endregion

		#region subject_Organization

		/// <summary>
		/// 1:N, subject_Organization
		/// </summary>
		public List<Entity> GetSubjects_Organization(IOrganizationService Service, params string[] Columns)
		{
			// subject rows for this organization; any hierarchy among subjects is not followed
			// here.
			return GetRelatedOneToManyEntities(Service, Id, "subject", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// 1:N, subject_Organization
		/// </summary>
		public List<Entity> GetSubjects_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			// Identical routing to the params overload, with the columns supplied as a ColumnSet.
			return GetRelatedOneToManyEntities(Service, Id, "subject", PrimaryIdAttribute, Columns);
		}

		#endregion

		#region syncattributemappingprofile_organization

		/// <summary>
		/// 1:N, syncattributemappingprofile_organization
		/// </summary>
		public List<Entity> GetSyncAttributeMappingProfiles_Organization(IOrganizationService Service, params string[] Columns)
		{
			// The entity string syncattributemappingprofile must match the logical name letter for
			// letter, since the compiler cannot catch a mismatch.
			return GetRelatedOneToManyEntities(Service, Id, "syncattributemappingprofile", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// 1:N, syncattributemappingprofile_organization
		/// </summary>
		public List<Entity> GetSyncAttributeMappingProfiles_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			// ColumnSet twin for the mapping profiles.
			return GetRelatedOneToManyEntities(Service, Id, "syncattributemappingprofile", PrimaryIdAttribute, Columns);
		}

		#endregion

		#region systemapplicationmetadata_organizationid

		/// <summary>
		/// 1:N, systemapplicationmetadata_organizationid
		/// </summary>
		public List<Entity> GetSystemApplicationMetadataCollection_OrganizationId(IOrganizationService Service, params string[] Columns)
		{
			// The method says "Collection" because the entity name systemapplicationmetadata has
			// no plural form; the suffix follows the relationship name.
			return GetRelatedOneToManyEntities(Service, Id, "systemapplicationmetadata", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// 1:N, systemapplicationmetadata_organizationid
		/// </summary>
		public List<Entity> GetSystemApplicationMetadataCollection_OrganizationId(IOrganizationService Service, ColumnSet Columns)
		{
			// The same query with a ColumnSet.
			return GetRelatedOneToManyEntities(Service, Id, "systemapplicationmetadata", PrimaryIdAttribute, Columns);
		}

		#endregion

		#region systemform_Organization

		/// <summary>
		/// 1:N, systemform_Organization
		/// </summary>
		public List<Entity> GetSystemForms(IOrganizationService Service, params string[] Columns)
		{
			// Forms are read from the systemform entity; the method name drops the _Organization
			// suffix like the SDK getters do.
			return GetRelatedOneToManyEntities(Service, Id, "systemform", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// 1:N, systemform_Organization
		/// </summary>
		public List<Entity> GetSystemForms(IOrganizationService Service, ColumnSet Columns)
		{
			// The ColumnSet form of GetSystemForms.
			return GetRelatedOneToManyEntities(Service, Id, "systemform", PrimaryIdAttribute, Columns);
		}

		#endregion

		#region user_Organization

		/// <summary>
		/// 1:N, user_Organization
		/// </summary>
		public List<Entity> GetUsers_Organization(IOrganizationService Service, params string[] Columns)
		{
			// The relationship is named user_Organization, but the entity passed is systemuser;
			// passing "user" would not name that entity.
			return GetRelatedOneToManyEntities(Service, Id, "systemuser", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// 1:N, user_Organization
		/// </summary>
		public List<Entity> GetUsers_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			// Keep systemuser here as well, matching the params overload above.
			return GetRelatedOneToManyEntities(Service, Id, "systemuser", PrimaryIdAttribute, Columns);
		}

		#endregion

		#region team_Organization

		/// <summary>
		/// 1:N, team_Organization
		/// </summary>
		public List<Entity> GetTeams_Organization(IOrganizationService Service, params string[] Columns)
		{
			// team rows linked to Id through the same helper call used throughout this file.
			return GetRelatedOneToManyEntities(Service, Id, "team", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// 1:N, team_Organization
		/// </summary>
		public List<Entity> GetTeams_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			// ColumnSet form for teams.
			return GetRelatedOneToManyEntities(Service, Id, "team", PrimaryIdAttribute, Columns);
		}

		#endregion

		#region territory_Organization

		/// <summary>
		/// 1:N, territory_Organization
		/// </summary>
		public List<Entity> GetTerritories_Organization(IOrganizationService Service, params string[] Columns)
		{
			// territory rows, with the columns the caller lists.
			return GetRelatedOneToManyEntities(Service, Id, "territory", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// 1:N, territory_Organization
		/// </summary>
		public List<Entity> GetTerritories_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			// The same territory query with a ColumnSet.
			return GetRelatedOneToManyEntities(Service, Id, "territory", PrimaryIdAttribute, Columns);
		}

		#endregion

		#region textanalyticsentitymapping_organization

		/// <summary>
		/// 1:N, textanalyticsentitymapping_organization
		/// </summary>
		public List<Entity> GetTextAnalyticsEntityMappings_Organization(IOrganizationService Service, params string[] Columns)
		{
			// textanalyticsentitymapping is passed verbatim; the method name inserts word breaks
			// that the logical name does not have.
			return GetRelatedOneToManyEntities(Service, Id, "textanalyticsentitymapping", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// 1:N, textanalyticsentitymapping_organization
		/// </summary>
		public List<Entity> GetTextAnalyticsEntityMappings_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			// ColumnSet variant, forwarding the same entity string.
			return GetRelatedOneToManyEntities(Service, Id, "textanalyticsentitymapping", PrimaryIdAttribute, Columns);
		}

		#endregion

		#region theme_organizationid

		/// <summary>
		/// 1:N, theme_organizationid
		/// </summary>
		public List<Entity> GetThemes_OrganizationId(IOrganizationService Service, params string[] Columns)
		{
			// theme_organizationid gives this getter its _OrganizationId suffix, as with the
			// similarity rules.
			return GetRelatedOneToManyEntities(Service, Id, "theme", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// 1:N, theme_organizationid
		/// </summary>
		public List<Entity> GetThemes_OrganizationId(IOrganizationService Service, ColumnSet Columns)
		{
			// ColumnSet form of GetThemes_OrganizationId.
			return GetRelatedOneToManyEntities(Service, Id, "theme", PrimaryIdAttribute, Columns);
		}

		#endregion

		#region topicmodel_Organization

		/// <summary>
		/// 1:N, topicmodel_Organization
		/// </summary>
		public List<Entity> GetTopicModel_Organization(IOrganizationService Service, params string[] Columns)
		{
			// The method name keeps the singular "Model" while returning a list of topicmodel
			// rows.
			return GetRelatedOneToManyEntities(Service, Id, "topicmodel", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// 1:N, topicmodel_Organization
		/// </summary>
		public List<Entity> GetTopicModel_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			// The same topicmodel query, with the columns given as a ColumnSet.
			return GetRelatedOneToManyEntities(Service, Id, "topicmodel", PrimaryIdAttribute, Columns);
		}

		#endregion

		#region topicmodelconfiguration_organization

		/// <summary>
		/// 1:N, topicmodelconfiguration_organization
		/// </summary>
		public List<Entity> GetTopicModelConfigurations_Organization(IOrganizationService Service, params string[] Columns)
		{
			// topicmodelconfiguration rows, queried separately from topicmodel above; this method
			// does not join the two.
			return GetRelatedOneToManyEntities(Service, Id, "topicmodelconfiguration", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// 1:N, topicmodelconfiguration_organization
		/// </summary>
		public List<Entity> GetTopicModelConfigurations_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			// ColumnSet twin for topic model configurations.
			return GetRelatedOneToManyEntities(Service, Id, "topicmodelconfiguration", PrimaryIdAttribute, Columns);
		}

		#endregion

		#region topicmodelexecutionhistory_organization

		/// <summary>
		/// 1:N, topicmodelexecutionhistory_organization
		/// </summary>
		public List<Entity> GetTopicModelExecutionHistories_Organization(IOrganizationService Service, params string[] Columns)
		{
			// Execution histories are fetched across the whole organization and are not narrowed
			// to one topic model here.
			return GetRelatedOneToManyEntities(Service, Id, "topicmodelexecutionhistory", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// 1:N, topicmodelexecutionhistory_organization
		/// </summary>
		public List<Entity> GetTopicModelExecutionHistories_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			// The ColumnSet form of the execution history lookup.
			return GetRelatedOneToManyEntities(Service, Id, "topicmodelexecutionhistory", PrimaryIdAttribute, Columns);
		}

		#endregion

		#region traceassociation_organization

		/// <summary>
		/// 1:N, traceassociation_organization
		/// </summary>
		public List<Entity> GetTraceAssociations_Organization(IOrganizationService Service, params string[] Columns)
		{
			// traceassociation rows linked to this organization.
			return GetRelatedOneToManyEntities(Service, Id, "traceassociation", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// 1:N, traceassociation_organization
		/// </summary>
		public List<Entity> GetTraceAssociations_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			// The same traceassociation query with a ColumnSet.
			return GetRelatedOneToManyEntities(Service, Id, "traceassociation", PrimaryIdAttribute, Columns);
		}

		#endregion

		#region tracelog_organization

		/// <summary>
		/// 1:N, tracelog_organization
		/// </summary>
		public List<Entity> GetTraces_Organization(IOrganizationService Service, params string[] Columns)
		{
			// GetTraces reads the tracelog entity; search by tracelog when matching this call to
			// platform records.
			return GetRelatedOneToManyEntities(Service, Id, "tracelog", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// 1:N, tracelog_organization
		/// </summary>
		public List<Entity> GetTraces_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			// ColumnSet form of GetTraces_Organization.
			return GetRelatedOneToManyEntities(Service, Id, "tracelog", PrimaryIdAttribute, Columns);
		}

		#endregion

		#region transactioncurrency_Organization

		/// <summary>
		/// 1:N, transactioncurrency_Organization
		/// </summary>
		public List<Entity> GetCurrencies_Organization(IOrganizationService Service, params string[] Columns)
		{
			// Currencies live in the transactioncurrency entity, so that string, not "currency",
			// is what the helper receives.
			return GetRelatedOneToManyEntities(Service, Id, "transactioncurrency", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// 1:N, transactioncurrency_Organization
		/// </summary>
		public List<Entity> GetCurrencies_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			// The last getter in this file; it forwards the ColumnSet for transactioncurrency
			// exactly as its params twin does.
			return GetRelatedOneToManyEntities(Service, Id, "transactioncurrency", PrimaryIdAttribute, Columns);
		}

		#endregion

		#endregion
	}
}
