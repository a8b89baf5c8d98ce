/*
 * Holds the organization proxy's entity constants and constructors; instances wrap either a new
 * empty "organization" entity or an existing one passed in, and the type registers itself with
 * BaseProxyClass under that logical name.
 */
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace WelveLio.Common.ProxyClasses
{
	[EntityLogicalNameAttribute("organization")]
	public partial class Organization : BaseProxyClass
	{
		#region Entity Constants

		public const string			EntityLogicalName	= "organization";
		public const int			ObjectTypeCode		= 1019;
		public const string			PrimaryIdAttribute	= "organizationid";
		public const string			PrimaryNameAttribute= "name";

		#endregion

		#region Constructors

		/// <summary>
		/// Runs once, before the first instance is created or a static member is used, so
		/// registration precedes any use of the type.
		/// </summary>
		static Organization()
		{
			//Register this proxy type.
			BaseProxyClass.RegisterProxyType(typeof(Organization), EntityLogicalName);
		}

		public Organization() :
				base(new Entity(EntityLogicalName))
		{
		}

		public Organization(Entity original) :
				base(original)
		{
		}

		#endregion
	}
}
