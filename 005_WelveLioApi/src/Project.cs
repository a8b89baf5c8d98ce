/*
 * Static entry points that merge a project's assemblies or publish the result to a CRM
 * organization. Each call constructs a Project, which opens the configuration file and checks the
 * licence, then looks up the organization by URL, the project by name and its PluginSettings, and
 * disposes everything through the using block. Failures after construction are reported through
 * progress and returned as a result with Success false. Publishing reads the output path the merge
 * step would produce, so a merge, when configured, has to run first.
 */
using System;
using System.IO;
using System.Linq;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Controllers;
using WelveLio.Common.Helpers;
using WelveLio.Common.ProxyClasses;

namespace WelveLio.Api
{
    public class Project : ApiBase
    {
        private Project(string vsSolutionFileName, IProgress<string> progress = null) : base(vsSolutionFileName, progress)
        {
        }

        public static PublishToCrmResult PublishToCrm(string crmOrgUrl, string username, string password, string mfaAppId, string mfaReturnUrl, System.Net.SecurityProtocolType connectionProtocol, string vsSolutionFileName, string projectName, string buildConfigurationName, Common.ePlatform platform, IProgress<string> progress = null)
        {
            // Constructor exceptions, such as a missing solution file or no licence, are thrown
            // before the try below and so escape this method instead of becoming a failed result.
            using (var api = new Project(vsSolutionFileName, progress))
            {
                try
                {
                    // Get the organization
                    var organization = GetOrganization(api, api._fileController, crmOrgUrl);

                    // Get the project
                    var project = GetProject(api, organization, projectName);

                    // Get settings for the project
                    var pluginSettings = GetProjectSettings<PluginSettings>(api, project);

                    // The assembly we are going to publish at the end
                    var outputPath = GetOutputPath(api._fileController.GetVsProject(project), project, pluginSettings, buildConfigurationName, platform);
                    // With ILMerge enabled the path is only computed, not produced, so this check
                    // is what catches a publish attempted before the merge has been run.
                    if (!File.Exists(outputPath))
                    {
                        throw new Exception($"The output file '{outputPath}' does not exist.");
                    }

                    // Build the CRM connection
                    var connectionInfo = new ConnectionInfo
                    {
                        // Update the CRM connection information
                        OrganizationURL = crmOrgUrl,
                        UserName = username,
                        Password = password,
                        MFAAppId = mfaAppId,
                        MFAReturnURL = mfaReturnUrl, 
                        ConnectionProtocol = connectionProtocol
                    };

                    // Connect to CRM
                    api.ReportProgress("Connecting to CRM");
                    // The connection uses the supplied credentials and protocol; any failure here
                    // lands in the catch and becomes a failed result.
                    var organizationService = connectionInfo.CreateNewOrganizationService();

                    // Upload the content to CRM
                    api.ReportProgress($"Publishing '{Path.GetFileName(outputPath)}' to CRM");
                    // Only Id and Content are set, so the update replaces the content of the
                    // plugin assembly record already identified in the project settings; no new
                    // record is created.
                    var pluginAssembly = new Plug_inAssembly {Id = pluginSettings.PluginAssembly.Id, Content = FileHelper.GetPluginAssemblyFileContent(outputPath)};
                    organizationService.Update(pluginAssembly);

                    return new PublishToCrmResult {Success = true};
                }
                catch (Exception ex)
                {
                    api.ReportProgress(ex.Message);
                    return new PublishToCrmResult {Success = false, Message = ex.Message};
                }
            }
        }

        public static MergeResult Merge(string crmOrgUrl, string vsSolutionFileName, string projectName, string buildConfigurationName, Common.ePlatform platform, IProgress<string> progress = null)
        {
            using (var api = new Project(vsSolutionFileName, progress))
            {
                try
                {
                    // Get the organization
                    var organization = GetOrganization(api, api._fileController, crmOrgUrl);

                    // Get the project
                    var project = GetProject(api, organization, projectName);

                    // Merge Internal
                    return MergeInternal(api, api._fileController, organization, project, buildConfigurationName, platform);
                }
                catch (Exception ex)
                {
                    api.ReportProgress(ex.Message);
                    return new MergeResult {Success = false, Message = ex.Message};
                }
            }
        }

        /// <summary>
        /// Runs the merge when the project's PluginSettings ask for ILMerge, otherwise does nothing
        /// and reports the normal build output as the assembly to publish; a failed merge returns
        /// Success false with its error, and other failures are thrown to the caller's catch.
        /// </summary>
        private static MergeResult MergeInternal(Project projectApi, FileController fileController, CrmOrganization organization, Common.ApplicationObjects.Project project, string buildConfigurationName, Common.ePlatform platform)
        {
            // Get settings for the project
            var pluginSettings = GetProjectSettings<PluginSettings>(projectApi, project);

            // Get the vsProject interface
            var vsProject = fileController.GetVsProject(project);
            if (vsProject == null)
            {
                throw new Exception("Unable to find the vsProject");
            }

            // Merge the assemblies together (use existing Merge logic)
            if (pluginSettings.UseILMerge)
            {
                projectApi.ReportProgress("Merging the assemblies using ILMerge.");
                // The merge takes the user settings and organization as well as the project, so
                // all earlier lookups must succeed first; OutputFilePath from its result becomes
                // the location callers publish.
                var result = ILMergeHelper.MergeAssemblies(projectApi.UserSettings, organization, project, vsProject, buildConfigurationName, platform);
                return new MergeResult {Success = result.Successfull, Message = result.Successfull ? "The ILMerge process completed successfully." : result.Error, OutputAssemblyLocation = result.OutputFilePath};
            }
            else
            {
                projectApi.ReportProgress("The specified project does not use ILMerge. No actions taken.");
                return new MergeResult {Success = true, Message = "No actions taken.", OutputAssemblyLocation = vsProject.GetOutputFileName(buildConfigurationName, platform)};
            }
        }

        /// <summary>
        /// Kept in step with MergeInternal: the ILMerge branch takes OutputFilePath from the
        /// ILMerge command arguments without running a merge, and the plain branch uses the same
        /// project output name.
        /// </summary>
        private static string GetOutputPath(Common.Helpers.IVsProject vsProject, Common.ApplicationObjects.Project project, PluginSettings pluginSettings, string buildConfigurationName, Common.ePlatform platform)
        {
            // Return the output of the vsProject or ILMerge output
            return pluginSettings.UseILMerge 
                ? ILMergeHelper.GetILMergeCommandArgs(project, vsProject, buildConfigurationName, platform).OutputFilePath 
                : vsProject.GetOutputFileName(buildConfigurationName, platform);
        }

        /// <summary>
        /// Generic so callers state the settings type they need; a project with no settings of type
        /// T causes an exception naming the type, e.g. "No project settings found of type
        /// PluginSettings".
        /// </summary>
        private static T GetProjectSettings<T>(Project projectApi, Common.ApplicationObjects.Project project) where T : ProjectSettings
        {
            // Get settings for the project
            projectApi.ReportProgress("Retrieving the project settings");
            var projectSettings = project.GetProjectSettings<T>();
            if (projectSettings == null)
            {
                throw new Exception($"No project settings found of type {typeof(T).Name}");
            }

            return projectSettings;
        }

        private static CrmOrganization GetOrganization(Project projectApi, FileController fileController, string crmOrgUrl)
        {
            // Get the organization
            projectApi.ReportProgress($"Searching for the configuration settings for '{crmOrgUrl}'");
            // Matching lower-cases both sides and is null-safe through ?.; otherwise it is exact,
            // so URLs differing only by case match but a trailing slash does not, and the first
            // matching entry wins.
            var organization = fileController.XrmToolkitFile.Organizations.FirstOrDefault(o => o.OrganizationURL?.ToLowerInvariant() == crmOrgUrl?.ToLowerInvariant());
            if (organization == null)
            {
                throw new Exception($"No configuration information was found in the XrmToolkit file for the organization: {crmOrgUrl}");
            }

            return organization;
        }

        private static Common.ApplicationObjects.Project GetProject(Project projectApi, CrmOrganization organization, string projectName)
        {
            // Project argument must be specified
            if (string.IsNullOrWhiteSpace(projectName))
            {
                // Checked before the lookup so a blank name gives a clear message instead of a
                // not-found error.
                throw new Exception("Please specify a project name");
            }

            // Get the project
            projectApi.ReportProgress($"Searching for the project '{projectName}'");
            var project = organization.FindProject(projectName);
            if (project == null)
            {
                throw new Exception($"No configuration information was found in the XrmToolkit file for the project: {projectName}");
            }

            return project;
        }
    }
}
