namespace WelveLio.Common.ProxyClasses
{
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.Runtime.CompilerServices;
    using Microsoft.Xrm.Sdk;
    using Microsoft.Xrm.Sdk.Client;
    
    
    /// <summary>
    /// Stores information about the units in your organization. Child of the business unit record. You can set a default for currency and other localized information.
    /// </summary>
    public partial class Organization : BaseProxyClass
    {
        
        /// <summary>
        /// For internal use only.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("yammerpostmethod")]
        public Microsoft.Xrm.Sdk.OptionSetValue InternalUseOnly
        {
            get
            {
                return this.GetPropertyValue<Microsoft.Xrm.Sdk.OptionSetValue>("yammerpostmethod");
            }
            set
            {
                this.SetPropertyValue<Microsoft.Xrm.Sdk.OptionSetValue>("yammerpostmethod", value, "InternalUseOnly");
            }
        }
        
        /// <summary>
        /// Prefix for invoice numbers.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("invoiceprefix")]
        public string InvoicePrefix
        {
            get
            {
                return this.GetPropertyValue<string>("invoiceprefix");
            }
            set
            {
                this.SetPropertyValue("invoiceprefix", value, 20, "InvoicePrefix");
            }
        }

        /// <summary>
        /// Indicates whether URL parameter data, such as Organization ID (org) and Object type code (etc), should be automatically appended to query strings for URLs in Dynamics 365 for Outlook email templates and mail merge templates.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("globalappendurlparametersenabled")]
        public System.Nullable<bool> IsAppendUrlParametersEnabled
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<bool>>("globalappendurlparametersenabled");
            }
            set
            {
                this.SetPropertyValue<System.Nullable<bool>>("globalappendurlparametersenabled", value, "IsAppendUrlParametersEnabled");
            }
        }
        
        /// <summary>
        /// Indicates whether the application mode is enabled.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("isappmode")]
        public System.Nullable<bool> IsApplicationModeEnabled
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<bool>>("isappmode");
            }
            set
            {
                this.SetPropertyValue<System.Nullable<bool>>("isappmode", value, "IsApplicationModeEnabled");
            }
        }
        
        /// <summary>
        /// Indicates whether Queue responses require approval.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("requireapprovalforqueueemail")]
        public System.Nullable<bool> IsApprovalForQueueEmailRequired
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<bool>>("requireapprovalforqueueemail");
            }
            set
            {
                this.SetPropertyValue<System.Nullable<bool>>("requireapprovalforqueueemail", value, "IsApprovalForQueueEmailRequired");
            }
        }
        
        /// <summary>
        /// Indicates whether personal responses require approval.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("requireapprovalforuseremail")]
        public System.Nullable<bool> IsApprovalForUserEmailRequired
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<bool>>("requireapprovalforuseremail");
            }
            set
            {
                this.SetPropertyValue<System.Nullable<bool>>("requireapprovalforuseremail", value, "IsApprovalForUserEmailRequired");
            }
        }
        
        /// <summary>
        /// For internal use only.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("isassignedtaskssyncenabled")]
        public System.Nullable<bool> IsAssignedTasksSyncEnabled
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<bool>>("isassignedtaskssyncenabled");
            }
            set
            {
                this.SetPropertyValue<System.Nullable<bool>>("isassignedtaskssyncenabled", value, "IsAssignedTasksSyncEnabled");
            }
        }
        
        /// <summary>
        /// Indicates whether the attachment of appointments is enabled.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("isappointmentattachmentsyncenabled")]
        public System.Nullable<bool> IsAttachmentSyncEnabled
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<bool>>("isappointmentattachmentsyncenabled");
            }
            set
            {
                this.SetPropertyValue<System.Nullable<bool>>("isappointmentattachmentsyncenabled", value, "IsAttachmentSyncEnabled");
            }
        }
        
        /// <summary>
        /// Indicates whether the auditing in Dynamics 365 is enabled at organization level.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("isauditenabled")]
        public System.Nullable<bool> IsAuditingEnabled
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<bool>>("isauditenabled");
            }
            set
            {
                this.SetPropertyValue<System.Nullable<bool>>("isauditenabled", value, "IsAuditingEnabled");
            }
        }
        
        /// <summary>
        /// Indicates whether operations to apply SLA to cases have to be scheduled after a case owner is manually changed when SLAs are already applied to a case.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("autoapplysla")]
        public System.Nullable<bool> IsAuto_applySLAAfterManuallyOver_riding
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<bool>>("autoapplysla");
            }
            set
            {
                this.SetPropertyValue<System.Nullable<bool>>("autoapplysla", value, "IsAuto_applySLAAfterManuallyOver_riding");
            }
        }
        
        /// <summary>
        /// Indicates whether the customizable help site is enabled.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("globalhelpurlenabled")]
        public System.Nullable<bool> IsCustomizableGlobalHelpEnabled
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<bool>>("globalhelpurlenabled");
            }
            set
            {
                this.SetPropertyValue<System.Nullable<bool>>("globalhelpurlenabled", value, "IsCustomizableGlobalHelpEnabled");
            }
        }
        
        /// <summary>
        /// Indicates whether delegated access for mailboxes is enabled.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("isdelegateaccessenabled")]
        public System.Nullable<bool> IsDelegationAccessEnabled
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<bool>>("isdelegateaccessenabled");
            }
            set
            {
                this.SetPropertyValue<System.Nullable<bool>>("isdelegateaccessenabled", value, "IsDelegationAccessEnabled");
            }
        }
        
        /// <summary>
        /// Indicates whether duplicate detection is enabled for organization.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("isduplicatedetectionenabled")]
        public System.Nullable<bool> IsDuplicateDetectionEnabled
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<bool>>("isduplicatedetectionenabled");
            }
            set
            {
                this.SetPropertyValue<System.Nullable<bool>>("isduplicatedetectionenabled", value, "IsDuplicateDetectionEnabled");
            }
        }
        
        /// <summary>
        /// Indicates if duplicate detection is enabled for import.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("isduplicatedetectionenabledforimport")]
        public System.Nullable<bool> IsDuplicateDetectionEnabledForImport
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<bool>>("isduplicatedetectionenabledforimport");
            }
            set
            {
                this.SetPropertyValue<System.Nullable<bool>>("isduplicatedetectionenabledforimport", value, "IsDuplicateDetectionEnabledForImport");
            }
        }
        
        /// <summary>
        /// Indicates if duplicate detection is enabled for offline synchronization.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("isduplicatedetectionenabledforofflinesync")]
        public System.Nullable<bool> IsDuplicateDetectionEnabledForOfflineSynchronization
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<bool>>("isduplicatedetectionenabledforofflinesync");
            }
            set
            {
                this.SetPropertyValue<System.Nullable<bool>>("isduplicatedetectionenabledforofflinesync", value, "IsDuplicateDetectionEnabledForOfflineSynchronization");
            }
        }
        
        /// <summary>
        /// Indicates if duplicate detection is enabled for online create and update.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("isduplicatedetectionenabledforonlinecreateupdate")]
        public System.Nullable<bool> IsDuplicateDetectionEnabledForOnlineCreate_Update
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<bool>>("isduplicatedetectionenabledforonlinecreateupdate");
            }
            set
            {
                this.SetPropertyValue<System.Nullable<bool>>("isduplicatedetectionenabledforonlinecreateupdate", value, "IsDuplicateDetectionEnabledForOnlineCreate_Update");
            }
        }
        
        /// <summary>
        /// Indicates whether content filtering rule need to be synchronized from email server.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("isemailserverprofilecontentfilteringenabled")]
        public System.Nullable<bool> IsEmailServerProfileContentFilteringEnabled
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<bool>>("isemailserverprofilecontentfilteringenabled");
            }
            set
            {
                this.SetPropertyValue<System.Nullable<bool>>("isemailserverprofilecontentfilteringenabled", value, "IsEmailServerProfileContentFilteringEnabled");
            }
        }
        
        /// <summary>
        /// Indicates whether fiscal periods are monthly, periods are aligned with calendar monthly periods. Otherwise, periods are four weeks long.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("isfiscalperiodmonthbased")]
        public System.Nullable<bool> IsFiscalPeriodMonthly
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<bool>>("isfiscalperiodmonthbased");
            }
            set
            {
                this.SetPropertyValue<System.Nullable<bool>>("isfiscalperiodmonthbased", value, "IsFiscalPeriodMonthly");
            }
        }
        
        /// <summary>
        /// Indicates whether configuration of fiscal calendar for an organization has been updated. This attribute can be set only from false to true.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("fiscalsettingsupdated")]
        public System.Nullable<bool> IsFiscalSettingsUpdated
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<bool>>("fiscalsettingsupdated");
            }
        }
        
        /// <summary>
        /// Indicates whether automatic folder-based email tracking is enabled.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("isfolderbasedtrackingenabled")]
        public System.Nullable<bool> IsFolderBasedTrackingEnabled
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<bool>>("isfolderbasedtrackingenabled");
            }
            set
            {
                this.SetPropertyValue<System.Nullable<bool>>("isfolderbasedtrackingenabled", value, "IsFolderBasedTrackingEnabled");
            }
        }
        
        /// <summary>
        /// Indicates whether getting started pane is enabled for the organization.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("getstartedpanecontentenabled")]
        public System.Nullable<bool> IsGetStartedPaneContentEnabled
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<bool>>("getstartedpanecontentenabled");
            }
            set
            {
                this.SetPropertyValue<System.Nullable<bool>>("getstartedpanecontentenabled", value, "IsGetStartedPaneContentEnabled");
            }
        }
        
        /// <summary>
        /// Indicates whether mailbox unlocking operation to unlock the mailboxes manually is enabled.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("ismailboxforcedunlockingenabled")]
        public System.Nullable<bool> IsMailboxForcedUnlockingEnabled
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<bool>>("ismailboxforcedunlockingenabled");
            }
            set
            {
                this.SetPropertyValue<System.Nullable<bool>>("ismailboxforcedunlockingenabled", value, "IsMailboxForcedUnlockingEnabled");
            }
        }
        
        /// <summary>
        /// Indicates whether keep alive mechanism should be used for mailboxes.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("ismailboxinactivebackoffenabled")]
        public System.Nullable<bool> IsMailboxKeepAliveEnabled
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<bool>>("ismailboxinactivebackoffenabled");
            }
            set
            {
                this.SetPropertyValue<System.Nullable<bool>>("ismailboxinactivebackoffenabled", value, "IsMailboxKeepAliveEnabled");
            }
        }
        
        /// <summary>
        /// Indicates whether the synchronization of contact addresses is enabled.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("iscontactmailingaddresssyncenabled")]
        public System.Nullable<bool> IsMailingAddressSyncEnabled
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<bool>>("iscontactmailingaddresssyncenabled");
            }
            set
            {
                this.SetPropertyValue<System.Nullable<bool>>("iscontactmailingaddresssyncenabled", value, "IsMailingAddressSyncEnabled");
            }
        }
        
        /// <summary>
        /// Indicates whether the organization is disabled.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("isdisabled")]
        public System.Nullable<bool> IsOrganizationDisabled
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<bool>>("isdisabled");
            }
        }
        
        /// <summary>
        /// Indicate whether integration from sales orders to FinanceAndOperations is enabled.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("issopintegrationenabled")]
        public System.Nullable<bool> IsSalesOrderIntegrationEnabled
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<bool>>("issopintegrationenabled");
            }
            set
            {
                this.SetPropertyValue<System.Nullable<bool>>("issopintegrationenabled", value, "IsSalesOrderIntegrationEnabled");
            }
        }
        
        /// <summary>
        /// Indicates whether SLA invocation is suppressed or not.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("suppresssla")]
        public System.Nullable<bool> IsSLASuppressed
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<bool>>("suppresssla");
            }
            set
            {
                this.SetPropertyValue<System.Nullable<bool>>("suppresssla", value, "IsSLASuppressed");
            }
        }
        
        /// <summary>
        /// Indicates whether the indexing for the organization is disabled.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("disablesocialcare")]
        public System.Nullable<bool> IsSocialCareDisabled
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<bool>>("disablesocialcare");
            }
            set
            {
                this.SetPropertyValue<System.Nullable<bool>>("disablesocialcare", value, "IsSocialCareDisabled");
            }
        }
        
        /// <summary>
        /// Specifies whether or not Software Quality Metrics (SQM) are enabled.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("sqmenabled")]
        public System.Nullable<bool> IsSQMEnabled
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<bool>>("sqmenabled");
            }
            set
            {
                this.SetPropertyValue<System.Nullable<bool>>("sqmenabled", value, "IsSQMEnabled");
            }
        }
        
        /// <summary>
        /// Indicates whether user access auditing in Dynamics 365 is enabled.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("isuseraccessauditenabled")]
        public System.Nullable<bool> IsUserAccessAuditingEnabled
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<bool>>("isuseraccessauditenabled");
            }
            set
            {
                this.SetPropertyValue<System.Nullable<bool>>("isuseraccessauditenabled", value, "IsUserAccessAuditingEnabled");
            }
        }
        
        /// <summary>
        /// Shows the third party integration mode which is being used.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("isvintegrationcode")]
        public Microsoft.Xrm.Sdk.OptionSetValue ISVIntegrationMode
        {
            get
            {
                return this.GetPropertyValue<Microsoft.Xrm.Sdk.OptionSetValue>("isvintegrationcode");
            }
            set
            {
                this.SetPropertyValue<Microsoft.Xrm.Sdk.OptionSetValue>("isvintegrationcode", value, "ISVIntegrationMode");
            }
        }
        
        /// <summary>
        /// Prefix for Quick Text and Quick Reply templates.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("kaprefix")]
        public string KnowledgeArticlePrefix
        {
            get
            {
                return this.GetPropertyValue<string>("kaprefix");
            }
            set
            {
                this.SetPropertyValue("kaprefix", value, 20, "KnowledgeArticlePrefix");
            }
        }
        
        /// <summary>
        /// Stores information about knowledge management settings of an organization in an XML file.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("kmsettings")]
        public string KnowledgeManagementSettings
        {
            get
            {
                return this.GetPropertyValue<string>("kmsettings");
            }
            set
            {
                this.SetPropertyValue("kmsettings", value, 1073741823, "KnowledgeManagementSettings");
            }
        }
        
        /// <summary>
        /// Choose the language to be used for this Dynamics 365 deployment.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("languagecode")]
        public System.Nullable<int> Language
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<int>>("languagecode");
            }
            set
            {
                this.SetPropertyValue("languagecode", value, -2147483648, 2147483647, "Language");
            }
        }
        
        /// <summary>
        /// Indicates whether the application will use the legacy form renderer instead of the improved form renderer.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("uselegacyrendering")]
        public System.Nullable<bool> LegacyFormRendering
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<bool>>("uselegacyrendering");
            }
            set
            {
                this.SetPropertyValue<System.Nullable<bool>>("uselegacyrendering", value, "LegacyFormRendering");
            }
        }
        
        /// <summary>
        /// Choose the locale to be used for this Dynamics 365 deployment.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("localeid")]
        public System.Nullable<int> Locale
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<int>>("localeid");
            }
            set
            {
                this.SetPropertyValue("localeid", value, -2147483648, 2147483647, "Locale");
            }
        }
        
        /// <summary>
        /// Long date format settings identifying how the long date format option looks.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("longdateformatcode")]
        public System.Nullable<int> LongDateFormat
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<int>>("longdateformatcode");
            }
            set
            {
                this.SetPropertyValue("longdateformatcode", value, -2147483648, 2147483647, "LongDateFormat");
            }
        }
        
        /// <summary>
        /// The lower range value of the minimum response delay for the email server. The value should not be lower than the mailboxPermanentIssueMinRange value.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("mailboxintermittentissueminrange")]
        public System.Nullable<int> LowerThresholdForMailboxIntermittentIssue
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<int>>("mailboxintermittentissueminrange");
            }
            set
            {
                this.SetPropertyValue("mailboxintermittentissueminrange", value, -2147483648, 2147483647, "LowerThresholdForMailboxIntermittentIssue");
            }
        }
        
        /// <summary>
        /// The lower range value of the response delay for the email server. The value should not be lower than the noResponseIssueMinRange value.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("mailboxpermanentissueminrange")]
        public System.Nullable<int> LowerThresholdForMailboxPermanentIssue
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<int>>("mailboxpermanentissueminrange");
            }
            set
            {
                this.SetPropertyValue("mailboxpermanentissueminrange", value, -2147483648, 2147483647, "LowerThresholdForMailboxPermanentIssue");
            }
        }
        
        /// <summary>
        /// Stores the maximum duration allowed for an appointment.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("maxappointmentdurationdays")]
        public System.Nullable<int> MaxAppointmentDuration
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<int>>("maxappointmentdurationdays");
            }
            set
            {
                this.SetPropertyValue("maxappointmentdurationdays", value, 0, 2147483647, "MaxAppointmentDuration");
            }
        }
        
        /// <summary>
        /// Indicates the maximum number of folder-based tracking mappings.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("maxfolderbasedtrackingmappings")]
        public System.Nullable<int> MaxFolderBasedTrackingMappings
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<int>>("maxfolderbasedtrackingmappings");
            }
            set
            {
                this.SetPropertyValue("maxfolderbasedtrackingmappings", value, 1, 25, "MaxFolderBasedTrackingMappings");
            }
        }
        
        /// <summary>
        /// Indicates the maximum number of mailboxes for which verbose logging can be enabled.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("maxverboseloggingmailbox")]
        public System.Nullable<int> MaxNoOfMailboxesToEnableForVerboseLogging
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<int>>("maxverboseloggingmailbox");
            }
        }
        
        /// <summary>
        /// Max Records Filter Selection setting for an organization.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("maxrecordsforlookupfilters")]
        public System.Nullable<int> MaxRecordsFilterSelection
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<int>>("maxrecordsforlookupfilters");
            }
            set
            {
                this.SetPropertyValue("maxrecordsforlookupfilters", value, 0, 2147483647, "MaxRecordsFilterSelection");
            }
        }
        
        /// <summary>
        /// Maximum record export settings for an organization.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("maxrecordsforexporttoexcel")]
        public System.Nullable<int> MaxRecordsForExcelExport
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<int>>("maxrecordsforexporttoexcel");
            }
            set
            {
                this.SetPropertyValue("maxrecordsforexporttoexcel", value, 0, 2147483647, "MaxRecordsForExcelExport");
            }
        }
        
        /// <summary>
        /// Indicates the maximum supported version of IE by the respective organization.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("maxsupportedinternetexplorerversion")]
        public System.Nullable<int> MaxSupportedIEVersion
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<int>>("maxsupportedinternetexplorerversion");
            }
        }
        
        /// <summary>
        /// Max number of tracking Number attached to a Case/Appointment/Task etc. Appended to subject for Server Side Sync / Email Router.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("maximumtrackingnumber")]
        public System.Nullable<int> MaxTrackingNumber
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<int>>("maximumtrackingnumber");
            }
            set
            {
                this.SetPropertyValue("maximumtrackingnumber", value, 0, 2147483647, "MaxTrackingNumber");
            }
        }

        /// <summary>
        /// MaxUploadfile settings for an organization.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("maxuploadfilesize")]
        public System.Nullable<int> MaxUploadFileSize
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<int>>("maxuploadfilesize");
            }
            set
            {
                this.SetPropertyValue("maxuploadfilesize", value, 0, 2147483647, "MaxUploadFileSize");
            }
        }
        
        /// <summary>
        /// Indicates the maximum value of the number of days since a record was last modified.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("dayssincerecordlastmodifiedmaxvalue")]
        public System.Nullable<int> MaxValueOfDaysSinceRecordLastModified
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<int>>("dayssincerecordlastmodifiedmaxvalue");
            }
        }
        
        /// <summary>
        /// Indicates the Maximum number of business process flows add-to applications that can be activated per entity.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("maximumactivebusinessprocessflowsallowedperentity")]
        public System.Nullable<int> MaximumActiveBusinessProcessFlowsPerEntity
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<int>>("maximumactivebusinessprocessflowsallowedperentity");
            }
            set
            {
                this.SetPropertyValue("maximumactivebusinessprocessflowsallowedperentity", value, 1, 2147483647, "MaximumActiveBusinessProcessFlowsPerEntity");
            }
        }
        
        /// <summary>
        /// The maximum depth to which hierarchy propagation of sharing and assigning of records is allowed.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("maxdepthforhierarchicalsecuritymodel")]
        public System.Nullable<int> MaximumDepthForHierarchySecurityPropagation
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<int>>("maxdepthforhierarchicalsecuritymodel");
            }
            set
            {
                this.SetPropertyValue("maxdepthforhierarchicalsecuritymodel", value, -2147483648, 2147483647, "MaximumDepthForHierarchySecurityPropagation");
            }
        }
        
        /// <summary>
        /// Indicates maximum number of consecutive synchronization cycles for which verbose logging should be enabled by default.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("maxverboseloggingsynccycles")]
        public System.Nullable<int> MaximumNumberOfSyncCyclesForWhichVerboseLoggingWillBeEnabledByDefault
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<int>>("maxverboseloggingsynccycles");
            }
        }
        
        /// <summary>
        /// RowVersion number of metadata cache for an organization.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("metadatasynctimestamp")]
        public System.Nullable<int> MetadataSyncVersion
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<int>>("metadatasynctimestamp");
            }
        }
        
        /// <summary>
        /// Minimum synchronization frequency for address, in minutes, between client and server.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("minaddressbooksyncinterval")]
        public System.Nullable<int> MinAddressSynchronizationFrequency
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<int>>("minaddressbooksyncinterval");
            }
            set
            {
                this.SetPropertyValue("minaddressbooksyncinterval", value, -2147483648, 2147483647, "MinAddressSynchronizationFrequency");
            }
        }
        
        /// <summary>
        /// Minimum offline synchronization frequency, in minutes (for offline used)
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("minofflinesyncinterval")]
        public System.Nullable<int> MinOfflineSynchronizationFrequency
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<int>>("minofflinesyncinterval");
            }
            set
            {
                this.SetPropertyValue("minofflinesyncinterval", value, -2147483648, 2147483647, "MinOfflineSynchronizationFrequency");
            }
        }
        
        /// <summary>
        /// Minimum synchronization frequency, in minutes, between client and mailbox..
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("minoutlooksyncinterval")]
        public System.Nullable<int> MinSynchronizationFrequency
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<int>>("minoutlooksyncinterval");
            }
            set
            {
                this.SetPropertyValue("minoutlooksyncinterval", value, 0, 2147483647, "MinSynchronizationFrequency");
            }
        }
        
        /// <summary>
        /// Indicates the exact number of users required for mobile offline service to run in a production preview Organization.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("mobileofflineminlicenseprod")]
        public System.Nullable<int> MinimumNumberOfUserLicenseRequiredForMobileOfflineServiceByProduction_previewOrganization
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<int>>("mobileofflineminlicenseprod");
            }
        }
        
        /// <summary>
        /// Indicates the exact number of users required for mobile offline service to run in a trial Organization.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("mobileofflineminlicensetrial")]
        public System.Nullable<int> MinimumNumberOfUserLicenseRequiredForMobileOfflineServiceByTrialOrganization
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<int>>("mobileofflineminlicensetrial");
            }
        }
        
        /// <summary>
        /// Unique identifier of the user who modified the record.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("modifiedby")]
        public Microsoft.Xrm.Sdk.EntityReference ModifiedBy
        {
            get
            {
                return this.GetPropertyValue<Microsoft.Xrm.Sdk.EntityReference>("modifiedby");
            }
        }
        
        /// <summary>
        /// Unique identifier of the delegate user who modified the record.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("modifiedonbehalfby")]
        public Microsoft.Xrm.Sdk.EntityReference ModifiedBy_Delegate
        {
            get
            {
                return this.GetPropertyValue<Microsoft.Xrm.Sdk.EntityReference>("modifiedonbehalfby");
            }
        }
        
        /// <summary>
        /// Date and time when the record was modified. The date and time are displayed in the time zone selected in Microsoft Dynamics 365 options.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("modifiedon")]
        public System.Nullable<System.DateTime> ModifiedOn
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<System.DateTime>>("modifiedon");
            }
        }
        
        /// <summary>
        /// Negative currency formatting options (0-15) where
        /// 
        /// (1) = -1S
        /// 
        /// (2) = -S 1
        /// 
        /// (3) = -S1
        /// 
        /// (4) = -1.1S
        /// 
        /// (5) = -S 1.1
        /// 
        /// (6) = -S1.1
        /// 
        /// (7) = -1$
        /// 
        /// (8) = 1-$
        /// 
        /// (9) = 1$-
        /// 
        /// (10) = -$1
        /// 
        /// (11) = -1 $
        /// 
        /// (12) = -$ 1
        /// 
        /// (13) = 1$- ($ is replaced by the currency symbol)
        /// 
        /// (14) = (1.1)
        /// 
        /// (15) = (1)
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("negativecurrencyformatcode")]
        public System.Nullable<int> NegativeCurrencyFormat
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<int>>("negativecurrencyformatcode");
            }
            set
            {
                this.SetPropertyValue("negativecurrencyformatcode", value, -2147483648, 2147483647, "NegativeCurrencyFormat");
            }
        }
        
        /// <summary>
        /// Format for negative Numbers (0-4) where:
        /// 
        /// (0) = (123)
        /// 
        /// (1) = -123 
        /// 
        /// (2) = - 123 
        /// 
        /// (3) = 123- 
        /// 
        /// (4) = 123 -
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("negativeformatcode")]
        public Microsoft.Xrm.Sdk.OptionSetValue NegativeFormat
        {
            get
            {
                return this.GetPropertyValue<Microsoft.Xrm.Sdk.OptionSetValue>("negativeformatcode");
            }
            set
            {
                this.SetPropertyValue<Microsoft.Xrm.Sdk.OptionSetValue>("negativeformatcode", value, "NegativeFormat");
            }
        }
        
        /// <summary>
        /// Next custom entity type code for an organization.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("nextcustomobjecttypecode")]
        public System.Nullable<int> NextEntityTypeCode
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<int>>("nextcustomobjecttypecode");
            }
        }
        
        /// <summary>
        /// Next number that should be used for tracking..
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("nexttrackingnumber")]
        public System.Nullable<int> NextTrackingNumber
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<int>>("nexttrackingnumber");
            }
            set
            {
                this.SetPropertyValue("nexttrackingnumber", value, -2147483648, 2147483647, "NextTrackingNumber");
            }
        }

        /// <summary>
        /// Indicates whether the email server level alerts have to be sent to mailbox owner.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("notifymailboxownerofemailserverlevelalerts")]
        public System.Nullable<bool> NotifyMailboxOwnerOfEmailServerLevelAlerts
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<bool>>("notifymailboxownerofemailserverlevelalerts");
            }
            set
            {
                this.SetPropertyValue<System.Nullable<bool>>("notifymailboxownerofemailserverlevelalerts", value, "NotifyMailboxOwnerOfEmailServerLevelAlerts");
            }
        }
        
        /// <summary>
        /// Stores the string values of decimal separator, number groupings, and negative numbers.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("numberformat")]
        public string NumberFormat
        {
            get
            {
                return this.GetPropertyValue<string>("numberformat");
            }
            set
            {
                this.SetPropertyValue("numberformat", value, 2, "NumberFormat");
            }
        }
        
        /// <summary>
        /// Stores the string values to determine the grouping of numbers.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("numbergroupformat")]
        public string NumberGroupingFormat
        {
            get
            {
                return this.GetPropertyValue<string>("numbergroupformat");
            }
            set
            {
                this.SetPropertyValue("numbergroupformat", value, 50, "NumberGroupingFormat");
            }
        }
        
        /// <summary>
        /// Stores the decimal symbol used with numbers.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("numberseparator")]
        public string NumberSeparator
        {
            get
            {
                return this.GetPropertyValue<string>("numberseparator");
            }
            set
            {
                this.SetPropertyValue("numberseparator", value, 5, "NumberSeparator");
            }
        }
        
        /// <summary>
        /// Stores the prefix for order number.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("orderprefix")]
        public string OrderPrefix
        {
            get
            {
                return this.GetPropertyValue<string>("orderprefix");
            }
            set
            {
                this.SetPropertyValue("orderprefix", value, 20, "OrderPrefix");
            }
        }
        
        /// <summary>
        /// Unique identifier for organization.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("organizationid")]
        public System.Guid OrganizationId
        {
            get
            {
                return base.Id;
            }
            set
            {
                base.Id = value;
            }
        }
        
        /// <summary>
        /// Database settings in XML format for an Organization.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("orgdborgsettings")]
        public string OrganizationDatabaseOrganizationSettings
        {
            get
            {
                return this.GetPropertyValue<string>("orgdborgsettings");
            }
            set
            {
                this.SetPropertyValue("orgdborgsettings", value, 1073741823, "OrganizationDatabaseOrganizationSettings");
            }
        }
        
        /// <summary>
        /// Type the name of your organization, such as Fabrikam, Inc. The name will identify the top node in the business unit hierarchy. This value also appears in Regarding lists in views and reports based on User/Team Ownership.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("name")]
        public string OrganizationName
        {
            get
            {
                return this.GetPropertyValue<string>(PrimaryNameAttribute);
            }
            set
            {
                this.SetPropertyValue(PrimaryNameAttribute, value, 160, "OrganizationName");
            }
        }
        
        /// <summary>
        /// Indicates the organization level setting to enforce read-only plugins
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("enforcereadonlyplugins")]
        public System.Nullable<bool> OrganizationSettingToEnforceReadOnlyPlugins
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<bool>>("enforcereadonlyplugins");
            }
            set
            {
                this.SetPropertyValue<System.Nullable<bool>>("enforcereadonlyplugins", value, "OrganizationSettingToEnforceReadOnlyPlugins");
            }
        }
        
        /// <summary>
        /// Identifies the prefix that is attached to custom entity fields. Your organization's name.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("parsedtablecolumnprefix")]
        public string ParsedTableColumnPrefix
        {
            get
            {
                return this.GetPropertyValue<string>("parsedtablecolumnprefix");
            }
        }
        
        /// <summary>
        /// Identifies the prefix that is attached to custom entities. Your organization's name.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("parsedtableprefix")]
        public string ParsedTablePrefix
        {
            get
            {
                return this.GetPropertyValue<string>("parsedtableprefix");
            }
        }
        
        /// <summary>
        /// Specifies the number of months relative to the beginning of the current month for the display window of past records. For example, if the value is two, the beginning of the current month is two months earlier, and the range of past records includes all records from that beginning month to the current date. A value of zero specifies that the beginning month is the current month.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("pastexpansionwindow")]
        public System.Nullable<int> PastExpansionWindow
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<int>>("pastexpansionwindow");
            }
            set
            {
                this.SetPropertyValue("pastexpansionwindow", value, 1, 120, "PastExpansionWindow");
            }
        }
        
        /// <summary>
        /// Reserved for future use.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("picture")]
        public string Picture
        {
            get
            {
                return this.GetPropertyValue<string>("picture");
            }
            set
            {
                this.SetPropertyValue("picture", value, 1073741823, "Picture");
            }
        }

        /// <summary>
        /// Indicates whether the trace logging is on or off. This setting can be used to disable the plug-in trace log independent of the System setting.
        /// </summary>
        [Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("plugintracelogsetting")]
        public Microsoft.Xrm.Sdk.OptionSetValue Plug_inTraceLogSetting
        {
            get
            {
                return this.GetPropertyValue<Microsoft.Xrm.Sdk.OptionSetValue>("plugintracelogsetting");
            }
            set
            {
                this.SetPropertyValue<Microsoft.Xrm.Sdk.OptionSetValue>("plugintracelogsetting", value, "Plug_inTraceLogSetting");
            }
        }
    }
}
