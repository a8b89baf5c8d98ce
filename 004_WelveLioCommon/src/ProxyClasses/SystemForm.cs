using System;
using System.ComponentModel;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace WelveLio.Common.ProxyClasses
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XrmToolkit", "4.0")]
	[EntityLogicalNameAttribute("systemform")]
	public partial class SystemForm : BaseProxyClass
	{
		#region Entity Constants

		public const string			EntityLogicalName	= "systemform";
		public const string			PrimaryIdAttribute	= "formid";
		public const string			PrimaryNameAttribute= "name";

		#endregion

		#region Constructors

		static SystemForm()
		{
			//Register this proxy type.
			BaseProxyClass.RegisterProxyType(typeof(SystemForm), EntityLogicalName);
		}

		public SystemForm() :
				base(new Entity(EntityLogicalName))
		{
		}

		public SystemForm(Entity original) :
				base(original)
		{
		}

		#endregion

		#region Attributes

		[AttributeLogicalName("formxml")]
		public string FormXml
		{
			get { return GetPropertyValue<string>("formxml"); }
			set { SetPropertyValue("formxml", value, 1073741823, "FormXml"); }
		}

		[AttributeLogicalName("name")]
		public string Name
		{
			get { return GetPropertyValue<string>("name"); }
			set { SetPropertyValue("name", value, 100, "Name"); }
		}

		[AttributeLogicalName("type")]
		public eFormType? FormType
		{
			get { OptionSetValue value = GetPropertyValue<OptionSetValue>("type"); return value == null ? (eFormType?)null : (eFormType)value.Value; }
			set { SetPropertyValue("type", value.HasValue ? new OptionSetValue((int)value) : null, "FormType"); }
		}

		[AttributeLogicalName("formid")]
		public Guid FormId
		{
			get { return Id; }
			set { Id = value; }
		}

		#endregion

		#region Label/value pairs

		public enum eFormType
		{
			[Description("Dashboard")]
			Dashboard = 0,
			[Description("AppointmentBook")]
			AppointmentBook = 1,
			[Description("Main")]
			Main = 2,
			[Description("MiniCampaignBO")]
			MiniCampaignBO = 3,
			[Description("Preview")]
			Preview = 4,
			[Description("Mobile - Express")]
			Mobile_Express = 5,
			[Description("Quick View Form")]
			Quick_View_Form = 6,
			[Description("Quick Create")]
			Quick_Create = 7,
			[Description("Dialog")]
			Dialog = 8,
			[Description("Task Flow Form")]
			Task_Flow_Form = 9,
			[Description("InteractionCentricDashboard")]
			InteractionCentricDashboard = 10,
			[Description("Card")]
			Card = 11,
			[Description("Main - Interactive experience")]
			Main_Interactive_experience = 12,
			[Description("Other")]
			Other = 100,
			[Description("MainBackup")]
			MainBackup = 101,
			[Description("AppointmentBookBackup")]
			AppointmentBookBackup = 102
		}

		#endregion
	}
}
