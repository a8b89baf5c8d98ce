/*
 * Maps web resource types from the proxy enum to file categories, category display names, and
 * eXrmToolkitFileType values, and queries web resource records. GetWebResources takes one of three
 * query paths. A request for only Sitemap returns sitemap solution items. A non-empty SolutionId
 * builds FetchXML joined to solutioncomponent. Otherwise a FilterExpression is passed to
 * ObjectHelper. The filters rely on each eXrmToolkitFileType's int value being the matching
 * webresourcetype option value.
 */
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;
using PRINETOR.Crm.Common.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace WelveLio.Common.Helpers
{
    public class WebResourceHelper
    {
        /// <summary>
        /// Groups the five image formats under Images. Any type without its own case falls to
        /// Other.
        /// </summary>
        public static eFileCategory GetFileCategory(WelveLio.Common.ProxyClasses.WebResource.eType resourceType)
        {

            switch (resourceType)
            {
                case WelveLio.Common.ProxyClasses.WebResource.eType.Script_JScript:
                    return eFileCategory.Script;
                case WelveLio.Common.ProxyClasses.WebResource.eType.StyleSheet_CSS:
                    return eFileCategory.CSS;
                case WelveLio.Common.ProxyClasses.WebResource.eType.Data_XML:
                    return eFileCategory.Xml;
                case WelveLio.Common.ProxyClasses.WebResource.eType.Webpage_HTML:
                    return eFileCategory.Web;
                case WelveLio.Common.ProxyClasses.WebResource.eType.StyleSheet_XSL:
                    return eFileCategory.Xsl;
                case WelveLio.Common.ProxyClasses.WebResource.eType.PNGFormat:
                case WelveLio.Common.ProxyClasses.WebResource.eType.JPGFormat:
                case WelveLio.Common.ProxyClasses.WebResource.eType.GIFFormat:
                case WelveLio.Common.ProxyClasses.WebResource.eType.ICOFormat:
                case WelveLio.Common.ProxyClasses.WebResource.eType.VectorFormat_SVG:
                    return eFileCategory.Images;
                case WelveLio.Common.ProxyClasses.WebResource.eType.Silverlight_XAP:
                    return eFileCategory.Silverlight;
                case WelveLio.Common.ProxyClasses.WebResource.eType.String_RESX:
                    return eFileCategory.ResourceFiles;
                default:
                    return eFileCategory.Other;
            }
        }

        /// <summary>
        /// Covers categories beyond web resources, such as Charts and Reports. Both Other and any
        /// unknown value give "Other".
        /// </summary>
        public static string GetFileCategoryDisplayName(eFileCategory Category)
        {
            switch (Category)
            {
                case (eFileCategory.Charts):
                    return "Charts";
                case (eFileCategory.CSS):
                    return "CSS Style Sheets";
                case (eFileCategory.Images):
                    return "Images";
                case (eFileCategory.JavaScriptIntellisense):
                    return "JavaScript Intellisense Entity Files";
                case (eFileCategory.Metadata):
                    return "Metadata";
                case (eFileCategory.Other):
                    return "Other";
                case (eFileCategory.PluginAssemblies):
                    return "Plugin Configurations";
                case (eFileCategory.ProxyClass):
                    return "Proxy Classes";
                case (eFileCategory.Reports):
                    return "Reports";
                case (eFileCategory.ResourceFiles):
                    return "Resource Files";
                case (eFileCategory.Script):
                    return "Javascript";
                case (eFileCategory.Silverlight):
                    return "Silverlight (Xap) Files";
                case (eFileCategory.Sitemaps):
                    return "Sitemaps";
                case (eFileCategory.Templates):
                    return "Templates";
                case (eFileCategory.TypeScriptIntellisense):
                    return "TypeScript Intellisense Entity Files";
                case (eFileCategory.Views):
                    return "Views";
                case (eFileCategory.Web):
                    return "Web Files";
                case (eFileCategory.Processes):
                    return "Processes";
                case (eFileCategory.Xml):
                    return "Xml Files";
                case (eFileCategory.Xsl):
                    return "Xsl Files";
                default:
                    return "Other";
            }
        }

        /// <summary>
        /// The optional SolutionId defaults to the empty Guid, which selects the unfiltered query
        /// path.
        /// </summary>
        public static EntityCollection GetWebResources(IOrganizationService Service, eXrmToolkitFileType ResourceType, bool NonHiddenOnly, ColumnSet Columns, Guid SolutionId = default(Guid))
        {
            //Calls the method taking in a list and passes a list with only one item in it:
            return GetWebResources(Service, new List<eXrmToolkitFileType>() { ResourceType }, NonHiddenOnly, Columns, SolutionId);
        }

        /// <summary>
        /// The branch order matters. Sitemap is handled specially only when it is the sole type. If
        /// it comes with other types, its int value goes into the webresourcetype filter like any
        /// other type.
        /// </summary>
        public static EntityCollection GetWebResources(IOrganizationService Service, List<eXrmToolkitFileType> ResourceTypes, bool NonHiddenOnly, ColumnSet Columns, Guid SolutionId = default(Guid))
        {
            if (ResourceTypes.Contains(eXrmToolkitFileType.Sitemap) && ResourceTypes.Count == 1)
            {
                return ObjectHelper.GetSolutionItems(Service, "sitemap", new ColumnSet(true), SolutionId);
            }
            else if (SolutionId != default(Guid))
            {
                // Built by string concatenation. Column names are XML-escaped with
                // SecurityElement.Escape, and type values are ints, so they need no escaping.
                string FetchXml = "<fetch version=\"1.0\" output-format=\"xml-platform\" mapping=\"logical\" distinct=\"false\">";
                FetchXml += "<entity name=\"webresource\">";
                if (Columns.AllColumns)
                {
                    FetchXml += "<all-attributes/>";
                }
                else
                {
                    foreach (var col in Columns.Columns)
                    {
                        FetchXml += "<attribute name=\"" + System.Security.SecurityElement.Escape(col) + "\" />";
                    }
                }
                FetchXml += "<filter type=\"and\">";
                // One type other than All gives an eq condition, and several give an in condition.
                // All anywhere in the list drops the type condition entirely.
                if (!ResourceTypes.Contains(eXrmToolkitFileType.All) && ResourceTypes.Count == 1)
                {
                    FetchXml += "<condition attribute=\"webresourcetype\" operator=\"eq\" value=\"" + (int)ResourceTypes[0] + "\" />";
                }
                else if (!ResourceTypes.Contains(eXrmToolkitFileType.All))
                {
                    FetchXml += "<condition attribute=\"webresourcetype\" operator=\"in\" >";
                    foreach (var ResourceType in ResourceTypes)
                    {
                        FetchXml += "<value>" + (int)ResourceType + "</value>";
                    }
                    FetchXml += "</condition>";
                }
                if (NonHiddenOnly)
                {
                    FetchXml += "<condition attribute=\"ishidden\" operator=\"eq\" value=\"false\" />";
                }
                FetchXml += "</filter>";
                // A FetchXML link-entity without a link-type is an inner join. This keeps only web
                // resources that are recorded as components of the given solution.
                FetchXml += "<link-entity name=\"solutioncomponent\" from=\"objectid\" to=\"webresourceid\" alias=\"aa\">";
                FetchXml += "<filter type=\"and\">";
                // The solution id is written inside braces, in the standard hyphenated Guid form.
                FetchXml += "<condition attribute=\"solutionid\" operator=\"eq\" value=\"{" + SolutionId.ToString() + "}\" />";
                FetchXml += "</filter>";
                FetchXml += "</link-entity>";
                FetchXml += "</entity>";
                FetchXml += "</fetch>";
                return ObjectHelper.FindEntities(Service, FetchXml);
            }
            else
            {
                // Without a solution, the type filter follows the same one-type or many-types rule
                // as the FetchXML path, using QueryExpression conditions instead.
                if (!ResourceTypes.Contains(eXrmToolkitFileType.All) && ResourceTypes.Count == 1)
                {
                    FilterExpression f1 = new FilterExpression();
                    f1.AddCondition("webresourcetype", ConditionOperator.Equal, (int)ResourceTypes[0]);
                    if (NonHiddenOnly)
                    {
                        f1.AddCondition("ishidden", ConditionOperator.Equal, false);
                    }
                    return ObjectHelper.FindEntities(Service, "webresource", f1, false);
                }
                else 
                {
                    FilterExpression f1 = new FilterExpression();
                    if (!ResourceTypes.Contains(eXrmToolkitFileType.All))
                    {
                        // The In condition takes the int values as an array. For example, a list
                        // with two types gives two values.
                        f1.AddCondition(new ConditionExpression("webresourcetype", ConditionOperator.In, ResourceTypes.Select((eXrmToolkitFileType ResourceTemp) => (int)ResourceTemp).ToArray<int>()));
                    }
                    if (NonHiddenOnly)
                    {
                        f1.AddCondition(new ConditionExpression("ishidden", ConditionOperator.Equal, false));
                    }
                    return ObjectHelper.FindEntities(Service, "webresource", f1, false);
                }


            }





        }

        /// <summary>
        /// Each of the twelve listed proxy types maps to its own value, so image formats stay
        /// distinct here, unlike in GetFileCategory. An unmatched type gives Unknown.
        /// </summary>
        public static eXrmToolkitFileType GetXrmToolkitFileType(WelveLio.Common.ProxyClasses.WebResource.eType type)
        {
            switch (type)
            {
                case WelveLio.Common.ProxyClasses.WebResource.eType.Data_XML:
                    return eXrmToolkitFileType.XML;
                case WelveLio.Common.ProxyClasses.WebResource.eType.GIFFormat:
                    return eXrmToolkitFileType.GIF;
                case WelveLio.Common.ProxyClasses.WebResource.eType.ICOFormat:
                    return eXrmToolkitFileType.ICO;
                case WelveLio.Common.ProxyClasses.WebResource.eType.JPGFormat:
                    return eXrmToolkitFileType.JPG;
                case WelveLio.Common.ProxyClasses.WebResource.eType.PNGFormat:
                    return eXrmToolkitFileType.PNG;
                case WelveLio.Common.ProxyClasses.WebResource.eType.Script_JScript:
                    return eXrmToolkitFileType.Javascript;
                case WelveLio.Common.ProxyClasses.WebResource.eType.Silverlight_XAP:
                    return eXrmToolkitFileType.Silverlight;
                case WelveLio.Common.ProxyClasses.WebResource.eType.StyleSheet_CSS:
                    return eXrmToolkitFileType.CSS;
                case WelveLio.Common.ProxyClasses.WebResource.eType.StyleSheet_XSL:
                    return eXrmToolkitFileType.XSL;
                case WelveLio.Common.ProxyClasses.WebResource.eType.Webpage_HTML:
                    return eXrmToolkitFileType.HTML;
                case WelveLio.Common.ProxyClasses.WebResource.eType.VectorFormat_SVG:
                    return eXrmToolkitFileType.SVG;
                case WelveLio.Common.ProxyClasses.WebResource.eType.String_RESX:
                    return eXrmToolkitFileType.Resx;
                default:
                    return eXrmToolkitFileType.Unknown;
            }
        }
    }
}
