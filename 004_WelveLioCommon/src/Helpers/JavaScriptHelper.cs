/*
 * Builds JavaScript text for editor intellisense from a form's layout and its entity's metadata.
 * The text holds a reference to Xrm.js, name maps of the form's attributes and controls, and a
 * pageData object literal that is passed to the _xrm constructor. GetJavascriptIntellisenseCode
 * parses the form XML once through CrmFormXmlObject.GetCrmFormXml. It then appends everything to
 * one StringBuilder in a fixed order, so the emitted braces and commas balance only if each
 * section is written in turn. GetJavascriptType picks each attribute's type string,
 * GetJavascriptControlText renders a control entry in short or full form, and GetValidXML
 * HTML-encodes option labels.
 */
#region Namespaces

#region .NET

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

#endregion

#region ORGANIZE Ref

using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Metadata;

using WelveLio.Common.ProxyClasses;

#endregion

#endregion Namespaces

namespace WelveLio.Common.Helpers
{
    /// <summary>
    /// Holds only static methods and keeps no state between calls.
    /// </summary>
    public class JavaScriptHelper
    {
        #region Public Methods

        /// <summary>
        /// Requires metadata.ObjectTypeCode to have a value, because .Value is read further down
        /// and throws on an empty nullable. For the same form and metadata the output text is the
        /// same on every call.
        /// </summary>
        public static string GetJavascriptIntellisenseCode(IOrganizationService service, Version organizationVersion, SystemForm form, EntityMetadata metadata)
        {
            CrmFormXmlObject XrmForm = CrmFormXmlObject.GetCrmFormXml(form);
            // All output accumulates in this single builder, and each section below writes its own
            // opening and closing text in sequence.
            StringBuilder Sb = new StringBuilder();

            // The reference directive lets an editor load Xrm.js for intellisense alongside this
            // generated script.
            Sb.AppendLine("/// <reference path=\"Xrm.js\" />");
            Sb.AppendLine("");

            Sb.AppendLine("var EntityLogicalName = \"" + metadata.LogicalName + "\";");

            // Hyphens in the form GUID become underscores so the variable name is a valid
            // identifier. For example, 0f8fad5b-d9cb-469f-a165-70867728950e gives
            // Form_0f8fad5b_d9cb_469f_a165_70867728950e_Properties. The doubled braces escape a
            // literal { in string.Format.
            Sb.AppendLine(string.Format("var Form_{0}_Properties = {{", form.Id.ToString().Replace("-", "_")));
            for (int i = 0; i < XrmForm.Attributes.Count; i++)
            {
                string AttributeName = XrmForm.Attributes[i];
                // Each attribute name becomes an unquoted key mapped to the same name as a string,
                // so the name must itself be a valid JavaScript identifier.
                Sb.AppendLine(AttributeName + ": \"" + AttributeName + "\"");
                // The separator is appended after the line break, so it starts the next entry's
                // line and no comma follows the last entry. For example, names a and b emit a: "a"
                // on one line and ,b: "b" on the next.
                if (i < XrmForm.Attributes.Count - 1)
                {
                    Sb.Append(",");
                }
            }
            Sb.AppendLine("};");
            Sb.AppendLine("");

            Sb.AppendLine(string.Format("var Form_{0}_Controls = {{", form.Id.ToString().Replace("-", "_")));
            // Same pattern as the attribute map, but keyed by control id rather than by data
            // field.
            for (int i = 0; i < XrmForm.Controls.Count; i++)
            {
                string ControlName = XrmForm.Controls[i].Id;
                Sb.AppendLine(ControlName + ": \"" + ControlName + "\"");
                if (i < XrmForm.Controls.Count - 1)
                {
                    Sb.Append(",");
                }
            }
            Sb.AppendLine("};");
            Sb.AppendLine("");

            // Opens the object literal handed to _xrm at the end. The scalar entries below are
            // fixed values, except EntityName and the object type codes, which come from metadata.
            Sb.AppendLine("var pageData = {");
            Sb.AppendLine("\"Event\": \"none\",");
            Sb.AppendLine("\"SaveMode\": 1,");
            Sb.AppendLine("\"EventSource\": null,");
            Sb.AppendLine("\"AuthenticationHeader\": \"\",");
            Sb.AppendLine("\"CurrentTheme\": \"Default\",");
            Sb.AppendLine("\"OrgLcid\":  1033,");
            Sb.AppendLine("\"OrgUniqueName\": \"\",");
            // _gridType and etc both carry the entity's object type code, and the other query
            // string values are fixed literals.
            Sb.AppendLine("\"QueryStringParameters\": { \"_gridType\": \"" + metadata.ObjectTypeCode.Value.ToString() + "\", \"etc\": \""
                + metadata.ObjectTypeCode.Value.ToString()
                + "\", \"id\": \"\", \"pagemode\": \"iframe\", \"preloadcache\": \"1344548892170\", \"rskey\": \"141637534\" },");
            Sb.AppendLine("\"ServerUrl\": \"\",");
            Sb.AppendLine("\"UserId\": \"\",");
            Sb.AppendLine("\"UserLcid\":  1033,");
            Sb.AppendLine("\"UserRoles\":  [\"\"],");
            Sb.AppendLine("\"isOutlookClient\":  false,");
            Sb.AppendLine("\"isOutlookOnline\":  true,");
            Sb.AppendLine("\"DataXml\": \"\",");
            Sb.AppendLine("\"EntityName\": \"" + metadata.LogicalName + "\",");
            Sb.AppendLine("\"Id\": \"\",");
            Sb.AppendLine("\"IsDirty\":  false,");
            Sb.AppendLine("\"CurrentControl\": \"\",");
            Sb.AppendLine("\"CurrentForm\":  null,");
            Sb.AppendLine("\"Forms\":  [],");
            Sb.AppendLine("\"FormType\":  2,");
            Sb.AppendLine("\"ViewPortHeight\":  558,");
            Sb.AppendLine("\"ViewPortWidth\":  1231,");

            List<string> Attributes = XrmForm.Attributes;
            Sb.AppendLine("\"Attributes\":  [");
            // Counts only the attributes actually emitted. The separator test uses this count
            // rather than i, because form attributes missing from metadata are skipped and would
            // otherwise leave a leading or doubled comma.
            int AttributesLength = 0;
            for (int i = 0; i < Attributes.Count; i++)
            {
                string AttributeName = Attributes[i];
                // Does a linear search over all entity attributes for each form attribute. A name
                // with no match gives null, and that attribute is left out entirely.
                AttributeMetadata Attribute = metadata.Attributes.Where(CRMAttribute => 
                    CRMAttribute.LogicalName == AttributeName)
                    .FirstOrDefault();
                if (Attribute != null)
                {
                    AttributesLength++;

                    if (AttributesLength > 1)
                    {
                        Sb.AppendLine(", ");
                    }

                    Sb.Append("{ \"Name\": \"" + Attribute.LogicalName + "\", ");

                    // The initial Value depends on type: lookups get a one-item array with a fixed
                    // id and name, memo and string attributes get an empty string, and all others
                    // get null.
                    if (Attribute is LookupAttributeMetadata)
                    {
                        Sb.Append("\"Value\": [{ \"entityType\": \"Unknown\", \"id\": \"{27ACAE0A-5D79-E111-BBD3-2657AEB3167B}\", \"name\": \"Temp\"}], ");
                    }
                    else if (Attribute is MemoAttributeMetadata || Attribute is StringAttributeMetadata)
                    {
                        Sb.Append("\"Value\": \"\", ");
                    }
                    else
                    {
                        Sb.Append("\"Value\": null, ");
                    }

                    // Type comes from GetJavascriptType, and Format is text, date, none or null
                    // depending on the metadata subclass.
                    Sb.Append("\"Type\" : \"" + GetJavascriptType(Attribute) + "\", ");
                    if (Attribute is MemoAttributeMetadata || Attribute is StringAttributeMetadata)
                    {
                        Sb.Append("\"Format\": \"text\", ");
                    }
                    else if (Attribute is DateTimeAttributeMetadata)
                    {
                        Sb.Append("\"Format\": \"date\", ");
                    }
                    else if (Attribute is IntegerAttributeMetadata)
                    {
                        Sb.Append("\"Format\": \"none\", ");
                    }
                    else
                    {
                        Sb.Append("\"Format\" : null, ");
                    }
                    Sb.Append("\"IsDirty\" : false, ");
                    Sb.Append("\"RequiredLevel\" : \"none\", ");
                    Sb.Append("\"SubmitMode\" : \"dirty\", ");
                    // The privilege flags come from the metadata's IsValidFor properties, and
                    // ToLower turns True into the JavaScript literal true.
                    Sb.Append("\"UserPrivilege\": { \"canRead\" : " + Attribute.IsValidForRead.ToString().ToLower() + ", \"canUpdate\" : " + Attribute.IsValidForUpdate.ToString().ToLower() + ", \"canCreate\" : " + Attribute.IsValidForCreate.ToString().ToLower() + "}, ");

                    // Exactly one branch of this chain adds type-specific fields. Lookup,
                    // date-time and entity-name attributes match none of the branches and get no
                    // extra fields.
                    if (Attribute is BooleanAttributeMetadata)
                    {
                        Sb.Append("\"InitialValue\" : null, ");
                    }
                    else if (Attribute is DecimalAttributeMetadata)
                    {
                        DecimalAttributeMetadata DecimalAttribute = Attribute as DecimalAttributeMetadata;
                        // Decimal, double and money attributes write Max, Min and Precision, and
                        // GetValueOrDefault prints 0 for any limit left unset in metadata.
                        Sb.Append("\"Max\" : " + DecimalAttribute.MaxValue.GetValueOrDefault().ToString() + ", \"Min\" : " + DecimalAttribute.MinValue.GetValueOrDefault().ToString() + ", \"Precision\" : " + DecimalAttribute.Precision.GetValueOrDefault().ToString() + ", ");
                    }
                    else if (Attribute is DoubleAttributeMetadata)
                    {
                        DoubleAttributeMetadata DoubleAttribute = Attribute as DoubleAttributeMetadata;
                        Sb.Append("\"Max\" : " + DoubleAttribute.MaxValue.GetValueOrDefault().ToString() + ", \"Min\" : " + DoubleAttribute.MinValue.GetValueOrDefault().ToString() + ", \"Precision\" : " + DoubleAttribute.Precision.GetValueOrDefault().ToString() + ", ");
                    }
                    else if (Attribute is IntegerAttributeMetadata)
                    {
                        IntegerAttributeMetadata IntegerAttribute = Attribute as IntegerAttributeMetadata;
                        // Integer attributes write their Max and Min, but Precision is always the
                        // fixed 0.
                        Sb.Append("\"Max\" : " + IntegerAttribute.MaxValue.GetValueOrDefault().ToString() + ", \"Min\" : " + IntegerAttribute.MinValue.GetValueOrDefault().ToString() + ", \"Precision\" : 0, ");
                    }
                    else if (Attribute is MemoAttributeMetadata)
                    {
                        MemoAttributeMetadata MemoAttribute = Attribute as MemoAttributeMetadata;
                        // Memo and string attributes write only MaxLength from their metadata.
                        Sb.Append("\"MaxLength\" : " + MemoAttribute.MaxLength.ToString() + ", ");
                    }
                    else if (Attribute is MoneyAttributeMetadata)
                    {
                        MoneyAttributeMetadata MoneyAttribute = Attribute as MoneyAttributeMetadata;
                        Sb.Append("\"Max\" : " + MoneyAttribute.MaxValue.GetValueOrDefault().ToString() + ", \"Min\" : " + MoneyAttribute.MinValue.GetValueOrDefault().ToString() + ", \"Precision\" : " + MoneyAttribute.Precision.GetValueOrDefault().ToString() + ", ");
                    }
                    else if (Attribute is PicklistAttributeMetadata)
                    {
                        // Option-set attributes list every option as text and value, and both
                        // SelectedOption and Text come from the first option. With no options,
                        // Options is empty and SelectedOption and Text are null.
                        PicklistAttributeMetadata Picklist = Attribute as PicklistAttributeMetadata;

                        // InitialValue is the same fixed number for picklist, state and status
                        // attributes and is not read from metadata.
                        Sb.Append("\"InitialValue\" : 930650000, ");

                        if (Picklist.OptionSet.Options.Count == 0)
                        {
                            Sb.Append("\"Options\" : []");
                            Sb.Append(", \"SelectedOption\" : null, \"Text\": null, ");
                        }
                        else
                        {
                            Sb.Append("\"Options\" : [");
                            for (int j = 0; j < Picklist.OptionSet.Options.Count; j++)
                            {
                                if (j > 0)
                                {
                                    Sb.Append(", ");
                                }
                                // Labels pass through GetValidXML, so markup characters become
                                // entities; for example, R&D is written as R&amp;D. An option
                                // without a value prints as 0.
                                Sb.Append("{ \"text\" : \"" + GetValidXML(Picklist.OptionSet.Options[j].Label.UserLocalizedLabel.Label) + "\", \"value\": " + Picklist.OptionSet.Options[j].Value.GetValueOrDefault().ToString() + " }");
                            }
                            Sb.Append("]");
                            Sb.Append(", \"SelectedOption\" : { \"option\" : \"" + GetValidXML(Picklist.OptionSet.Options[0].Label.UserLocalizedLabel.Label) + "\", \"value\": " + Picklist.OptionSet.Options[0].Value.GetValueOrDefault().ToString() + " }");
                            Sb.Append(", \"Text\": \"" + GetValidXML(Picklist.OptionSet.Options[0].Label.UserLocalizedLabel.Label) + "\", ");
                        }
                    }
                    else if (Attribute is StateAttributeMetadata)
                    {
                        // State and status attributes repeat the picklist rendering step for step.
                        StateAttributeMetadata State = Attribute as StateAttributeMetadata;

                        Sb.Append("\"InitialValue\" : 930650000, ");

                        if (State.OptionSet.Options.Count == 0)
                        {
                            Sb.Append("\"Options\" : []");
                            Sb.Append(", \"SelectedOption\" : null, \"Text\": null, ");
                        }
                        else
                        {
                            Sb.Append("\"Options\" : [");
                            for (int j = 0; j < State.OptionSet.Options.Count; j++)
                            {
                                if (j > 0)
                                {
                                    Sb.Append(", ");
                                }
                                Sb.Append("{ \"text\" : \"" + GetValidXML(State.OptionSet.Options[j].Label.UserLocalizedLabel.Label) + "\", \"value\": " + State.OptionSet.Options[j].Value.GetValueOrDefault().ToString() + " }");
                            }
                            Sb.Append("]");
                            Sb.Append(", \"SelectedOption\" : { \"option\" : \"" + GetValidXML(State.OptionSet.Options[0].Label.UserLocalizedLabel.Label) + "\", \"value\": " + State.OptionSet.Options[0].Value.GetValueOrDefault().ToString() + " }");
                            Sb.Append(", \"Text\": \"" + GetValidXML(State.OptionSet.Options[0].Label.UserLocalizedLabel.Label) + "\", ");
                        }
                    }
                    else if (Attribute is StatusAttributeMetadata)
                    {
                        StatusAttributeMetadata Status = Attribute as StatusAttributeMetadata;

                        Sb.Append("\"InitialValue\" : 930650000, ");

                        if (Status.OptionSet.Options.Count == 0)
                        {
                            Sb.Append("\"Options\" : []");
                            Sb.Append(", \"SelectedOption\" : null, \"Text\": null, ");
                        }
                        else
                        {
                            Sb.Append("\"Options\" : [");
                            for (int j = 0; j < Status.OptionSet.Options.Count; j++)
                            {
                                if (j > 0)
                                {
                                    Sb.Append(", ");
                                }
                                Sb.Append("{ \"text\" : \"" + GetValidXML(Status.OptionSet.Options[j].Label.UserLocalizedLabel.Label) + "\", \"value\": " + Status.OptionSet.Options[j].Value.GetValueOrDefault().ToString() + " }");
                            }
                            Sb.Append("]");
                            Sb.Append(", \"SelectedOption\" : { \"option\" : \"" + GetValidXML(Status.OptionSet.Options[0].Label.UserLocalizedLabel.Label) + "\", \"value\": " + Status.OptionSet.Options[0].Value.GetValueOrDefault().ToString() + " }");
                            Sb.Append(", \"Text\": \"" + GetValidXML(Status.OptionSet.Options[0].Label.UserLocalizedLabel.Label) + "\", ");
                        }
                    }
                    else if (Attribute is StringAttributeMetadata)
                    {
                        StringAttributeMetadata String = Attribute as StringAttributeMetadata;
                        Sb.Append("\"MaxLength\" : " + String.MaxLength.ToString() + ", ");
                    }

                    // The controls bound to this attribute are those whose DataFieldName equals
                    // its logical name, and each is listed in short form with its name only. Both
                    // branches also write the closing brace of the attribute entry.
                    List<CrmFormControlXmlObject> Controls = XrmForm.Controls.Where(ControlTemp => 
                        ControlTemp.DataFieldName == AttributeName).ToList();
                    if (Controls.Count == 0)
                    {
                        Sb.Append("\"Controls\" : [] }");
                    }
                    else
                    {
                        Sb.Append("\"Controls\": [");
                        for (int j = 0; j < Controls.Count; j++)
                        {
                            CrmFormControlXmlObject CurrentControl = Controls[j];
                            if (j > 0)
                            {
                                Sb.Append(", ");
                            }
                            Sb.Append(GetJavascriptControlText(CurrentControl, true));
                        }
                        Sb.Append("] }");
                    }
                }
            }

            Sb.AppendLine("]");
            // The comma opens this line because the array's last entry has none. The length is the
            // emitted count, not the number of attributes on the form.
            Sb.AppendLine(", \"AttributesLength\": " + AttributesLength.ToString() + ", ");

            int ControlsLength = 0;

            List<CrmFormControlXmlObject> FormControls = XrmForm.Controls;
            Sb.AppendLine("\"Controls\": [");
            for (int i = 0; i < FormControls.Count; i++)
            {
                CrmFormControlXmlObject CurrentControl = FormControls[i];

                // Only controls bound to an attribute present in the metadata are emitted, in full
                // form. ControlsLength drives the separators for the same reason as
                // AttributesLength.
                if (metadata.Attributes.Where(CRMAttribute =>
                    CRMAttribute.LogicalName == CurrentControl.DataFieldName)
                    .FirstOrDefault() != null)
                {
                    ControlsLength++;

                    if (ControlsLength > 1)
                    {
                        Sb.AppendLine(", ");
                    }
                    Sb.Append(GetJavascriptControlText(CurrentControl, false));
                }
            }
            Sb.AppendLine("], ");
            Sb.AppendLine("\"ControlsLength\": " + ControlsLength.ToString() + ", ");

            Sb.AppendLine("\"Navigation\": [");
            for (int i = 0; i < XrmForm.NavigationItems.Count; i++)
            {
                if (i > 0)
                    Sb.AppendLine(", ");

                CrmFormNavigationXmlObject Navigation = XrmForm.NavigationItems[i];
                // Navigation items use their id for both Id and Key, with Label always empty and
                // Visible always true.
                Sb.Append("{\"Id\": \"" + Navigation.Id + "\", ");
                Sb.Append("\"Key\": \"" + Navigation.Id + "\", ");
                Sb.Append("\"Label\": \"\", ");
                Sb.Append("\"Visible\": true }");
            }
            Sb.AppendLine("], ");
            // Tabs nest sections and sections nest controls, and each level places its commas by
            // its own loop index.
            Sb.AppendLine("\"Tabs\": [");
            for (int i = 0; i < XrmForm.Tabs.Count; i++)
            {
                if (i > 0)
                    Sb.AppendLine(", ");

                CrmFormTabXmlObject Tab = XrmForm.Tabs[i];
                // Tab and section labels take the description of the first label, so each tab and
                // section needs at least one label. JavaScriptStringEncode escapes quotes and
                // backslashes so the text stays inside the string literal.
                Sb.Append("{ \"Label\": \"" + System.Web.HttpUtility.JavaScriptStringEncode(Tab.Labels[0].Description) + "\", ");
                if (!string.IsNullOrEmpty(Tab.Name))
                {
                    Sb.Append("\"Name\": \"" + Tab.Name + "\", ");
                }
                else
                {
                    // An empty or missing name is written as the string "null", not as the null
                    // literal.
                    Sb.Append("\"Name\": \"null\", ");
                }
                Sb.Append("\"DisplayState\": \"expanded\", ");
                Sb.Append("\"Visible\": true, ");
                Sb.AppendLine("\"Sections\": [");
                for (int j = 0; j < Tab.Sections.Count; j++)
                {
                    if (j > 0)
                        Sb.AppendLine(", ");

                    CrmFormSectionXmlObject Section = Tab.Sections[j];
                    Sb.Append("{ \"Label\": \"" + System.Web.HttpUtility.JavaScriptStringEncode(Section.Labels[0].Description) + "\", ");
                    if (!string.IsNullOrEmpty(Section.Name))
                    {
                        Sb.Append("\"Name\": \"" + Section.Name + "\", ");
                    }
                    else
                    {
                        Sb.Append("\"Name\": \"null\", ");
                    }
                    Sb.Append("\"Visible\": true, ");
                    Sb.AppendLine("\"Controls\": [");
                    for (int k = 0; k < Section.Controls.Count; k++)
                    {
                        if (k > 0)
                            Sb.AppendLine(", ");

                        CrmFormControlXmlObject Control = Section.Controls[k];
                        // Section controls are all listed in short form, including those not bound
                        // to any metadata attribute, unlike the top-level Controls array.
                        Sb.Append(GetJavascriptControlText(Control, true));
                    }
                    Sb.Append("]}");
                }
                // Closes the Sections array and then the tab object.
                Sb.Append("]}");
            }
            // Closes the Tabs array, and the line after closes pageData.
            Sb.AppendLine("]");
            Sb.AppendLine("};");
            Sb.AppendLine("");
            // The emitted script ends by constructing Xrm from pageData through the _xrm
            // constructor.
            Sb.AppendLine("var Xrm = new _xrm(pageData);");

            return Sb.ToString();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// HTML-encodes text placed inside JavaScript strings, turning &amp;, &lt;, &gt; and double
        /// quotes into entities. For example, say "Yes" becomes say &amp;quot;Yes&amp;quot;, so a
        /// quote in a label cannot end the string early.
        /// </summary>
        private static string GetValidXML(string item)
        {
            return System.Web.HttpUtility.HtmlEncode(item);
        }

        /// <summary>
        /// Renders one control as an object literal. With ShortenedVersion true only Name is
        /// written, as in { "Name": "name" }. Otherwise Type, Disabled and Visible are fixed, Label
        /// is added when the control's cell has a label, and Attribute is added when the control is
        /// bound to a data field.
        /// </summary>
        private static string GetJavascriptControlText(CrmFormControlXmlObject Control, bool ShortenedVersion)
        {
            StringBuilder Sb = new StringBuilder();

            Sb.Append("{ \"Name\": \"" + Control.Id + "\"");
            if (!ShortenedVersion)
            {
                Sb.Append(", \"Type\": \"standard\", ");
                Sb.Append("\"Disabled\": false, ");
                Sb.Append("\"Visible\": true");
                if (Control.Cell != null
                    && Control.Cell.Labels.Count > 0)
                {
                    Sb.Append(", \"Label\": \"" + System.Web.HttpUtility.JavaScriptStringEncode(Control.Cell.Labels[0].Description) + "\"");
                }
                if (!string.IsNullOrEmpty(Control.DataFieldName))
                {
                    Sb.Append(", \"Attribute\": \"" + Control.DataFieldName + "\"");
                }
            }
            Sb.Append(" }");

            return Sb.ToString();
        }

        /// <summary>
        /// Maps attribute metadata to the type string written into Type by testing each known
        /// subclass in turn. Picklist, state and status attributes all map to optionset, and string
        /// and entity-name attributes both map to string. A non-null type not listed here gives an
        /// empty string.
        /// </summary>
        public static string GetJavascriptType(AttributeMetadata AttributeTemp)
        {
            if (AttributeTemp is BooleanAttributeMetadata)
            {
                return "boolean";
            }
            if (AttributeTemp is DateTimeAttributeMetadata)
            {
                return "datetime";
            }
            if (AttributeTemp is DecimalAttributeMetadata)
            {
                return "decimal";
            }
            if (AttributeTemp is DoubleAttributeMetadata)
            {
                return "double";
            }
            if (AttributeTemp is IntegerAttributeMetadata)
            {
                return "integer";
            }
            if (AttributeTemp is LookupAttributeMetadata)
            {
                return "lookup";
            }
            if (AttributeTemp is MemoAttributeMetadata)
            {
                return "memo";
            }
            if (AttributeTemp is MoneyAttributeMetadata)
            {
                return "money";
            }
            if (AttributeTemp is PicklistAttributeMetadata)
            {
                return "optionset";
            }
            if (AttributeTemp is StateAttributeMetadata)
            {
                return "optionset";
            }
            if (AttributeTemp is StatusAttributeMetadata)
            {
                return "optionset";
            }
            if (AttributeTemp is StringAttributeMetadata)
            {
                return "string";
            }
            if (AttributeTemp is EntityNameAttributeMetadata)
            {
                return "string";
            }
            if (AttributeTemp == null)
            {
                throw new NotSupportedException("Please update the 'GetJavascriptType' function to include the new AttributeMetadata type: " + AttributeTemp.GetType().Name + "; Name: " + AttributeTemp.LogicalName);
            }
            return string.Empty;
        }

        #endregion
    }
}
