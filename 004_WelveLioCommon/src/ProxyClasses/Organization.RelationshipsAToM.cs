/*
 * Fetches, for one Organization record, lists of records of many other entity types through an
 * IOrganizationService. Each method hands the service, this instance's Id, a hard-coded entity
 * logical name, a linking attribute name and the caller's column choice to
 * GetRelatedOneToManyEntities, and returns that helper's List<Entity> without changing it. Apart
 * from GetBulkDeleteFailures_Name, which names "regardingobjectid", each method passes
 * PrimaryIdAttribute as the linking attribute. All queries but the mailbox one come as a pair of
 * overloads, one taking column names as params strings and one taking a ColumnSet. Nothing here is
 * kept between calls, so these methods need no call order of their own.
 */
namespace WelveLio.Common.ProxyClasses
{
    #region Using Directives

    using System.Collections.Generic;
    using Microsoft.Xrm.Sdk;
    using Microsoft.Xrm.Sdk.Client;
    using Microsoft.Xrm.Sdk.Messages;
    using Microsoft.Xrm.Sdk.Query;

    #endregion

    public partial class Organization : BaseProxyClass
    {
        #region Related Entities

        #region OrganizationId

        /// <summary>
        /// Because Columns is params, GetAttributeMaps(service) passes a zero-length array and
        /// GetAttributeMaps(service, "a", "b") passes a two-element array holding "a" then "b".
        /// Nothing here checks or fills the array, so what an empty array selects is decided by
        /// GetRelatedOneToManyEntities alone.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetAttributeMaps(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            // Id supplies this record's key and PrimaryIdAttribute the attribute name. Both are
            // read when the method runs, so the query follows whatever Id the instance holds at
            // that moment, not the Id it held when it was built.
            return GetRelatedOneToManyEntities(Service, Id, "attributemap", PrimaryIdAttribute, Columns);
        }

        /// <summary>
        /// Differs from the overload above only in the type of the last parameter. A bare null, as
        /// in GetAttributeMaps(service, null), fits both string[] and ColumnSet and fails to
        /// compile as ambiguous; write (ColumnSet)null or (string[])null to choose one.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetAttributeMaps(Microsoft.Xrm.Sdk.IOrganizationService Service, ColumnSet Columns)
        {
            // The ColumnSet is a reference type, so the helper receives the caller's own object;
            // any columns the caller adds to it before this call are what the helper sees.
            return GetRelatedOneToManyEntities(Service, Id, "attributemap", PrimaryIdAttribute, Columns);
        }

        #endregion

        #region OrganizationId

        /// <summary>
        /// The _OrganizationId suffix belongs only to the method name. The arguments are built
        /// exactly as in the _Organization methods, with PrimaryIdAttribute as the linking
        /// attribute, so the suffix does not signal a different link.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetAuthorizationServers_OrganizationId(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            // The entity logical name is a plain string literal that nothing here validates, so a
            // misspelt name still compiles and is passed to the helper as written.
            return GetRelatedOneToManyEntities(Service, Id, "authorizationserver", PrimaryIdAttribute, Columns);
        }

        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetAuthorizationServers_OrganizationId(Microsoft.Xrm.Sdk.IOrganizationService Service, ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "authorizationserver", PrimaryIdAttribute, Columns);
        }

        #endregion

        #region OrganizationId

        /// <summary>
        /// Both overloads carry the same entity string. Changing it in one but not the other would
        /// leave two methods with one name that query different entities, depending only on whether
        /// the caller passed strings or a ColumnSet.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetAzureServiceConnections_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "azureserviceconnection", PrimaryIdAttribute, Columns);
        }

        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetAzureServiceConnections_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "azureserviceconnection", PrimaryIdAttribute, Columns);
        }

        #endregion

        #region Organization

        /// <summary>
        /// The only pair in this file that names "regardingobjectid" instead of PrimaryIdAttribute,
        /// so the helper is given that attribute as the link for bulkdeletefailure rows. Replacing
        /// it with PrimaryIdAttribute would change the attribute the helper receives.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetBulkDeleteFailures_Name(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            // Id still goes in as the key value, as in every other method here; only the attribute
            // name paired with it differs.
            return GetRelatedOneToManyEntities(Service, Id, "bulkdeletefailure", "regardingobjectid", Columns);
        }

        /// <summary>
        /// Keep "regardingobjectid" in both overloads together. Otherwise the string form and the
        /// ColumnSet form would link through different attributes and could return different rows
        /// for the same record.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetBulkDeleteFailures_Name(Microsoft.Xrm.Sdk.IOrganizationService Service, ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "bulkdeletefailure", "regardingobjectid", Columns);
        }

        #endregion

        #region Organization

        /// <summary>
        /// Nothing is cached here. Two calls in a row invoke the helper twice, and each returns
        /// whatever list the helper produces for that call.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetBusinessUnits_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "businessunit", PrimaryIdAttribute, Columns);
        }

        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetBusinessUnits_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "businessunit", PrimaryIdAttribute, Columns);
        }

        #endregion

        #region OrganizationId

        /// <summary>
        /// The method name and the entity differ: GetAnnouncements_Organization queries
        /// "businessunitnewsarticle". The string alone decides the entity, so renaming the method
        /// leaves the query unchanged, while editing the string changes it.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetAnnouncements_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "businessunitnewsarticle", PrimaryIdAttribute, Columns);
        }

        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetAnnouncements_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "businessunitnewsarticle", PrimaryIdAttribute, Columns);
        }

        #endregion

        #region OrganizationId

        /// <summary>
        /// Service is passed on without a check. A null service reaches the helper as null, and any
        /// failure from it surfaces from the helper rather than here.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetCalendars_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "calendar", PrimaryIdAttribute, Columns);
        }

        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetCalendars_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "calendar", PrimaryIdAttribute, Columns);
        }

        #endregion

        #region OrganizationId

        /// <summary>
        /// Column names from params are forwarded exactly as given, so duplicates, order and names
        /// not on "channelproperty" all reach the helper unchanged.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetChannelProperties_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "channelproperty", PrimaryIdAttribute, Columns);
        }

        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetChannelProperties_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "channelproperty", PrimaryIdAttribute, Columns);
        }

        #endregion

        #region OrganizationId

        /// <summary>
        /// A caller holding column names in a string[] variable can pass it directly. That call
        /// uses the normal form of params, so the helper receives that same array, not a copy.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetChannelPropertyGroups_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "channelpropertygroup", PrimaryIdAttribute, Columns);
        }

        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetChannelPropertyGroups_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "channelpropertygroup", PrimaryIdAttribute, Columns);
        }

        #endregion

        #region OrganizationId

        /// <summary>
        /// The result holds late-bound Entity objects rather than typed proxy instances, so callers
        /// read values through the Entity indexer or GetAttributeValue using attribute logical
        /// names.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetCompetitors_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "competitor", PrimaryIdAttribute, Columns);
        }

        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetCompetitors_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "competitor", PrimaryIdAttribute, Columns);
        }

        #endregion

        #region Organization

        /// <summary>
        /// GetProcessConfigurations queries "complexcontrol", an entity not named after the method.
        /// It also has no suffix, which, like the _Organization and _OrganizationId suffixes,
        /// changes nothing in the arguments.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetProcessConfigurations(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "complexcontrol", PrimaryIdAttribute, Columns);
        }

        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetProcessConfigurations(Microsoft.Xrm.Sdk.IOrganizationService Service, ColumnSet Columns)
        {
            // As in every ColumnSet overload here, the ColumnSet goes to the helper as passed; a
            // caller wanting every attribute can build new ColumnSet(true), and whether that is
            // honoured rests with the helper.
            return GetRelatedOneToManyEntities(Service, Id, "complexcontrol", PrimaryIdAttribute, Columns);
        }

        #endregion

        #region OrganizationId

        /// <summary>
        /// Column names in either form are attribute logical names of "connectionrole", not of
        /// Organization, since the columns describe the related rows being fetched.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetConnectionRoles_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "connectionrole", PrimaryIdAttribute, Columns);
        }

        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetConnectionRoles_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "connectionrole", PrimaryIdAttribute, Columns);
        }

        #endregion

        #region OrganizationId

        /// <summary>
        /// GetResourceGroups_Organization reaches "constraintbasedgroup". A search of the entity
        /// strings for "resource" will not find it, so trace entity usage by the string, not by the
        /// method name.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetResourceGroups_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "constraintbasedgroup", PrimaryIdAttribute, Columns);
        }

        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetResourceGroups_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "constraintbasedgroup", PrimaryIdAttribute, Columns);
        }

        #endregion

        #region Organization

        /// <summary>
        /// The #region labels around these methods only group code for the editor. The label above
        /// this pair has no effect on the entity or attribute it passes.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetContractTemplates_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "contracttemplate", PrimaryIdAttribute, Columns);
        }

        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetContractTemplates_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "contracttemplate", PrimaryIdAttribute, Columns);
        }

        #endregion

        #region Organization

        /// <summary>
        /// Three entities sharing the "customcontrol" prefix each get their own pair:
        /// "customcontrol", "customcontroldefaultconfig" and "customcontrolresource". When copying
        /// a pair, keep the whole string exact, because a shortened string silently targets the
        /// plain "customcontrol" entity.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetCustomControls_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "customcontrol", PrimaryIdAttribute, Columns);
        }

        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetCustomControls_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "customcontrol", PrimaryIdAttribute, Columns);
        }

        #endregion

        #region Organization

        /// <summary>
        /// Queries "customcontroldefaultconfig"; the method name drops no part of the entity name,
        /// which makes it easy to match against the string.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetCustomControlDefaultConfigs_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "customcontroldefaultconfig", PrimaryIdAttribute, Columns);
        }

        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetCustomControlDefaultConfigs_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "customcontroldefaultconfig", PrimaryIdAttribute, Columns);
        }

        #endregion

        #region Organization

        /// <summary>
        /// Queries "customcontrolresource", the third entity in the "customcontrol" group, with the
        /// same PrimaryIdAttribute link as its neighbours.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetCustomControlResources_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "customcontrolresource", PrimaryIdAttribute, Columns);
        }

        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetCustomControlResources_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "customcontrolresource", PrimaryIdAttribute, Columns);
        }

        #endregion

        #region OrganizationId

        /// <summary>
        /// GetDataPerformanceCollection has no suffix and queries "dataperformance". Its name ends
        /// in Collection rather than a plural, but it returns the same List&lt;Entity&gt; shape as
        /// the others.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetDataPerformanceCollection(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "dataperformance", PrimaryIdAttribute, Columns);
        }

        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetDataPerformanceCollection(Microsoft.Xrm.Sdk.IOrganizationService Service, ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "dataperformance", PrimaryIdAttribute, Columns);
        }

        #endregion

        #region Organization

        /// <summary>
        /// GetDiscountLists_Organization queries "discounttype". A caller looking for discount
        /// lists must know that this string, not the name, decides the entity.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetDiscountLists_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "discounttype", PrimaryIdAttribute, Columns);
        }

        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetDiscountLists_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "discounttype", PrimaryIdAttribute, Columns);
        }

        #endregion

        #region Organization

        /// <summary>
        /// Queries "displaystring" through PrimaryIdAttribute, so the result depends on the same Id
        /// as every other method here.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetDisplayStrings_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "displaystring", PrimaryIdAttribute, Columns);
        }

        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetDisplayStrings_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "displaystring", PrimaryIdAttribute, Columns);
        }

        #endregion

        #region OrganizationId

        /// <summary>
        /// GetIndexedArticles_Organization queries "documentindex", another pair whose method name
        /// does not echo its entity string.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetIndexedArticles_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "documentindex", PrimaryIdAttribute, Columns);
        }

        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetIndexedArticles_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "documentindex", PrimaryIdAttribute, Columns);
        }

        #endregion

        #region OrganizationId

        /// <summary>
        /// Queries "documenttemplate". The params overload lets a caller name just the columns it
        /// needs, e.g. GetDocumentTemplates_Organization(service, "name").
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetDocumentTemplates_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "documenttemplate", PrimaryIdAttribute, Columns);
        }

        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetDocumentTemplates_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "documenttemplate", PrimaryIdAttribute, Columns);
        }

        #endregion

        #region Organization

        /// <summary>
        /// The three dynamic-property methods map to "dynamicproperty",
        /// "dynamicpropertyassociation" and "dynamicpropertyoptionsetitem". Their method names drop
        /// the "dynamic" prefix, so GetProperties_Organization is the one for "dynamicproperty".
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetProperties_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "dynamicproperty", PrimaryIdAttribute, Columns);
        }

        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetProperties_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "dynamicproperty", PrimaryIdAttribute, Columns);
        }

        #endregion

        #region Organization

        /// <summary>
        /// GetPropertyAssociations_Organization queries "dynamicpropertyassociation" with the same
        /// PrimaryIdAttribute link as GetProperties_Organization.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetPropertyAssociations_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "dynamicpropertyassociation", PrimaryIdAttribute, Columns);
        }

        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetPropertyAssociations_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "dynamicpropertyassociation", PrimaryIdAttribute, Columns);
        }

        #endregion

        #region Organization

        /// <summary>
        /// GetPropertyOptionSetItems_Organization queries "dynamicpropertyoptionsetitem", the
        /// longest string in this group; keep its overloads identical when editing.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetPropertyOptionSetItems_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "dynamicpropertyoptionsetitem", PrimaryIdAttribute, Columns);
        }

        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetPropertyOptionSetItems_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "dynamicpropertyoptionsetitem", PrimaryIdAttribute, Columns);
        }

        #endregion

        #region OrganizationId

        /// <summary>
        /// Queries "emailserverprofile". The _OrganizationId suffix again leaves the link as
        /// PrimaryIdAttribute, the same as the _Organization methods.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetEmailServerProfiles_OrganizationId(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "emailserverprofile", PrimaryIdAttribute, Columns);
        }

        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetEmailServerProfiles_OrganizationId(Microsoft.Xrm.Sdk.IOrganizationService Service, ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "emailserverprofile", PrimaryIdAttribute, Columns);
        }

        #endregion

        #region Organization

        /// <summary>
        /// The three entitlement pairs pass "entitlementchannel", "entitlementtemplate" and
        /// "entitlementtemplatechannel"; this first one queries "entitlementchannel".
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetEntitlementChannels_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "entitlementchannel", PrimaryIdAttribute, Columns);
        }

        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetEntitlementChannels_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "entitlementchannel", PrimaryIdAttribute, Columns);
        }

        #endregion

        #region Organization

        /// <summary>
        /// Queries "entitlementtemplate". The next pair's string extends this one with "channel",
        /// so the two must not be swapped when copying code.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetEntitlementTemplates_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "entitlementtemplate", PrimaryIdAttribute, Columns);
        }

        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetEntitlementTemplates_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "entitlementtemplate", PrimaryIdAttribute, Columns);
        }

        #endregion

        #region Organization

        /// <summary>
        /// The name GetForInternalUseOnly__Organization, with its double underscore, says nothing
        /// about the entity. Callers reach "entitlementtemplatechannel" only through this method.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetForInternalUseOnly__Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "entitlementtemplatechannel", PrimaryIdAttribute, Columns);
        }

        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetForInternalUseOnly__Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "entitlementtemplatechannel", PrimaryIdAttribute, Columns);
        }

        #endregion

        #region OrganizationId

        /// <summary>
        /// GetEntityMaps has no suffix and queries "entitymap"; GetAttributeMaps at the top of the
        /// file queries "attributemap" with the same argument pattern.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetEntityMaps(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "entitymap", PrimaryIdAttribute, Columns);
        }

        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetEntityMaps(Microsoft.Xrm.Sdk.IOrganizationService Service, ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "entitymap", PrimaryIdAttribute, Columns);
        }

        #endregion

        #region Organization

        /// <summary>
        /// GetFacilities_Equipment_Organization queries "equipment". The extra underscore-separated
        /// word in the name has no bearing on the arguments.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetFacilities_Equipment_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "equipment", PrimaryIdAttribute, Columns);
        }

        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetFacilities_Equipment_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "equipment", PrimaryIdAttribute, Columns);
        }

        #endregion

        #region Organization

        /// <summary>
        /// Queries "fieldsecurityprofile". As with every method here, the list comes back just as
        /// the helper produced it, with no filtering or sorting added.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetFieldSecurityProfiles_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "fieldsecurityprofile", PrimaryIdAttribute, Columns);
        }

        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetFieldSecurityProfiles_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "fieldsecurityprofile", PrimaryIdAttribute, Columns);
        }

        #endregion

        #region OrganizationId

        /// <summary>
        /// GetHierarchyRules queries "hierarchyrule" and carries no suffix, but it is linked
        /// through PrimaryIdAttribute like the suffixed methods.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetHierarchyRules(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "hierarchyrule", PrimaryIdAttribute, Columns);
        }

        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetHierarchyRules(Microsoft.Xrm.Sdk.IOrganizationService Service, ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "hierarchyrule", PrimaryIdAttribute, Columns);
        }

        #endregion

        #region Organization

        /// <summary>
        /// Queries "importjob". Each call starts a fresh helper call, so a caller polling job rows
        /// must call again to see later state.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetImportJobs_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "importjob", PrimaryIdAttribute, Columns);
        }

        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetImportJobs_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "importjob", PrimaryIdAttribute, Columns);
        }

        #endregion

        #region OrganizationId

        /// <summary>
        /// GetIntegrationStatuses queries "integrationstatus", with no suffix and the usual
        /// PrimaryIdAttribute link.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetIntegrationStatuses(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "integrationstatus", PrimaryIdAttribute, Columns);
        }

        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetIntegrationStatuses(Microsoft.Xrm.Sdk.IOrganizationService Service, ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "integrationstatus", PrimaryIdAttribute, Columns);
        }

        #endregion

        #region OrganizationId

        /// <summary>
        /// The name GetISVConfig_Organization is singular, yet it returns a List; callers should
        /// handle zero, one or several entries as the helper returns them.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetISVConfig_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "isvconfig", PrimaryIdAttribute, Columns);
        }

        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetISVConfig_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "isvconfig", PrimaryIdAttribute, Columns);
        }

        #endregion

        #region Organization

        /// <summary>
        /// GetArticles_Organization queries "kbarticle", and GetArticleTemplates_Organization below
        /// queries "kbarticletemplate"; the "kb" prefix appears only in the strings.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetArticles_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "kbarticle", PrimaryIdAttribute, Columns);
        }

        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetArticles_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "kbarticle", PrimaryIdAttribute, Columns);
        }

        #endregion

        #region Organization

        /// <summary>
        /// Queries "kbarticletemplate". Like every pair here, its ColumnSet overload repeats the
        /// string and link verbatim.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetArticleTemplates_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "kbarticletemplate", PrimaryIdAttribute, Columns);
        }

        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetArticleTemplates_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "kbarticletemplate", PrimaryIdAttribute, Columns);
        }

        #endregion

        #region OrganizationId

        /// <summary>
        /// Queries "knowledgebaserecord". Despite the similar topic, this is a different entity
        /// from "kbarticle" above and is reached only through this pair.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetKnowledgeBaseRecords_OrganizationId(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "knowledgebaserecord", PrimaryIdAttribute, Columns);
        }

        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetKnowledgeBaseRecords_OrganizationId(Microsoft.Xrm.Sdk.IOrganizationService Service, ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "knowledgebaserecord", PrimaryIdAttribute, Columns);
        }

        #endregion

        #region Organization

        /// <summary>
        /// The name GetKnowledgeSearchModel_Organization is singular but returns a List from
        /// "knowledgesearchmodel", in the same way as GetISVConfig_Organization.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetKnowledgeSearchModel_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "knowledgesearchmodel", PrimaryIdAttribute, Columns);
        }

        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetKnowledgeSearchModel_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "knowledgesearchmodel", PrimaryIdAttribute, Columns);
        }

        #endregion

        #region Organization

        /// <summary>
        /// GetLanguages_Organization queries "languagelocale", another pair whose method name and
        /// entity string differ.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetLanguages_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "languagelocale", PrimaryIdAttribute, Columns);
        }

        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetLanguages_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "languagelocale", PrimaryIdAttribute, Columns);
        }

        #endregion

        #region OrganizationId

        /// <summary>
        /// GetLicenses queries "license". Because it has no suffix, its name is the shortest route
        /// for callers, but its arguments match the suffixed methods.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetLicenses(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "license", PrimaryIdAttribute, Columns);
        }

        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetLicenses(Microsoft.Xrm.Sdk.IOrganizationService Service, ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "license", PrimaryIdAttribute, Columns);
        }

        #endregion

        #region Organization

        /// <summary>
        /// Unlike every other query here, only the params string overload exists.
        /// GetMailboxes_Organization(service, someColumnSet) does not compile, since a ColumnSet
        /// converts to neither string[] nor string, so callers must pass column names instead.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetMailboxes_Organization(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
        {
            // Passes "mailbox" with PrimaryIdAttribute. With no columns given, Columns arrives as
            // an empty array, exactly as in GetAttributeMaps(service).
            return GetRelatedOneToManyEntities(Service, Id, "mailbox", PrimaryIdAttribute, Columns);
        }
        #endregion
        #endregion
    }
}
