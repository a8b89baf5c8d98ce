using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Metadata;
using PRINETOR.Crm.Linq;
using WelveLio.Common.ProxyClasses;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace WelveLio.Common.Helpers
{
    public class PluginHelper
    {
        #region Public Static Properties

        public static List<SdkMessageProcessingStep.eStage> ValidPipelineStages = new List<SdkMessageProcessingStep.eStage> { SdkMessageProcessingStep.eStage.Pre_operation, SdkMessageProcessingStep.eStage.Pre_validation, SdkMessageProcessingStep.eStage.Post_operation, SdkMessageProcessingStep.eStage.Post_operation_Deprecated };
        #endregion

        #region Public Static Methods

        /// <summary>
        /// Gets the property name (typically Target) for an messages allowed on an sdkmessageprocessingstep per entity.
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static string GetMessagePropertyName(SdkMessage message, EntityMetadata entityInfo = null)
        {
            switch (message.Name)
            {
                case "Assign":
                case "Delete":
                case "ExecuteWorkflow":
                case "Route":
                case "Update":
                    return "Target";
                case "Create":
                    return "id";
                case "DeliverPromote":
                case "DeliverIncoming":
                    return "emailid";
                case "Merge":
                    return "Target";
                case "Send":
                    {
                        if (entityInfo?.LogicalName == "email")
                            return "emailid";
                        if (entityInfo?.LogicalName == "fax")
                            return "FaxId";
                        if (entityInfo?.LogicalName == "template")
                            return "TemplateId";
                        break;
                    }
                case "SetState":
                case "SetStateDynamicEntity":
                    return "EntityMoniker";
            }
            return null;
        }

        /// <summary>
        /// Loads plugin types based on a list of passed in plugin ids.
        /// </summary>
        /// <param name="service"></param>
        /// <param name="pluginIds"></param>
        /// <returns></returns>
        public static async Task<List<Plug_inType>> GetPluginTypesAsync(IOrganizationService service, List<Guid> pluginIds)
        {
            return await Task.Run(() => GetPluginTypes(service, pluginIds));
        }

        /// <summary>
        /// Loads plugin types based on a list of passed in plugin ids.
        /// </summary>
        /// <param name="service"></param>
        /// <param name="pluginIds"></param>
        /// <returns></returns>
        public static List<Plug_inType> GetPluginTypes(IOrganizationService service, List<Guid> pluginIds)
        {
            #region QUERY: Load plugin steps from CRM.
            // Retrieve plugin types
            var pluginTypes = new List<Plug_inType>();
            if (pluginIds.Any())
            {
                pluginTypes = service.Queryable<Plug_inType>()
                    .Where(pt => pluginIds.Contains(pt.PluginAssembly.Id))
                        .ToList();

                // Mark the plugin types as already registered
                foreach (var pluginType in pluginTypes)
                {
                    pluginType.IsRegistered = true;
                    pluginType.IsAvailableInRegisteredAssembly = true;
                }
            }
            #endregion

            return pluginTypes;
        }

        /// <summary>
        /// Loads sdk message processing steps based on a list of passed in plugin types ids.
        /// </summary>
        /// <param name="service"></param>
        /// <param name="pluginTypeIds"></param>
        /// <returns></returns>
        public static async Task<List<SdkMessageProcessingStep>> GetSdkMessageProcessingStepsAsync(IOrganizationService service, List<Guid> pluginTypeIds)
        {
            return await Task.Run(() => GetSdkMessageProcessingSteps(service, pluginTypeIds));
        }

        /// <summary>
        /// Loads sdk message processing steps based on a list of passed in plugin types ids.
        /// </summary>
        /// <param name="service"></param>
        /// <param name="pluginTypeIds"></param>
        /// <returns></returns>
        public static List<SdkMessageProcessingStep> GetSdkMessageProcessingSteps(IOrganizationService service, List<Guid> pluginTypeIds)
        {
            #region QUERY: Load sdkmessageprocessingsteps and sdkmessageprocessingimages.
            var sdkMessageProcessingSteps = new List<SdkMessageProcessingStep>();
            if (pluginTypeIds.Any())
            {
                sdkMessageProcessingSteps = service.Queryable<SdkMessageProcessingStep>()
                    .Where(ps => pluginTypeIds.Contains(ps.Plug_InType.Id) && ValidPipelineStages.Contains((SdkMessageProcessingStep.eStage)ps.ExecutionStage.Value))
                        .ToList();                        
            }

            // Mark the plugin step as already registered
            foreach (var step in sdkMessageProcessingSteps)
            {
                step.IsRegistered = true;
            }
            #endregion

            return sdkMessageProcessingSteps;
        }

        /// <summary>
        /// Loads sdk message processing step images
        /// </summary>
        /// <param name="service"></param>
        /// <returns></returns>
        public static async Task<List<SdkMessageProcessingStepImage>> GetSdkMessageProcessingStepImagesAsync(IOrganizationService service)
        {
            return await Task.Run(() => GetSdkMessageProcessingStepImages(service));
        }

        /// <summary>
        /// Loads sdk message processing step images
        /// </summary>
        /// <param name="service"></param>
        /// <returns></returns>
        public static List<SdkMessageProcessingStepImage> GetSdkMessageProcessingStepImages(IOrganizationService service)
        {
            #region QUERY: Load sdkmessageprocessingsteps and sdkmessageprocessingimages.
            var sdkMessageProcessingStepImages = service.Queryable<SdkMessageProcessingStepImage>()
                .Select(i => i)
                    .ToList();

            // Mark the images as already registered
            foreach (var image in sdkMessageProcessingStepImages)
            {
                image.IsRegistered = true;
            }
            #endregion

            return sdkMessageProcessingStepImages;
        }

        /// <summary>
        /// Gets the secure configurations for processing steps.
        /// </summary>
        /// <param name="service"></param>
        /// <returns></returns>
        public static async Task<List<SdkMessageProcessingStepSecureConfiguration>> GetSdkMessageProcessingStepSecureConfigurationsAsync(IOrganizationService service)
        {
            return await Task.Run(() => GetSdkMessageProcessingStepSecureConfigurations(service));
        }

        /// <summary>
        /// Gets the secure configurations for processing steps.
        /// </summary>
        /// <param name="service"></param>
        /// <returns></returns>
        public static List<SdkMessageProcessingStepSecureConfiguration> GetSdkMessageProcessingStepSecureConfigurations(IOrganizationService service)
        {
            #region QUERY: Load sdkmessageprocessingsteps and sdkmessageprocessingstepsecureconfigurations.
            var sdkMessageProcessingStepConfigurations = service.Queryable<SdkMessageProcessingStepSecureConfiguration>()
                .Select(s => s)
                    .ToList();

            // Mark the secure configurations as already registered
            foreach (var stepConfig in sdkMessageProcessingStepConfigurations)
            {
                stepConfig.IsRegistered = true;
            }
            #endregion            

            return sdkMessageProcessingStepConfigurations;
        }

        /// <summary>
        /// Populates the pugin hierarchy with already registered plugins.
        /// </summary>
        /// <param name="plugin"></param>
        public static void PopulateRegisteredPluginHierarchy(List<SdkMessageFilter> sdkMessageFilters, List<Plug_inType> pluginTypes, List<SdkMessageProcessingStep> pluginSteps, List<SdkMessageProcessingStepImage> pluginImages, List<SdkMessageProcessingStepSecureConfiguration> secureConfigurations, Plug_inAssembly plugin)
        {
            #region Assign to plugin types to plugin.
            var pluginTypesForPlugin = pluginTypes.Where(pt => pt.PluginAssembly.Id == plugin.Id).ToList();
            for (int i = 0; i < pluginTypesForPlugin.Count; i++)
            {
                var pluginType = pluginTypesForPlugin[i];
                pluginType = plugin.AddPluginType(pluginType);
                #endregion

                #region Assign to plugin steps to plugin types.
                var pluginStepsForType = pluginSteps.Where(s => s.Plug_InType?.Id == pluginType.Id).ToList();
                for (int j = 0; j < pluginStepsForType.Count; j++)
                {
                    var pluginStep = pluginStepsForType[j];
                    pluginStep = pluginType.AddStep(pluginStep);
                    if (pluginStep.SdkMessageFilter != null)
                    {
                        pluginStep.SdkMessageFilterObject = sdkMessageFilters.FirstOrDefault(f => f.Id == pluginStep.SdkMessageFilter.Id);
                    }

                    if (pluginStep.SDKMessageProcessingStepSecureConfiguration != null)
                    {
                        var secConfig = secureConfigurations.Where(s => s.Id == pluginStep.SDKMessageProcessingStepSecureConfiguration.Id).FirstOrDefault();
                        pluginStep.SecureConfigurationObject = secConfig;
                    }
                    #endregion

                    #region Assign to plugin step images to steps.
                    var pluginStepImagesForStep = pluginImages.Where(image => image.SDKMessageProcessingStep.Id == pluginStep.Id).ToList();
                    foreach (var imageForStep in pluginStepImagesForStep.ToList())
                    {
                        pluginStep.AddImage(imageForStep);
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Ensures the sdk message filters are properly updated for processing steps that are not yet registered.
        /// </summary>
        /// <param name="plugin"></param>
        /// <param name="sdkMessages"></param>
        /// <param name="sdkMessageFilters"></param>
        public static void UpdateSdkMessagesAndFiltersForConfigurations(Plug_inAssembly plugin, List<SdkMessage> sdkMessages, List<SdkMessageFilter> sdkMessageFilters)
        {
            #region Help update v2+ plugins to assign filter.
            foreach (var pluginType in plugin.PluginTypes)
            {
                foreach (var pluginStep in pluginType.Steps)
                {
                    if (!pluginStep.IsRegistered)
                    {
                        if (pluginStep.SdkMessageFilter != null)
                        {
                            pluginStep.SdkMessageFilterObject = sdkMessageFilters.FirstOrDefault(f => f.Id == pluginStep.SdkMessageFilter.Id);
                        }
                    }
                }
            }
            #endregion
        }

        #endregion
    }
}
