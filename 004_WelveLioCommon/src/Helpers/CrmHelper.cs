/*
 * Static helpers over a Dynamics CRM IOrganizationService that identify the calling user and read
 * their settings, read organization details and version, add components to solutions, publish
 * customizations, and download component records by logical name. Most operations have a
 * synchronous method that sends one SDK request and an async wrapper that runs it on the thread
 * pool through Task.Run. Publishing builds an importexportxml ParameterXml string and sends a
 * PublishXmlRequest, and PublishEntity chooses the sitemap, web resource or entity form of that
 * request from a toolkit file type. The class keeps no state; its DefaultSolutionUniqueName
 * constant is what the solution methods compare against before adding anything.
 */
using BitFactory.Logging;
using DevExpress.XtraTreeList;
using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PRINETOR.Crm.Common.Helpers;
using PRINETOR.Crm.Linq;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.ProxyClasses;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace WelveLio.Common.Helpers
{
	public class CrmHelper
	{
		/// <summary>
		/// Solution unique name that AddFileToSolutionAsync and
		/// IsValidSolutionAndComponentTypeForUploadToCRM treat as off limits: a request naming it
		/// sends nothing or returns false.
		/// </summary>
		public const string DefaultSolutionUniqueName = "Default";

		/// <summary>
		/// Takes two round trips: WhoAmI gives the caller's user id, then a query with all columns
		/// fetches that user's record, or null if no matching row is returned.
		/// </summary>
		public static User GetUser(IOrganizationService service)
		{
			var userRequest = new Microsoft.Crm.Sdk.Messages.WhoAmIRequest();
			var response = service.Execute(userRequest) as Microsoft.Crm.Sdk.Messages.WhoAmIResponse;

			return service.Queryable<User>(new ColumnSet(true))
				.FirstOrDefault(u => u.UserId == response.UserId);
		}

		/// <summary>
		/// A null or Guid.Empty userId falls back to the caller found by GetUser, so passing
		/// Guid.Empty reads the current user's settings; otherwise the given id is used as is.
		/// </summary>
		public static UserSettings GetCurrentUserSettings(IOrganizationService service, Guid? userId)
		{
			if (userId == null || userId == Guid.Empty)
			{
				userId = GetUser(service).UserId;
			}
			return service.Queryable<UserSettings>(new ColumnSet(true))
				.FirstOrDefault(us => us.SystemUserId == userId.Value);
		}

		public async static Task<Organization> GetOrganizationDetailsAsync(IOrganizationService service)
		{
			// Only moves the blocking service call onto a thread pool thread; the request itself
			// is the same as in GetOrganizationDetails.
			return await Task<Organization>.Run(() => { return GetOrganizationDetails(service); });
		}

		public static Organization GetOrganizationDetails(IOrganizationService service)
		{
			// The first row returned for the organization entity is taken and converted with
			// ToProxy into the typed Organization.
			var entity = service.GetAllEntities("organization", true).Entities.FirstOrDefault();
			var organization = entity.ToProxy<Organization>();
			return organization;
		}

		/// <summary>
		/// Tries RetrieveCurrentOrganization first and parses its OrganizationVersion string, which
		/// Version expects as dotted numeric parts such as major.minor.build.revision.
		/// </summary>
		public static Version GetOrganizationVersion(IOrganizationService service)
		{
			try
			{
				var response = service.Execute(new Microsoft.Crm.Sdk.Messages.RetrieveCurrentOrganizationRequest()) as Microsoft.Crm.Sdk.Messages.RetrieveCurrentOrganizationResponse;
				return new Version(response.Detail.OrganizationVersion);
			}
			catch (Exception ex)
			{
				// The first failure is only logged as a warning; control moves on to the fallback
				// instead of reaching the caller.
				ex.LogException(severity: LogSeverity.Warning, comment: "Unable to determine the organization version using the RetrieveCurrentOrganizationRequest. Attempting to retrieve the Organization Details.");
				try
				{
					// Fallback parses the organization record's InitialVersion string through
					// GetOrganizationDetails.
					return new Version(GetOrganizationDetails(service).InitialVersion);
				}
				catch (Exception ex2)
				{
					ex2.LogException(severity: LogSeverity.Warning, comment: "Unable to determine the organization version using the GetOrganizationDetails.");
					// If the fallback also fails, its exception is logged and passed to the
					// caller, so the caller sees the second error, not the first.
					throw ex2;
				}
			}
		}

		public async static Task<Version> GetOrganizationVersionAsync(IOrganizationService service)
		{
			return await Task.Run(() => { return GetOrganizationVersion(service); });
		}

		/// <summary>
		/// Sends AddSolutionComponentRequest only when a component type is given, the target is not
		/// the default solution and the component id is non-empty; otherwise the task completes
		/// without any service call.
		/// </summary>
		public async static Task AddFileToSolutionAsync(IOrganizationService service, Guid componentId, SolutionComponent.eComponentType? componentType, string solutionUniqueName)
		{
			if (componentType != null && solutionUniqueName != DefaultSolutionUniqueName && componentId != Guid.Empty)
			{
				await service.ExecuteAsync(new AddSolutionComponentRequest
				{
					ComponentType = (int)componentType.Value,
					ComponentId = componentId,
					SolutionUniqueName = solutionUniqueName
				});
			}
		}

		/// <summary>
		/// Joins components to solutions on the solution id and filters on Regarding equal to
		/// componentId, returning the first match or null when the component is not in that
		/// solution.
		/// </summary>
		public async static Task<SolutionComponent> FindSolutionComponent(IOrganizationService service, Guid componentId, Guid solutionId)
		{
			var query = from sc in service.Queryable<SolutionComponent>()
							join s in service.Queryable<Solution>() on sc.Solution.Id equals s.SolutionIdentifierId
							where sc.Regarding == componentId && s.SolutionIdentifierId == solutionId
							select sc;
			return await query.FirstOrDefaultAsync();
		}

		/// <summary>
		/// True only when the type is non-null, the solution has a usable unique name and id, is
		/// not the default solution, the component id is non-empty, and FindSolutionComponent finds
		/// no existing entry; for example a component already in the solution gives false.
		/// </summary>
		public async static Task<bool> IsValidSolutionAndComponentTypeForUploadToCRM(IOrganizationService service, SolutionComponent.eComponentType? solutionComponentType, Guid componentId, CrmSolution solution)
		{

			if (solutionComponentType != null && solution != null && !string.IsNullOrWhiteSpace(solution.UniqueName) && solution.Id != Guid.Empty && componentId != Guid.Empty && !string.IsNullOrEmpty(solution?.UniqueName) && solution.UniqueName != DefaultSolutionUniqueName)
			{
				return await FindSolutionComponent(service, componentId, solution.Id) == null;
			}
			return false;
		}

		/// <summary>
		/// Returns true for the same set of types that have a branch in PublishEntity; every other
		/// type returns false here and null there.
		/// </summary>
		public static bool IsValidComponentToPublish(eXrmToolkitFileType type)
		{
			switch (type)
			{
				case eXrmToolkitFileType.Sitemap:
				case eXrmToolkitFileType.HTML:
				case eXrmToolkitFileType.CSS:
				case eXrmToolkitFileType.Javascript:
				case eXrmToolkitFileType.XML:
				case eXrmToolkitFileType.PNG:
				case eXrmToolkitFileType.JPG:
				case eXrmToolkitFileType.GIF:
				case eXrmToolkitFileType.Silverlight:
				case eXrmToolkitFileType.XSL:
				case eXrmToolkitFileType.ICO:
				case eXrmToolkitFileType.TypeScript:
				case eXrmToolkitFileType.Less:
				case eXrmToolkitFileType.Sass:
				case eXrmToolkitFileType.Jsx:
				case eXrmToolkitFileType.Tsx:
				case eXrmToolkitFileType.SavedQuery:
				case eXrmToolkitFileType.SVG:
				case eXrmToolkitFileType.Resx:
					return true;
				default:
					return false;
			}
		}

		public async static Task<PublishXmlResponse> PublishEntityAsync(IOrganizationService service, eXrmToolkitFileType type, Guid crmId)
		{
			return await Task<PublishXmlResponse>.Run(() => { return PublishEntity(service, type, crmId); });
		}

		public static PublishXmlResponse PublishEntity(IOrganizationService service, eXrmToolkitFileType type, Guid crmId)
		{
			// Sitemaps publish by sitemap id, the web resource types publish by web resource id,
			// and a saved query publishes the entity named by the view's returned type code; any
			// other type returns null without calling the service.
			switch (type)
			{
				case eXrmToolkitFileType.Sitemap:
					return CrmHelper.PublishSitemap(service, crmId);
				case eXrmToolkitFileType.HTML:
				case eXrmToolkitFileType.CSS:
				case eXrmToolkitFileType.Javascript:
				case eXrmToolkitFileType.XML:
				case eXrmToolkitFileType.PNG:
				case eXrmToolkitFileType.JPG:
				case eXrmToolkitFileType.GIF:
				case eXrmToolkitFileType.Silverlight:
				case eXrmToolkitFileType.XSL:
				case eXrmToolkitFileType.ICO:
				case eXrmToolkitFileType.TypeScript:
				case eXrmToolkitFileType.Less:
				case eXrmToolkitFileType.Sass:
				case eXrmToolkitFileType.Jsx:
				case eXrmToolkitFileType.Tsx:
				case eXrmToolkitFileType.SVG:
				case eXrmToolkitFileType.Resx:
					return CrmHelper.PublishWebResource(service, crmId);
				case eXrmToolkitFileType.SavedQuery:
					// Only querytype and returnedtypecode are fetched, since ReturnedType alone
					// decides which entity gets published.
					var view = service.Queryable<View>(new ColumnSet("querytype", "returnedtypecode")).Where(f => f.ViewId == crmId).FirstOrDefault();
					return PublishEntity(service, view.ReturnedType);
				default:
					return null;
			}
		}

		public async static Task<PublishXmlResponse> PublishEntityAsync(IOrganizationService service, string entityName)
		{
			return await Task<PublishXmlResponse>.Run(() => { return PublishEntity(service, entityName); });
		}

		public static PublishXmlResponse PublishEntity(IOrganizationService service, string entityName)
		{
			// Wraps the single logical name in an array so the same XML builder serves one or many
			// entities.
			return PublishEntities(service, new string[] { entityName });
		}

		public static PublishXmlResponse PublishEntities(IOrganizationService service, List<string> entities)
		{
			// Copies the list to an array and uses the params overload.
			return PublishEntities(service, entities.ToArray());
		}

		/// <summary>
		/// Appends one entity element per logical name, inserted as given without escaping; for
		/// account and contact the result is
		/// &lt;importexportxml&gt;&lt;entities&gt;&lt;entity&gt;account&lt;/entity&gt;&lt;entity&gt;contact&lt;/entity&gt;&lt;/entities&gt;&lt;/importexportxml&gt;,
		/// and an empty array yields an empty entities element.
		/// </summary>
		public static PublishXmlResponse PublishEntities(IOrganizationService service, params string[] entities)
		{
			string parameterxml = "<importexportxml><entities>";

			foreach (string e in entities)
			{
				parameterxml += "<entity>" + e + "</entity>";
			}
			parameterxml += "</entities></importexportxml>";

			var publishRequest = new Microsoft.Crm.Sdk.Messages.PublishXmlRequest();
			publishRequest.ParameterXml = parameterxml;
			return service.Execute(publishRequest) as Microsoft.Crm.Sdk.Messages.PublishXmlResponse;
		}

		public async static Task<PublishXmlResponse> PublishSitemapAsync(IOrganizationService service, Guid siteMapId)
		{
			return await Task<PublishXmlResponse>.Run(() => { return PublishSitemap(service, siteMapId); });
		}

		public static PublishXmlResponse PublishSitemap(IOrganizationService service, Guid siteMapId)
		{
			// Guid.ToString with no format gives the 36 character hyphenated form without braces,
			// which is what goes inside the sitemap element.
			string parameterxml = "<importexportxml><sitemaps><sitemap>" + siteMapId.ToString() + "</sitemap></sitemaps></importexportxml>";
			var publishRequest = new Microsoft.Crm.Sdk.Messages.PublishXmlRequest();
			publishRequest.ParameterXml = parameterxml;
			return service.Execute(publishRequest) as Microsoft.Crm.Sdk.Messages.PublishXmlResponse;
		}

		/// <summary>
		/// Same single id pattern as PublishSitemap, wrapped in ribbons and ribbon elements; there
		/// is no async wrapper for it.
		/// </summary>
		public static PublishXmlResponse PublishRibbon(IOrganizationService service, Guid ribbonID)
		{
			string parameterxml = "<importexportxml><ribbons><ribbon>" + ribbonID.ToString() + "</ribbon></ribbons></importexportxml>";
			var publishRequest = new Microsoft.Crm.Sdk.Messages.PublishXmlRequest();
			publishRequest.ParameterXml = parameterxml;
			return service.Execute(publishRequest) as Microsoft.Crm.Sdk.Messages.PublishXmlResponse;
		}

		/// <summary>
		/// Same pattern for a dashboard id, wrapped in dashboards and dashboard elements.
		/// </summary>
		public static PublishXmlResponse PublishDashboard(IOrganizationService service, Guid dashboardID)
		{
			string parameterxml = "<importexportxml><dashboards><dashboard>" + dashboardID.ToString() + "</dashboard></dashboards></importexportxml>";
			var publishRequest = new Microsoft.Crm.Sdk.Messages.PublishXmlRequest();
			publishRequest.ParameterXml = parameterxml;
			return service.Execute(publishRequest) as Microsoft.Crm.Sdk.Messages.PublishXmlResponse;
		}

		/// <summary>
		/// Same pattern for an option set id, wrapped in optionsets and optionset elements.
		/// </summary>
		public static PublishXmlResponse PublishOptionSet(IOrganizationService service, Guid optionSetID)
		{
			string parameterxml = "<importexportxml><optionsets><optionset>" + optionSetID.ToString() + "</optionset></optionsets></importexportxml>";
			var publishRequest = new Microsoft.Crm.Sdk.Messages.PublishXmlRequest();
			publishRequest.ParameterXml = parameterxml;
			return service.Execute(publishRequest) as Microsoft.Crm.Sdk.Messages.PublishXmlResponse;
		}

		public async static Task<PublishXmlResponse> PublishWebResourceAsync(IOrganizationService service, Guid resourceId)
		{
			return await Task<PublishXmlResponse>.Run(() => { return PublishWebResource(service, resourceId); });
		}

		/// <summary>
		/// PublishEntity uses this for every web resource file type, from HTML and scripts to
		/// images and Resx.
		/// </summary>
		public static PublishXmlResponse PublishWebResource(IOrganizationService service, Guid resourceId)
		{
			string parameterxml = "<importexportxml><webresources><webresource>" + resourceId.ToString() + "</webresource></webresources></importexportxml>";
			var publishRequest = new PublishXmlRequest();
			publishRequest.ParameterXml = parameterxml;
			return service.Execute(publishRequest) as PublishXmlResponse;
		}

		/// <summary>
		/// Matches the reference's logical name against eleven component types and queries that
		/// type by its primary key; the result is the first match, or null when no row matches or
		/// the name is none of these.
		/// </summary>
		public async static Task<BaseProxyClass> DownloadEntityFromCRMAsync(IOrganizationService service, EntityReference entity)
		{
			BaseProxyClass file = null;
			if (entity.LogicalName == WebResource.EntityLogicalName)
			{
				// Projects only name, description, display name, content and type into a new
				// WebResource, so the returned object is built from those fields rather than the
				// whole record.
				file = await service.Queryable<WebResource>(new ColumnSet("createdon", "modifiedon")).Where(w => w.WebResourceIdentifierId == entity.Id).Select(w => new WebResource() { Name = w.Name, Description = w.Description, DisplayName = w.DisplayName, Content = w.Content, Type = w.Type }).FirstOrDefaultAsync();
			}
			else if (entity.LogicalName == SiteMap.EntityLogicalName)
			{
				// The remaining types are queried without a projection and returned as the proxy
				// records the query yields.
				file = await service.Queryable<SiteMap>().Where(s => s.SiteMapId == entity.Id).FirstOrDefaultAsync();
			}
			else if (entity.LogicalName == Report.EntityLogicalName)
			{
				// Reports are projected the same way, keeping only body text, description, file
				// name and name.
				file = await service.Queryable<Report>(new ColumnSet("createdon", "modifiedon")).Where(r => r.ReportId == entity.Id).Select(r => new Report() { BodyText2 = r.BodyText2, Description = r.Description, FileName = r.FileName, Name = r.Name }).FirstOrDefaultAsync();
			}
			else if (entity.LogicalName == SystemForm.EntityLogicalName)
			{
				file = await service.Queryable<SystemForm>().Where(f => f.FormId == entity.Id).FirstOrDefaultAsync();
			}
			else if (entity.LogicalName == UserChart.EntityLogicalName)
			{
				file = await service.Queryable<UserChart>().Where(c => c.UserChartId == entity.Id).FirstOrDefaultAsync();
			}
			else if (entity.LogicalName == SystemChart.EntityLogicalName)
			{
				file = await service.Queryable<SystemChart>().Where(c => c.SystemChartId == entity.Id).FirstOrDefaultAsync();
			}
			else if (entity.LogicalName == Plug_inAssembly.EntityLogicalName)
			{
				file = await service.Queryable<Plug_inAssembly>().Where(p => p.PluginAssemblyId == entity.Id).FirstOrDefaultAsync();
			}
			else if (entity.LogicalName == EmailTemplate.EntityLogicalName)
			{
				file = await service.Queryable<EmailTemplate>().Where(t => t.EmailTemplateId == entity.Id).FirstOrDefaultAsync();
			}
			else if (entity.LogicalName == Process.EntityLogicalName)
			{
				file = await service.Queryable<Process>().Where(p => p.ProcessId == entity.Id).FirstOrDefaultAsync();
			}
			else if (entity.LogicalName == View.EntityLogicalName)
			{
				file = await service.Queryable<View>().Where(v => v.ViewId == entity.Id).FirstOrDefaultAsync();
			}
			else if (entity.LogicalName == SavedView.EntityLogicalName)
			{
				file = await service.Queryable<SavedView>().Where(v => v.UserQueryId == entity.Id).FirstOrDefaultAsync();
			}
			return file;
		}

		/// <summary>
		/// Publishes all customizations in one request, run on a thread pool thread so the caller
		/// is not blocked while it executes.
		/// </summary>
		public async static Task<PublishAllXmlResponse> PublishAllAsync(IOrganizationService service)
		{
			return await Task<PublishAllXmlResponse>.Run(() =>
			{
				var request = new PublishAllXmlRequest();
				return service.Execute(request) as PublishAllXmlResponse;
			});
		}
	}
}
