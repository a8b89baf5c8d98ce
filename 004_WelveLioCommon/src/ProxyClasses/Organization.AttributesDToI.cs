namespace WelveLio.Common.ProxyClasses
{
	#region Entity and Property Metadata
	public partial class Organization : BaseProxyClass
	{
		#region Generated Attributes

		#region DaysToExpireSubscriptions

		/// <summary>
		/// 'ExpireSubscriptionsInDays'.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("expiresubscriptionsindays")]
		public int? DaysToExpireSubscriptions
		{
			get
			{
				return GetPropertyValue<int?>("expiresubscriptionsindays");
			}
			set
			{
				SetPropertyValue("expiresubscriptionsindays", value, 0, int.MaxValue, "DaysToExpireSubscriptions");
			}
		}

		#endregion
		#region DecimalSymbol

		/// <summary>
		/// 'DecimalSymbol'.<br />
		/// Symbol used to separate the whole number part from the fractional part of a decimal number.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("decimalsymbol")]
		public string DecimalSymbol
		{
			get
			{
				return GetPropertyValue<string>("decimalsymbol");
			}
			set
			{
				SetPropertyValue("decimalsymbol", value, 5, "DecimalSymbol");
			}
		}

		#endregion
		#region DefaultCountryCode

		/// <summary>
		/// 'DefaultCountryCode'.<br />
		/// Select the country or region whose country code you want to use as the default for the organization.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("defaultcountrycode")]
		public string DefaultCountryCode
		{
			get
			{
				return GetPropertyValue<string>("defaultcountrycode");
			}
			set
			{
				SetPropertyValue("defaultcountrycode", value, 30, "DefaultCountryCode");
			}
		}

		#endregion
		#region DefaultEmailSettings

		/// <summary>
		/// 'DefaultEmailSettings'.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("defaultemailsettings")]
		public string DefaultEmailSettings
		{
			get
			{
				return GetPropertyValue<string>("defaultemailsettings");
			}
			set
			{
				SetPropertyValue("defaultemailsettings", value, 1073741823, "DefaultEmailSettings");
			}
		}

		#endregion
		#region DefaultMobileOfflineProfile

		/// <summary>
		/// 'DefaultMobileOfflineProfileId'.<br />
		/// Unique identifier of the default mobile offline profile.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("defaultmobileofflineprofileid")]
		public Microsoft.Xrm.Sdk.EntityReference DefaultMobileOfflineProfile
		{
			get
			{
				return GetPropertyValue<Microsoft.Xrm.Sdk.EntityReference>("defaultmobileofflineprofileid");
			}
			set
			{
				SetPropertyValue<Microsoft.Xrm.Sdk.EntityReference>("defaultmobileofflineprofileid", value, "DefaultMobileOfflineProfile");
			}
		}

		#endregion
		#region DefaultRecurrenceEndRangeType

		/// <summary>
		/// 'DefaultRecurrenceEndRangeType'.<br />
		/// Shows the default recurrence end range type, either No End Date, Occurrence Count, or End by Date.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("defaultrecurrenceendrangetype")]
		public eDefaultRecurrenceEndRangeType? DefaultRecurrenceEndRangeType
		{
			get
			{
				if (this.DefaultRecurrenceEndRangeType_OptionSetValue != null)
				{
					return ((eDefaultRecurrenceEndRangeType)(this.DefaultRecurrenceEndRangeType_OptionSetValue.Value));
				}
				else { return null; }
			}
			set
			{
				if ((value != null))
				{
					this.DefaultRecurrenceEndRangeType_OptionSetValue = new Microsoft.Xrm.Sdk.OptionSetValue((int)value);
				}
				else { this.DefaultRecurrenceEndRangeType_OptionSetValue = null; }
			}
		}
		/// <summary>
		/// 'DefaultRecurrenceEndRangeType'.<br />
		/// Shows the default recurrence end range type, either No End Date, Occurrence Count, or End by Date.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("defaultrecurrenceendrangetype")]
		public Microsoft.Xrm.Sdk.OptionSetValue DefaultRecurrenceEndRangeType_OptionSetValue
		{
			get
			{
				return GetPropertyValue<Microsoft.Xrm.Sdk.OptionSetValue>("defaultrecurrenceendrangetype");
			}
			set
			{
				SetPropertyValue<Microsoft.Xrm.Sdk.OptionSetValue>("defaultrecurrenceendrangetype", value, "DefaultRecurrenceEndRangeType_OptionSetValue");
			}
		}
		public string DefaultRecurrenceEndRangeType_Text(Microsoft.Xrm.Sdk.IOrganizationService Service)
		{
			return this.DefaultRecurrenceEndRangeType_OptionSetValue.GetOptionSetText(Service, this, "defaultrecurrenceendrangetype");
		}
		public string DefaultRecurrenceEndRangeType_Text(Microsoft.Xrm.Sdk.Metadata.EnumAttributeMetadata AttributeMetadata)
		{
			return AttributeMetadata.GetOptionSetText(this.DefaultRecurrenceEndRangeType_OptionSetValue.Value);
		}

		#endregion
		#region DefaultThemeData

		/// <summary>
		/// 'DefaultThemeData'.<br />
		/// Xml string that describes the UI theme to be applied across the organization.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("defaultthemedata")]
		public string DefaultThemeData
		{
			get
			{
				return GetPropertyValue<string>("defaultthemedata");
			}
			set
			{
				SetPropertyValue("defaultthemedata", value, 1073741823, "DefaultThemeData");
			}
		}

		#endregion
		#region DelegatedAdmin

		/// <summary>
		/// 'DelegatedAdminUserId'.<br />
		/// Unique identifier of the user to whom all administration privileges are delegated.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("delegatedadminuserid")]
		public System.Guid DelegatedAdmin
		{
			get
			{
				return GetPropertyValue<System.Guid>("delegatedadminuserid");
			}
			set
			{
				SetPropertyValue<System.Guid>("delegatedadminuserid", value, "DelegatedAdmin");
			}
		}

		#endregion
		#region DisabledReason

		/// <summary>
		/// 'DisabledReason'.<br />
		/// The reasons why an organization is disabled.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("disabledreason")]
		public string DisabledReason
		{
			get
			{
				return GetPropertyValue<string>("disabledreason");
			}
		}

		#endregion
		#region DiscountCalculationMethod

		/// <summary>
		/// 'DiscountCalculationMethod'.<br />
		/// Select the method to use to calculate discounts: either per line or overall.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("discountcalculationmethod")]
		public eDiscountCalculationMethod? DiscountCalculationMethod
		{
			get
			{
				if (this.DiscountCalculationMethod_OptionSetValue != null)
				{
					return ((eDiscountCalculationMethod)(this.DiscountCalculationMethod_OptionSetValue.Value));
				}
				else { return null; }
			}
			set
			{
				if ((value != null))
				{
					this.DiscountCalculationMethod_OptionSetValue = new Microsoft.Xrm.Sdk.OptionSetValue((int)value);
				}
				else { this.DiscountCalculationMethod_OptionSetValue = null; }
			}
		}
		/// <summary>
		/// 'DiscountCalculationMethod'.<br />
		/// Select the method to use to calculate discounts: either per line or overall.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("discountcalculationmethod")]
		public Microsoft.Xrm.Sdk.OptionSetValue DiscountCalculationMethod_OptionSetValue
		{
			get
			{
				return GetPropertyValue<Microsoft.Xrm.Sdk.OptionSetValue>("discountcalculationmethod");
			}
			set
			{
				SetPropertyValue<Microsoft.Xrm.Sdk.OptionSetValue>("discountcalculationmethod", value, "DiscountCalculationMethod_OptionSetValue");
			}
		}
		public string DiscountCalculationMethod_Text(Microsoft.Xrm.Sdk.IOrganizationService Service)
		{
			return this.DiscountCalculationMethod_OptionSetValue.GetOptionSetText(Service, this, "discountcalculationmethod");
		}
		public string DiscountCalculationMethod_Text(Microsoft.Xrm.Sdk.Metadata.EnumAttributeMetadata AttributeMetadata)
		{
			return AttributeMetadata.GetOptionSetText(this.DiscountCalculationMethod_OptionSetValue.Value);
		}

		#endregion
		#region DisplayCurrenciesUsing

		/// <summary>
		/// 'CurrencyDisplayOption'.<br />
		/// The option on how to display currencies.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("currencydisplayoption")]
		public eDisplayCurrenciesUsing? DisplayCurrenciesUsing
		{
			get
			{
				if (this.DisplayCurrenciesUsing_OptionSetValue != null)
				{
					return ((eDisplayCurrenciesUsing)(this.DisplayCurrenciesUsing_OptionSetValue.Value));
				}
				else { return null; }
			}
			set
			{
				if ((value != null))
				{
					this.DisplayCurrenciesUsing_OptionSetValue = new Microsoft.Xrm.Sdk.OptionSetValue((int)value);
				}
				else { this.DisplayCurrenciesUsing_OptionSetValue = null; }
			}
		}
		/// <summary>
		/// 'CurrencyDisplayOption'.<br />
		/// The option on how to display currencies.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("currencydisplayoption")]
		public Microsoft.Xrm.Sdk.OptionSetValue DisplayCurrenciesUsing_OptionSetValue
		{
			get
			{
				return GetPropertyValue<Microsoft.Xrm.Sdk.OptionSetValue>("currencydisplayoption");
			}
			set
			{
				SetPropertyValue<Microsoft.Xrm.Sdk.OptionSetValue>("currencydisplayoption", value, "DisplayCurrenciesUsing_OptionSetValue");
			}
		}
		public string DisplayCurrenciesUsing_Text(Microsoft.Xrm.Sdk.IOrganizationService Service)
		{
			return this.DisplayCurrenciesUsing_OptionSetValue.GetOptionSetText(Service, this, "currencydisplayoption");
		}
		public string DisplayCurrenciesUsing_Text(Microsoft.Xrm.Sdk.Metadata.EnumAttributeMetadata AttributeMetadata)
		{
			return AttributeMetadata.GetOptionSetText(this.DisplayCurrenciesUsing_OptionSetValue.Value);
		}

		#endregion
		#region DisplayNavigationTour

		/// <summary>
		/// 'DisplayNavigationTour'.<br />
		/// Shows whether navigation tour is to be displayed.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("displaynavigationtour")]
		public bool? DisplayNavigationTour
		{
			get
			{
				return GetPropertyValue<bool?>("displaynavigationtour");
			}
			set
			{
				SetPropertyValue<bool?>("displaynavigationtour", value, "DisplayNavigationTour");
			}
		}

		#endregion
		#region EmailConnectionChannel

		/// <summary>
		/// 'EmailConnectionChannel'.<br />
		/// Select whether the server-side synchronization or the Email Router connection should be preferred when sending and receiving emails.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("emailconnectionchannel")]
		public Microsoft.Xrm.Sdk.OptionSetValue EmailConnectionChannel
		{
			get
			{
				return GetPropertyValue<Microsoft.Xrm.Sdk.OptionSetValue>("emailconnectionchannel");
			}
			set
			{
				SetPropertyValue<Microsoft.Xrm.Sdk.OptionSetValue>("emailconnectionchannel", value, "EmailConnectionChannel");
			}
		}

		#endregion
		#region EmailSendPollingFrequency

		/// <summary>
		/// 'EmailSendPollingPeriod'.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("emailsendpollingperiod")]
		public int? EmailSendPollingFrequency
		{
			get
			{
				return GetPropertyValue<int?>("emailsendpollingperiod");
			}
			set
			{
				SetPropertyValue("emailsendpollingperiod", value, int.MinValue, int.MaxValue, "EmailSendPollingFrequency");
			}
		}

		#endregion
		#region EmailServerProfile

		/// <summary>
		/// 'DefaultEmailServerProfileId'.<br />
		/// Unique identifier of the default email server profile.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("defaultemailserverprofileid")]
		public Microsoft.Xrm.Sdk.EntityReference EmailServerProfile
		{
			get
			{
				return GetPropertyValue<Microsoft.Xrm.Sdk.EntityReference>("defaultemailserverprofileid");
			}
			set
			{
				SetPropertyValue<Microsoft.Xrm.Sdk.EntityReference>("defaultemailserverprofileid", value, "EmailServerProfile");
			}
		}

		#endregion
		#region EnableActiveInitialProductState

		/// <summary>
		/// 'CreateProductsWithoutParentInActiveState'.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("createproductswithoutparentinactivestate")]
		public bool? EnableActiveInitialProductState
		{
			get
			{
				return GetPropertyValue<bool?>("createproductswithoutparentinactivestate");
			}
			set
			{
				SetPropertyValue<bool?>("createproductswithoutparentinactivestate", value, "EnableActiveInitialProductState");
			}
		}

		#endregion
		#region EnableExternalSearchDataSyncing

		/// <summary>
		/// 'IsExternalSearchIndexEnabled'.<br />
		/// Option to enable data syncing to Azure Search for faster search.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("isexternalsearchindexenabled")]
		public bool? EnableExternalSearchDataSyncing
		{
			get
			{
				return GetPropertyValue<bool?>("isexternalsearchindexenabled");
			}
			set
			{
				SetPropertyValue<bool?>("isexternalsearchindexenabled", value, "EnableExternalSearchDataSyncing");
			}
		}

		#endregion
		#region EnableFull_textSearchForQuickFind

		/// <summary>
		/// 'IsFullTextSearchEnabled'.<br />
		/// Option to enable the use of full-text search for quick find.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("isfulltextsearchenabled")]
		public bool? EnableFull_textSearchForQuickFind
		{
			get
			{
				return GetPropertyValue<bool?>("isfulltextsearchenabled");
			}
			set
			{
				SetPropertyValue<bool?>("isfulltextsearchenabled", value, "EnableFull_textSearchForQuickFind");
			}
		}

		#endregion
		#region EnableHierarchicalSecurityModel

		/// <summary>
		/// 'IsHierarchicalSecurityModelEnabled'.<br />
		/// Option to enable the enhanced hierarchical model to manage access to Organization data.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("ishierarchicalsecuritymodelenabled")]
		public bool? EnableHierarchicalSecurityModel
		{
			get
			{
				return GetPropertyValue<bool?>("ishierarchicalsecuritymodelenabled");
			}
			set
			{
				SetPropertyValue<bool?>("ishierarchicalsecuritymodelenabled", value, "EnableHierarchicalSecurityModel");
			}
		}

		#endregion
		#region EnableIntegrationWithBingMaps

		/// <summary>
		/// 'EnableBingMapsIntegration'.<br />
		/// Shows whether the Microsoft Bing Maps integration is enabled.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("enablebingmapsintegration")]
		public bool? EnableIntegrationWithBingMaps
		{
			get
			{
				return GetPropertyValue<bool?>("enablebingmapsintegration");
			}
			set
			{
				SetPropertyValue<bool?>("enablebingmapsintegration", value, "EnableIntegrationWithBingMaps");
			}
		}

		#endregion
		#region EnableMobileOfflineForThisOrganization

		/// <summary>
		/// 'IsMobileOfflineEnabled'.<br />
		/// Option to mobile offline for this organization.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("ismobileofflineenabled")]
		public bool? EnableMobileOfflineForThisOrganization
		{
			get
			{
				return GetPropertyValue<bool?>("ismobileofflineenabled");
			}
			set
			{
				SetPropertyValue<bool?>("ismobileofflineenabled", value, "EnableMobileOfflineForThisOrganization");
			}
		}

		#endregion
		#region EnableOfficeAppsAutoDeploymentForThisOrganization

		/// <summary>
		/// 'OfficeAppsAutoDeploymentEnabled'.<br />
		/// Option to enable Office App Auto Deployment for this organization.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("officeappsautodeploymentenabled")]
		public bool? EnableOfficeAppsAutoDeploymentForThisOrganization
		{
			get
			{
				return GetPropertyValue<bool?>("officeappsautodeploymentenabled");
			}
			set
			{
				SetPropertyValue<bool?>("officeappsautodeploymentenabled", value, "EnableOfficeAppsAutoDeploymentForThisOrganization");
			}
		}

		#endregion
		#region EnableOfficeGraphForThisOrganization

		/// <summary>
		/// 'IsOfficeGraphEnabled'.<br />
		/// Option to enable Office Graph for this organization.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("isofficegraphenabled")]
		public bool? EnableOfficeGraphForThisOrganization
		{
			get
			{
				return GetPropertyValue<bool?>("isofficegraphenabled");
			}
			set
			{
				SetPropertyValue<bool?>("isofficegraphenabled", value, "EnableOfficeGraphForThisOrganization");
			}
		}

		#endregion
		#region EnableOneDriveForThisOrganization

		/// <summary>
		/// 'IsOneDriveEnabled'.<br />
		/// Option to enable OneDrive for Business in this organization.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("isonedriveenabled")]
		public bool? EnableOneDriveForThisOrganization
		{
			get
			{
				return GetPropertyValue<bool?>("isonedriveenabled");
			}
			set
			{
				SetPropertyValue<bool?>("isonedriveenabled", value, "EnableOneDriveForThisOrganization");
			}
		}

		#endregion
		#region EnableOOBPriceCalculation

		/// <summary>
		/// 'OOBPriceCalculationEnabled'.<br />
		/// Shows whether overall discount, tax, and total amount are calculated using the out-of-the-box (OOB) price calculation method.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("oobpricecalculationenabled")]
		public bool? EnableOOBPriceCalculation
		{
			get
			{
				return GetPropertyValue<bool?>("oobpricecalculationenabled");
			}
			set
			{
				SetPropertyValue<bool?>("oobpricecalculationenabled", value, "EnableOOBPriceCalculation");
			}
		}

		#endregion
		#region EnableOrDisableCountryCodeSelection

		/// <summary>
		/// 'IsDefaultCountryCodeCheckEnabled'.<br />
		/// Option to enable checking whether a phone number has a country code.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("isdefaultcountrycodecheckenabled")]
		public bool? EnableOrDisableCountryCodeSelection
		{
			get
			{
				return GetPropertyValue<bool?>("isdefaultcountrycodecheckenabled");
			}
			set
			{
				SetPropertyValue<bool?>("isdefaultcountrycodecheckenabled", value, "EnableOrDisableCountryCodeSelection");
			}
		}

		#endregion
		#region EnablePricingOnCreate

		/// <summary>
		/// 'EnablePricingOnCreate'.<br />
		/// Option to enable price calculation on create.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("enablepricingoncreate")]
		public bool? EnablePricingOnCreate
		{
			get
			{
				return GetPropertyValue<bool?>("enablepricingoncreate");
			}
			set
			{
				SetPropertyValue<bool?>("enablepricingoncreate", value, "EnablePricingOnCreate");
			}
		}

		#endregion
		#region EnableSmartMatching

		/// <summary>
		/// 'EnableSmartMatching'.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("enablesmartmatching")]
		public bool? EnableSmartMatching
		{
			get
			{
				return GetPropertyValue<bool?>("enablesmartmatching");
			}
			set
			{
				SetPropertyValue<bool?>("enablesmartmatching", value, "EnableSmartMatching");
			}
		}

		#endregion
		#region EnableTaskFlowProcessesForThisOrganization

		/// <summary>
		/// 'CortanaProactiveExperienceEnabled'.<br />
		/// Option to enable proactive assistance for the organization.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("cortanaproactiveexperienceenabled")]
		public bool? EnableTaskFlowProcessesForThisOrganization
		{
			get
			{
				return GetPropertyValue<bool?>("cortanaproactiveexperienceenabled");
			}
			set
			{
				SetPropertyValue<bool?>("cortanaproactiveexperienceenabled", value, "EnableTaskFlowProcessesForThisOrganization");
			}
		}

		#endregion
		#region EnableTaskFlowProcessesForThisOrganization2

		/// <summary>
		/// 'TaskBasedFlowEnabled'.<br />
		/// Enable task flow processes for this organization.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("taskbasedflowenabled")]
		public bool? EnableTaskFlowProcessesForThisOrganization2
		{
			get
			{
				return GetPropertyValue<bool?>("taskbasedflowenabled");
			}
			set
			{
				SetPropertyValue<bool?>("taskbasedflowenabled", value, "EnableTaskFlowProcessesForThisOrganization2");
			}
		}

		#endregion
		#region EntityImageId

		/// <summary>
		/// 'EntityImageId'.<br />
		/// For internal use only.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("entityimageid")]
		public System.Guid EntityImageId
		{
			get
			{
				return GetPropertyValue<System.Guid>("entityimageid");
			}
		}

		#endregion
		#region ExchangeEmailRetrievalBatchSize

		/// <summary>
		/// 'IncomingEmailExchangeEmailRetrievalBatchSize'.<br />
		/// Specify the number of Microsoft Exchange email messages to be retrieved in a batch.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("incomingemailexchangeemailretrievalbatchsize")]
		public int? ExchangeEmailRetrievalBatchSize
		{
			get
			{
				return GetPropertyValue<int?>("incomingemailexchangeemailretrievalbatchsize");
			}
			set
			{
				SetPropertyValue("incomingemailexchangeemailretrievalbatchsize", value, 1, int.MaxValue, "ExchangeEmailRetrievalBatchSize");
			}
		}

		#endregion
		#region ExternalPartyEnabledEntitiesCorrelationKeys

		/// <summary>
		/// 'ExternalPartyCorrelationKeys'.<br />
		/// JSON string containing entity logical name mapping to custom type/external party key value.  For internal use only and do not use.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("externalpartycorrelationkeys")]
		public string ExternalPartyEnabledEntitiesCorrelationKeys
		{
			get
			{
				return GetPropertyValue<string>("externalpartycorrelationkeys");
			}
			set
			{
				SetPropertyValue("externalpartycorrelationkeys", value, 1073741823, "ExternalPartyEnabledEntitiesCorrelationKeys");
			}
		}

		#endregion
		#region ExternalPartyEnabledEntitiesSettings_ForInternalUseOnly

		/// <summary>
		/// 'ExternalPartyEntitySettings'.<br />
		/// JSON string containing entity logical name mapping to enabled for external party. This property is for internal use only and do not use.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("externalpartyentitysettings")]
		public string ExternalPartyEnabledEntitiesSettings_ForInternalUseOnly
		{
			get
			{
				return GetPropertyValue<string>("externalpartyentitysettings");
			}
			set
			{
				SetPropertyValue("externalpartyentitysettings", value, 1073741823, "ExternalPartyEnabledEntitiesSettings_ForInternalUseOnly");
			}
		}

		#endregion
		#region FeatureSet

		/// <summary>
		/// 'FeatureSet'.<br />
		/// Shows the TenantFeatureSet flags that are set on the organization.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("featureset")]
		public string FeatureSet
		{
			get
			{
				return GetPropertyValue<string>("featureset");
			}
			set
			{
				SetPropertyValue("featureset", value, 1073741823, "FeatureSet");
			}
		}

		#endregion
		#region FiscalCalendarStart

		/// <summary>
		/// 'FiscalCalendarStart'.<br />
		/// Specify the start date of the fiscal year in the fiscal calendar.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("fiscalcalendarstart")]
		public System.DateTime? FiscalCalendarStart
		{
			get
			{
				return GetPropertyValue<System.DateTime?>("fiscalcalendarstart");
			}
			set
			{
				SetPropertyValue<System.DateTime?>("fiscalcalendarstart", value, "FiscalCalendarStart");
			}
		}

		#endregion
		#region FiscalPeriodFormat

		/// <summary>
		/// 'FiscalPeriodFormat'.<br />
		/// Specify the prefix and suffix for the fiscal period.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("fiscalperiodformat")]
		public string FiscalPeriodFormat
		{
			get
			{
				return GetPropertyValue<string>("fiscalperiodformat");
			}
			set
			{
				SetPropertyValue("fiscalperiodformat", value, 25, "FiscalPeriodFormat");
			}
		}

		#endregion
		#region FiscalPeriodType

		/// <summary>
		/// 'FiscalPeriodType'.<br />
		/// Show the fiscal period type selected for the fiscal calendar.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("fiscalperiodtype")]
		public int? FiscalPeriodType
		{
			get
			{
				return GetPropertyValue<int?>("fiscalperiodtype");
			}
			set
			{
				SetPropertyValue("fiscalperiodtype", value, int.MinValue, int.MaxValue, "FiscalPeriodType");
			}
		}

		#endregion
		#region FiscalYearDisplay

		/// <summary>
		/// 'FiscalYearDisplayCode'.<br />
		/// Show the fiscal year display code selected for the fiscal calendar.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("fiscalyeardisplaycode")]
		public int? FiscalYearDisplay
		{
			get
			{
				return GetPropertyValue<int?>("fiscalyeardisplaycode");
			}
			set
			{
				SetPropertyValue<int?>("fiscalyeardisplaycode", value, "FiscalYearDisplay");
			}
		}

		#endregion
		#region FiscalYearFormat

		/// <summary>
		/// 'FiscalYearFormat'.<br />
		/// Specify the prefix and suffix for the fiscal year.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("fiscalyearformat")]
		public string FiscalYearFormat
		{
			get
			{
				return GetPropertyValue<string>("fiscalyearformat");
			}
			set
			{
				SetPropertyValue("fiscalyearformat", value, 25, "FiscalYearFormat");
			}
		}

		#endregion
		#region FiscalYearFormatYear

		/// <summary>
		/// 'FiscalYearFormatYear'.<br />
		/// Select the style in which to show the fiscal year.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("fiscalyearformatyear")]
		public eFiscalYearFormat? FiscalYearFormatYear
		{
			get
			{
				if (this.FiscalYearFormatYear_OptionSetValue != null)
				{
					return ((eFiscalYearFormat)(this.FiscalYearFormatYear_OptionSetValue.Value));
				}
				else { return null; }
			}
			set
			{
				if ((value != null))
				{
					this.FiscalYearFormatYear_OptionSetValue = new Microsoft.Xrm.Sdk.OptionSetValue((int)value);
				}
				else { this.FiscalYearFormatYear_OptionSetValue = null; }
			}
		}
		/// <summary>
		/// 'FiscalYearFormatYear'.<br />
		/// Select the style in which to show the fiscal year.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("fiscalyearformatyear")]
		public Microsoft.Xrm.Sdk.OptionSetValue FiscalYearFormatYear_OptionSetValue
		{
			get
			{
				return GetPropertyValue<Microsoft.Xrm.Sdk.OptionSetValue>("fiscalyearformatyear");
			}
			set
			{
				SetPropertyValue<Microsoft.Xrm.Sdk.OptionSetValue>("fiscalyearformatyear", value, "FiscalYearFormatYear_OptionSetValue");
			}
		}
		public string FiscalYearFormatYear_Text(Microsoft.Xrm.Sdk.IOrganizationService Service)
		{
			return this.FiscalYearFormatYear_OptionSetValue.GetOptionSetText(Service, this, "fiscalyearformatyear");
		}
		public string FiscalYearFormatYear_Text(Microsoft.Xrm.Sdk.Metadata.EnumAttributeMetadata AttributeMetadata)
		{
			return AttributeMetadata.GetOptionSetText(this.FiscalYearFormatYear_OptionSetValue.Value);
		}

		#endregion
		#region FiscalYearPeriodConnector

		/// <summary>
		/// 'FiscalYearPeriodConnect'.<br />
		/// Specify the connector to link the fiscal year prefix/suffix and fiscal period prefix/suffix.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("fiscalyearperiodconnect")]
		public string FiscalYearPeriodConnector
		{
			get
			{
				return GetPropertyValue<string>("fiscalyearperiodconnect");
			}
			set
			{
				SetPropertyValue("fiscalyearperiodconnect", value, 5, "FiscalYearPeriodConnector");
			}
		}

		#endregion
		#region FormatForFiscalPeriod

		/// <summary>
		/// 'FiscalPeriodFormatPeriod'.<br />
		/// Show the format selected for the fiscal period.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("fiscalperiodformatperiod")]
		public eFiscalPeriodFormat? FormatForFiscalPeriod
		{
			get
			{
				if (this.FormatForFiscalPeriod_OptionSetValue != null)
				{
					return ((eFiscalPeriodFormat)(this.FormatForFiscalPeriod_OptionSetValue.Value));
				}
				else { return null; }
			}
			set
			{
				if ((value != null))
				{
					this.FormatForFiscalPeriod_OptionSetValue = new Microsoft.Xrm.Sdk.OptionSetValue((int)value);
				}
				else { this.FormatForFiscalPeriod_OptionSetValue = null; }
			}
		}
		/// <summary>
		/// 'FiscalPeriodFormatPeriod'.<br />
		/// Show the format selected for the fiscal period.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("fiscalperiodformatperiod")]
		public Microsoft.Xrm.Sdk.OptionSetValue FormatForFiscalPeriod_OptionSetValue
		{
			get
			{
				return GetPropertyValue<Microsoft.Xrm.Sdk.OptionSetValue>("fiscalperiodformatperiod");
			}
			set
			{
				SetPropertyValue<Microsoft.Xrm.Sdk.OptionSetValue>("fiscalperiodformatperiod", value, "FormatForFiscalPeriod_OptionSetValue");
			}
		}
		public string FormatForFiscalPeriod_Text(Microsoft.Xrm.Sdk.IOrganizationService Service)
		{
			return this.FormatForFiscalPeriod_OptionSetValue.GetOptionSetText(Service, this, "fiscalperiodformatperiod");
		}
		public string FormatForFiscalPeriod_Text(Microsoft.Xrm.Sdk.Metadata.EnumAttributeMetadata AttributeMetadata)
		{
			return AttributeMetadata.GetOptionSetText(this.FormatForFiscalPeriod_OptionSetValue.Value);
		}

		#endregion
		#region FullNameDisplayOrder

		/// <summary>
		/// 'FullNameConventionCode'.<br />
		/// Shows consolidated code per FullName parts.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("fullnameconventioncode")]
		public Microsoft.Xrm.Sdk.OptionSetValue FullNameDisplayOrder
		{
			get
			{
				return GetPropertyValue<Microsoft.Xrm.Sdk.OptionSetValue>("fullnameconventioncode");
			}
			set
			{
				SetPropertyValue<Microsoft.Xrm.Sdk.OptionSetValue>("fullnameconventioncode", value, "FullNameDisplayOrder");
			}
		}

		#endregion
		#region FutureExpansionWindow

		/// <summary>
		/// 'FutureExpansionWindow'.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("futureexpansionwindow")]
		public int? FutureExpansionWindow
		{
			get
			{
				return GetPropertyValue<int?>("futureexpansionwindow");
			}
			set
			{
				SetPropertyValue("futureexpansionwindow", value, 1, 140, "FutureExpansionWindow");
			}
		}

		#endregion
		#region GenerateAlertsForErrors

		/// <summary>
		/// 'GenerateAlertsForErrors'.<br />
		/// Option to generate alerts for errors.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("generatealertsforerrors")]
		public bool? GenerateAlertsForErrors
		{
			get
			{
				return GetPropertyValue<bool?>("generatealertsforerrors");
			}
			set
			{
				SetPropertyValue<bool?>("generatealertsforerrors", value, "GenerateAlertsForErrors");
			}
		}

		#endregion
		#region GenerateAlertsForInformation

		/// <summary>
		/// 'GenerateAlertsForInformation'.<br />
		/// Option to generate alerts for information.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("generatealertsforinformation")]
		public bool? GenerateAlertsForInformation
		{
			get
			{
				return GetPropertyValue<bool?>("generatealertsforinformation");
			}
			set
			{
				SetPropertyValue<bool?>("generatealertsforinformation", value, "GenerateAlertsForInformation");
			}
		}

		#endregion
		#region GenerateAlertsForWarnings

		/// <summary>
		/// 'GenerateAlertsForWarnings'.<br />
		/// Option to generate alerts for warnings.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("generatealertsforwarnings")]
		public bool? GenerateAlertsForWarnings
		{
			get
			{
				return GetPropertyValue<bool?>("generatealertsforwarnings");
			}
			set
			{
				SetPropertyValue<bool?>("generatealertsforwarnings", value, "GenerateAlertsForWarnings");
			}
		}

		#endregion
		#region GlobalHelpURL

		/// <summary>
		/// 'GlobalHelpUrl'.<br />
		/// Displays the edit field for entering the URL for MSCRM global help location.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("globalhelpurl")]
		public string GlobalHelpURL
		{
			get
			{
				return GetPropertyValue<string>("globalhelpurl");
			}
			set
			{
				SetPropertyValue("globalhelpurl", value, 500, "GlobalHelpURL");
			}
		}

		#endregion
		#region GrantAccessToNetworkService

		/// <summary>
		/// 'GrantAccessToNetworkService'.<br />
		/// Option to grant NETWORK SERVICE permissions to the Exchange Web Service files.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("grantaccesstonetworkservice")]
		public bool? GrantAccessToNetworkService
		{
			get
			{
				return GetPropertyValue<bool?>("grantaccesstonetworkservice");
			}
			set
			{
				SetPropertyValue<bool?>("grantaccesstonetworkservice", value, "GrantAccessToNetworkService");
			}
		}

		#endregion
		#region HashDeltaSubjectCount

		/// <summary>
		/// 'HashDeltaSubjectCount'.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("hashdeltasubjectcount")]
		public int? HashDeltaSubjectCount
		{
			get
			{
				return GetPropertyValue<int?>("hashdeltasubjectcount");
			}
			set
			{
				SetPropertyValue("hashdeltasubjectcount", value, 0, int.MaxValue, "HashDeltaSubjectCount");
			}
		}

		#endregion
		#region HashFilterKeywords

		/// <summary>
		/// 'HashFilterKeywords'.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("hashfilterkeywords")]
		public string HashFilterKeywords
		{
			get
			{
				return GetPropertyValue<string>("hashfilterkeywords");
			}
			set
			{
				SetPropertyValue("hashfilterkeywords", value, 1073741823, "HashFilterKeywords");
			}
		}

		#endregion
		#region HashMaxCount

		/// <summary>
		/// 'HashMaxCount'.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("hashmaxcount")]
		public int? HashMaxCount
		{
			get
			{
				return GetPropertyValue<int?>("hashmaxcount");
			}
			set
			{
				SetPropertyValue("hashmaxcount", value, 0, int.MaxValue, "HashMaxCount");
			}
		}

		#endregion
		#region HashMinAddressCount

		/// <summary>
		/// 'HashMinAddressCount'.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("hashminaddresscount")]
		public int? HashMinAddressCount
		{
			get
			{
				return GetPropertyValue<int?>("hashminaddresscount");
			}
			set
			{
				SetPropertyValue("hashminaddresscount", value, 0, int.MaxValue, "HashMinAddressCount");
			}
		}

		#endregion
		#region HighContrastThemeData

		/// <summary>
		/// 'HighContrastThemeData'.<br />
		/// String to specify high-contrast theme data.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("highcontrastthemedata")]
		public string HighContrastThemeData
		{
			get
			{
				return GetPropertyValue<string>("highcontrastthemedata");
			}
			set
			{
				SetPropertyValue("highcontrastthemedata", value, 1073741823, "HighContrastThemeData");
			}
		}

		#endregion
		#region IgnoreInternalEmail

		/// <summary>
		/// 'IgnoreInternalEmail'.<br />
		/// Whether internal email is ignored during creation or updating of activities.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("ignoreinternalemail")]
		public bool? IgnoreInternalEmail
		{
			get
			{
				return GetPropertyValue<bool?>("ignoreinternalemail");
			}
			set
			{
				SetPropertyValue<bool?>("ignoreinternalemail", value, "IgnoreInternalEmail");
			}
		}

		#endregion
		#region InitialVersion

		/// <summary>
		/// 'InitialVersion'.<br />
		/// Specify the version of Microsoft Dynamics CRM that was originally installed for the organization.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("initialversion")]
		public string InitialVersion
		{
			get
			{
				return GetPropertyValue<string>("initialversion");
			}
			set
			{
				SetPropertyValue("initialversion", value, 20, "InitialVersion");
			}
		}

		#endregion
		#region IntegrationUser

		/// <summary>
		/// 'IntegrationUserId'.
		/// </summary>
		[Microsoft.Xrm.Sdk.AttributeLogicalName("integrationuserid")]
		public System.Guid IntegrationUser
		{
			get
			{
				return GetPropertyValue<System.Guid>("integrationuserid");
			}
			set
			{
				SetPropertyValue<System.Guid>("integrationuserid", value, "IntegrationUser");
			}
		}

		#endregion
		#endregion
	}
	#endregion
}
