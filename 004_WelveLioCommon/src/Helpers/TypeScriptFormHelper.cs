/*
 * Generates TypeScript declaration text that gives editors typed completions for one entity's
 * form: its tabs, sections, attributes and controls. GetTypeScriptIntellisenseCode parses the form
 * XML and removes duplicate cells and controls. It then nests code blocks through WriteCodeBlock,
 * and the private Write* methods fill each block with `get` overloads. Attribute types are looked
 * up in the entity metadata by logical name, and control types are chosen from the control's class
 * id. GetJavaScriptIntellisenseCode emits a JSDoc-typed `Xrm` global that points at the namespace
 * path the TypeScript output declares, so both methods must build that path the same way.
 */
using Microsoft.Xrm.Sdk.Metadata;
using WelveLio.Common.CodeGeneration;
using WelveLio.Common.Extensions;
using WelveLio.Common.ProxyClasses;
using WelveLio.Common.XrmObjects.FormXmlObjects;
using System;
using System.Collections.Generic;
using System.Linq;

namespace WelveLio.Common.Helpers
{
    public class TypeScriptFormHelper : CrmCodeWriter
    {
        /// <summary>
        /// Entity metadata that every attribute, option set and lookup type is resolved against, by
        /// matching an attribute's LogicalName to a control's DataFieldName; fixed for the life of
        /// the helper.
        /// </summary>
        private readonly EntityMetadata _metadata;

        public TypeScriptFormHelper(Version crmVersion, EntityMetadata metadata)
            :base(crmVersion, eProgrammingLanguage.TypeScript)
        {
            _metadata = metadata;
        }

        /// <summary>
        /// Produces `declare namespace Form.&lt;entity&gt;.&lt;formType&gt;`, which holds a
        /// namespace named after the form (with Tabs, Attributes, Controls and Tabs collection
        /// interfaces) and a page interface of the same name built from those interfaces.
        /// </summary>
        public string GetTypeScriptIntellisenseCode(SystemForm formObject)
        {
            var form = CrmFormXmlObject.GetCrmFormXml(formObject);
            var formType = formObject.FormType.ToString();
            var formNameSpace = NamingHelper.GetValidInterfaceName(formObject.Name, eProgrammingLanguage.TypeScript);

            // Keeps only cells bound to a data field, and one cell per field, so an attribute
            // placed on the form more than once yields a single overload.
            var distinctCells = form.Tabs.SelectMany(t => t.Sections).SelectMany(s => s.Cells)
                                    .Where(c => c.Control != null && !string.IsNullOrWhiteSpace(c.Control.DataFieldName))
                                    .GroupBy(c => c.Control.DataFieldName).Select(c => c.First()).ToList();

            // Controls are deduplicated by Id but, unlike cells, not filtered, so unbound controls
            // are included. The query is deferred and is enumerated twice, once in WriteControls
            // and once in the page interface loop.
            var distinctControls =
                form.Tabs.SelectMany(t => t.Sections).SelectMany(t => t.Controls).GroupBy(c => c.Id).Select(c => c.First());
            return WriteCodeFile(writer =>
            {
                // This namespace path is repeated in the JSDoc type that
                // GetJavaScriptIntellisenseCode writes; changing one without the other breaks that
                // reference.
                WriteCodeBlock(writer, $"declare namespace Form.{_metadata.LogicalName}.{formType}", () =>
                {
                    WriteCodeBlock(writer, $"namespace {formNameSpace}", () =>
                    {
                        WriteCodeBlock(writer, "namespace Tabs", () =>
                        {
                            WriteTabs(writer, form.Tabs);
                        });

                        WriteCodeBlock(writer, $"interface Attributes extends XrmBase.AttributeCollectionBase", () =>
                        {
                            WriteAttributes(writer, distinctCells);
                        });

                        WriteCodeBlock(writer, $"interface Controls extends XrmBase.ControlCollectionBase", () =>
                        {
                            WriteControls(writer, distinctControls);
                        });

                        WriteCodeBlock(writer, $"interface Tabs extends XrmBase.TabCollectionBase", () =>
                        {
                            WriteTabCollection(writer, form.Tabs);
                        });
                    });

                    // The generic arguments point at the interfaces declared just above inside the
                    // form namespace, so those blocks must keep these names.
                    WriteCodeBlock(writer, $"interface {formNameSpace} extends XrmBase.PageBase<{formNameSpace}.Attributes, {formNameSpace}.Tabs, {formNameSpace}.Controls>", () =>
                    {
                        foreach (var cell in distinctCells)
                        {
                            // Cells whose field is not in the entity metadata produce no overload.
                            // Unlike WriteAttributes, this loop keeps the form order rather than
                            // sorting.
                            var attribute = _metadata.Attributes.FirstOrDefault(a => a.LogicalName == cell.Control.DataFieldName);
                            if (attribute != null)
                            {

                                writer.WriteLine(
                                    $"getAttribute(attributeName: \"{attribute.LogicalName}\"): {GetAttributeType(attribute)};");
                            }
                        }
                        // Catch-all overloads are written after the literal-name overloads so that
                        // TypeScript tries the specific names first; any other name resolves to
                        // undefined.
                        writer.WriteLine("getAttribute(attributeName: string): undefined;");

                        foreach (var control in distinctControls)
                        {
                            writer.WriteLine($"getControl(controlName: \"{control.Id}\"): {GetControlType(control)};");
                        }
                        writer.WriteLine("getControl(controlName: string): undefined;");
                    });
                    
                });
            });
        }

        /// <summary>
        /// Returns only a JSDoc-annotated `var Xrm;`, which types the global against the page
        /// interface generated by GetTypeScriptIntellisenseCode for the same form.
        /// </summary>
        public string GetJavaScriptIntellisenseCode(SystemForm formObject)
        {
            var formType = formObject.FormType.ToString();
            var formNameSpace = NamingHelper.GetValidInterfaceName(formObject.Name, eProgrammingLanguage.TypeScript);

            return WriteCodeFile(writer =>
            {
                writer.WriteLine("/**");
                // Doubled braces escape literal braces in the interpolated string. For entity
                // account this yields `@type {XrmBase<Form.account.<formType>.<name>>}`.
                writer.WriteLine($" * @type {{XrmBase<Form.{_metadata.LogicalName}.{formType}.{formNameSpace}>}}");
                writer.WriteLine(" */");
                writer.WriteLine("var Xrm;");
            });
        }

        public static string GetEnumTypeName(OptionSetMetadata metadata)
        {
            // Both branches return the option set's Name, so global and local option sets get the
            // same type name.
            return metadata.IsGlobal.GetValueOrDefault() ? metadata.Name : metadata.Name;
        }

        private void WriteTabs(IndentedCodeWriter writer, IEnumerable<CrmFormTabXmlObject> tabs)
        {
            foreach (var tab in tabs)
            {
                // Unnamed tabs are skipped here and in WriteTabCollection, so every `Tabs.<name>`
                // reference has a matching interface.
                if (string.IsNullOrWhiteSpace(tab.Name)) continue;
                WriteCodeBlock(writer,
                    $"interface {NamingHelper.GetValidInterfaceName(tab.Name, eProgrammingLanguage.TypeScript)} extends XrmBase.SectionCollectionBase", () =>
                    {
                        WriteSections(writer, tab.Sections);
                    });
            }
        }

        private void WriteSections(IndentedCodeWriter writer, IEnumerable<CrmFormSectionXmlObject> sections)
        {
            foreach (var section in sections)
            {
                if (string.IsNullOrWhiteSpace(section.Name)) continue;
                // The raw section name is used as the string literal; only the catch-all overloads
                // below are written when every section is unnamed.
                writer.WriteLine($"get(name: \"{section.Name}\"): XrmBase.PageSection;");
            }
            writer.WriteLine("get(name: string): undefined;");
            writer.WriteLine("get(): XrmBase.PageSection[];");
            writer.WriteLine("get(index: number): XrmBase.PageSection;");
            writer.WriteLine("get(chooser: (item: XrmBase.PageSection, index: number) => boolean): XrmBase.PageSection[];");
        }

        private void WriteAttributes(IndentedCodeWriter writer, IEnumerable<CrmFormCellXmlObject> cells)
        {
            // Sorting by field name keeps the generated Attributes interface stable across runs,
            // whatever order the cells have in the form XML.
            cells = cells.OrderBy(c => c.Control.DataFieldName);
            foreach (var cell in cells)
            {
                var attribute = _metadata.Attributes.FirstOrDefault(a => a.LogicalName == cell.Control.DataFieldName);
                if (attribute != null)
                {
                    writer.WriteLine($"get(name: \"{attribute.LogicalName}\"): {GetAttributeType(attribute)};");
                }
            }

            writer.WriteLine("get(name: string): undefined;");
            writer.WriteLine("get(): XrmBase.Attribute<any>[];");
            writer.WriteLine("get(index: number): XrmBase.Attribute<any>;");
            writer.WriteLine("get(chooser: (item: XrmBase.Attribute<any>, index: number) => boolean): XrmBase.Attribute<any>[];");

        }

        private void WriteControls(IndentedCodeWriter writer, IEnumerable<CrmFormControlXmlObject> controls)
        {
            // Sorted by Id, so the output order does not depend on the layout.
            controls = controls.OrderBy(c => c.Id);

            foreach (var control in controls)
            {
                writer.WriteLine($"get(name: \"{control.Id}\"): {GetControlType(control)};");
            }
            writer.WriteLine("get(name: string): undefined;");
            writer.WriteLine("get(): XrmBase.BaseControl[];");
            writer.WriteLine("get(index: number): XrmBase.BaseControl;");
            writer.WriteLine("get(chooser: (item: XrmBase.BaseControl, index: number) => boolean): XrmBase.BaseControl[];");
        }

        private void WriteTabCollection(IndentedCodeWriter writer, IEnumerable<CrmFormTabXmlObject> tabs)
        {
            foreach (var tab in tabs)
            {
                if (string.IsNullOrWhiteSpace(tab.Name)) continue;
                // The raw tab name becomes the literal that `get` matches, while the sanitized
                // name picks the section interface written by WriteTabs.
                writer.WriteLine($"get(name: \"{tab.Name}\"): XrmBase.PageTab<Tabs.{NamingHelper.GetValidInterfaceName(tab.Name, eProgrammingLanguage.TypeScript)}>;");
            }
            writer.WriteLine("get(name: string): undefined;");
            writer.WriteLine("get(): XrmBase.PageTab<XrmBase.Collection<XrmBase.PageSection>>[];");
            writer.WriteLine("get(index: number): XrmBase.PageTab<XrmBase.Collection<XrmBase.PageSection>>;");
            writer.WriteLine("get(chooser: (item: XrmBase.PageTab<XrmBase.Collection<XrmBase.PageSection>>, index: number) => boolean): XrmBase.PageTab<XrmBase.Collection<XrmBase.PageSection>>[];");

        }

        /// <summary>
        /// Checks run in order and the first match wins. Any metadata type not listed falls through
        /// to `any`.
        /// </summary>
        private string GetAttributeType(AttributeMetadata attribute)
        {
            if (attribute is EnumAttributeMetadata)
            {
                return GetEnumAttributeType(attribute as EnumAttributeMetadata);
            }

            if (attribute is BooleanAttributeMetadata)
            {
                return "XrmBase.OptionSetAttribute<boolean>";
            }

            if (attribute is BigIntAttributeMetadata ||
                attribute is IntegerAttributeMetadata ||
                attribute is DecimalAttributeMetadata ||
                attribute is MoneyAttributeMetadata ||
                attribute is DoubleAttributeMetadata)
            {
                return "XrmBase.NumberAttribute";
            }

            if (attribute is LookupAttributeMetadata)
            {
                return GetLookupAttributeType(attribute as LookupAttributeMetadata);
            }

            if (attribute is DateTimeAttributeMetadata)
            {
                return "XrmBase.DateAttribute";
            }

            if (attribute is MemoAttributeMetadata || attribute is StringAttributeMetadata)
            {
                return "XrmBase.StringAttribute";
            }

            return "any";
        }

        private string GetControlType(CrmFormControlXmlObject control)
        {
            // A control Id with the WebResource_ prefix decides the type before the class id is
            // looked at.
            if (control.Id?.StartsWith("WebResource_") ?? false)
            {
                return "XrmBase.WebResourceControl";
            }

            // The class id is upper-cased so that lower-case GUIDs in the form XML still match. A
            // null or unlisted class id falls to BaseControl.
            switch (control.ClassId?.ToUpperInvariant())
            {
                case "B0C6723A-8503-4FD7-BB28-C8A06AC933C2":
                case "4AA28AB7-9C13-4F57-A73D-AD894D048B5F"://Multi Select Picklist
                case "3EF39988-22BB-4F0B-BBBE-64B5A3748AEE"://Option Set
                case "67FAC785-CD58-4F9F-ABB3-4B7DDC6ED5ED"://Two Option
                case "5D68B988-0661-4DB2-BC3E-17598AD3BE6C":
                    return GetOptionSetControlType(control);

                case "5B773807-9FB2-42DB-97C3-7A91EFF8ADFF"://DateTime
                    return "XrmBase.DateControl";

                case "C3EFE0C3-0EC6-42BE-8349-CBD9079DFD8E"://Decimal Number
                case "0D2C745A-E5A8-4C8F-BA63-C6D3BB604660":
                case "C6D124CA-7EDA-4A60-AEA9-7FB8D318B68F":
                case "533B9E00-756B-4312-95A0-DC888637AC78":
                case "AA987274-CE4E-4271-A803-66164311A958":
                    return "XrmBase.NumberControl";

                case "ADA2203E-B4CD-49BE-9DDF-234642B43B52":
                case "6F3FB987-393B-4D2D-859F-9D0F0349B6AD":
                case "06375649-C143-495E-A496-C962E5B4488E":
                case "E0DECE4B-6FC8-4A8F-A065-082708572369":
                case "4273EDBD-AC1D-40D3-9FB2-095C621B552D":
                case "71716B6C-711E-476C-8AB8-5D11542BFB47":
                    return "XrmBase.StringControl";

                case "FD2A7985-3187-444E-908D-6624B21F69C0"://IFRame
                    return "XrmBase.IFrameControl";

                case "270BD3DB-D9AF-4782-9025-509E298DEC0A"://Legacy Lookup
                case "CBFB742C-14E7-4A17-96BB-1A13F7F64AA2"://Lookup
                case "F3015350-44A2-4AA0-97B5-00166532B5E9"://Customer
                    return GetLookupControlType(control);
                case "E7A81278-8635-4D9E-8D4D-59480B391C5B"://Grid
                    return GetSubGridControlType(control);
            }

            return "XrmBase.BaseControl";
        }

        private string GetLookupAttributeType(LookupAttributeMetadata attribute)
        {
            // Targets ["account","contact"] become `XrmBase.LookupAttribute<"account" |
            // "contact">`; an empty array gives `<"">`.
            return $"XrmBase.LookupAttribute<\"{string.Join("\" | \"", attribute.Targets)}\">";
        }

        private string GetEnumAttributeType(EnumAttributeMetadata attribute)
        {
            var enumTypeName = TypeScriptFormHelper.GetEnumTypeName(attribute.OptionSet);
            return attribute is MultiSelectPicklistAttributeMetadata
                ? $"XrmBase.MultiSelectOptionSetAttribute<{enumTypeName}>"
                : $"XrmBase.OptionSetAttribute<{enumTypeName}>";
        }

        private string GetOptionSetControlType(CrmFormControlXmlObject control)
        {
            // The `as` cast gives null when the field is missing or is not an enum attribute, and
            // that case is typed `OptionSetControl<any>`.
            var attribute = _metadata.Attributes.FirstOrDefault(a => a.LogicalName == control.DataFieldName) as EnumAttributeMetadata;
            if (attribute != null)
            {
                return attribute is MultiSelectPicklistAttributeMetadata
                    ? $"XrmBase.MultiSelectOptionSetControl<{GetEnumTypeName(attribute.OptionSet)}>"
                    : $"XrmBase.OptionSetControl<{GetEnumTypeName(attribute.OptionSet)}>";
            }

            return "XrmBase.OptionSetControl<any>";
        }

        private string GetLookupControlType(CrmFormControlXmlObject control)
        {
            // Without a lookup attribute, the control falls back to BaseControl rather than a
            // generic lookup control.
            var attribute = _metadata.Attributes.FirstOrDefault(a => a.LogicalName == control.DataFieldName) as LookupAttributeMetadata;
            if (attribute != null)
            {
                return $"XrmBase.LookupControl<\"{string.Join("\" | \"", attribute.Targets)}\">";
            }

            return "XrmBase.BaseControl";
        }

        private string GetSubGridControlType(CrmFormControlXmlObject control)
        {
            // A grid with no target entity is typed `SubGridControl<any>`; otherwise the entity
            // name becomes a string literal type.
            if (string.IsNullOrWhiteSpace(control.TargetEntityType))
            {
                return "XrmBase.SubGridControl<any>";
            }

            return $"XrmBase.SubGridControl<\"{control.TargetEntityType}\">";
        }
    }
}
