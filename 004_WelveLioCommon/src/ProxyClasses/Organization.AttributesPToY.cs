namespace WelveLio.Common.ProxyClasses
{
	// Generated in XrmToolkit version 4.0

	/// <summary>
	/// Company, location, or business unit record that is associated with a deployment or an instance. Company records include information about a company, such as name, address, and some language and currency settings.
	/// </summary>
	public partial class Organization : Common.ProxyClasses.BaseProxyClass
	{

		#region Properties

		/// <summary>
		/// Designator that marks a time as after noon.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("pmdesignator")]
		public string PMDesignator
		{
			get
			{
				return this.GetPropertyValue<string>("pmdesignator");
			}

			set
			{
				SetPropertyValue("pmdesignator", value, 25, "PMDesignator");
			}
		}

		/// <summary>
		/// Select the period used before the fiscal year value in the format for fiscal periods and periods to avoid duplicates.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("fiscalyearformatprefix")]
		public eFiscalYearFormatPrefix? PrefixForFiscalYear
		{
			get
			{
				if ((this.PrefixForFiscalYear_OptionSetValue != null) && System.Enum.TryParse(this.PrefixForFiscalYear_OptionSetValue.Value.ToString(), out eFiscalYearFormatPrefix PrefixForFiscalYear))
				{
					return PrefixForFiscalYear;
				}
				else
				{
					return null;
				}
			}

			set
			{
				if (value == null)
				{
					PrefixForFiscalYear_OptionSetValue = null;
				}
				else
				{
					PrefixForFiscalYear_OptionSetValue = new Microsoft.Xrm.Sdk.OptionSetValue((int)value);
				}
			}
		}

		/// <summary>
		/// Select the period used before the fiscal year value in the format for fiscal periods and periods to avoid duplicates.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("fiscalyearformatprefix")]
		public Microsoft.Xrm.Sdk.OptionSetValue PrefixForFiscalYear_OptionSetValue
		{
			get
			{
				return this.GetPropertyValue<Microsoft.Xrm.Sdk.OptionSetValue>("fiscalyearformatprefix");
			}

			set
			{
				this.SetPropertyValue<Microsoft.Xrm.Sdk.OptionSetValue>("fiscalyearformatprefix", value, "PrefixForFiscalYear_OptionSetValue");
			}
		}
		/// <summary>
		/// Select the period used before the fiscal year value in the format for fiscal periods and periods to avoid duplicates.
		/// </summary>
		public string PrefixForFiscalYear_Text(Microsoft.Xrm.Sdk.IOrganizationService Service)
		{
			return Common.ExtensionMethods.GetOptionSetText(this.PrefixForFiscalYear_OptionSetValue, Service, this, "fiscalyearformatprefix");
		}
		/// <summary>
		/// Select the period used before the fiscal year value in the format for fiscal periods and periods to avoid duplicates.
		/// </summary>
		public string PrefixForFiscalYear_Text(Microsoft.Xrm.Sdk.Metadata.EnumAttributeMetadata AttributeMetadata)
		{
			return Common.ExtensionMethods.GetOptionSetText(AttributeMetadata, this.PrefixForFiscalYear_OptionSetValue.Value);
		}

		/// <summary>
		/// Information about whether presence is enabled.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("ispresenceenabled")]
		public bool? PresenceEnabled
		{
			get
			{
				return this.GetPropertyValue<bool?>("ispresenceenabled");
			}

			set
			{
				this.SetPropertyValue<bool?>("ispresenceenabled", value, "PresenceEnabled");
			}
		}

		/// <summary>
		/// Precision of the pricing (number of decimals to be saved in the database when editing the pricing).
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("pricingdecimalprecision")]
		public int? PricingDecimalPrecision
		{
			get
			{
				return this.GetPropertyValue<int?>("pricingdecimalprecision");
			}

			set
			{
				SetPropertyValue("pricingdecimalprecision", value, 0, 4, "PricingDecimalPrecision");
			}
		}

		/// <summary>
		/// Enter the URL of the privacy web page for your organization. This setting is shared across all apps in your CRM.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("privacystatementurl")]
		public string PrivacyStatementURL
		{
			get
			{
				return this.GetPropertyValue<string>("privacystatementurl");
			}

			set
			{
				SetPropertyValue("privacystatementurl", value, 500, "PrivacyStatementURL");
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("privreportinggroupid")]
		public System.Guid PrivilegeReportingGroup
		{
			get
			{
				return this.GetPropertyValue<System.Guid>("privreportinggroupid");
			}

			set
			{
				this.SetPropertyValue<System.Guid>("privreportinggroupid", value, "PrivilegeReportingGroup");
			}
		}

		/// <summary>
		/// Shows the privilege reporting group.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("privreportinggroupname")]
		public string PrivilegeReportingGroupName
		{
			get
			{
				return this.GetPropertyValue<string>("privreportinggroupname");
			}

			set
			{
				SetPropertyValue("privreportinggroupname", value, 256, "PrivilegeReportingGroupName");
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("privilegeusergroupid")]
		public System.Guid PrivilegeUserGroup
		{
			get
			{
				return this.GetPropertyValue<System.Guid>("privilegeusergroupid");
			}

			set
			{
				this.SetPropertyValue<System.Guid>("privilegeusergroupid", value, "PrivilegeUserGroup");
			}
		}

		/// <summary>
		/// If the maximum number of properties is exceeded, products--even those that are less complicated--can take a long time to copy when cloned. Set a maximum limit to the number of properties to avoid this.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("maximumdynamicpropertiesallowed")]
		public int? ProductPropertiesItemLimit
		{
			get
			{
				return this.GetPropertyValue<int?>("maximumdynamicpropertiesallowed");
			}

			set
			{
				SetPropertyValue("maximumdynamicpropertiesallowed", value, 0, 2147483647, "ProductPropertiesItemLimit");
			}
		}

		/// <summary>
		/// Information about whether to enable the record limit for the quick find view.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("quickfindrecordlimitenabled")]
		public bool? QuickFindRecordLimitEnabled
		{
			get
			{
				return this.GetPropertyValue<bool?>("quickfindrecordlimitenabled");
			}

			set
			{
				this.SetPropertyValue<bool?>("quickfindrecordlimitenabled", value, "QuickFindRecordLimitEnabled");
			}
		}

		/// <summary>
		/// Type a prefix to apply to all quotes. This prefix and the quote number appear in the Quote Number field for each quote. If you delete the quote prefix, the number used for all new quotes follows the number that was last used.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("quoteprefix")]
		public string QuotePrefix
		{
			get
			{
				return this.GetPropertyValue<string>("quoteprefix");
			}

			set
			{
				SetPropertyValue("quoteprefix", value, 20, "QuotePrefix");
			}
		}

		/// <summary>
		/// Maximum number of times that a recurring appointment can recur.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("recurrencedefaultnumberofoccurrences")]
		public int? RecurrenceDefaultNumberOfOccurrences
		{
			get
			{
				return this.GetPropertyValue<int?>("recurrencedefaultnumberofoccurrences");
			}

			set
			{
				SetPropertyValue("recurrencedefaultnumberofoccurrences", value, 1, 999, "RecurrenceDefaultNumberOfOccurrences");
			}
		}

		/// <summary>
		/// The time interval between the expanders until the next expander instance is run.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("recurrenceexpansionjobbatchinterval")]
		public int? RecurrenceExpansionJobBatchInterval
		{
			get
			{
				return this.GetPropertyValue<int?>("recurrenceexpansionjobbatchinterval");
			}

			set
			{
				SetPropertyValue("recurrenceexpansionjobbatchinterval", value, 0, 2147483647, "RecurrenceExpansionJobBatchInterval");
			}
		}

		/// <summary>
		/// Number of instances in the system job for expanding recurring series.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("recurrenceexpansionjobbatchsize")]
		public int? RecurrenceExpansionOnDemandJobBatchSize
		{
			get
			{
				return this.GetPropertyValue<int?>("recurrenceexpansionjobbatchsize");
			}

			set
			{
				SetPropertyValue("recurrenceexpansionjobbatchsize", value, 0, 2147483647, "RecurrenceExpansionOnDemandJobBatchSize");
			}
		}

		/// <summary>
		/// Maximum number of instances to create per CRUD operation of the Recurrence Expansion Base Condition.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("recurrenceexpansionsynchcreatemax")]
		public int? RecurrenceExpansionSynchronizationCreateMaximum
		{
			get
			{
				return this.GetPropertyValue<int?>("recurrenceexpansionsynchcreatemax");
			}

			set
			{
				SetPropertyValue("recurrenceexpansionsynchcreatemax", value, 1, 1000, "RecurrenceExpansionSynchronizationCreateMaximum");
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("referencesitemapxml")]
		public string ReferenceSiteMapXML
		{
			get
			{
				return this.GetPropertyValue<string>("referencesitemapxml");
			}

			set
			{
				SetPropertyValue("referencesitemapxml", value, 1073741823, "ReferenceSiteMapXML");
			}
		}

		/// <summary>
		/// True if secure iframe rendering with the “sandbox” attribute is supported for emails.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("rendersecureiframeforemail")]
		public bool? RenderSecureFrameForEmail
		{
			get
			{
				return this.GetPropertyValue<bool?>("rendersecureiframeforemail");
			}

			set
			{
				this.SetPropertyValue<bool?>("rendersecureiframeforemail", value, "RenderSecureFrameForEmail");
			}
		}

		/// <summary>
		/// Select whether to display script errors according to internal settings, to always display them, or to hide them regardless of the settings.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("reportscripterrors")]
		public eReportScriptErrors? ReportScriptErrors
		{
			get
			{
				if ((this.ReportScriptErrors_OptionSetValue != null) && System.Enum.TryParse(this.ReportScriptErrors_OptionSetValue.Value.ToString(), out eReportScriptErrors ReportScriptErrors))
				{
					return ReportScriptErrors;
				}
				else
				{
					return null;
				}
			}

			set
			{
				if (value == null)
				{
					ReportScriptErrors_OptionSetValue = null;
				}
				else
				{
					ReportScriptErrors_OptionSetValue = new Microsoft.Xrm.Sdk.OptionSetValue((int)value);
				}
			}
		}

		/// <summary>
		/// Select whether to display script errors according to internal settings, to always display them, or to hide them regardless of the settings.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("reportscripterrors")]
		public Microsoft.Xrm.Sdk.OptionSetValue ReportScriptErrors_OptionSetValue
		{
			get
			{
				return this.GetPropertyValue<Microsoft.Xrm.Sdk.OptionSetValue>("reportscripterrors");
			}

			set
			{
				this.SetPropertyValue<Microsoft.Xrm.Sdk.OptionSetValue>("reportscripterrors", value, "ReportScriptErrors_OptionSetValue");
			}
		}
		/// <summary>
		/// Select whether to display script errors according to internal settings, to always display them, or to hide them regardless of the settings.
		/// </summary>
		public string ReportScriptErrors_Text(Microsoft.Xrm.Sdk.IOrganizationService Service)
		{
			return Common.ExtensionMethods.GetOptionSetText(this.ReportScriptErrors_OptionSetValue, Service, this, "reportscripterrors");
		}
		/// <summary>
		/// Select whether to display script errors according to internal settings, to always display them, or to hide them regardless of the settings.
		/// </summary>
		public string ReportScriptErrors_Text(Microsoft.Xrm.Sdk.Metadata.EnumAttributeMetadata AttributeMetadata)
		{
			return Common.ExtensionMethods.GetOptionSetText(AttributeMetadata, this.ReportScriptErrors_OptionSetValue.Value);
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("reportinggroupid")]
		public System.Guid ReportingGroup
		{
			get
			{
				return this.GetPropertyValue<System.Guid>("reportinggroupid");
			}

			set
			{
				this.SetPropertyValue<System.Guid>("reportinggroupid", value, "ReportingGroup");
			}
		}

		/// <summary>
		/// Shows the reporting group.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("reportinggroupname")]
		public string ReportingGroupName
		{
			get
			{
				return this.GetPropertyValue<string>("reportinggroupname");
			}

			set
			{
				SetPropertyValue("reportinggroupname", value, 256, "ReportingGroupName");
			}
		}

		/// <summary>
		/// Whether to limit users' ability to change the case status for cases that are still active. Status changes are restricted if a pending case activity exists for the case.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("restrictstatusupdate")]
		public bool? RestrictStatusUpdate
		{
			get
			{
				return this.GetPropertyValue<bool?>("restrictstatusupdate");
			}

			set
			{
				this.SetPropertyValue<bool?>("restrictstatusupdate", value, "RestrictStatusUpdate");
			}
		}

		/// <summary>
		/// Specify the time period in seconds before the line item and overall goal progress in activities and activity feeds is refreshed.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("goalrollupexpirytime")]
		public int? RollupExpirationTimeForGoal
		{
			get
			{
				return this.GetPropertyValue<int?>("goalrollupexpirytime");
			}

			set
			{
				SetPropertyValue("goalrollupexpirytime", value, 0, 400, "RollupExpirationTimeForGoal");
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("sampledataimportid")]
		public System.Guid SampleDataImport
		{
			get
			{
				return this.GetPropertyValue<System.Guid>("sampledataimportid");
			}

			set
			{
				this.SetPropertyValue<System.Guid>("sampledataimportid", value, "SampleDataImport");
			}
		}

		/// <summary>
		/// Specify whether to enable sharing records with the previous record owner as part of the assign operation.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("sharetopreviousowneronassign")]
		public bool? ShareToPreviousOwnerOnAssign
		{
			get
			{
				return this.GetPropertyValue<bool?>("sharetopreviousowneronassign");
			}

			set
			{
				this.SetPropertyValue<bool?>("sharetopreviousowneronassign", value, "ShareToPreviousOwnerOnAssign");
			}
		}

		/// <summary>
		/// True if the deprecation warning is enabled to be shown to the Customer Service Rep; otherwise false.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("showkbarticledeprecationnotification")]
		public bool? ShowKBArticleDeprecationMessageToUser
		{
			get
			{
				return this.GetPropertyValue<bool?>("showkbarticledeprecationnotification");
			}

			set
			{
				this.SetPropertyValue<bool?>("showkbarticledeprecationnotification", value, "ShowKBArticleDeprecationMessageToUser");
			}
		}

		/// <summary>
		/// Information about whether to show week numbers in all the calendar views.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("showweeknumber")]
		public bool? ShowWeekNumber
		{
			get
			{
				return this.GetPropertyValue<bool?>("showweeknumber");
			}

			set
			{
				this.SetPropertyValue<bool?>("showweeknumber", value, "ShowWeekNumber");
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("sitemapxml")]
		public string SiteMapXML
		{
			get
			{
				return this.GetPropertyValue<string>("sitemapxml");
			}

			set
			{
				SetPropertyValue("sitemapxml", value, 1073741823, "SiteMapXML");
			}
		}

		/// <summary>
		/// The states in which the SLA timer or clock can be paused.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("slapausestates")]
		public string SLAPauseStates
		{
			get
			{
				return this.GetPropertyValue<string>("slapausestates");
			}

			set
			{
				SetPropertyValue("slapausestates", value, 256, "SLAPauseStates");
			}
		}

		/// <summary>
		/// Preference on whether social insights features are enabled in this deployment.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("socialinsightsenabled")]
		public bool? SocialInsightsEnabled
		{
			get
			{
				return this.GetPropertyValue<bool?>("socialinsightsenabled");
			}

			set
			{
				this.SetPropertyValue<bool?>("socialinsightsenabled", value, "SocialInsightsEnabled");
			}
		}

		/// <summary>
		/// Identifer of the fabric instance associated with this deployment.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("socialinsightsinstance")]
		public string SocialInsightsInstanceIdentifier
		{
			get
			{
				return this.GetPropertyValue<string>("socialinsightsinstance");
			}

			set
			{
				SetPropertyValue("socialinsightsinstance", value, 2048, "SocialInsightsInstanceIdentifier");
			}
		}

		/// <summary>
		/// Whether the deployment has accepted the terms of use required by Social insights features.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("socialinsightstermsaccepted")]
		public bool? SocialInsightsTermsOfUse
		{
			get
			{
				return this.GetPropertyValue<bool?>("socialinsightstermsaccepted");
			}

			set
			{
				this.SetPropertyValue<bool?>("socialinsightstermsaccepted", value, "SocialInsightsTermsOfUse");
			}
		}

		/// <summary>
		/// Bitmask that determines the order of sorting.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("sortid")]
		public int? Sort
		{
			get
			{
				return this.GetPropertyValue<int?>("sortid");
			}

			set
			{
				SetPropertyValue("sortid", value, -2147483648, 2147483647, "Sort");
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("sqlaccessgroupid")]
		public System.Guid SQLAccessGroup
		{
			get
			{
				return this.GetPropertyValue<System.Guid>("sqlaccessgroupid");
			}

			set
			{
				this.SetPropertyValue<System.Guid>("sqlaccessgroupid", value, "SQLAccessGroup");
			}
		}

		/// <summary>
		/// Shows the SQL access group.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("sqlaccessgroupname")]
		public string SQLAccessGroupName
		{
			get
			{
				return this.GetPropertyValue<string>("sqlaccessgroupname");
			}

			set
			{
				SetPropertyValue("sqlaccessgroupname", value, 256, "SQLAccessGroupName");
			}
		}

		/// <summary>
		/// Select the period used after the fiscal year value in the format for fiscal periods and periods to avoid duplicates.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("fiscalyearformatsuffix")]
		public eFiscalYearFormatSuffix? SuffixForFiscalYear
		{
			get
			{
				if ((this.SuffixForFiscalYear_OptionSetValue != null) && System.Enum.TryParse(this.SuffixForFiscalYear_OptionSetValue.Value.ToString(), out eFiscalYearFormatSuffix SuffixForFiscalYear))
				{
					return SuffixForFiscalYear;
				}
				else
				{
					return null;
				}
			}

			set
			{
				if (value == null)
				{
					SuffixForFiscalYear_OptionSetValue = null;
				}
				else
				{
					SuffixForFiscalYear_OptionSetValue = new Microsoft.Xrm.Sdk.OptionSetValue((int)value);
				}
			}
		}

		/// <summary>
		/// Select the period used after the fiscal year value in the format for fiscal periods and periods to avoid duplicates.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("fiscalyearformatsuffix")]
		public Microsoft.Xrm.Sdk.OptionSetValue SuffixForFiscalYear_OptionSetValue
		{
			get
			{
				return this.GetPropertyValue<Microsoft.Xrm.Sdk.OptionSetValue>("fiscalyearformatsuffix");
			}

			set
			{
				this.SetPropertyValue<Microsoft.Xrm.Sdk.OptionSetValue>("fiscalyearformatsuffix", value, "SuffixForFiscalYear_OptionSetValue");
			}
		}
		/// <summary>
		/// Select the period used after the fiscal year value in the format for fiscal periods and periods to avoid duplicates.
		/// </summary>
		public string SuffixForFiscalYear_Text(Microsoft.Xrm.Sdk.IOrganizationService Service)
		{
			return Common.ExtensionMethods.GetOptionSetText(this.SuffixForFiscalYear_OptionSetValue, Service, this, "fiscalyearformatsuffix");
		}
		/// <summary>
		/// Select the period used after the fiscal year value in the format for fiscal periods and periods to avoid duplicates.
		/// </summary>
		public string SuffixForFiscalYear_Text(Microsoft.Xrm.Sdk.Metadata.EnumAttributeMetadata AttributeMetadata)
		{
			return Common.ExtensionMethods.GetOptionSetText(AttributeMetadata, this.SuffixForFiscalYear_OptionSetValue.Value);
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("supportuserid")]
		public System.Guid SupportUser
		{
			get
			{
				return this.GetPropertyValue<System.Guid>("supportuserid");
			}

			set
			{
				this.SetPropertyValue<System.Guid>("supportuserid", value, "SupportUser");
			}
		}

		/// <summary>
		/// The duration of the sync interval in minutes.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("mobileofflinesyncinterval")]
		public int? SyncIntervalForMobileOffline
		{
			get
			{
				return this.GetPropertyValue<int?>("mobileofflinesyncinterval");
			}

			set
			{
				SetPropertyValue("mobileofflinesyncinterval", value, 0, 2147483647, "SyncIntervalForMobileOffline");
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("systemuserid")]
		public System.Guid SystemUser
		{
			get
			{
				return this.GetPropertyValue<System.Guid>("systemuserid");
			}

			set
			{
				this.SetPropertyValue<System.Guid>("systemuserid", value, "SystemUser");
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("metadatasynclasttimeofneverexpireddeletedobjects")]
		public System.DateTime? TheLastDate_timeForNeverExpiredMetadataTrackingDeletedObjects
		{
			get
			{
				return this.GetPropertyValue<System.DateTime?>("metadatasynclasttimeofneverexpireddeletedobjects");
			}
		}

		/// <summary>
		/// The URL to open the delve. For internal use.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("officegraphdelveurl")]
		public string TheUrlToOpenTheDelve
		{
			get
			{
				return this.GetPropertyValue<string>("officegraphdelveurl");
			}

			set
			{
				SetPropertyValue("officegraphdelveurl", value, 1000, "TheUrlToOpenTheDelve");
			}
		}

		/// <summary>
		/// Select the time notation for the organization.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("timeformatcode")]
		public Microsoft.Xrm.Sdk.OptionSetValue TimeFormatCode
		{
			get
			{
				return this.GetPropertyValue<Microsoft.Xrm.Sdk.OptionSetValue>("timeformatcode");
			}

			set
			{
				this.SetPropertyValue<Microsoft.Xrm.Sdk.OptionSetValue>("timeformatcode", value, "TimeFormatCode");
			}
		}

		/// <summary>
		/// Select the time notation for the organization.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("timeformatstring")]
		public string TimeFormatString
		{
			get
			{
				return this.GetPropertyValue<string>("timeformatstring");
			}

			set
			{
				SetPropertyValue("timeformatstring", value, 255, "TimeFormatString");
			}
		}

		/// <summary>
		/// Select a character to use as the character that separates the hours and days in time values.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("timeseparator")]
		public string TimeSeparator
		{
			get
			{
				return this.GetPropertyValue<string>("timeseparator");
			}

			set
			{
				SetPropertyValue("timeseparator", value, 5, "TimeSeparator");
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("timezoneruleversionnumber")]
		public int? TimeZoneRuleVersionNumber
		{
			get
			{
				return this.GetPropertyValue<int?>("timezoneruleversionnumber");
			}

			set
			{
				SetPropertyValue("timezoneruleversionnumber", value, -1, 2147483647, "TimeZoneRuleVersionNumber");
			}
		}

		/// <summary>
		/// The amount of time before the authorization access token is expired.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("tokenexpiry")]
		public int? TokenExpirationDuration
		{
			get
			{
				return this.GetPropertyValue<int?>("tokenexpiry");
			}

			set
			{
				this.SetPropertyValue<int?>("tokenexpiry", value, "TokenExpirationDuration");
			}
		}

		/// <summary>
		/// he public key that is used to digitally sign signed entity reference (token). This key should be uploaded to registered Service endpoints.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("tokenkey")]
		public string TokenKey
		{
			get
			{
				return this.GetPropertyValue<string>("tokenkey");
			}

			set
			{
				SetPropertyValue("tokenkey", value, 90, "TokenKey");
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("trackingprefix")]
		public string TrackingPrefix
		{
			get
			{
				return this.GetPropertyValue<string>("trackingprefix");
			}

			set
			{
				SetPropertyValue("trackingprefix", value, 256, "TrackingPrefix");
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("trackingtokenidbase")]
		public int? TrackingTokenBase
		{
			get
			{
				return this.GetPropertyValue<int?>("trackingtokenidbase");
			}

			set
			{
				SetPropertyValue("trackingtokenidbase", value, 0, 2147483647, "TrackingTokenBase");
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("trackingtokeniddigits")]
		public int? TrackingTokenDigits
		{
			get
			{
				return this.GetPropertyValue<int?>("trackingtokeniddigits");
			}

			set
			{
				this.SetPropertyValue<int?>("trackingtokeniddigits", value, "TrackingTokenDigits");
			}
		}

		/// <summary>
		/// Select the length of the unique string that differentiates this Microsoft Dynamics 365 organization from other organizations in record URL codes for Microsoft Dynamics 365 for Outlook or server-side synchronization or the Email Router. Do not change this value except at the request of technical support.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("uniquespecifierlength")]
		public int? UniqueStringLength
		{
			get
			{
				return this.GetPropertyValue<int?>("uniquespecifierlength");
			}

			set
			{
				SetPropertyValue("uniquespecifierlength", value, 4, 6, "UniqueStringLength");
			}
		}

		/// <summary>
		/// If this value is true, return email replies to senders in this Microsoft Dynamics 365 deployment. If this value is false, remove this information from automated emails and have senders reply to the email address specified in the organization settings. Be sure to check the SMTP server profile for correctness before changing this setting.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("emailcorrelationenabled")]
		public bool? UseEmailCorrelation
		{
			get
			{
				return this.GetPropertyValue<bool?>("emailcorrelationenabled");
			}

			set
			{
				this.SetPropertyValue<bool?>("emailcorrelationenabled", value, "UseEmailCorrelation");
			}
		}

		/// <summary>
		/// Set the rule that determines which price list is associated with an account or contact if the price list itself is not specified on the account or contact
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("useinbuiltrulefordefaultpricelistselection")]
		public bool? UseInbuiltRuleForDefaultPricelistSelection
		{
			get
			{
				return this.GetPropertyValue<bool?>("useinbuiltrulefordefaultpricelistselection");
			}

			set
			{
				this.SetPropertyValue<bool?>("useinbuiltrulefordefaultpricelistselection", value, "UseInbuiltRuleForDefaultPricelistSelection");
			}
		}

		/// <summary>
		/// Specify whether to restrict security roles based on position hierarchy.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("usepositionhierarchy")]
		public bool? UsePositionHierarchy
		{
			get
			{
				return this.GetPropertyValue<bool?>("usepositionhierarchy");
			}

			set
			{
				this.SetPropertyValue<bool?>("usepositionhierarchy", value, "UsePositionHierarchy");
			}
		}

		/// <summary>
		/// Use the read-optimized form for programmatic read queries.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("usereadform")]
		public bool? UseRead_OptimizedForm
		{
			get
			{
				return this.GetPropertyValue<bool?>("usereadform");
			}

			set
			{
				this.SetPropertyValue<bool?>("usereadform", value, "UseRead_OptimizedForm");
			}
		}

		/// <summary>
		/// The frequency of the log in attempts to audit.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("useraccessauditinginterval")]
		public int? UserAuthenticationAuditingInterval
		{
			get
			{
				return this.GetPropertyValue<int?>("useraccessauditinginterval");
			}

			set
			{
				SetPropertyValue("useraccessauditinginterval", value, 0, 2147483647, "UserAuthenticationAuditingInterval");
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("usergroupid")]
		public System.Guid UserGroup
		{
			get
			{
				return this.GetPropertyValue<System.Guid>("usergroupid");
			}

			set
			{
				this.SetPropertyValue<System.Guid>("usergroupid", value, "UserGroup");
			}
		}

		/// <summary>
		/// Disable next phone call and fax/letter activity from triggering the Skype for Business protocol.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("useskypeprotocol")]
		public bool? UserSkypeProtocol
		{
			get
			{
				return this.GetPropertyValue<bool?>("useskypeprotocol");
			}

			set
			{
				this.SetPropertyValue<bool?>("useskypeprotocol", value, "UserSkypeProtocol");
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("utcconversiontimezonecode")]
		public int? UTCConversionTimeZoneCode
		{
			get
			{
				return this.GetPropertyValue<int?>("utcconversiontimezonecode");
			}

			set
			{
				SetPropertyValue("utcconversiontimezonecode", value, -1, 2147483647, "UTCConversionTimeZoneCode");
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("v3calloutconfighash")]
		public string V3CalloutHash
		{
			get
			{
				return this.GetPropertyValue<string>("v3calloutconfighash");
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("versionnumber")]
		public int? VersionNumber
		{
			get
			{
				return this.GetPropertyValue<int?>("versionnumber");
			}
		}

		/// <summary>
		/// A hash of all the web resources contained in this deployment. For internal use only.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("webresourcehash")]
		public string WebResourceHash
		{
			get
			{
				return this.GetPropertyValue<string>("webresourcehash");
			}

			set
			{
				SetPropertyValue("webresourcehash", value, 100, "WebResourceHash");
			}
		}

		/// <summary>
		/// Select the day that is considered the first day of the week.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("weekstartdaycode")]
		public Microsoft.Xrm.Sdk.OptionSetValue WeekStartDayCode
		{
			get
			{
				return this.GetPropertyValue<Microsoft.Xrm.Sdk.OptionSetValue>("weekstartdaycode");
			}

			set
			{
				this.SetPropertyValue<Microsoft.Xrm.Sdk.OptionSetValue>("weekstartdaycode", value, "WeekStartDayCode");
			}
		}

		/// <summary>
		/// Information about the GroupId of the Yammer Group.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("yammergroupid")]
		public int? YammerGroupId
		{
			get
			{
				return this.GetPropertyValue<int?>("yammergroupid");
			}

			set
			{
				SetPropertyValue("yammergroupid", value, 0, 2147483647, "YammerGroupId");
			}
		}

		/// <summary>
		/// Information about the Permalink of the Yammer Network.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("yammernetworkpermalink")]
		public string YammerNetworkPermalink
		{
			get
			{
				return this.GetPropertyValue<string>("yammernetworkpermalink");
			}

			set
			{
				SetPropertyValue("yammernetworkpermalink", value, 100, "YammerNetworkPermalink");
			}
		}

		/// <summary>
		/// Information about whether the Yammer OAuth Token has expired.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("yammeroauthaccesstokenexpired")]
		public bool? YammerOAuthAccessTokenExpired
		{
			get
			{
				return this.GetPropertyValue<bool?>("yammeroauthaccesstokenexpired");
			}

			set
			{
				this.SetPropertyValue<bool?>("yammeroauthaccesstokenexpired", value, "YammerOAuthAccessTokenExpired");
			}
		}

		/// <summary>
		/// Refer to the week of the year the business unit recognizes officially as the year-start week.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("yearstartweekcode")]
		public int? YearStartWeekCode
		{
			get
			{
				return this.GetPropertyValue<int?>("yearstartweekcode");
			}

			set
			{
				SetPropertyValue("yearstartweekcode", value, -2147483648, 2147483647, "YearStartWeekCode");
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Retrieves and returns all 'ApplicationFile' records associated to this Organization by its Organization property.
		/// </summary>
		public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetApplicationFiles_OrganizationId(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
		{
			return ProxyClasses.BaseProxyClass.GetRelatedOneToManyEntities(Service, this.Id, "applicationfile", $"{Common.ProxyClasses.Organization.PrimaryIdAttribute}", Columns);
		}
		/// <summary>
		/// Retrieves and returns all 'ApplicationFile' records associated to this Organization by its Organization property.
		/// </summary>
		public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetApplicationFiles_OrganizationId(Microsoft.Xrm.Sdk.IOrganizationService Service, Microsoft.Xrm.Sdk.Query.ColumnSet Columns)
		{
			return ProxyClasses.BaseProxyClass.GetRelatedOneToManyEntities(Service, this.Id, "applicationfile", $"{Common.ProxyClasses.Organization.PrimaryIdAttribute}", Columns);
		}
		/// <summary>
		/// Retrieves and returns all 'AsyncOperation' records associated to this Organization by its RegardingObject property.
		/// </summary>
		public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetSystemJobs_Regarding(Microsoft.Xrm.Sdk.IOrganizationService Service, params string[] Columns)
		{
			return ProxyClasses.BaseProxyClass.GetRelatedOneToManyEntities(Service, this.Id, "asyncoperation", $"regardingobjectid", Columns);
		}
		/// <summary>
		/// Retrieves and returns all 'AsyncOperation' records associated to this Organization by its RegardingObject property.
		/// </summary>
		public System.Collections.Generic.List<Microsoft.Xrm.Sdk.Entity> GetSystemJobs_Regarding(Microsoft.Xrm.Sdk.IOrganizationService Service, Microsoft.Xrm.Sdk.Query.ColumnSet Columns)
		{
			return ProxyClasses.BaseProxyClass.GetRelatedOneToManyEntities(Service, this.Id, "asyncoperation", $"regardingobjectid", Columns);
		}

		#endregion

	}
}
