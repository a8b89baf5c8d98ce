using System;
using System.ComponentModel;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace WelveLio.Common.ProxyClasses
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XrmToolkit", "4.0")]
	[EntityLogicalNameAttribute("report")]
	public partial class Report : BaseProxyClass
	{
		#region Entity Constants

		public const string			EntityLogicalName	= "report";
		public const string			PrimaryIdAttribute	= "reportid";
		public const string			PrimaryNameAttribute= "name";

		#endregion

		#region Constructors

		static Report()
		{
			//Register this proxy type.
			BaseProxyClass.RegisterProxyType(typeof(Report), EntityLogicalName);
		}

		public Report() :
				base(new Entity(EntityLogicalName))
		{
		}

		public Report(Entity original) :
				base(original)
		{
		}

		#endregion

		#region Attributes

		[AttributeLogicalName("bodytext")]
		public string BodyText2
		{
			get { return GetPropertyValue<string>("bodytext"); }
			set { SetPropertyValue("bodytext", value, 1073741823, "BodyText2"); }
		}

		[AttributeLogicalName("queryinfo")]
		public string QueryInfoStructure
		{
			get { return GetPropertyValue<string>("queryinfo"); }
			set { SetPropertyValue("queryinfo", value, 1073741823, "QueryInfoStructure"); }
		}

		[AttributeLogicalName("name")]
		public string Name
		{
			get { return GetPropertyValue<string>("name"); }
			set { SetPropertyValue("name", value, 100, "Name"); }
		}

		[AttributeLogicalName("description")]
		public string Description
		{
			get { return GetPropertyValue<string>("description"); }
			set { SetPropertyValue("description", value, 2000, "Description"); }
		}

		[AttributeLogicalName("filename")]
		public string FileName
		{
			get { return GetPropertyValue<string>("filename"); }
			set { SetPropertyValue("filename", value, 255, "FileName"); }
		}

		[AttributeLogicalName("reportid")]
		public Guid ReportId
		{
			get { return Id; }
			set { Id = value; }
		}

		#endregion
	}
}
