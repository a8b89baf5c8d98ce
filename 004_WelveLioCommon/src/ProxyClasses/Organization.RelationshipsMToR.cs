/*
 * Fetches records related to this Organization instance through the Xrm IOrganizationService, one
 * method per related entity type. Every method forwards to the inherited
 * GetRelatedOneToManyEntities and returns its List<Entity> unchanged. Each call passes the
 * caller's service, this instance's Id, a fixed entity logical name and PrimaryIdAttribute. Most
 * entity names have two overloads, one taking column names as a params string array and one taking
 * a prepared ColumnSet, so the column argument's type decides which helper overload runs. Nothing
 * is cached here, and Id is read each time a method runs, so results follow whatever Id the
 * instance holds at that moment.
 */
using System.Collections.Generic;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;

namespace WelveLio.Common.ProxyClasses
{
	public partial class Organization : BaseProxyClass
	{
		#region 1:N Relationships

		/// <summary>
		/// Reads the mailbox entity and takes only a ColumnSet, since no params string[] overload
		/// exists for mailbox here; callers holding plain column names must wrap them in a
		/// ColumnSet first.
		/// </summary>
		public List<Entity> GetMailboxes_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			// PrimaryIdAttribute is sent as the attribute name, and the same value is passed to
			// every method in this file regardless of which entity is queried.
			return GetRelatedOneToManyEntities(Service, Id, "mailbox", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// Reads mailboxstatistics; calling with no column names still compiles, because C# then
		/// binds Columns to an empty string array rather than null.
		/// </summary>
		public List<Entity> GetMailboxStatistics_Organization(IOrganizationService Service, params string[] Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "mailboxstatistics", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// ColumnSet counterpart of the previous method; the only difference is which
		/// GetRelatedOneToManyEntities overload the compiler picks for the Columns argument.
		/// </summary>
		public List<Entity> GetMailboxStatistics_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "mailboxstatistics", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// The logical name passed is mailboxtrackingfolder, so a search for the method name's
		/// wording will not locate the entity it actually reads.
		/// </summary>
		public List<Entity> GetMailboxAutoTrackingFolders_Organization(IOrganizationService Service, params string[] Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "mailboxtrackingfolder", PrimaryIdAttribute, Columns);
		}

		public List<Entity> GetMailboxAutoTrackingFolders_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "mailboxtrackingfolder", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// Goal metrics come from the metric entity; for example
		/// GetGoalMetrics_OrganizationId(service, "name") passes "metric", this Id,
		/// PrimaryIdAttribute and a one-element array holding "name".
		/// </summary>
		public List<Entity> GetGoalMetrics_OrganizationId(IOrganizationService Service, params string[] Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "metric", PrimaryIdAttribute, Columns);
		}

		public List<Entity> GetGoalMetrics_OrganizationId(IOrganizationService Service, ColumnSet Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "metric", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// Reads mobileofflineprofile; its items and item associations below are fetched by
		/// separate methods, each issuing its own call rather than being joined into this result.
		/// </summary>
		public List<Entity> GetMobileOfflineProfiles_Organization(IOrganizationService Service, params string[] Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "mobileofflineprofile", PrimaryIdAttribute, Columns);
		}

		public List<Entity> GetMobileOfflineProfiles_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "mobileofflineprofile", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// Reads mobileofflineprofileitem; despite the singular method name the return type is a
		/// list, the same as every other method here.
		/// </summary>
		public List<Entity> GetMobileOfflineProfileItem_Organization(IOrganizationService Service, params string[] Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "mobileofflineprofileitem", PrimaryIdAttribute, Columns);
		}

		public List<Entity> GetMobileOfflineProfileItem_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "mobileofflineprofileitem", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// Reads mobileofflineprofileitemassociation, the third of the mobile offline entities,
		/// built the same way as the two before it.
		/// </summary>
		public List<Entity> GetMobileOfflineProfileItemAssociations_Organization(IOrganizationService Service, params string[] Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "mobileofflineprofileitemassociation", PrimaryIdAttribute, Columns);
		}

		public List<Entity> GetMobileOfflineProfileItemAssociations_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "mobileofflineprofileitemassociation", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// Publisher-prefixed names such as msdyn_postconfig are passed verbatim; the string must
		/// match the entity's logical name exactly.
		/// </summary>
		public List<Entity> GetPostConfigurations_OrganizationId(IOrganizationService Service, params string[] Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "msdyn_postconfig", PrimaryIdAttribute, Columns);
		}

		public List<Entity> GetPostConfigurations_OrganizationId(IOrganizationService Service, ColumnSet Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "msdyn_postconfig", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// Reads msdyn_postruleconfig with the same Id and attribute pairing as the post
		/// configuration method above.
		/// </summary>
		public List<Entity> GetPostRuleConfigurations_OrganizationId(IOrganizationService Service, params string[] Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "msdyn_postruleconfig", PrimaryIdAttribute, Columns);
		}

		public List<Entity> GetPostRuleConfigurations_OrganizationId(IOrganizationService Service, ColumnSet Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "msdyn_postruleconfig", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// Wall views are read from msdyn_wallsavedquery, not from an entity carrying "wallview" in
		/// its name.
		/// </summary>
		public List<Entity> GetWallViews_OrganizationId(IOrganizationService Service, params string[] Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "msdyn_wallsavedquery", PrimaryIdAttribute, Columns);
		}

		public List<Entity> GetWallViews_OrganizationId(IOrganizationService Service, ColumnSet Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "msdyn_wallsavedquery", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// Reads officegraphdocument; the _OrganizationId suffix matches the other names here but
		/// has no effect on the query.
		/// </summary>
		public List<Entity> GetOfficeGraphDocuments_OrganizationId(IOrganizationService Service, params string[] Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "officegraphdocument", PrimaryIdAttribute, Columns);
		}

		public List<Entity> GetOfficeGraphDocuments_OrganizationId(IOrganizationService Service, ColumnSet Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "officegraphdocument", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// Reads organizationui; this name drops the suffix used by most methods here, yet the call
		/// is built identically.
		/// </summary>
		public List<Entity> GetOrganizationUISettings(IOrganizationService Service, params string[] Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "organizationui", PrimaryIdAttribute, Columns);
		}

		public List<Entity> GetOrganizationUISettings(IOrganizationService Service, ColumnSet Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "organizationui", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// Reads partnerapplication using the string-array overload of the helper.
		/// </summary>
		public List<Entity> GetPartnerApplications_OrganizationId(IOrganizationService Service, params string[] Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "partnerapplication", PrimaryIdAttribute, Columns);
		}

		public List<Entity> GetPartnerApplications_OrganizationId(IOrganizationService Service, ColumnSet Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "partnerapplication", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// Reads pluginassembly; the method name spells Plug_in while the logical name has no
		/// separator at all.
		/// </summary>
		public List<Entity> GetPlug_inAssemblies(IOrganizationService Service, params string[] Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "pluginassembly", PrimaryIdAttribute, Columns);
		}

		public List<Entity> GetPlug_inAssemblies(IOrganizationService Service, ColumnSet Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "pluginassembly", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// Reads plugintype with the same forwarding as every other method in this file.
		/// </summary>
		public List<Entity> GetPlug_inTypes(IOrganizationService Service, params string[] Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "plugintype", PrimaryIdAttribute, Columns);
		}

		public List<Entity> GetPlug_inTypes(IOrganizationService Service, ColumnSet Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "plugintype", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// Reads plugintypestatistic; the ColumnSet overload follows it.
		/// </summary>
		public List<Entity> GetPlug_inTypeStatistics(IOrganizationService Service, params string[] Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "plugintypestatistic", PrimaryIdAttribute, Columns);
		}

		public List<Entity> GetPlug_inTypeStatistics(IOrganizationService Service, ColumnSet Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "plugintypestatistic", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// Reads position; both overloads pass identical arguments apart from the column type.
		/// </summary>
		public List<Entity> GetPositions_OrganizationId(IOrganizationService Service, params string[] Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "position", PrimaryIdAttribute, Columns);
		}

		public List<Entity> GetPositions_OrganizationId(IOrganizationService Service, ColumnSet Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "position", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// Reads post; comments and likes below use the separate postcomment and postlike entities.
		/// </summary>
		public List<Entity> GetPosts_Organization(IOrganizationService Service, params string[] Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "post", PrimaryIdAttribute, Columns);
		}

		public List<Entity> GetPosts_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "post", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// Comments are fetched from postcomment.
		/// </summary>
		public List<Entity> GetComments_Organization(IOrganizationService Service, params string[] Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "postcomment", PrimaryIdAttribute, Columns);
		}

		public List<Entity> GetComments_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "postcomment", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// Likes are fetched from postlike.
		/// </summary>
		public List<Entity> GetLikes_Organization(IOrganizationService Service, params string[] Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "postlike", PrimaryIdAttribute, Columns);
		}

		public List<Entity> GetLikes_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "postlike", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// Reads postrole.
		/// </summary>
		public List<Entity> GetPostRoles_Organization(IOrganizationService Service, params string[] Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "postrole", PrimaryIdAttribute, Columns);
		}

		public List<Entity> GetPostRoles_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "postrole", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// Price lists are read from the pricelevel entity, so the list and logical name differ in
		/// wording.
		/// </summary>
		public List<Entity> GetPriceLists_Organization(IOrganizationService Service, params string[] Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "pricelevel", PrimaryIdAttribute, Columns);
		}

		public List<Entity> GetPriceLists_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "pricelevel", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// Field sharing maps to principalobjectattributeaccess; the returned entities carry that
		/// logical name, not one based on the method name.
		/// </summary>
		public List<Entity> GetFieldSharing_Organization(IOrganizationService Service, params string[] Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "principalobjectattributeaccess", PrimaryIdAttribute, Columns);
		}

		public List<Entity> GetFieldSharing_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "principalobjectattributeaccess", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// Reads product; associations and relationships below query their own entities rather than
		/// filtering this one.
		/// </summary>
		public List<Entity> GetProducts_Organization(IOrganizationService Service, params string[] Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "product", PrimaryIdAttribute, Columns);
		}

		public List<Entity> GetProducts_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "product", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// Reads productassociation.
		/// </summary>
		public List<Entity> GetProductAssociations_Organization(IOrganizationService Service, params string[] Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "productassociation", PrimaryIdAttribute, Columns);
		}

		public List<Entity> GetProductAssociations_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "productassociation", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// Product relationships are read from productsubstitute, a logical name that does not
		/// appear in the method name.
		/// </summary>
		public List<Entity> GetProductRelationships_Organization(IOrganizationService Service, params string[] Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "productsubstitute", PrimaryIdAttribute, Columns);
		}

		public List<Entity> GetProductRelationships_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "productsubstitute", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// Reads publisher.
		/// </summary>
		public List<Entity> GetPublishers_Organization(IOrganizationService Service, params string[] Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "publisher", PrimaryIdAttribute, Columns);
		}

		public List<Entity> GetPublishers_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "publisher", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// Reads queue; the items held in queues come from the queueitem method that follows.
		/// </summary>
		public List<Entity> GetQueues_Organization(IOrganizationService Service, params string[] Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "queue", PrimaryIdAttribute, Columns);
		}

		public List<Entity> GetQueues_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "queue", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// Reads queueitem.
		/// </summary>
		public List<Entity> GetQueueItems_Organization(IOrganizationService Service, params string[] Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "queueitem", PrimaryIdAttribute, Columns);
		}

		public List<Entity> GetQueueItems_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "queueitem", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// Product recommendation models map to the recommendationmodel entity.
		/// </summary>
		public List<Entity> GetProductRecommendationModels_Organization(IOrganizationService Service, params string[] Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "recommendationmodel", PrimaryIdAttribute, Columns);
		}

		public List<Entity> GetProductRecommendationModels_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "recommendationmodel", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// Model entity mappings are read from recommendationmodelmapping.
		/// </summary>
		public List<Entity> GetModelEntityMappings_Organization(IOrganizationService Service, params string[] Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "recommendationmodelmapping", PrimaryIdAttribute, Columns);
		}

		public List<Entity> GetModelEntityMappings_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "recommendationmodelmapping", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// Reads recommendationmodelversion.
		/// </summary>
		public List<Entity> GetRecommendationModelVersions_Organization(IOrganizationService Service, params string[] Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "recommendationmodelversion", PrimaryIdAttribute, Columns);
		}

		public List<Entity> GetRecommendationModelVersions_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "recommendationmodelversion", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// Execution history records come from recommendationmodelversionhistory, the longest
		/// logical name in this set.
		/// </summary>
		public List<Entity> GetRecommendationModelVersionExecutionHistoryRecords_Organization(IOrganizationService Service, params string[] Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "recommendationmodelversionhistory", PrimaryIdAttribute, Columns);
		}

		public List<Entity> GetRecommendationModelVersionExecutionHistoryRecords_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "recommendationmodelversionhistory", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// Reads relationshiprole.
		/// </summary>
		public List<Entity> GetRelationshipRoles_Organization(IOrganizationService Service, params string[] Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "relationshiprole", PrimaryIdAttribute, Columns);
		}

		public List<Entity> GetRelationshipRoles_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "relationshiprole", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// Reads resource; scheduling groups and specifications below use their own entities.
		/// </summary>
		public List<Entity> GetResources_Organization(IOrganizationService Service, params string[] Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "resource", PrimaryIdAttribute, Columns);
		}

		public List<Entity> GetResources_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "resource", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// Scheduling groups are read from resourcegroup.
		/// </summary>
		public List<Entity> GetSchedulingGroups_Organization(IOrganizationService Service, params string[] Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "resourcegroup", PrimaryIdAttribute, Columns);
		}

		public List<Entity> GetSchedulingGroups_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "resourcegroup", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// Reads resourcespec, an abbreviated logical name.
		/// </summary>
		public List<Entity> GetResourceSpecifications_Organization(IOrganizationService Service, params string[] Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "resourcespec", PrimaryIdAttribute, Columns);
		}

		public List<Entity> GetResourceSpecifications_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "resourcespec", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// Reads ribboncommand; the ribbon methods from here on drop the _Organization suffix but
		/// build the call the same way.
		/// </summary>
		public List<Entity> GetRibbonCommands(IOrganizationService Service, params string[] Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "ribboncommand", PrimaryIdAttribute, Columns);
		}

		public List<Entity> GetRibbonCommands(IOrganizationService Service, ColumnSet Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "ribboncommand", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// Reads ribboncontextgroup.
		/// </summary>
		public List<Entity> GetRibbonContextGroups(IOrganizationService Service, params string[] Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "ribboncontextgroup", PrimaryIdAttribute, Columns);
		}

		public List<Entity> GetRibbonContextGroups(IOrganizationService Service, ColumnSet Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "ribboncontextgroup", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// Application ribbons map to ribboncustomization.
		/// </summary>
		public List<Entity> GetApplicationRibbons(IOrganizationService Service, params string[] Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "ribboncustomization", PrimaryIdAttribute, Columns);
		}

		public List<Entity> GetApplicationRibbons(IOrganizationService Service, ColumnSet Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "ribboncustomization", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// Ribbon differences map to ribbondiff.
		/// </summary>
		public List<Entity> GetRibbonDifferences(IOrganizationService Service, params string[] Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "ribbondiff", PrimaryIdAttribute, Columns);
		}

		public List<Entity> GetRibbonDifferences(IOrganizationService Service, ColumnSet Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "ribbondiff", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// Reads ribbonrule.
		/// </summary>
		public List<Entity> GetRibbonRules(IOrganizationService Service, params string[] Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "ribbonrule", PrimaryIdAttribute, Columns);
		}

		public List<Entity> GetRibbonRules(IOrganizationService Service, ColumnSet Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "ribbonrule", PrimaryIdAttribute, Columns);
		}

		/// <summary>
		/// Reads ribbontabtocommandmap and takes only column names; there is no ColumnSet overload
		/// for this entity here, so a caller holding a ColumnSet must pass its names instead.
		/// </summary>
		public List<Entity> GetRibbonTabToCommandMap(IOrganizationService Service, params string[] Columns)
		{
			return GetRelatedOneToManyEntities(Service, Id, "ribbontabtocommandmap", PrimaryIdAttribute, Columns);
		}

		#endregion
	}
}
