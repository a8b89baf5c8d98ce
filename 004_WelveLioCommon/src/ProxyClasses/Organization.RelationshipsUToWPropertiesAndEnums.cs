/*
 * Lists the child records that point at one organization settings record, names each field of that
 * record as a string constant, and maps several of its choice fields to labelled enum values. Each
 * pair of lookup methods hands the instance's Id, a child entity logical name and a field to match
 * on to the static BaseProxyClass.GetRelatedOneToManyEntities, so all retrieval happens in that
 * helper. The string-array overload takes loose field names and the ColumnSet overload takes a
 * prepared set; the Properties constants can fill either. The enums pair stored integer option
 * values with Description labels.
 */
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Xrm.Sdk.Query;
using System;
using System.Collections.Generic;
using Microsoft.Xrm.Sdk;
using System.ComponentModel;
using System.Linq;
namespace WelveLio.Common.ProxyClasses
{
	public partial class Organization : BaseProxyClass
	{
		#region Relationship one use to many by UnitGroups_Organization
		/// <summary>
		/// Relationship 1:N for Entity: Organization, Relationship Name: UnitGroups_Organization
		/// </summary>
		public List<Entity> GetUnitGroups_Organization(IOrganizationService Service, params string[] Columns)
		{
			// Unit groups come from the "uomschedule" entity, matched through PrimaryIdAttribute
			// against the instance's Id. Because Columns is a params array, a call with no names
			// after Service passes an empty array rather than null, and only an explicit null
			// argument yields a null array. For example, GetUnitGroups_Organization(service,
			// "name") sends new[] { "name" }. What the helper does with an empty or null array is
			// decided there, not here. The method checks nothing and stores nothing on the
			// instance, so every call reaches the helper again and returns its List unchanged.
			return BaseProxyClass.GetRelatedOneToManyEntities(Service, Id, "uomschedule", PrimaryIdAttribute, Columns);
		}
		/// <summary>
		/// Relationship 1:N for Entity: Organization, Relationship Name: UnitGroups_Organization
		/// </summary>
		public List<Entity> GetUnitGroups_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			// Uses the same entity name and match field as the string overload above. Both
			// literals have to change together, or the two overloads will read different children
			// for the same record. The ColumnSet is forwarded as given, so a set built once from
			// Properties constants can be reused across calls. Passing new ColumnSet(true) asks
			// for every column, which the Properties class is there to avoid. A null ColumnSet is
			// not caught here; how it is handled depends on GetRelatedOneToManyEntities and the
			// service it calls.
			return BaseProxyClass.GetRelatedOneToManyEntities(Service, Id, "uomschedule", PrimaryIdAttribute, Columns);
		}
		#endregion
		#region Relationship one use to many by UserEntityInstanceData_ObjectId
		/// <summary>
		/// Relationship 1:N for Entity: Organization, Relationship Name: UserEntityInstanceData_ObjectId
		/// </summary>
		public List<Entity> GetUserEntityInstanceData_ObjectId(IOrganizationService Service, params string[] Columns)
		{
			// Unlike the other lookups in this class, this pair matches on the literal field
			// "objectid" of "userentityinstancedata" and not on PrimaryIdAttribute. A change to
			// PrimaryIdAttribute therefore never affects which user data records are returned
			// here. To change the matching field, edit both overloads of this pair, since nothing
			// ties the literal to any other member. As in every overload here, an empty params
			// call sends an empty array and the method itself neither validates Service nor
			// catches exceptions from the helper.
			return BaseProxyClass.GetRelatedOneToManyEntities(Service, Id, "userentityinstancedata", "objectid", Columns);
		}
		/// <summary>
		/// Relationship 1:N for Entity: Organization, Relationship Name: UserEntityInstanceData_ObjectId
		/// </summary>
		public List<Entity> GetUserEntityInstanceData_ObjectId(IOrganizationService Service, ColumnSet Columns)
		{
			// This is the ColumnSet counterpart of the "objectid" lookup above and must keep the
			// same entity name and field literal to return the same rows. The instance's Id is
			// read at the moment of the call, so changing Id between calls on one instance
			// switches which organization record the children are matched against. Any failure
			// raised by the helper or the service passes straight up to the caller, because the
			// method has no try or fallback.
			return BaseProxyClass.GetRelatedOneToManyEntities(Service, Id, "userentityinstancedata", "objectid", Columns);
		}
		#endregion
		#region Relationship one use to many by UserMappings_OrganizationId
		/// <summary>
		/// Relationship 1:N for Entity: Organization, Relationship Name: UserMappings_OrganizationId
		/// </summary>
		public List<Entity> GetUserMappings_OrganizationId(IOrganizationService Service, params string[] Columns)
		{
			// User mappings are read from "usermapping" and matched through PrimaryIdAttribute,
			// the same match field the unit group, web resource and wizard lookups use. Only the
			// entity name separates this call from those, so a copy made from another pair needs
			// just that literal changed. Column names given here are forwarded in the order
			// passed, and a duplicated name is passed on twice; whether duplicates matter is up to
			// the helper.
			return BaseProxyClass.GetRelatedOneToManyEntities(Service, Id, "usermapping", PrimaryIdAttribute, Columns);
		}
		/// <summary>
		/// Relationship 1:N for Entity: Organization, Relationship Name: UserMappings_OrganizationId
		/// </summary>
		public List<Entity> GetUserMappings_OrganizationId(IOrganizationService Service, ColumnSet Columns)
		{
			// This is the ColumnSet form of the user mapping lookup, with the same "usermapping"
			// entity and PrimaryIdAttribute match field as the string form. The returned List
			// comes straight from GetRelatedOneToManyEntities with no filtering, sorting or
			// copying here. Any order, paging or limit on the number of rows is therefore whatever
			// that helper and the organization service apply.
			return BaseProxyClass.GetRelatedOneToManyEntities(Service, Id, "usermapping", PrimaryIdAttribute, Columns);
		}
		#endregion
		#region Relationship one use to many by WebResources_Organization
		/// <summary>
		/// Relationship 1:N for Entity: Organization, Relationship Name: WebResources_Organization
		/// </summary>
		public List<Entity> GetWebResources_Organization(IOrganizationService Service, params string[] Columns)
		{
			// Web resources come from the "webresource" entity, matched through PrimaryIdAttribute
			// against the instance's Id. Choosing columns through the params array keeps a call
			// short. For example, GetWebResources_Organization(service, Properties.OrganizationId)
			// sends the single name "organizationid", while any Properties constant that names an
			// organization field applies to this record, not to the web resource rows. Child field
			// names therefore have to be written out by the caller.
			return BaseProxyClass.GetRelatedOneToManyEntities(Service, Id, "webresource", PrimaryIdAttribute, Columns);
		}
		/// <summary>
		/// Relationship 1:N for Entity: Organization, Relationship Name: WebResources_Organization
		/// </summary>
		public List<Entity> GetWebResources_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			// This is the ColumnSet overload for web resources, sharing the "webresource" entity
			// and PrimaryIdAttribute match field with the string overload above. The caller owns
			// the ColumnSet it passes in. This method neither copies nor changes it, so what the
			// helper does with it decides whether the same set is safe to reuse on a later call.
			return BaseProxyClass.GetRelatedOneToManyEntities(Service, Id, "webresource", PrimaryIdAttribute, Columns);
		}
		#endregion
		#region Relationship one use to many by WebWizards_Organization
		/// <summary>
		/// Relationship 1:N for Entity: Organization, Relationship Name: WebWizards_Organization
		/// </summary>
		public List<Entity> GetWebWizards_Organization(IOrganizationService Service, params string[] Columns)
		{
			// Web wizards are read from "webwizard" and matched through PrimaryIdAttribute. The
			// wizard access privilege and wizard page lookups below follow the same pattern with
			// other entity names, so these three pairs differ only in that literal. The method
			// adds no condition of its own: every row the helper matches for this Id comes back,
			// and when none match the result is whatever the helper returns for that case.
			return BaseProxyClass.GetRelatedOneToManyEntities(Service, Id, "webwizard", PrimaryIdAttribute, Columns);
		}
		/// <summary>
		/// Relationship 1:N for Entity: Organization, Relationship Name: WebWizards_Organization
		/// </summary>
		public List<Entity> GetWebWizards_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			// This is the ColumnSet overload for web wizards. It keeps the "webwizard" entity name
			// and PrimaryIdAttribute from the string form. Service is passed on without a check,
			// so a null service surfaces only where the helper or the SDK first uses it, not at
			// this call.
			return BaseProxyClass.GetRelatedOneToManyEntities(Service, Id, "webwizard", PrimaryIdAttribute, Columns);
		}
		#endregion
		#region Relationship one use to many by WebWizardAccessPrivileges_Organization
		/// <summary>
		/// Relationship 1:N for Entity: Organization, Relationship Name: WebWizardAccessPrivileges_Organization
		/// </summary>
		public List<Entity> GetWebWizardAccessPrivileges_Organization(IOrganizationService Service, params string[] Columns)
		{
			// Wizard access privileges are read from "wizardaccessprivilege". The method name says
			// WebWizardAccessPrivileges, but only the literal decides which entity is read, so
			// renaming the method leaves the result the same and changing the literal changes the
			// rows even if the name stays. Matching goes through PrimaryIdAttribute and the
			// instance's Id, like the other pairs.
			return BaseProxyClass.GetRelatedOneToManyEntities(Service, Id, "wizardaccessprivilege", PrimaryIdAttribute, Columns);
		}
		/// <summary>
		/// Relationship 1:N for Entity: Organization, Relationship Name: WebWizardAccessPrivileges_Organization
		/// </summary>
		public List<Entity> GetWebWizardAccessPrivileges_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			// This is the ColumnSet form of the wizard access privilege lookup, with the same
			// "wizardaccessprivilege" entity and PrimaryIdAttribute match field as the string
			// form. Both overloads return List of Entity rather than a typed proxy, so callers
			// read fields by name, for example through entity.GetAttributeValue with the column
			// they asked for. A column left out of the request is normally absent from each
			// returned Entity.
			return BaseProxyClass.GetRelatedOneToManyEntities(Service, Id, "wizardaccessprivilege", PrimaryIdAttribute, Columns);
		}
		#endregion
		#region Relationship one use to many by WizardPages_Organization
		/// <summary>
		/// Relationship 1:N for Entity: Organization, Relationship Name: WizardPages_Organization
		/// </summary>
		public List<Entity> GetWizardPages_Organization(IOrganizationService Service, params string[] Columns)
		{
			// Wizard pages come from "wizardpage", matched through PrimaryIdAttribute against the
			// instance's Id. This is the last of the relationship pairs, and like the others it
			// only forwards its arguments, so a new relationship is added by copying a pair and
			// changing the entity and field literals in both overloads.
			return BaseProxyClass.GetRelatedOneToManyEntities(Service, Id, "wizardpage", PrimaryIdAttribute, Columns);
		}
		/// <summary>
		/// Relationship 1:N for Entity: Organization, Relationship Name: WizardPages_Organization
		/// </summary>
		public List<Entity> GetWizardPages_Organization(IOrganizationService Service, ColumnSet Columns)
		{
			// This ColumnSet overload for wizard pages matches the string overload above in entity
			// and field. Calling either overload twice in a row produces two separate calls to
			// GetRelatedOneToManyEntities, because nothing is kept on the instance between calls.
			// A caller that needs the same children more than once should hold on to the returned
			// List rather than call again.
			return BaseProxyClass.GetRelatedOneToManyEntities(Service, Id, "wizardpage", PrimaryIdAttribute, Columns);
		}
		#endregion
		/// <summary>
		/// Enumerate all fields to load and thus avoid wilcard fields for the primary entity organization
		/// </summary>
		public static class Properties
		{
			/// <summary>
			/// 'EntityImage_Timestamp'.<br />
			/// Time stamp of entity image
			/// </summary>
			public const string EntityImage_Timestamp = "entityimage_timestamp";
			/// <summary>
			/// 'CreatedByYomiName'.<br />
			/// Pronunciation of the name of the user who created the record, written in Hiragana or Katakana, if the language pack for Japanese is installed.
			/// </summary>
			public const string CreatedByYomiName = "createdbyyominame";
			/// <summary>
			/// 'PinpointLanguageCode'.<br />
			/// Language code selected in Pinpoint Configuration to query for the telephone number
			/// </summary>
			public const string PinpointLanguageCode = "pinpointlanguagecode";
			/// <summary>
			/// 'AcknowledgementTemplateIdName'.<br />
			/// Shows the acknowledgement template associated with the organization
			/// </summary>
			public const string AcknowledgementTemplateIdName = "acknowledgementtemplateidname";
			/// <summary>
			/// 'DefaultEmailServerProfileIdName'.<br />
			/// Shows the default email server profile for the organization
			/// </summary>
			public const string DefaultEmailServerProfileIdName = "defaultemailserverprofileidname";
			/// <summary>
			/// 'CreatedByName'.<br />
			/// Shows who created the record.
			/// </summary>
			public const string CreatedByName = "createdbyname";
			/// <summary>
			/// 'CreatedOnBehalfByName'.<br />
			/// Shows who created the record on behalf of another user.
			/// </summary>
			public const string CreatedOnBehalfByName = "createdonbehalfbyname";
			/// <summary>
			/// 'ModifiedOnBehalfByName'.<br />
			/// Shows who created the record on behalf of another user.
			/// </summary>
			public const string ModifiedOnBehalfByName = "modifiedonbehalfbyname";
			/// <summary>
			/// 'CreatedOnBehalfByYomiName'.<br />
			/// Pronunciation of the name of the user on whose behalf the user created the record, written in Hiragana or Katakana, if the language pack for Japanese is installed.
			/// </summary>
			public const string CreatedOnBehalfByYomiName = "createdonbehalfbyyominame";
			/// <summary>
			/// 'ModifiedByName'.<br />
			/// Shows who created the record.
			/// </summary>
			public const string ModifiedByName = "modifiedbyname";
			/// <summary>
			/// 'ModifiedByYomiName'.<br />
			/// Pronunciation of the name of the user who modified the record, written in Hiragana or Katakana, if the language pack for Japanese is installed.
			/// </summary>
			public const string ModifiedByYomiName = "modifiedbyyominame";
			/// <summary>
			/// 'EntityImage_URL'.<br />
			/// For internal use only.
			/// </summary>
			public const string EntityImage_URL = "entityimage_url";
			/// <summary>
			/// 'BaseCurrencyIdName'.<br />
			/// Shows the currency associated with the organization.
			/// </summary>
			public const string BaseCurrencyIdName = "basecurrencyidname";
			/// <summary>
			/// 'ModifiedOnBehalfByYomiName'.<br />
			/// Pronunciation of the name of the user who modified the record on behalf of another user, written in Hiragana or Katakana, if the language pack for Japanese is installed.
			/// </summary>
			public const string ModifiedOnBehalfByYomiName = "modifiedonbehalfbyyominame";
			/// <summary>
			/// 'DefaultMobileOfflineProfileIdName'.<br />
			/// Shows the default mobile offline profile for the organization
			/// </summary>
			public const string DefaultMobileOfflineProfileIdName = "defaultmobileofflineprofileidname";
			/// <summary>
			/// 'acknowledgementtemplateid'.<br />
			/// Unique identifier of the acknowledgement template associated with the organization
			/// </summary>
			public const string AcknowledgementTemplate = "acknowledgementtemplateid";
			/// <summary>
			/// 'allowaddressbooksyncs'.<br />
			/// Whether to synchronize address books from Outlook
			/// </summary>
			public const string AllowAddressBookSynchronization = "allowaddressbooksyncs";
			/// <summary>
			/// 'allowautoresponsecreation'.<br />
			/// Whether to allow server-side auto-synchronization of appointment requests
			/// </summary>
			public const string AllowAutomaticResponseCreation = "allowautoresponsecreation";
			/// <summary>
			/// 'allowautounsubscribe'.<br />
			/// Information about whether to enable auto unsubscribe for marketing emails
			/// </summary>
			public const string AllowAutomaticUnsubscribe = "allowautounsubscribe";
			/// <summary>
			/// 'allowautounsubscribeacknowledgement'.<br />
			/// Information about whether to enable sending auto unsubscribe acknowledgement for marketing emails
			/// </summary>
			public const string AllowAutomaticUnsubscribeAcknowledgement = "allowautounsubscribeacknowledgement";
			/// <summary>
			/// 'allowentityonlyaudit'.<br />
			/// Specifies whether the organization is auditing every operation other than attributes, entity define-level or ownership changes for any entity with auditing will by default. Select 'Yes' to only audit creates, updates and deletes.
			/// </summary>
			public const string AllowEntityLevelAuditing = "allowentityonlyaudit";
			/// <summary>
			/// 'allowwebexcelexport'.<br />
			/// Whether to allow editing using Excel
			/// </summary>
			public const string AllowExportToExcel = "allowwebexcelexport";
			/// <summary>
			/// 'allowmarketingemailexecution'.<br />
			/// Indicates whether execution of marketing email system jobs is allowed.
			/// </summary>
			public const string AllowMarketingEmailExecution = "allowmarketingemailexecution";
			/// <summary>
			/// 'allowofflinescheduledsyncs'.<br />
			/// Whether to allow automatic synchronization of offline data
			/// </summary>
			public const string AllowOfflineScheduledSynchronization = "allowofflinescheduledsyncs";
			/// <summary>
			/// 'allowclientmessagebarad'.<br />
			/// Whether to display marketing messages to Outlook users in the infobar
			/// </summary>
			public const string AllowOutlookClientMessageBarAdvertisement = "allowclientmessagebarad";
			/// <summary>
			/// 'allowoutlookscheduledsyncs'.<br />
			/// Whether to allow automatic synchronization of Microsoft Dynamics Outlook client data
			/// </summary>
			public const string AllowScheduledSynchronization = "allowoutlookscheduledsyncs";
			/// <summary>
			/// 'allowusersseeappdownloadmessage'.<br />
			/// Whether to allow show notification bars when Dynamics for tablets app is not installed
			/// </summary>
			public const string AllowTheShowingTabletApplicationNotificationBarsInABrowser = "allowusersseeappdownloadmessage";
			/// <summary>
			/// 'allowunresolvedpartiesonemailsend'.<br />
			/// Whether to allow sending emails with unresolved parties
			/// </summary>
			public const string AllowUnresolvedAddressEmailSend = "allowunresolvedpartiesonemailsend";
			/// <summary>
			/// 'allowuserformmodepreference'.<br />
			/// Whether to allow settings of form mode to be personalized for individual users
			/// </summary>
			public const string AllowUserFormModePreference = "allowuserformmodepreference";
			/// <summary>
			/// 'amdesignator'.<br />
			/// Designator to use for AM time convention
			/// </summary>
			public const string AMDesignator = "amdesignator";
			/// <summary>
			/// 'kbprefix'.<br />
			/// Read-only field that stores the prefix portion of the Microsoft Dynamics 365 Knowledge Base article number, maintained automatically from Article Number Start.
			/// </summary>
			public const string ArticlePrefix = "kbprefix";
			/// <summary>
			/// 'autoapplydefaultoncasecreate'.<br />
			/// Whether to automatically apply the default service level agreement (SLA) entitlement on case creation
			/// </summary>
			public const string AutoApplyDefaultEntitlementOnCaseCreate = "autoapplydefaultoncasecreate";
			/// <summary>
			/// 'autoapplydefaultoncaseupdate'.<br />
			/// Whether to automatically apply the default service level agreement (SLA) entitlement when a case is cleared
			/// </summary>
			public const string AutoApplyDefaultEntitlementOnCaseUpdate = "autoapplydefaultoncaseupdate";
			/// <summary>
			/// 'isautosaveenabled'.<br />
			/// Whether to enable the AutoSave data feature for the corresponding Microsoft Dynamics 365 organization
			/// </summary>
			public const string AutoSaveEnabled = "isautosaveenabled";
			/// <summary>
			/// 'goalrollupfrequency'.<br />
			/// For internal use only.
			/// </summary>
			public const string AutomaticRollupFrequencyForGoal = "goalrollupfrequency";
			/// <summary>
			/// 'tagpollingperiod'.<br />
			/// For internal use only.
			/// </summary>
			public const string Auto_TagInterval = "tagpollingperiod";
			/// <summary>
			/// 'tagmaxaggressivecycles'.<br />
			/// For internal use only.
			/// </summary>
			public const string Auto_TagMaxCycles = "tagmaxaggressivecycles";
			/// <summary>
			/// 'azureschedulerjobcollectionname'.<br />
			/// Azure Scheduler Organization name
			/// </summary>
			public const string AzureSchedulerJobCollectionName = "azureschedulerjobcollectionname";
			/// <summary>
			/// 'basecurrencyprecision'.<br />
			/// Shows the precision for the currency associated with the organization
			/// </summary>
			public const string BaseCurrencyPrecision = "basecurrencyprecision";
			/// <summary>
			/// 'basecurrencysymbol'.<br />
			/// Shows the currency symbol for the currency associated with the organization.
			/// </summary>
			public const string BaseCurrencySymbol = "basecurrencysymbol";
			/// <summary>
			/// 'baseisocurrencycode'.<br />
			/// Shows the ISO currency code for the currency associated with the organization.
			/// </summary>
			public const string BaseISOCurrencyCode = "baseisocurrencycode";
			/// <summary>
			/// 'bingmapsapikey'.<br />
			/// Bing Maps API Key that is used to display maps from Bing Maps service in user interface controls like Contact Locator.
			/// </summary>
			public const string BingMapsAPIKey = "bingmapsapikey";
			/// <summary>
			/// 'blockedattachments'.<br />
			/// Blocked attachments
			/// </summary>
			public const string BlockAttachments = "blockedattachments";
			/// <summary>
			/// 'bulkoperationprefix'.<br />
			/// Choose the prefix for bulk operations
			/// </summary>
			public const string BulkOperationPrefix = "bulkoperationprefix";
			/// <summary>
			/// 'maxproductsinbundle'.<br />
			/// Maximum number of products allowed in product bundle
			/// </summary>
			public const string BundleItemLimit = "maxproductsinbundle";
			/// <summary>
			/// 'businessclosurecalendarid'.<br />
			/// Unique identifier of the business closure calendar associated with the company.
			/// </summary>
			public const string BusinessClosureCalendar = "businessclosurecalendarid";
			/// <summary>
			/// 'calendartype'.<br />
			/// Calendar Type
			/// </summary>
			public const string CalendarType = "calendartype";
			/// <summary>
			/// 'campaignprefix'.<br />
			/// Select the prefix for campaigns to be used in the campaign number.
			/// </summary>
			public const string CampaignPrefix = "campaignprefix";
			/// <summary>
			/// 'cascadestatusupdate'.<br />
			/// Information about whether case cancel and resolve action cascade statuses automatically
			/// </summary>
			public const string CascadeStatusUpdate = "cascadestatusupdate";
			/// <summary>
			/// 'caseprefix'.<br />
			/// Select the prefix for cases to be used in the case number.
			/// </summary>
			public const string CasePrefix = "caseprefix";
			/// <summary>
			/// 'sharepointdeploymenttype'.<br />
			/// Specifies whether the SharePoint deployment type is online or On-Premise.
			/// </summary>
			public const string ChooseSharePointDeploymentType = "sharepointdeploymenttype";
			/// <summary>
			/// 'contractprefix'.<br />
			/// Select the prefix for contracts to be used in the contract number.
			/// </summary>
			public const string ContractPrefix = "contractprefix";
			/// <summary>
			/// 'createdby'.<br />
			/// Shows who created the record.
			/// </summary>
			public const string CreatedBy = "createdby";
			/// <summary>
			/// 'createdonbehalfby'.<br />
			/// Shows who created the record on behalf of another user.
			/// </summary>
			public const string CreatedBy_Delegate = "createdonbehalfby";
			/// <summary>
			/// 'createdon'.<br />
			/// Shows the date and time when the record was created. The date and time are displayed in the time zone selected in Microsoft Dynamics 365 options.
			/// </summary>
			public const string CreatedOn = "createdon";
			/// <summary>
			/// 'signupoutlookdownloadfwlink'.<br />
			/// URL for Microsoft Dynamics Outlook client download page in user's language
			/// </summary>
			public const string CRMForOutlookDownloadURL = "signupoutlookdownloadfwlink";
			/// <summary>
			/// 'basecurrencyid'.<br />
			/// Unique identifier of the currency associated with the entity.
			/// </summary>
			public const string Currency = "basecurrencyid";
			/// <summary>
			/// 'currencydecimalprecision'.<br />
			/// Indicates the number of decimals used in system currency format.
			/// </summary>
			public const string CurrencyDecimalPrecision = "currencydecimalprecision";
			/// <summary>
			/// 'currencyformatcode'.<br />
			/// Shows the currency display format (1$ or $1) selected for Microsoft Dynamics 365.
			/// </summary>
			public const string CurrencyFormatCode = "currencyformatcode";
			/// <summary>
			/// 'currencysymbol'.<br />
			/// Indicates the string used as the currency symbol in system currency format.
			/// </summary>
			public const string CurrencySymbol = "currencysymbol";
			/// <summary>
			/// 'currentkbnumber'.<br />
			/// Read-only field that stores the number part only of the next Knowledge Base article number to be assigned e.g. 1055 for next Knowledge Base Article Number KB-001055.
			/// </summary>
			public const string CurrentArticleNumber = "currentkbnumber";
			/// <summary>
			/// 'currentbulkoperationnumber'.<br />
			/// Read-only field that stores the number part only of the next Microsoft Dynamics 365 bulk operation number to be assigned e.g. 1098 for next bulk operation number BLK-001098.
			/// </summary>
			public const string CurrentBulkOperationNumber = "currentbulkoperationnumber";
			/// <summary>
			/// 'currentcampaignnumber'.<br />
			/// Indicates the number portion of the campaign number for the next campaign created in Microsoft Dynamics 365.
			/// </summary>
			public const string CurrentCampaignNumber = "currentcampaignnumber";
			/// <summary>
			/// 'currentcasenumber'.<br />
			/// Indicates the number portion of the case number for the next case created in Microsoft Dynamics 365.
			/// </summary>
			public const string CurrentCaseNumber = "currentcasenumber";
			/// <summary>
			/// 'currentcontractnumber'.<br />
			/// Indicates the number portion of the contract number for the next contract created in Microsoft Dynamics 365.
			/// </summary>
			public const string CurrentContractNumber = "currentcontractnumber";
			/// <summary>
			/// 'currentimportsequencenumber'.<br />
			/// For internal use only.
			/// </summary>
			public const string CurrentImportSequenceNumber = "currentimportsequencenumber";
			/// <summary>
			/// 'currentinvoicenumber'.<br />
			/// Indicates the number portion of the invoice number for the next invoice created in Microsoft Dynamics 365.
			/// </summary>
			public const string CurrentInvoiceNumber = "currentinvoicenumber";
			/// <summary>
			/// 'currentkanumber'.<br />
			/// Read-only field that stores the number part only of the next knowledge article number to be assigned e.g. with current KA number 1055 for next knowledge article number KA-001055.
			/// </summary>
			public const string CurrentKnowledgeArticleNumber = "currentkanumber";
			/// <summary>
			/// 'currentordernumber'.<br />
			/// Indicates the number portion of the order number for the next order created in Microsoft Dynamics 365.
			/// </summary>
			public const string CurrentOrderNumber = "currentordernumber";
			/// <summary>
			/// 'currentparsedtablenumber'.<br />
			/// For internal use only.
			/// </summary>
			public const string CurrentParsedTableNumber = "currentparsedtablenumber";
			/// <summary>
			/// 'currentquotenumber'.<br />
			/// Indicates the number portion of the quote number for the next quote created in Microsoft Dynamics 365.
			/// </summary>
			public const string CurrentQuoteNumber = "currentquotenumber";
			/// <summary>
			/// 'schemanameprefix'.<br />
			/// Read-only field that stores the publisher prefix for all custom entities in the organization.
			/// </summary>
			public const string CustomizationNamePrefix = "schemanameprefix";
			/// <summary>
			/// 'dateformatcode'.<br />
			/// Read-only field that stores the date format code.
			/// </summary>
			public const string DateFormatCode = "dateformatcode";
			/// <summary>
			/// 'dateformatstring'.<br />
			/// Shows the date display format selected for the Microsoft Dynamics 365 organization.
			/// </summary>
			public const string DateFormatString = "dateformatstring";
			/// <summary>
			/// 'dateseparator'.<br />
			/// Shows the character to use as the date separator.
			/// </summary>
			public const string DateSeparator = "dateseparator";
			/// <summary>
			/// 'expirechangetrackingindays'.<br />
			/// For internal use only.
			/// </summary>
			public const string DaysToExpireChangeTrackingDeletedRecords = "expirechangetrackingindays";
			/// <summary>
			/// 'expiresubscriptionsindays'.<br />
			/// Indicates the number of days after which contact subscriptions to articles will expire.
			/// </summary>
			public const string DaysToExpireSubscriptions = "expiresubscriptionsindays";
			/// <summary>
			/// 'decimalsymbol'.<br />
			/// Shows the character to use as the decimal symbol.
			/// </summary>
			public const string DecimalSymbol = "decimalsymbol";
			/// <summary>
			/// 'defaultcountrycode'.<br />
			/// Indicates the default country code to use.
			/// </summary>
			public const string DefaultCountryCode = "defaultcountrycode";
			/// <summary>
			/// 'defaultemailsettings'.<br />
			/// For internal use only.
			/// </summary>
			public const string DefaultEmailSettings = "defaultemailsettings";
			/// <summary>
			/// 'defaultmobileofflineprofileid'.<br />
			/// For internal use only.
			/// </summary>
			public const string DefaultMobileOfflineProfile = "defaultmobileofflineprofileid";
			/// <summary>
			/// 'defaultrecurrenceendrangetype'.<br />
			/// The default option for ending range of recurrence pattern. When set, recurring appointments will be end recurring by default in this range type.
			/// </summary>
			public const string DefaultRecurrenceEndRangeType = "defaultrecurrenceendrangetype";
			/// <summary>
			/// 'defaultthemedata'.<br />
			/// For internal use only.
			/// </summary>
			public const string DefaultThemeData = "defaultthemedata";
			/// <summary>
			/// 'delegatedadminuserid'.<br />
			/// For internal use only.
			/// </summary>
			public const string DelegatedAdmin = "delegatedadminuserid";
			/// <summary>
			/// 'disabledreason'.<br />
			/// Provides the reason why the organization is disabled.
			/// </summary>
			public const string DisabledReason = "disabledreason";
			/// <summary>
			/// 'discountcalculationmethod'.<br />
			/// The method of calculating discounts for line items.
			/// </summary>
			public const string DiscountCalculationMethod = "discountcalculationmethod";
			/// <summary>
			/// 'currencydisplayoption'.<br />
			/// Option used to display currency either as $123.00 or as USD 123.00 throughout Microsoft Dynamics 365 with Dynamic Currency feature
			/// </summary>
			public const string DisplayCurrenciesUsing = "currencydisplayoption";
			/// <summary>
			/// 'displaynavigationtour'.<br />
			/// Whether to show the in-app navigation tour for new users
			/// </summary>
			public const string DisplayNavigationTour = "displaynavigationtour";
			/// <summary>
			/// 'emailconnectionchannel'.<br />
			/// For internal use only.
			/// </summary>
			public const string EmailConnectionChannel = "emailconnectionchannel";
			/// <summary>
			/// 'emailsendpollingperiod'.<br />
			/// Shows the email sending frequency.
			/// </summary>
			public const string EmailSendPollingFrequency = "emailsendpollingperiod";
			/// <summary>
			/// 'defaultemailserverprofileid'.<br />
			/// Shows the default email server profile for the organization
			/// </summary>
			public const string EmailServerProfile = "defaultemailserverprofileid";
			/// <summary>
			/// 'createproductswithoutparentinactivestate'.<br />
			/// Determines if child products with an readonly/inactive/draft state parent product can be created
			/// </summary>
			public const string EnableActiveInitialProductState = "createproductswithoutparentinactivestate";
			/// <summary>
			/// 'isexternalsearchindexenabled'.<br />
			/// Indicates whether to enable syncing data to the external search index for Relevance Search.
			/// </summary>
			public const string EnableExternalSearchDataSyncing = "isexternalsearchindexenabled";
			/// <summary>
			/// 'isfulltextsearchenabled'.<br />
			/// Whether to enable Full-Text Search for Quick Find
			/// </summary>
			public const string EnableFull_textSearchForQuickFind = "isfulltextsearchenabled";
			/// <summary>
			/// 'ishierarchicalsecuritymodelenabled'.<br />
			/// Whether to enable hierarchy security model
			/// </summary>
			public const string EnableHierarchicalSecurityModel = "ishierarchicalsecuritymodelenabled";
			/// <summary>
			/// 'enablebingmapsintegration'.<br />
			/// Indicates whether integration of finite search within Bing maps should be enabled.
			/// </summary>
			public const string EnableIntegrationWithBingMaps = "enablebingmapsintegration";
			/// <summary>
			/// 'ismobileofflineenabled'.<br />
			/// Whether to enable mobile offline for this organization
			/// </summary>
			public const string EnableMobileOfflineForThisOrganization = "ismobileofflineenabled";
			/// <summary>
			/// 'officeappsautodeploymentenabled'.<br />
			/// For internal use only.
			/// </summary>
			public const string EnableOfficeAppsAutoDeploymentForThisOrganization = "officeappsautodeploymentenabled";
			/// <summary>
			/// 'isofficegraphenabled'.<br />
			/// Do you want to allow Dynamics to integrate labeled entities with the Microsoft Graph so that users in your organization can see files related to Dynamics records.
			/// </summary>
			public const string EnableOfficeGraphForThisOrganization = "isofficegraphenabled";
			/// <summary>
			/// 'isonedriveenabled'.<br />
			/// Information about whether integration with OneDrive is enabled for the organization
			/// </summary>
			public const string EnableOneDriveForThisOrganization = "isonedriveenabled";
			/// <summary>
			/// 'oobpricecalculationenabled'.<br />
			/// For internal use only.
			/// </summary>
			public const string EnableOOBPriceCalculation = "oobpricecalculationenabled";
			/// <summary>
			/// 'isdefaultcountrycodecheckenabled'.<br />
			/// Indicates whether to provide country code for manual creation of phone calls and appointments using the To button.
			/// </summary>
			public const string EnableOrDisableCountryCodeSelection = "isdefaultcountrycodecheckenabled";
			/// <summary>
			/// 'enablepricingoncreate'.<br />
			/// Enable automatic price calculation when any pricing-relevant record is created
			/// </summary>
			public const string EnablePricingOnCreate = "enablepricingoncreate";
			/// <summary>
			/// 'enablesmartmatching'.<br />
			/// Indicates whether email resolution based on smart matching is enabled for the organization
			/// </summary>
			public const string EnableSmartMatching = "enablesmartmatching";
			/// <summary>
			/// 'cortanaproactiveexperienceenabled'.<br />
			/// Do you want to allow Dynamics to create and manage automated process activities to help users better manage their day? These activities will be displayed on the home page for each user in the organization.
			/// </summary>
			public const string EnableTaskFlowProcessesForThisOrganization = "cortanaproactiveexperienceenabled";
			/// <summary>
			/// 'taskbasedflowenabled'.<br />
			/// Do you want to allow Dynamics to create and manage automated process activities to help users better manage their day? These activities will be displayed on the home page for each user in the organization.
			/// </summary>
			public const string EnableTaskFlowProcessesForThisOrganization2 = "taskbasedflowenabled";
			/// <summary>
			/// 'entityimageid'.<br />
			/// For internal use only.
			/// </summary>
			public const string EntityImageId = "entityimageid";
			/// <summary>
			/// 'incomingemailexchangeemailretrievalbatchsize'.<br />
			/// Incoming email
			/// </summary>
			public const string ExchangeEmailRetrievalBatchSize = "incomingemailexchangeemailretrievalbatchsize";
			/// <summary>
			/// 'externalpartycorrelationkeys'.<br />
			/// For internal use only.
			/// </summary>
			public const string ExternalPartyEnabledEntitiesCorrelationKeys = "externalpartycorrelationkeys";
			/// <summary>
			/// 'externalpartyentitysettings'.<br />
			/// For internal use only.
			/// </summary>
			public const string ExternalPartyEnabledEntitiesSettings_ForInternalUseOnly = "externalpartyentitysettings";
			/// <summary>
			/// 'featureset'.<br />
			/// Information about whether all feature module are enabled or disabled in the organization
			/// </summary>
			public const string FeatureSet = "featureset";
			/// <summary>
			/// 'fiscalcalendarstart'.<br />
			/// Choose the month and year for the start date of the fiscal year.
			/// </summary>
			public const string FiscalCalendarStart = "fiscalcalendarstart";
			/// <summary>
			/// 'fiscalperiodformat'.<br />
			/// Select how fiscal periods appear across the fiscal year. Note: Month names should not be selected if periods are greater than 12.
			/// </summary>
			public const string FiscalPeriodFormat = "fiscalperiodformat";
			/// <summary>
			/// 'fiscalperiodtype'.<br />
			/// Select whether the organization uses Standard, 4-4-5, 4-5-4, or 5-4-4 periods.
			/// </summary>
			public const string FiscalPeriodType = "fiscalperiodtype";
			/// <summary>
			/// 'fiscalyeardisplaycode'.<br />
			/// Optionally select a year that is appended to or replaces the period segment of forecast and goal names for easier interpretation.
			/// </summary>
			public const string FiscalYearDisplay = "fiscalyeardisplaycode";
			/// <summary>
			/// 'fiscalyearformat'.<br />
			/// Choose the left-most year based on the year the fiscal year starts or ends. Note: If Decades is selected with a Nov-Oct fiscal calendar, many applications will display calendar years in GGYY. For example, Nov-Dec 1999 would be 1999 and Jan-Oct 2000 would be 1900 because they are in opposite decades.
			/// </summary>
			public const string FiscalYearFormat = "fiscalyearformat";
			/// <summary>
			/// 'fiscalyearformatyear'.<br />
			/// Select whether to use the 2- or 4-digit year format for the year segment.
			/// </summary>
			public const string FiscalYearFormatYear = "fiscalyearformatyear";
			/// <summary>
			/// 'fiscalyearperiodconnect'.<br />
			/// Select the character for the year period connector.
			/// </summary>
			public const string FiscalYearPeriodConnector = "fiscalyearperiodconnect";
			/// <summary>
			/// 'fiscalperiodformatperiod'.<br />
			/// Select how many characters to include for the period segment.
			/// </summary>
			public const string FormatForFiscalPeriod = "fiscalperiodformatperiod";
			/// <summary>
			/// 'fullnameconventioncode'.<br />
			/// Shows how to display the user's full name.
			/// </summary>
			public const string FullNameDisplayOrder = "fullnameconventioncode";
			/// <summary>
			/// 'futureexpansionwindow'.<br />
			/// Collapse the duration of a periodic recurring appointment by the year before transmitting to Exchange or Dynamics 365 for For Outlook client based on the future expansion window value
			/// </summary>
			public const string FutureExpansionWindow = "futureexpansionwindow";
			/// <summary>
			/// 'generatealertsforerrors'.<br />
			/// Information about whether error logs are generated in Dynamics 365 for CRM
			/// </summary>
			public const string GenerateAlertsForErrors = "generatealertsforerrors";
			/// <summary>
			/// 'generatealertsforinformation'.<br />
			/// Information about whether information logs are generated in Dynamics 365 for CRM
			/// </summary>
			public const string GenerateAlertsForInformation = "generatealertsforinformation";
			/// <summary>
			/// 'generatealertsforwarnings'.<br />
			/// Information about whether warning logs are generated in Dynamics 365 for CRM
			/// </summary>
			public const string GenerateAlertsForWarnings = "generatealertsforwarnings";
			/// <summary>
			/// 'globalhelpurl'.<br />
			/// For internal use only.
			/// </summary>
			public const string GlobalHelpURL = "globalhelpurl";
			/// <summary>
			/// 'grantaccesstonetworkservice'.<br />
			/// For internal use only.
			/// </summary>
			public const string GrantAccessToNetworkService = "grantaccesstonetworkservice";
			/// <summary>
			/// 'hashdeltasubjectcount'.<br />
			/// The delta subject count value used by email hash
			/// </summary>
			public const string HashDeltaSubjectCount = "hashdeltasubjectcount";
			/// <summary>
			/// 'hashfilterkeywords'.<br />
			/// The filter keyword value used by email hash
			/// </summary>
			public const string HashFilterKeywords = "hashfilterkeywords";
			/// <summary>
			/// 'hashmaxcount'.<br />
			/// Specify the number of example IDs to include in the hash.
			/// </summary>
			public const string HashMaxCount = "hashmaxcount";
			/// <summary>
			/// 'hashminaddresscount'.<br />
			/// Specify the minimum number of parties to include in the hash.
			/// </summary>
			public const string HashMinAddressCount = "hashminaddresscount";
			/// <summary>
			/// 'highcontrastthemedata'.<br />
			/// For internal use only.
			/// </summary>
			public const string HighContrastThemeData = "highcontrastthemedata";
			/// <summary>
			/// 'ignoreinternalemail'.<br />
			/// Shows whether to allow tracking internal emails.
			/// </summary>
			public const string IgnoreInternalEmail = "ignoreinternalemail";
			/// <summary>
			/// 'initialversion'.<br />
			/// Read-only field that stores the version with which was this organization was installed e.g. 5.0.0.0, 4.0.0.0.  Version is incremented as upgrades are performed, use this field to identify prior version prerequisites for upgrade e.g. minimum version of .NET, SQL Server etc.
			/// </summary>
			public const string InitialVersion = "initialversion";
			/// <summary>
			/// 'integrationuserid'.<br />
			/// Unique identifier of the integration user
			/// </summary>
			public const string IntegrationUser = "integrationuserid";
			/// <summary>
			/// 'yammerpostmethod'.<br />
			/// For internal use only.
			/// </summary>
			public const string InternalUseOnly = "yammerpostmethod";
			/// <summary>
			/// 'invoiceprefix'.<br />
			/// Select the prefix for invoices to be used in the invoice number.
			/// </summary>
			public const string InvoicePrefix = "invoiceprefix";
			/// <summary>
			/// 'globalappendurlparametersenabled'.<br />
			/// For internal use only.
			/// </summary>
			public const string IsAppendUrlParametersEnabled = "globalappendurlparametersenabled";
			/// <summary>
			/// 'isappmode'.<br />
			/// Information about whether the organization is in application mode
			/// </summary>
			public const string IsApplicationModeEnabled = "isappmode";
			/// <summary>
			/// 'requireapprovalforqueueemail'.<br />
			/// Require email from the CRM for Outlook client to a group or queue to be approved by an administrator before it's sent.
			/// </summary>
			public const string IsApprovalForQueueEmailRequired = "requireapprovalforqueueemail";
			/// <summary>
			/// 'requireapprovalforuseremail'.<br />
			/// Shows whether emails require approval.
			/// </summary>
			public const string IsApprovalForUserEmailRequired = "requireapprovalforuseremail";
			/// <summary>
			/// 'isassignedtaskssyncenabled'.<br />
			/// Do you want to allow synchronization of tasks between Outlook tasks and Dynamics 365 activities assigned to users in the organization?
			/// </summary>
			public const string IsAssignedTasksSyncEnabled = "isassignedtaskssyncenabled";
			/// <summary>
			/// 'isappointmentattachmentsyncenabled'.<br />
			/// Do you want to allow appointment attachments to be synced between the CRM for Outlook client and the Microsoft Dynamics 365 web client
			/// </summary>
			public const string IsAttachmentSyncEnabled = "isappointmentattachmentsyncenabled";
			/// <summary>
			/// 'isauditenabled'.<br />
			/// Indicates whether auditing was enabled for the organization on a database level.
			/// </summary>
			public const string IsAuditingEnabled = "isauditenabled";
			/// <summary>
			/// 'autoapplysla'.<br />
			/// Indicates whether to automatically apply service level agreements (SLAs) after case override and manual modifications
			/// </summary>
			public const string IsAuto_applySLAAfterManuallyOver_riding = "autoapplysla";
			/// <summary>
			/// 'globalhelpurlenabled'.<br />
			/// For internal use only.
			/// </summary>
			public const string IsCustomizableGlobalHelpEnabled = "globalhelpurlenabled";
			/// <summary>
			/// 'isdelegateaccessenabled'.<br />
			/// Whether delegate access is enabled for the organization
			/// </summary>
			public const string IsDelegationAccessEnabled = "isdelegateaccessenabled";
			/// <summary>
			/// 'isduplicatedetectionenabled'.<br />
			/// Whether duplicate detection is enabled.
			/// </summary>
			public const string IsDuplicateDetectionEnabled = "isduplicatedetectionenabled";
			/// <summary>
			/// 'isduplicatedetectionenabledforimport'.<br />
			/// Whether duplicate detection for data imports is enabled.
			/// </summary>
			public const string IsDuplicateDetectionEnabledForImport = "isduplicatedetectionenabledforimport";
			/// <summary>
			/// 'isduplicatedetectionenabledforofflinesync'.<br />
			/// Whether to perform duplicate detection when records are created while the Microsoft Dynamics 365 for Outlook client is offline.
			/// </summary>
			public const string IsDuplicateDetectionEnabledForOfflineSynchronization = "isduplicatedetectionenabledforofflinesync";
			/// <summary>
			/// 'isduplicatedetectionenabledforonlinecreateupdate'.<br />
			/// Whether to perform duplicate detection when records are created and updated while the Microsoft Dynamics 365 for Outlook client is online.
			/// </summary>
			public const string IsDuplicateDetectionEnabledForOnlineCreate_Update = "isduplicatedetectionenabledforonlinecreateupdate";
			/// <summary>
			/// 'isemailserverprofilecontentfilteringenabled'.<br />
			/// Select to enable the email server to provide filtering instead of receiving all mailbox data for users who have configured mailbox server to use an email server profile.
			/// </summary>
			public const string IsEmailServerProfileContentFilteringEnabled = "isemailserverprofilecontentfilteringenabled";
			/// <summary>
			/// 'isfiscalperiodmonthbased'.<br />
			/// Indicates whether month end adjustments are enabled.
			/// </summary>
			public const string IsFiscalPeriodMonthly = "isfiscalperiodmonthbased";
			/// <summary>
			/// 'fiscalsettingsupdated'.<br />
			/// Shows whether the organization's fiscal settings have been customized. Fiscal settings include fiscal year start, periods, period type, period format, year format, year/period display, etc.
			/// </summary>
			public const string IsFiscalSettingsUpdated = "fiscalsettingsupdated";
			/// <summary>
			/// 'isfolderbasedtrackingenabled'.<br />
			/// Use exchange folders to manage email instead of automatically bringing email into Microsoft Dynamics 365. Email can be filed to Microsoft Dynamics 365 by moving it to or dragging it into the folder or by using the CRM for Outlook client.
			/// </summary>
			public const string IsFolderBasedTrackingEnabled = "isfolderbasedtrackingenabled";
			/// <summary>
			/// 'getstartedpanecontentenabled'.<br />
			/// For internal use only.
			/// </summary>
			public const string IsGetStartedPaneContentEnabled = "getstartedpanecontentenabled";
			/// <summary>
			/// 'ismailboxforcedunlockingenabled'.<br />
			/// Whether to allow locked mailboxes to process forced unlock operations
			/// </summary>
			public const string IsMailboxForcedUnlockingEnabled = "ismailboxforcedunlockingenabled";
			/// <summary>
			/// 'ismailboxinactivebackoffenabled'.<br />
			/// Whether to check discover email activity from recipients on tracked emails, for extending tracking status on inactive mailboxes
			/// </summary>
			public const string IsMailboxKeepAliveEnabled = "ismailboxinactivebackoffenabled";
			/// <summary>
			/// 'iscontactmailingaddresssyncenabled'.<br />
			/// Do you want to allow contact address synchronization for contacts in Microsoft Dynamics 365 that are related to a Microsoft Dynamics Outlook client Tasks, Appointments, and Contacts folder.
			/// </summary>
			public const string IsMailingAddressSyncEnabled = "iscontactmailingaddresssyncenabled";
			/// <summary>
			/// 'isdisabled'.<br />
			/// Whether this Microsoft Dynamics 365 organization is disabled
			/// </summary>
			public const string IsOrganizationDisabled = "isdisabled";
			/// <summary>
			/// 'issopintegrationenabled'.<br />
			/// For internal use only.
			/// </summary>
			public const string IsSalesOrderIntegrationEnabled = "issopintegrationenabled";
			/// <summary>
			/// 'suppresssla'.<br />
			/// Indicates whether service level agreements (SLAs) are suppressed
			/// </summary>
			public const string IsSLASuppressed = "suppresssla";
			/// <summary>
			/// 'disablesocialcare'.<br />
			/// Indicates whether social care is enabled or disabled
			/// </summary>
			public const string IsSocialCareDisabled = "disablesocialcare";
			/// <summary>
			/// 'sqmenabled'.<br />
			/// Indicates whether to participate in the Microsoft Dynamics 365 organization improvement program.
			/// </summary>
			public const string IsSQMEnabled = "sqmenabled";
			/// <summary>
			/// 'isuseraccessauditenabled'.<br />
			/// Specifies whether user access is being audited.
			/// </summary>
			public const string IsUserAccessAuditingEnabled = "isuseraccessauditenabled";
			/// <summary>
			/// 'isvintegrationcode'.<br />
			/// For internal use only.
			/// </summary>
			public const string ISVIntegrationMode = "isvintegrationcode";
			/// <summary>
			/// 'kaprefix'.<br />
			/// Select the prefix for knowledge articles. This prefix appears in the knowledge article number and makes it easy to identify records.
			/// </summary>
			public const string KnowledgeArticlePrefix = "kaprefix";
			/// <summary>
			/// 'kmsettings'.<br />
			/// Organization Knowledge Management Settings.
			/// </summary>
			public const string KnowledgeManagementSettings = "kmsettings";
			/// <summary>
			/// 'languagecode'.<br />
			/// Shows the base language of the organization.
			/// </summary>
			public const string Language = "languagecode";
			/// <summary>
			/// 'uselegacyrendering'.<br />
			/// For internal use only.
			/// </summary>
			public const string LegacyFormRendering = "uselegacyrendering";
			/// <summary>
			/// 'localeid'.<br />
			/// Unique identifier for the language associated with the organization.
			/// </summary>
			public const string Locale = "localeid";
			/// <summary>
			/// 'longdateformatcode'.<br />
			/// Read-only field that stores the long date format code for strings.
			/// </summary>
			public const string LongDateFormat = "longdateformatcode";
			/// <summary>
			/// 'mailboxintermittentissueminrange'.<br />
			/// Ignore temporary failures and do not attempt to email updates to users for issues that occur within this number of consecutive attempts
			/// </summary>
			public const string LowerThresholdForMailboxIntermittentIssue = "mailboxintermittentissueminrange";
			/// <summary>
			/// 'mailboxpermanentissueminrange'.<br />
			/// Ignore temporary failures and do not attempt to email updates to users for issues that occur within this number of hours and mark the mailbox as having a permanent issue
			/// </summary>
			public const string LowerThresholdForMailboxPermanentIssue = "mailboxpermanentissueminrange";
			/// <summary>
			/// 'maxappointmentdurationdays'.<br />
			/// Maximum duration of an appointment or service appointment in days
			/// </summary>
			public const string MaxAppointmentDuration = "maxappointmentdurationdays";
			/// <summary>
			/// 'maxfolderbasedtrackingmappings'.<br />
			/// Maximum number of folder for email tracking mapping for a mailbox
			/// </summary>
			public const string MaxFolderBasedTrackingMappings = "maxfolderbasedtrackingmappings";
			/// <summary>
			/// 'maxverboseloggingmailbox'.<br />
			/// Maximum number of mailboxes for which logging could be enabled in verbose mode
			/// </summary>
			public const string MaxNoOfMailboxesToEnableForVerboseLogging = "maxverboseloggingmailbox";
			/// <summary>
			/// 'maxrecordsforlookupfilters'.<br />
			/// Indicates the maximum number of records that can be added in the look up fetches
			/// </summary>
			public const string MaxRecordsFilterSelection = "maxrecordsforlookupfilters";
			/// <summary>
			/// 'maxrecordsforexporttoexcel'.<br />
			/// Indicates the maximum number of records that can be exported to Excel
			/// </summary>
			public const string MaxRecordsForExcelExport = "maxrecordsforexporttoexcel";
			/// <summary>
			/// 'maxsupportedinternetexplorerversion'.<br />
			/// For internal use only.
			/// </summary>
			public const string MaxSupportedIEVersion = "maxsupportedinternetexplorerversion";
			/// <summary>
			/// 'maximumtrackingnumber'.<br />
			/// Maximum tracking number for rolling over
			/// </summary>
			public const string MaxTrackingNumber = "maximumtrackingnumber";
			/// <summary>
			/// 'maxuploadfilesize'.<br />
			/// Maximum file upload size across all upload paths
			/// </summary>
			public const string MaxUploadFileSize = "maxuploadfilesize";
			/// <summary>
			/// 'dayssincerecordlastmodifiedmaxvalue'.<br />
			/// For internal use only.
			/// </summary>
			public const string MaxValueOfDaysSinceRecordLastModified = "dayssincerecordlastmodifiedmaxvalue";
			/// <summary>
			/// 'maximumactivebusinessprocessflowsallowedperentity'.<br />
			/// For internal use only.
			/// </summary>
			public const string MaximumActiveBusinessProcessFlowsPerEntity = "maximumactivebusinessprocessflowsallowedperentity";
			/// <summary>
			/// 'maxdepthforhierarchicalsecuritymodel'.<br />
			/// For internal use only.
			/// </summary>
			public const string MaximumDepthForHierarchySecurityPropagation = "maxdepthforhierarchicalsecuritymodel";
			/// <summary>
			/// 'maxverboseloggingsynccycles'.<br />
			/// Maximum number of sync cycles for which forced verbose logging will be enabled
			/// </summary>
			public const string MaximumNumberOfSyncCyclesForWhichVerboseLoggingWillBeEnabledByDefault = "maxverboseloggingsynccycles";
			/// <summary>
			/// 'metadatasynctimestamp'.<br />
			/// For internal use only.
			/// </summary>
			public const string MetadataSyncVersion = "metadatasynctimestamp";
			/// <summary>
			/// 'minaddressbooksyncinterval'.<br />
			/// Minimum age limit for delete sync due to Offline filter updates
			/// </summary>
			public const string MinAddressSynchronizationFrequency = "minaddressbooksyncinterval";
			/// <summary>
			/// 'minofflinesyncinterval'.<br />
			/// Minimum age limit for delete sync due to Offline filter updates
			/// </summary>
			public const string MinOfflineSynchronizationFrequency = "minofflinesyncinterval";
			/// <summary>
			/// 'minoutlooksyncinterval'.<br />
			/// Minimum age limit for delete sync due to Offline filter updates
			/// </summary>
			public const string MinSynchronizationFrequency = "minoutlooksyncinterval";
			/// <summary>
			/// 'mobileofflineminlicenseprod'.<br />
			/// Minimum number of licenses required for enabling Mobile Offline for this organization
			/// </summary>
			public const string MinimumNumberOfUserLicenseRequiredForMobileOfflineServiceByProduction_previewOrganization = "mobileofflineminlicenseprod";
			/// <summary>
			/// 'mobileofflineminlicensetrial'.<br />
			/// Minimum number of licenses required for enabling Mobile Offline for this organization
			/// </summary>
			public const string MinimumNumberOfUserLicenseRequiredForMobileOfflineServiceByTrialOrganization = "mobileofflineminlicensetrial";
			/// <summary>
			/// 'modifiedby'.<br />
			/// Shows who created the record.
			/// </summary>
			public const string ModifiedBy = "modifiedby";
			/// <summary>
			/// 'modifiedonbehalfby'.<br />
			/// Shows who created the record on behalf of another user.
			/// </summary>
			public const string ModifiedBy_Delegate = "modifiedonbehalfby";
			/// <summary>
			/// 'modifiedon'.<br />
			/// Shows the date and time when the record were last modified. The date and time are displayed in the time zone selected in Microsoft Dynamics 365 options.
			/// </summary>
			public const string ModifiedOn = "modifiedon";
			/// <summary>
			/// 'negativecurrencyformatcode'.<br />
			/// Read-only field that stores the currency format code for how to display negative currency.
			/// </summary>
			public const string NegativeCurrencyFormat = "negativecurrencyformatcode";
			/// <summary>
			/// 'negativeformatcode'.<br />
			/// Read-only field that stores the format code for numeric numbers displayed in Microsoft Dynamics 365.
			/// </summary>
			public const string NegativeFormat = "negativeformatcode";
			/// <summary>
			/// 'nextcustomobjecttypecode'.<br />
			/// For internal use only.
			/// </summary>
			public const string NextEntityTypeCode = "nextcustomobjecttypecode";
			/// <summary>
			/// 'nexttrackingnumber'.<br />
			/// For internal use only.
			/// </summary>
			public const string NextTrackingNumber = "nexttrackingnumber";
			/// <summary>
			/// 'notifymailboxownerofemailserverlevelalerts'.<br />
			/// Specifies whether to notify the corresponding mailboxes owners for all related alerts at the email server profile level.
			/// </summary>
			public const string NotifyMailboxOwnerOfEmailServerLevelAlerts = "notifymailboxownerofemailserverlevelalerts";
			/// <summary>
			/// 'numberformat'.<br />
			/// Read-only field that store the number format code for strings.
			/// </summary>
			public const string NumberFormat = "numberformat";
			/// <summary>
			/// 'numbergroupformat'.<br />
			/// Read-only field that stores the number grouping format for strings.
			/// </summary>
			public const string NumberGroupingFormat = "numbergroupformat";
			/// <summary>
			/// 'numberseparator'.<br />
			/// Shows the character to use as the number separator.
			/// </summary>
			public const string NumberSeparator = "numberseparator";
			/// <summary>
			/// 'orderprefix'.<br />
			/// Select the prefix for orders to be used in the order number.
			/// </summary>
			public const string OrderPrefix = "orderprefix";
			/// <summary>
			/// 'organizationid'.<br />
			/// Unique identifier for the organization.
			/// </summary>
			public const string OrganizationId = "organizationid";
			/// <summary>
			/// 'orgdborgsettings'.<br />
			/// The organization database settings.
			/// </summary>
			public const string OrganizationDatabaseOrganizationSettings = "orgdborgsettings";
			/// <summary>
			/// 'name'.<br />
			/// The full registered name of the company associated with the organization.
			/// </summary>
			public const string OrganizationName = "name";
			/// <summary>
			/// 'enforcereadonlyplugins'.<br />
			/// For internal use only.
			/// </summary>
			public const string OrganizationSettingToEnforceReadOnlyPlugins = "enforcereadonlyplugins";
			/// <summary>
			/// 'parsedtablecolumnprefix'.<br />
			/// For internal use only.
			/// </summary>
			public const string ParsedTableColumnPrefix = "parsedtablecolumnprefix";
			/// <summary>
			/// 'parsedtableprefix'.<br />
			/// For internal use only.
			/// </summary>
			public const string ParsedTablePrefix = "parsedtableprefix";
			/// <summary>
			/// 'pastexpansionwindow'.<br />
			/// Collapse the duration of a periodic recurring appointment by this number of years before transmitting to Exchange or Dynamics 365 for For Outlook client based on past expansion window value
			/// </summary>
			public const string PastExpansionWindow = "pastexpansionwindow";
			/// <summary>
			/// 'picture'.<br />
			/// For internal use only.
			/// </summary>
			public const string Picture = "picture";
			/// <summary>
			/// 'plugintracelogsetting'.<br />
			/// Plugin Trace Log Setting
			/// </summary>
			public const string Plug_inTraceLogSetting = "plugintracelogsetting";
			/// <summary>
			/// 'pmdesignator'.<br />
			/// Designator to use for PM time convention
			/// </summary>
			public const string PMDesignator = "pmdesignator";
			/// <summary>
			/// 'fiscalyearformatprefix'.<br />
			/// Select the prefix to use if prefix FY is selected from the drop-down list.
			/// </summary>
			public const string PrefixForFiscalYear = "fiscalyearformatprefix";
			/// <summary>
			/// 'ispresenceenabled'.<br />
			/// Indicates whether presence from Lync is shown in Microsoft Dynamics 365.
			/// </summary>
			public const string PresenceEnabled = "ispresenceenabled";
			/// <summary>
			/// 'pricingdecimalprecision'.<br />
			/// Specifies default composite pricing decimal precision setting for the organization
			/// </summary>
			public const string PricingDecimalPrecision = "pricingdecimalprecision";
			/// <summary>
			/// 'privacystatementurl'.<br />
			/// URL for the Privacy Statement
			/// </summary>
			public const string PrivacyStatementURL = "privacystatementurl";
			/// <summary>
			/// 'privreportinggroupid'.<br />
			/// Organization Privilege Reporting Group Id
			/// </summary>
			public const string PrivilegeReportingGroup = "privreportinggroupid";
			/// <summary>
			/// 'privreportinggroupname'.<br />
			/// For internal use only.
			/// </summary>
			public const string PrivilegeReportingGroupName = "privreportinggroupname";
			/// <summary>
			/// 'privilegeusergroupid'.<br />
			/// For internal use only.
			/// </summary>
			public const string PrivilegeUserGroup = "privilegeusergroupid";
			/// <summary>
			/// 'maximumdynamicpropertiesallowed'.<br />
			/// Maximum number of dynamic product properties allowed in product properties list on product form
			/// </summary>
			public const string ProductPropertiesItemLimit = "maximumdynamicpropertiesallowed";
			/// <summary>
			/// 'quickfindrecordlimitenabled'.<br />
			/// For internal use only.
			/// </summary>
			public const string QuickFindRecordLimitEnabled = "quickfindrecordlimitenabled";
			/// <summary>
			/// 'quoteprefix'.<br />
			/// Select the prefix for quotes to be used in the quote number.
			/// </summary>
			public const string QuotePrefix = "quoteprefix";
			/// <summary>
			/// 'recurrencedefaultnumberofoccurrences'.<br />
			/// Default number of occurrences to display when a recurrence pattern ends by number of occurrences
			/// </summary>
			public const string RecurrenceDefaultNumberOfOccurrences = "recurrencedefaultnumberofoccurrences";
			/// <summary>
			/// 'recurrenceexpansionjobbatchinterval'.<br />
			/// For internal use only.
			/// </summary>
			public const string RecurrenceExpansionJobBatchInterval = "recurrenceexpansionjobbatchinterval";
			/// <summary>
			/// 'recurrenceexpansionjobbatchsize'.<br />
			/// For internal use only.
			/// </summary>
			public const string RecurrenceExpansionOnDemandJobBatchSize = "recurrenceexpansionjobbatchsize";
			/// <summary>
			/// 'recurrenceexpansionsynchcreatemax'.<br />
			/// For internal use only.
			/// </summary>
			public const string RecurrenceExpansionSynchronizationCreateMaximum = "recurrenceexpansionsynchcreatemax";
			/// <summary>
			/// 'referencesitemapxml'.<br />
			/// For internal use only.
			/// </summary>
			public const string ReferenceSiteMapXML = "referencesitemapxml";
			/// <summary>
			/// 'rendersecureiframeforemail'.<br />
			/// Information about whether email messages are rendered in a sandboxed IFrame
			/// </summary>
			public const string RenderSecureFrameForEmail = "rendersecureiframeforemail";
			/// <summary>
			/// 'reportscripterrors'.<br />
			/// Option selected for sending script error reports to Microsoft.
			/// </summary>
			public const string ReportScriptErrors = "reportscripterrors";
			/// <summary>
			/// 'reportinggroupid'.<br />
			/// Unique identifier of the organization's reporting group.
			/// </summary>
			public const string ReportingGroup = "reportinggroupid";
			/// <summary>
			/// 'reportinggroupname'.<br />
			/// For internal use only.
			/// </summary>
			public const string ReportingGroupName = "reportinggroupname";
			/// <summary>
			/// 'restrictstatusupdate'.<br />
			/// Information about whether the status of activities related to closed cases can be changed
			/// </summary>
			public const string RestrictStatusUpdate = "restrictstatusupdate";
			/// <summary>
			/// 'goalrollupexpirytime'.<br />
			/// For internal use only.
			/// </summary>
			public const string RollupExpirationTimeForGoal = "goalrollupexpirytime";
			/// <summary>
			/// 'sampledataimportid'.<br />
			/// For internal use only.
			/// </summary>
			public const string SampleDataImport = "sampledataimportid";
			/// <summary>
			/// 'sharetopreviousowneronassign'.<br />
			/// Whether when there is an owner assignment, to grant permissions to the previous owner of the record
			/// </summary>
			public const string ShareToPreviousOwnerOnAssign = "sharetopreviousowneronassign";
			/// <summary>
			/// 'showkbarticledeprecationnotification'.<br />
			/// For internal use only.
			/// </summary>
			public const string ShowKBArticleDeprecationMessageToUser = "showkbarticledeprecationnotification";
			/// <summary>
			/// 'showweeknumber'.<br />
			/// For internal use only.
			/// </summary>
			public const string ShowWeekNumber = "showweeknumber";
			/// <summary>
			/// 'sitemapxml'.<br />
			/// For internal use only.
			/// </summary>
			public const string SiteMapXML = "sitemapxml";
			/// <summary>
			/// 'slapausestates'.<br />
			/// For internal use only.
			/// </summary>
			public const string SLAPauseStates = "slapausestates";
			/// <summary>
			/// 'socialinsightsenabled'.<br />
			/// Indicates whether social insights are enabled or disabled for your organization
			/// </summary>
			public const string SocialInsightsEnabled = "socialinsightsenabled";
			/// <summary>
			/// 'socialinsightsinstance'.<br />
			/// For internal use only.
			/// </summary>
			public const string SocialInsightsInstanceIdentifier = "socialinsightsinstance";
			/// <summary>
			/// 'socialinsightstermsaccepted'.<br />
			/// Indicates whether the terms for sharing data with social insights are accepted
			/// </summary>
			public const string SocialInsightsTermsOfUse = "socialinsightstermsaccepted";
			/// <summary>
			/// 'sortid'.<br />
			/// For internal use only.
			/// </summary>
			public const string Sort = "sortid";
			/// <summary>
			/// 'sqlaccessgroupid'.<br />
			/// Unique identifier of the organization's SQL access group.
			/// </summary>
			public const string SQLAccessGroup = "sqlaccessgroupid";
			/// <summary>
			/// 'sqlaccessgroupname'.<br />
			/// For internal use only.
			/// </summary>
			public const string SQLAccessGroupName = "sqlaccessgroupname";
			/// <summary>
			/// 'fiscalyearformatsuffix'.<br />
			/// Select the prefix to use if suffix FY is selected from the drop-down list.
			/// </summary>
			public const string SuffixForFiscalYear = "fiscalyearformatsuffix";
			/// <summary>
			/// 'supportuserid'.<br />
			/// For internal use only.
			/// </summary>
			public const string SupportUser = "supportuserid";
			/// <summary>
			/// 'mobileofflinesyncinterval'.<br />
			/// Minimum age limit for delete sync due to Offline filter updates
			/// </summary>
			public const string SyncIntervalForMobileOffline = "mobileofflinesyncinterval";
			/// <summary>
			/// 'systemuserid'.<br />
			/// For internal use only.
			/// </summary>
			public const string SystemUser = "systemuserid";
			/// <summary>
			/// 'metadatasynclasttimeofneverexpireddeletedobjects'.<br />
			/// For internal use only.
			/// </summary>
			public const string TheLastDate_timeForNeverExpiredMetadataTrackingDeletedObjects = "metadatasynclasttimeofneverexpireddeletedobjects";
			/// <summary>
			/// 'officegraphdelveurl'.<br />
			/// The URL that opens Delve in Office 365 so users of the organization can see files related to Dynamics records.
			/// </summary>
			public const string TheUrlToOpenTheDelve = "officegraphdelveurl";
			/// <summary>
			/// 'timeformatcode'.<br />
			/// Read-only field that stores the time format code.
			/// </summary>
			public const string TimeFormatCode = "timeformatcode";
			/// <summary>
			/// 'timeformatstring'.<br />
			/// Read-only field that stores the time format string.
			/// </summary>
			public const string TimeFormatString = "timeformatstring";
			/// <summary>
			/// 'timeseparator'.<br />
			/// Shows the character to use as the time separator.
			/// </summary>
			public const string TimeSeparator = "timeseparator";
			/// <summary>
			/// 'timezoneruleversionnumber'.<br />
			/// Bias version of Time zone code
			/// </summary>
			public const string TimeZoneRuleVersionNumber = "timezoneruleversionnumber";
			/// <summary>
			/// 'tokenexpiry'.<br />
			/// For internal use only.
			/// </summary>
			public const string TokenExpirationDuration = "tokenexpiry";
			/// <summary>
			/// 'tokenkey'.<br />
			/// For internal use only.
			/// </summary>
			public const string TokenKey = "tokenkey";
			/// <summary>
			/// 'trackingprefix'.<br />
			/// Select the prefix for tracking tokens.
			/// </summary>
			public const string TrackingPrefix = "trackingprefix";
			/// <summary>
			/// 'trackingtokenidbase'.<br />
			/// Select the base for tracking tokens
			/// </summary>
			public const string TrackingTokenBase = "trackingtokenidbase";
			/// <summary>
			/// 'trackingtokeniddigits'.<br />
			/// Choose the number of digits to use for tracking tokens.
			/// </summary>
			public const string TrackingTokenDigits = "trackingtokeniddigits";
			/// <summary>
			/// 'uniquespecifierlength'.<br />
			/// Number of characters in tracking token to use as unique specifier
			/// </summary>
			public const string UniqueStringLength = "uniquespecifierlength";
			/// <summary>
			/// 'emailcorrelationenabled'.<br />
			/// Select to enable the correlation of email activities to be regarding its regarding parties if the incoming email does not get correlated using tracking token.
			/// </summary>
			public const string UseEmailCorrelation = "emailcorrelationenabled";
			/// <summary>
			/// 'useinbuiltrulefordefaultpricelistselection'.<br />
			/// For internal use only.
			/// </summary>
			public const string UseInbuiltRuleForDefaultPricelistSelection = "useinbuiltrulefordefaultpricelistselection";
			/// <summary>
			/// 'usepositionhierarchy'.<br />
			/// Whether to enable position hierarchy security model
			/// </summary>
			public const string UsePositionHierarchy = "usepositionhierarchy";
			/// <summary>
			/// 'usereadform'.<br />
			/// Whether to enable read-optimized form rending
			/// </summary>
			public const string UseRead_OptimizedForm = "usereadform";
			/// <summary>
			/// 'useraccessauditinginterval'.<br />
			/// Specifies how much time (in minutes, hours, or days) to wait before writing another user access audit entry.
			/// </summary>
			public const string UserAuthenticationAuditingInterval = "useraccessauditinginterval";
			/// <summary>
			/// 'usergroupid'.<br />
			/// Unique identifier of the organization's user group.
			/// </summary>
			public const string UserGroup = "usergroupid";
			/// <summary>
			/// 'useskypeprotocol'.<br />
			/// Indicates whether Skype protocol is to be used for presence in Microsoft Dynamics 365.
			/// </summary>
			public const string UserSkypeProtocol = "useskypeprotocol";
			/// <summary>
			/// 'utcconversiontimezonecode'.<br />
			/// For internal use only.
			/// </summary>
			public const string UTCConversionTimeZoneCode = "utcconversiontimezonecode";
			/// <summary>
			/// 'v3calloutconfighash'.<br />
			/// For internal use only.
			/// </summary>
			public const string V3CalloutHash = "v3calloutconfighash";
			/// <summary>
			/// 'versionnumber'.<br />
			/// Version number of the organization.
			/// </summary>
			public const string VersionNumber = "versionnumber";
			/// <summary>
			/// 'webresourcehash'.<br />
			/// For internal use only.
			/// </summary>
			public const string WebResourceHash = "webresourcehash";
			/// <summary>
			/// 'weekstartdaycode'.<br />
			/// For internal use only.
			/// </summary>
			public const string WeekStartDayCode = "weekstartdaycode";
			/// <summary>
			/// 'yammergroupid'.<br />
			/// The Yammer Group Id of the Microsoft Dynamics 365 organization.
			/// </summary>
			public const string YammerGroupId = "yammergroupid";
			/// <summary>
			/// 'yammernetworkpermalink'.<br />
			/// For internal use only.
			/// </summary>
			public const string YammerNetworkPermalink = "yammernetworkpermalink";
			/// <summary>
			/// 'yammeroauthaccesstokenexpired'.<br />
			/// For internal use only.
			/// </summary>
			public const string YammerOAuthAccessTokenExpired = "yammeroauthaccesstokenexpired";
			/// <summary>
			/// 'yearstartweekcode'.<br />
			/// For internal use only.
			/// </summary>
			public const string YearStartWeekCode = "yearstartweekcode";
		}
#region Label/value pairs for DefaultRecurrenceEndRangeType
		/// <summary>
		/// Pairs the stored values of the field named by Properties.DefaultRecurrenceEndRangeType
		/// with labels, numbered 1 to 3. Since no member is 0,
		/// default(eDefaultRecurrenceEndRangeType) and an unassigned field of this type hold 0,
		/// which matches no member and prints as "0" from ToString. Casting an integer such as an
		/// OptionSetValue's Value, for example (eDefaultRecurrenceEndRangeType)3, gives EndByDate.
		/// Casting 4 raises no error and yields an undefined value that only Enum.IsDefined
		/// catches.
		/// </summary>
		public enum eDefaultRecurrenceEndRangeType
		{
			/// <summary>
			/// The value 1 stands for a recurrence with no end. The Description text is what a
			/// reader of the attribute, for example through TypeDescriptor or GetCustomAttribute,
			/// receives as the label. Changing that text alters only what is displayed, while
			/// changing the number 1 alters which stored value this member represents.
			/// </summary>
			[Description("No End Date")]
			NoEndDate = 1,
			/// <summary>
			/// The value 2 pairs with the label "Number of Occurrences". A stored value of 2 cast
			/// to this enum reads back as NumberOfOccurrences. Turning the member back into an
			/// OptionSetValue means casting it to int, which gives 2 again.
			/// </summary>
			[Description("Number of Occurrences")]
			NumberOfOccurrences = 2,
			/// <summary>
			/// The value 3, "End By Date", is the highest value in this set. A stored value above 3
			/// has no member here and stays a bare number after casting.
			/// </summary>
			[Description("End By Date")]
			EndByDate = 3,
		}
#endregion	
#region Label/value pairs for DiscountCalculationMethod
		/// <summary>
		/// Pairs the stored values of the field named by Properties.DiscountCalculationMethod with
		/// labels. Unlike the recurrence set, this one starts at 0, so
		/// default(eDiscountCalculationMethod) and an unassigned field already equal LineItem. Code
		/// that needs to tell "not read yet" apart from LineItem must track that separately, for
		/// example with a nullable eDiscountCalculationMethod.
		/// </summary>
		public enum eDiscountCalculationMethod
		{
			/// <summary>
			/// The value 0 pairs with the label "Line item". As the zero member, this is also what
			/// ToString returns for an uninitialized value of this enum type.
			/// </summary>
			[Description("Line item")]
			LineItem = 0,
			/// <summary>
			/// The value 1 pairs with the label "Per unit". (eDiscountCalculationMethod)1 yields
			/// PerUnit, and (int)PerUnit gives 1 back for writing to the record.
			/// </summary>
			[Description("Per unit")]
			PerUnit = 1,
		}
#endregion	
#region Label/value pairs for DisplayCurrenciesUsing
		/// <summary>
		/// Pairs the stored values of the field named by Properties.DisplayCurrenciesUsing, whose
		/// field name is "currencydisplayoption", with labels. As with the discount set, 0 is a
		/// real member, so an unassigned value reads as CurrencySymbol. The member names restate
		/// the labels, but only the integers link members to stored values.
		/// </summary>
		public enum eDisplayCurrenciesUsing
		{
			/// <summary>
			/// The value 0 is labelled "Currency symbol". It shares its name with the
			/// Properties.CurrencySymbol constant but is a separate member, an enum value and not
			/// the field name string "currencysymbol". The two must not be used in place of one
			/// another.
			/// </summary>
			[Description("Currency symbol")]
			CurrencySymbol = 0,
			/// <summary>
			/// The value 1 is labelled "Currency code". Reading a stored 1 gives CurrencyCode, and
			/// any other nonzero number cast to this enum yields an undefined value.
			/// </summary>
			[Description("Currency code")]
			CurrencyCode = 1,
		}
#endregion	
#region Label/value pairs for FiscalPeriodFormat
		/// <summary>
		/// Pairs the stored values 1 to 7 of the field named by Properties.FiscalPeriodFormat with
		/// labels. Six labels contain a {0} placeholder for a period number, and MonthName does
		/// not. Since 0 is not a member, an unassigned value matches none of them. For example, a
		/// stored 5 cast to this enum gives M_0, whose label formatted with 2 reads "M2".
		/// </summary>
		public enum eFiscalPeriodFormat
		{
			/// <summary>
			/// The label holds a composite format placeholder, so string.Format("Quarter {0}", 3)
			/// gives "Quarter 3". The member name writes the {0} as _0 because braces are not
			/// allowed in an identifier. The stored value is 1. Reading the Description returns the
			/// raw text with the braces, so a caller showing it must format it first or display it
			/// unchanged.
			/// </summary>
			[Description("Quarter {0}")]
			Quarter_0 = 1,
			/// <summary>
			/// The value 2 has the label "Q{0}", the short form of the quarter label. For example,
			/// string.Format("Q{0}", 4) produces "Q4".
			/// </summary>
			[Description("Q{0}")]
			Q_0 = 2,
			/// <summary>
			/// The value 3 has the label "P{0}", a short period label. For example, formatting it
			/// with 11 produces "P11", because the placeholder takes the whole number and adds no
			/// padding or limit.
			/// </summary>
			[Description("P{0}")]
			P_0 = 3,
			/// <summary>
			/// The value 4 has the label "Month {0}". Formatting it with 1 gives "Month 1", since
			/// the number is inserted as a number and not as a month name. MonthName is the member
			/// that carries no placeholder.
			/// </summary>
			[Description("Month {0}")]
			Month_0 = 4,
			/// <summary>
			/// The value 5 has the label "M{0}", the short month-number form. For example,
			/// string.Format("M{0}", 12) gives "M12".
			/// </summary>
			[Description("M{0}")]
			M_0 = 5,
			/// <summary>
			/// The value 6 has the label "Semester {0}". For example, formatting it with 2 gives
			/// "Semester 2". Like the other placeholder labels, the text holds no rule about which
			/// numbers are valid.
			/// </summary>
			[Description("Semester {0}")]
			Semester_0 = 6,
			/// <summary>
			/// The value 7, "Month Name", is the only label in this set without a {0}.
			/// string.Format on it returns the text unchanged whatever argument is passed, so code
			/// that formats every label the same way still gets "Month Name" here and no month's
			/// actual name.
			/// </summary>
			[Description("Month Name")]
			MonthName = 7,
		}
#endregion	
#region Label/value pairs for FiscalYearFormat
		/// <summary>
		/// Pairs the stored values 1 to 3 of the field named by Properties.FiscalYearFormat with
		/// labels. Each label is the same as its member name, so ToString and the Description give
		/// the same text for a defined value. For a stored 0 or 4, ToString gives the digit while
		/// no Description exists to read.
		/// </summary>
		public enum eFiscalYearFormat
		{
			/// <summary>
			/// The value 1 has the label "YYYY", a four-character year pattern. Because label and
			/// name match, a rename has to change both to keep ToString and Description in
			/// agreement.
			/// </summary>
			[Description("YYYY")]
			YYYY = 1,
			/// <summary>
			/// The value 2 has the label "YY". A stored 2 cast to this enum gives YY.
			/// </summary>
			[Description("YY")]
			YY = 2,
			/// <summary>
			/// The value 3 has the label "GGYY" and is the last member of this set. A stored value
			/// of 3 is the only one that maps to it.
			/// </summary>
			[Description("GGYY")]
			GGYY = 3,
		}
#endregion	
#region Label/value pairs for FiscalYearFormatPrefix
		/// <summary>
		/// Pairs the stored values of the field named by Properties.PrefixForFiscalYear, whose
		/// field name is "fiscalyearformatprefix", with labels. The set has a single member, 1, so
		/// every other stored value, 0 included, casts to an undefined value whose ToString is just
		/// its digits, for example "2".
		/// </summary>
		public enum eFiscalYearFormatPrefix
		{
			/// <summary>
			/// The value 1 has the label "FY". The suffix set below also has an FY member with
			/// value 1, but the two belong to different enum types and cannot be compared or
			/// assigned to each other without a cast.
			/// </summary>
			[Description("FY")]
			FY = 1,
		}
#endregion	
#region Label/value pairs for FiscalYearFormatSuffix
		/// <summary>
		/// Pairs the stored values of the field named by Properties.SuffixForFiscalYear, whose
		/// field name is "fiscalyearformatsuffix", with labels. It reuses FY = 1 from the prefix
		/// set and adds a second member. A stored 0 matches nothing here and reads as "0".
		/// </summary>
		public enum eFiscalYearFormatSuffix
		{
			/// <summary>
			/// The value 1 has the label "FY". This is the same text and number as the prefix set's
			/// FY, so only the enum type tells a caller which field a value came from.
			/// </summary>
			[Description("FY")]
			FY = 1,
			/// <summary>
			/// The value 2 has a label that begins with a space, " Fiscal Year". The space is part
			/// of the Description string and comes back with it. Trimming or comparing labels would
			/// change or miss that text, unlike "FY" above, which has no leading space.
			/// </summary>
			[Description(" Fiscal Year")]
			FiscalYear = 2,
		}
#endregion	
#region Label/value pairs for ReportScriptErrors
		/// <summary>
		/// Pairs the stored values 0 to 3 of the field named by Properties.ReportScriptErrors with
		/// labels. Since 0 is a member, an unassigned value reads as the no-preference choice. The
		/// member names are the labels with spaces removed, so a label edit does not rename the
		/// member, and the two can drift apart without any error.
		/// </summary>
		public enum eReportScriptErrors
		{
			/// <summary>
			/// The value 0 carries the no-preference label and is also the default of this enum
			/// type. A field of this type that was never set therefore reads the same as a stored
			/// 0.
			/// </summary>
			[Description("No preference for sending an error report to Microsoft about Microsoft Dynamics CRM")]
			NoPreferenceForSendingAnErrorReportToMicrosoftAboutMicrosoftDynamicsCRM = 0,
			/// <summary>
			/// The value 1 carries the label asking for permission before a report is sent.
			/// (eReportScriptErrors)1 gives this member, and casting it back to int gives 1.
			/// </summary>
			[Description("Ask me for permission to send an error report to Microsoft")]
			AskMeForPermissionToSendAnErrorReportToMicrosoft = 1,
			/// <summary>
			/// The value 2 carries the label for sending reports automatically without asking. Only
			/// a stored 2 maps here, and no value is derived from it in this class.
			/// </summary>
			[Description("Automatically send an error report to Microsoft without asking me for permission")]
			AutomaticallySendAnErrorReportToMicrosoftWithoutAskingMeForPermission = 2,
			/// <summary>
			/// The value 3 carries the label that never sends a report and is the highest member. A
			/// stored value of 4 or more casts to an undefined value that only Enum.IsDefined
			/// detects.
			/// </summary>
			[Description("Never send an error report to Microsoft about Microsoft Dynamics CRM")]
			NeverSendAnErrorReportToMicrosoftAboutMicrosoftDynamicsCRM = 3,
		}
#endregion	
	}
}
