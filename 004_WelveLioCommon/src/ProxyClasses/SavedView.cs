using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Xrm.Sdk.Query;
using Microsoft.Xrm.Sdk.Metadata;

namespace WelveLio.Common.ProxyClasses
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XrmToolkit", "4.0")]
	[EntityLogicalNameAttribute("userquery")]
 	public class SavedView : BaseProxyClass
	{
		#region Entity Constants
		
		public const string			LogicalName			= "userquery";
		public const int			ObjectTypeCode		= 4230;
		public const string			PrimaryIdAttribute	= "userqueryid";
		public const string			PrimaryNameAttribute= "name";

		#endregion

        #region StaticFields

        private static Dictionary<string, eTextOptions> _textOptions = new Dictionary<string, eTextOptions>();
        private static Dictionary<string, eNumberOptions> _numberOptions = new Dictionary<string, eNumberOptions>();
        private static Dictionary<string, string> _errorStrings = new Dictionary<string, string>();

        static SavedView()
        {
            //Register this proxy type.
            BaseProxyClass.RegisterProxyType(typeof(SavedView), LogicalName);

            TextError = "The value for attribute '{0}' cannot be longer than {3} characters. The length of the value is {2} characters.";
            NumberError = "The value for attribute '{0}' must be between {2} and {3}. The value is {1}";
        }

        #endregion

		#region Constructors
		
		public SavedView() : 
				base(new Entity(LogicalName))
		{
		}

		public SavedView(Entity original) : 
				base(original)
		{
		}

		#endregion

        #region Static Methods

		/// <summary>
		/// Retrieves the logical name of the entity.
		/// </summary>
		/// <returns>The entity's logical name.</returns>
        public static string GetLogicalName()
        {
            return BaseProxyClass.GetLogicalName<SavedView>();
        }

        public static eTextOptions TextOptions { get; set; }

        public static void SetTextOptions(string logicalName, eTextOptions options, string errorString = null)
        {
            if (_textOptions.ContainsKey(logicalName))
            {
                _textOptions[logicalName] = options;
            }
            else
            {
                _textOptions.Add(logicalName, options);
            }

            if (!String.IsNullOrEmpty(errorString))
            {
                if (_errorStrings.ContainsKey(logicalName))
                {
                    _errorStrings[logicalName] = errorString;
                }
                else
                {
                    _errorStrings.Add(logicalName, errorString);
                }
            }
            else
            {
                if (_errorStrings.ContainsKey(logicalName))
                {
                    _errorStrings.Remove(logicalName);
                }
            }
        }
     
        protected override eTextOptions GetTextOptions(string logicalName)
        {
            return _textOptions.ContainsKey(logicalName) ? _textOptions[logicalName] : TextOptions;
        }

        public static eNumberOptions NumberOptions { get; set; }

        public static void SetNumberOptions(string logicalName, eNumberOptions options, string errorString = null)
        {
            if (_numberOptions.ContainsKey(logicalName))
            {
                _numberOptions[logicalName] = options;
            }
            else
            {
                _numberOptions.Add(logicalName, options);
            }

            if (!String.IsNullOrEmpty(errorString))
            {
                if (_errorStrings.ContainsKey(logicalName))
                {
                    _errorStrings[logicalName] = errorString;
                }
                else
                {
                    _errorStrings.Add(logicalName, errorString);
                }
            }
            else
            {
                if (_errorStrings.ContainsKey(logicalName))
                {
                    _errorStrings.Remove(logicalName);
                }
            }
        }

        protected override eNumberOptions GetNumberOptions(string logicalName)
        {
            return _numberOptions.ContainsKey(logicalName) ? _numberOptions[logicalName] : NumberOptions;
        }
     
        protected override string GetErrorString(string attributeName, eErrorType defaultErrorType)
        {
            if (_errorStrings.ContainsKey(attributeName))
                return _errorStrings[attributeName];

            switch (defaultErrorType)
            {
                case eErrorType.Number:
                    return NumberError;
                default:
                    return TextError;
            }
        }

        public static string TextError { get; set; }

        public static string NumberError { get; set; }

        #endregion

	    #region Attributes

		[AttributeLogicalName("createdonbehalfbyyominame")]
		public string CreatedOnBehalfByYomiName
		{
            get { return GetPropertyValue<string>("createdonbehalfbyyominame"); }
		}

		[AttributeLogicalName("owneridname")]
		public string OwnerIdName
		{
            get { return GetPropertyValue<string>("owneridname"); }
		}

		[AttributeLogicalName("createdbyyominame")]
		public string CreatedByYomiName
		{
            get { return GetPropertyValue<string>("createdbyyominame"); }
		}

		[AttributeLogicalName("modifiedbyname")]
		public string ModifiedByName
		{
            get { return GetPropertyValue<string>("modifiedbyname"); }
		}

		[AttributeLogicalName("modifiedbyyominame")]
		public string ModifiedByYomiName
		{
            get { return GetPropertyValue<string>("modifiedbyyominame"); }
		}

		[AttributeLogicalName("owneridtype")]
		public string OwnerIdType
		{
            get { return GetPropertyValue<string>("owneridtype"); }
            set { SetPropertyValue("owneridtype", value); }
		}

		[AttributeLogicalName("owneridyominame")]
		public string OwnerIdYomiName
		{
            get { return GetPropertyValue<string>("owneridyominame"); }
		}

		[AttributeLogicalName("modifiedonbehalfbyyominame")]
		public string ModifiedOnBehalfByYomiName
		{
            get { return GetPropertyValue<string>("modifiedonbehalfbyyominame"); }
		}

		[AttributeLogicalName("createdbyname")]
		public string CreatedByName
		{
            get { return GetPropertyValue<string>("createdbyname"); }
		}

		[AttributeLogicalName("createdonbehalfbyname")]
		public string CreatedOnBehalfByName
		{
            get { return GetPropertyValue<string>("createdonbehalfbyname"); }
		}

		[AttributeLogicalName("modifiedonbehalfbyname")]
		public string ModifiedOnBehalfByName
		{
            get { return GetPropertyValue<string>("modifiedonbehalfbyname"); }
		}

		[AttributeLogicalName("advancedgroupby")]
		public string AdvancedGroupBy
		{
			get { return GetPropertyValue<string>("advancedgroupby"); }
			set { SetPropertyValue("advancedgroupby", value, 20); }
		}

		/// <summary>
		/// Information about the columns that will appear in the report.
		/// </summary>
		[AttributeLogicalName("columnsetxml")]
		public string ColumnSetXML
		{
			get { return GetPropertyValue<string>("columnsetxml"); }
			set { SetPropertyValue("columnsetxml", value, 1073741823); }
		}

		/// <summary>
		/// Shows who created the record.
		/// </summary>
		[AttributeLogicalName("createdby")]
		public Microsoft.Xrm.Sdk.EntityReference CreatedBy
		{
			get { return GetPropertyValue<EntityReference>("createdby"); }
		}

		[AttributeLogicalName("createdonbehalfby")]
		public Microsoft.Xrm.Sdk.EntityReference CreatedBy_Delegate
		{
			get { return GetPropertyValue<EntityReference>("createdonbehalfby"); }
		}

		/// <summary>
		/// Shows the date and time when the record was created. The date and time are displayed in the time zone selected in Microsoft Dynamics CRM options.
		/// </summary>
		[AttributeLogicalName("createdon")]
		public DateTime? CreatedOn
		{
			get { return GetPropertyValue<DateTime?>("createdon"); }
		}

		/// <summary>
		/// Type a description for the report.
		/// </summary>
		[AttributeLogicalName("description")]
		public string Description
		{
			get { return GetPropertyValue<string>("description"); }
			set { SetPropertyValue("description", value, 2000); }
		}

		/// <summary>
		/// XML representation of each condition in the saved view.
		/// </summary>
		[AttributeLogicalName("fetchxml")]
		public string FetchXML
		{
			get { return GetPropertyValue<string>("fetchxml"); }
			set { SetPropertyValue("fetchxml", value, 1073741823); }
		}

		/// <summary>
		/// Shows the date and time when the record was last modified. The date and time are displayed in the time zone selected in Microsoft Dynamics CRM options.
		/// </summary>
		[AttributeLogicalName("modifiedon")]
		public DateTime? LastModified
		{
			get { return GetPropertyValue<DateTime?>("modifiedon"); }
		}

		/// <summary>
		/// Contains the layout information for saved views.
		/// </summary>
		[AttributeLogicalName("layoutxml")]
		public string LayoutXML
		{
			get { return GetPropertyValue<string>("layoutxml"); }
			set { SetPropertyValue("layoutxml", value, 1073741823); }
		}

		/// <summary>
		/// Shows who last updated the record.
		/// </summary>
		[AttributeLogicalName("modifiedby")]
		public Microsoft.Xrm.Sdk.EntityReference ModifiedBy
		{
			get { return GetPropertyValue<EntityReference>("modifiedby"); }
		}

		[AttributeLogicalName("modifiedonbehalfby")]
		public Microsoft.Xrm.Sdk.EntityReference ModifiedBy_Delegate
		{
			get { return GetPropertyValue<EntityReference>("modifiedonbehalfby"); }
		}

		[AttributeLogicalName("name")]
		public string Name
		{
			get { return GetPropertyValue<string>(PrimaryNameAttribute); }
			set { SetPropertyValue(PrimaryNameAttribute, value, 200); }
		}

		/// <summary>
		/// Select the owner of the report.
		/// </summary>
		[AttributeLogicalName("ownerid")]
		public Microsoft.Xrm.Sdk.EntityReference Owner
		{
			get { return GetPropertyValue<EntityReference>("ownerid"); }
			set { SetPropertyValue("ownerid", value); }
		}

		/// <summary>
		/// Shows the business unit that the report belongs to.
		/// </summary>
		[AttributeLogicalName("owningbusinessunit")]
		public Microsoft.Xrm.Sdk.EntityReference OwningBusinessUnit
		{
			get { return GetPropertyValue<EntityReference>("owningbusinessunit"); }
		}

		/// <summary>
		/// Unique identifier for the team that owns the record.
		/// </summary>
		[AttributeLogicalName("owningteam")]
		public Microsoft.Xrm.Sdk.EntityReference OwningTeam
		{
			get { return GetPropertyValue<EntityReference>("owningteam"); }
		}

		/// <summary>
		/// Unique identifier for the user that owns the record.
		/// </summary>
		[AttributeLogicalName("owninguser")]
		public Microsoft.Xrm.Sdk.EntityReference OwningUser
		{
			get { return GetPropertyValue<EntityReference>("owninguser"); }
		}

		/// <summary>
		/// Choose the root report for this report.
		/// </summary>
		[AttributeLogicalName("parentqueryid")]
		public Microsoft.Xrm.Sdk.EntityReference ParentQuery
		{
			get { return GetPropertyValue<EntityReference>("parentqueryid"); }
			set { SetPropertyValue("parentqueryid", value); }
		}

		/// <summary>
		/// COUNT of query types, we skip 3,4,5,6,7 for possible old query types expansion.
		/// </summary>
		[AttributeLogicalName("querytype")]
		public Int32? QueryType
		{
			get { return GetPropertyValue<Int32?>("querytype"); }
			set { SetPropertyValue("querytype", value, 0, 1000000000); }
		}

		/// <summary>
		/// Choose the data source for the report, for example, Account, Contact, or Opportunity.
		/// </summary>
		[AttributeLogicalName("returnedtypecode")]
		public string ReturnedType
		{
			get { return GetPropertyValue<string>("returnedtypecode"); }
			set { SetPropertyValue("returnedtypecode", value); }
		}

		/// <summary>
		/// Shows whether the report is active or inactive. Inactive reports are read-only and can't be edited.
		/// </summary>
		[AttributeLogicalName("statecode")]
		public eStatus? Status
		{
			get { return Status_OptionSetValue == null ? (eStatus?)null : (eStatus)Status_OptionSetValue.Value; }
			set { Status_OptionSetValue = value.HasValue ?  new OptionSetValue((int) value) : null; }
		}
		
		[AttributeLogicalName("statecode")]
        public OptionSetValue Status_OptionSetValue
		{
            get { return GetPropertyValue<OptionSetValue>("statecode"); }
			set { SetPropertyValue("statecode", value); }
		}

        /// <summary>
        ///  Retrieve the text for this option set value.
        /// </summary>
        public string Status_Text(IOrganizationService Service)
        {
            return Status_OptionSetValue.GetOptionSetText(Service, this, "statecode");
        }

        /// <summary>
        ///  Retrieve the text for this option set value.
        /// </summary>
        public string Status_Text(EnumAttributeMetadata AttributeMetadata)
        {
            return AttributeMetadata.GetOptionSetText(Status_OptionSetValue.Value);
        }
		/// <summary>
		/// Reason for the status of the report.
		/// </summary>
		[AttributeLogicalName("statuscode")]
		public eStatusReason? StatusReason
		{
			get { return StatusReason_OptionSetValue == null ? (eStatusReason?)null : (eStatusReason)StatusReason_OptionSetValue.Value; }
			set { StatusReason_OptionSetValue = value.HasValue ?  new OptionSetValue((int) value) : null; }
		}
		
		[AttributeLogicalName("statuscode")]
        public OptionSetValue StatusReason_OptionSetValue
		{
            get { return GetPropertyValue<OptionSetValue>("statuscode"); }
			set { SetPropertyValue("statuscode", value); }
		}

        /// <summary>
        ///  Retrieve the text for this option set value.
        /// </summary>
        public string StatusReason_Text(IOrganizationService Service)
        {
            return StatusReason_OptionSetValue.GetOptionSetText(Service, this, "statuscode");
        }

        /// <summary>
        ///  Retrieve the text for this option set value.
        /// </summary>
        public string StatusReason_Text(EnumAttributeMetadata AttributeMetadata)
        {
            return AttributeMetadata.GetOptionSetText(StatusReason_OptionSetValue.Value);
        }
		/// <summary>
		/// Stores the conditional formatting information of the saved view.
		/// </summary>
		[AttributeLogicalName("conditionalformatting")]
		public string UserGroupBy
		{
			get { return GetPropertyValue<string>("conditionalformatting"); }
			set { SetPropertyValue("conditionalformatting", value, 1073741823); }
		}

		[AttributeLogicalName("userqueryid")]
		public Guid UserQueryId
		{
			get { return Id; }
			set { Id = value; }
		}

		/// <summary>
		/// Version Number
		/// </summary>
		[AttributeLogicalName("versionnumber")]
		public Int32? VersionNumber
		{
			get { return GetPropertyValue<Int32?>("versionnumber"); }
		}

        #endregion

        #region Related Entities

        #region Saved View (Regarding)

        /// <summary>
        /// 1:N, asyncoperation_regardingobjectid
        /// </summary>
        public List<Microsoft.Xrm.Sdk.Entity> GetSystemJobs_Regarding(IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "asyncoperation", "regardingobjectid", Columns);
        }

        /// <summary>
        /// 1:N, asyncoperation_regardingobjectid
        /// </summary>
        public List<Microsoft.Xrm.Sdk.Entity> GetSystemJobs_Regarding(IOrganizationService Service, Microsoft.Xrm.Sdk.Query.ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "asyncoperation", "regardingobjectid", Columns);
        }

        #endregion

        #region Saved View (Name)

        /// <summary>
        /// 1:N, bulkdeletefailure_userquery
        /// </summary>
        public List<Microsoft.Xrm.Sdk.Entity> GetBulkDeleteFailures_Name(IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "bulkdeletefailure", "regardingobjectid", Columns);
        }

        /// <summary>
        /// 1:N, bulkdeletefailure_userquery
        /// </summary>
        public List<Microsoft.Xrm.Sdk.Entity> GetBulkDeleteFailures_Name(IOrganizationService Service, Microsoft.Xrm.Sdk.Query.ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "bulkdeletefailure", "regardingobjectid", Columns);
        }

        #endregion

        #region Saved View (Record)

        /// <summary>
        /// 1:N, syncerror_userquery
        /// </summary>
        public List<Microsoft.Xrm.Sdk.Entity> GetSyncErrors_Record(IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "syncerror", "regardingobjectid", Columns);
        }

        /// <summary>
        /// 1:N, syncerror_userquery
        /// </summary>
        public List<Microsoft.Xrm.Sdk.Entity> GetSyncErrors_Record(IOrganizationService Service, Microsoft.Xrm.Sdk.Query.ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "syncerror", "regardingobjectid", Columns);
        }

        #endregion

        #region Saved View (ObjectId)

        /// <summary>
        /// 1:N, userentityinstancedata_userquery
        /// </summary>
        public List<Microsoft.Xrm.Sdk.Entity> GetUserEntityInstanceData_ObjectId(IOrganizationService Service, params string[] Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "userentityinstancedata", "objectid", Columns);
        }

        /// <summary>
        /// 1:N, userentityinstancedata_userquery
        /// </summary>
        public List<Microsoft.Xrm.Sdk.Entity> GetUserEntityInstanceData_ObjectId(IOrganizationService Service, Microsoft.Xrm.Sdk.Query.ColumnSet Columns)
        {
            return GetRelatedOneToManyEntities(Service, Id, "userentityinstancedata", "objectid", Columns);
        }

        #endregion

        #endregion

        #region Label/value pairs

        public enum eStatus
		{
			[Description("Active")]
			Active = 0, 
			[Description("Inactive")]
			Inactive = 1
		}

		public enum eStatusReason
		{
			[Description("Active")]
			Active_Active = 1, 
			[Description("Inactive")]
			Inactive_Inactive = 2, 
			[Description("All")]
			All_Active = 3
		}

		#endregion

        #region Extension Methods

        /// <summary>
        ///  Sets the state of a SavedView record.
        /// </summary>
        public void SetState(IOrganizationService Service, eStatus State, eStatusReason Status)
        {
            Service.SetState(this, (int)State, (int)Status);
        }

        /// <summary>
        ///  Sets the state of a SavedView record.
        /// </summary>
        public async Task SetStateAsync(IOrganizationService Service, eStatus State, eStatusReason Status)
        {
            await Service.SetStateAsync(this, (int)State, (int)Status);
        }

        #endregion

        #region Constants

        public static class Properties
        {
            public const string CreatedOnBehalfByYomiName = "createdonbehalfbyyominame";
            public const string OwnerIdName = "owneridname";
            public const string CreatedByYomiName = "createdbyyominame";
            public const string ModifiedByName = "modifiedbyname";
            public const string ModifiedByYomiName = "modifiedbyyominame";
            public const string OwnerIdType = "owneridtype";
            public const string OwnerIdYomiName = "owneridyominame";
            public const string ModifiedOnBehalfByYomiName = "modifiedonbehalfbyyominame";
            public const string CreatedByName = "createdbyname";
            public const string CreatedOnBehalfByName = "createdonbehalfbyname";
            public const string ModifiedOnBehalfByName = "modifiedonbehalfbyname";
            public const string AdvancedGroupBy = "advancedgroupby";
            public const string ColumnSetXML = "columnsetxml";
            public const string CreatedBy = "createdby";
            public const string CreatedBy_Delegate = "createdonbehalfby";
            public const string CreatedOn = "createdon";
            public const string Description = "description";
            public const string FetchXML = "fetchxml";
            public const string LastModified = "modifiedon";
            public const string LayoutXML = "layoutxml";
            public const string ModifiedBy = "modifiedby";
            public const string ModifiedBy_Delegate = "modifiedonbehalfby";
            public const string Name = "name";
            public const string Owner = "ownerid";
            public const string OwningBusinessUnit = "owningbusinessunit";
            public const string OwningTeam = "owningteam";
            public const string OwningUser = "owninguser";
            public const string ParentQuery = "parentqueryid";
            public const string QueryType = "querytype";
            public const string ReturnedType = "returnedtypecode";
            public const string Status = "statecode";
            public const string StatusReason = "statuscode";
            public const string UserGroupBy = "conditionalformatting";
            public const string UserQueryId = "userqueryid";
            public const string VersionNumber = "versionnumber";
        }

        #endregion
    }
}
