/*
 * Builds a JavaScript snippet that declares the entity's logical name and two object literals
 * mapping each form attribute name and each control id to itself as a string. The form is parsed
 * from its XML, and the form Id is put into the variable names.
 */
using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Metadata;
using Microsoft.Xrm.Sdk.Metadata.Query;
using Newtonsoft.Json.Linq;
using WelveLio.Common.ApplicationObjects;
using System;
using System.Linq;
using System.Text;
using WelveLio.Common.ProxyClasses;

namespace WelveLio.Common.Helpers
{
    /// <summary>
    ///     Contains Helper Functions for TypeScript code generation.
    /// </summary>
    public class TypeScriptHelper
    {
        /// <summary>Gets the type script intellisense code.</summary>
        /// <param name="OrganizationVersion">The organization version.</param>
        /// <param name="form">The form.</param>
        /// <param name="metadata">The metadata.</param>
        /// <returns></returns>
        public string GetTypeScriptIntellisenseCode(Version OrganizationVersion, SystemForm form, EntityMetadata metadata)
        {
            var crmForm = CrmFormXmlObject.GetCrmFormXml(form);

            var intellisense = new StringBuilder();

            intellisense.AppendLine($"var EntityLogicalName = \"{metadata.LogicalName}\";");

            // Dashes in the form GUID are replaced with underscores so the variable name is a
            // valid identifier.
            intellisense.AppendLine($"var Form_{form.Id.ToString().Replace("-", "_")}_Properties = {{");
            for (var i = 0; i < crmForm.Attributes.Count; i++)
            {
                var attribute = crmForm.Attributes[i];
                intellisense.AppendLine($"{attribute}: \"{attribute}\"");
                // The comma is added after the line break, so it starts the next entry's line.
                // Attributes are not sorted or deduplicated, unlike controls.
                if (i < crmForm.Attributes.Count - 1)
                {
                    intellisense.Append(",");
                }
            }
            intellisense.AppendLine("};");
            intellisense.AppendLine();

            intellisense.AppendLine($"var Form_{form.Id.ToString().Replace("-", "_")}_Controls = {{");
            // Control ids are sorted and made distinct, so a control placed twice appears only
            // once.
            var controls = crmForm.Controls
                .OrderBy(ControlTemp => ControlTemp.Id)
                .Select(ControlTemp => ControlTemp.Id).Distinct().ToList();
            for (var i = 0; i < controls.Count; i++)
            {
                var control = controls[i];
                intellisense.AppendLine($"{control}: \"{control}\"");
                if (i < controls.Count - 1)
                {
                    intellisense.Append(",");
                }
            }
            intellisense.AppendLine("};");

            intellisense.AppendLine();

            return intellisense.ToString();
        }
    }
}
