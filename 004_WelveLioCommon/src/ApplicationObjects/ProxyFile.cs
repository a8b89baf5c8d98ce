/*
 * Proxy class file for one entity that keeps the settings used to generate it. New instances
 * default to version 5, auto refresh on, the SameAsProject option, the XrmToolkit method,
 * display-name naming with the pattern "{0}", and strongly typed related entities. CopyTo copies
 * the entity name, the metadata id and all six generation settings onto a target that must be a
 * ProxyFile.
 */
using System;
using WelveLio.Common.CodeGeneration;

namespace WelveLio.Common.ApplicationObjects
{
    public class ProxyFile : CodeFile, IProxyClassGenerationSettings, IEntityBased
    {
        public string EntityLogicalName { get; set; }

        #region Versioning
        /// <summary>
        /// Gets or sets the Version integer
        /// </summary>
        public int Version { get; set; } = 5;
        #endregion

        #region IProxyClassGenerationSettings

        public bool AutoRefreshOnChanges { get; set; } = true;
        public eProxyClassGenerationOptions ProxyClassGenerationOptions { get; set; } = eProxyClassGenerationOptions.SameAsProject;
        public eProxyClassGenerationMethod ProxyClassGenerationMethod { get; set; } = eProxyClassGenerationMethod.XrmToolkit;
        public eProxyClassNamingConvention ProxyClassNamingConvention { get; set; } = eProxyClassNamingConvention.DisplayName;
        public string ProxyClassNamingPattern { get; set; } = "{0}";
        public bool UseStronglyTypeNameForProxyClassRelatedEntities { get; set; } = true;

        #endregion


        #region Metadata Id

        /// <summary>
        /// Guid.Empty until set; CopyTo carries it over to the target.
        /// </summary>
        public Guid MetadataId { get; set; }

        #endregion



        /// <summary>
        /// Explicit cloning of an object
        /// </summary>
        public override void CopyTo(FileBase item)
        {
            ((ProxyFile)item).EntityLogicalName = this.EntityLogicalName;
            ((ProxyFile)item).MetadataId = this.MetadataId;

            ((ProxyFile)item).AutoRefreshOnChanges = this.AutoRefreshOnChanges;
            ((ProxyFile)item).ProxyClassGenerationOptions = this.ProxyClassGenerationOptions;
            ((ProxyFile)item).ProxyClassGenerationMethod = this.ProxyClassGenerationMethod;
            ((ProxyFile)item).ProxyClassNamingConvention = this.ProxyClassNamingConvention;
            ((ProxyFile)item).ProxyClassNamingPattern = this.ProxyClassNamingPattern;
            ((ProxyFile)item).UseStronglyTypeNameForProxyClassRelatedEntities = this.UseStronglyTypeNameForProxyClassRelatedEntities;
        }
    }
}
