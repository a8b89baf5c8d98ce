using System.ComponentModel;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace WelveLio.Common.ProxyClasses
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XrmToolkit", "4.0")]
	[EntityLogicalNameAttribute("workflow")]
	public partial class Process : BaseProxyClass
	{
		#region Entity Constants

		public const string			EntityLogicalName	= "workflow";

		#endregion

		#region Constructors

		static Process()
		{
			//Register this proxy type.
			BaseProxyClass.RegisterProxyType(typeof(Process), EntityLogicalName);
		}

		public Process() :
				base(new Entity(EntityLogicalName))
		{
		}

		public Process(Entity original) :
				base(original)
		{
		}

		#endregion

		#region Attributes

		[AttributeLogicalName("category")]
		public eCategory? Category
		{
			get { OptionSetValue value = GetPropertyValue<OptionSetValue>("category"); return value == null ? (eCategory?)null : (eCategory)value.Value; }
			set { SetPropertyValue("category", value.HasValue ? new OptionSetValue((int)value) : null, "Category"); }
		}

		[AttributeLogicalName("xaml")]
		public string Xaml
		{
			get { return GetPropertyValue<string>("xaml"); }
			set { SetPropertyValue("xaml", value, 1073741823, "Xaml"); }
		}

		#endregion

		#region Label/value pairs

		public enum eCategory
		{
			[Description("Workflow")]
			Workflow = 0,
			[Description("Dialog")]
			Dialog = 1,
			[Description("Business Rule")]
			Business_Rule = 2,
			[Description("Action")]
			Action = 3,
			[Description("Business Process Flow")]
			Business_Process_Flow = 4,
			[Description("Modern Flow")]
			Modern_Flow = 5
		}

		#endregion
	}
}
