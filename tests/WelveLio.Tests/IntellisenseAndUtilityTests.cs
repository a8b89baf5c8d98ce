/*
 * Checks the intellisense code generated from a form and entity metadata, the CodeWriter output
 * for C# and VB, base proxy class paths, and metadata helpers and list extensions. Metadata fields
 * that only the SDK's deserializer fills are set through reflection, so the metadata looks as a
 * retrieve would return it. The tests share no state: each builds its own metadata through Account
 * or inline.
 */
using System;
using System.Linq;
using System.Reflection;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Metadata;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Caching;
using WelveLio.Common.CodeGeneration;
using WelveLio.Common.Helpers;
using WelveLio.Common.ProxyClasses;
using Xunit;

namespace WelveLio.Tests
{
    /// <summary>
    /// Intellisense from a form and the utilities of WelveLio.Common.
    /// </summary>
    public class IntellisenseAndUtilityTests
    {
        /// <summary>
        /// One tab holding one section with two cells, bound to the name and statuscode attributes
        /// that Account defines.
        /// </summary>
        private const string FormXml =
            "<form><tabs><tab name=\"general\" id=\"{1}\"><labels><label description=\"General\" languagecode=\"1033\" /></labels><columns><column><sections>" +
            "<section name=\"details\" id=\"{2}\"><labels><label description=\"Details\" languagecode=\"1033\" /></labels><rows>" +
            "<row><cell id=\"{3}\"><labels><label description=\"Account Name\" languagecode=\"1033\" /></labels><control id=\"name\" classid=\"{4273EDBD-AC1D-40d3-9FB2-095C621B552D}\" datafieldname=\"name\" /></cell></row>" +
            "<row><cell id=\"{4}\"><labels><label description=\"Status\" languagecode=\"1033\" /></labels><control id=\"statuscode\" classid=\"{3EF39988-22BB-4F0B-BBBE-64B5A3748AEE}\" datafieldname=\"statuscode\" /></cell></row>" +
            "</rows></section></sections></column></columns></tab></tabs></form>";

        /// <summary>Sets a metadata property that only the SDK's deserializer sets, as a retrieve would.</summary>
        private static void SetPrivate(object target, string name, object value)
        {
            // GetProperty finds the public property, and SetValue also reaches its non-public
            // setter.
            target.GetType().GetProperty(name).SetValue(target, value);
        }

        /// <summary>
        /// Account metadata with a name field of length 160 and a status field with one option,
        /// "Active", value 1 and state 0, and object type code 1.
        /// </summary>
        private static EntityMetadata Account()
        {
            var status = new StatusAttributeMetadata { LogicalName = "statuscode", OptionSet = new OptionSetMetadata() };
            var active = new LocalizedLabel("Active", 1033);
            status.OptionSet.Options.Add(new StatusOptionMetadata(1, 0) { Label = new Label(active, new[] { active }) });
            var metadata = new EntityMetadata { LogicalName = "account" };
            SetPrivate(metadata, "Attributes", new AttributeMetadata[] { new StringAttributeMetadata { LogicalName = "name", MaxLength = 160 }, status });
            SetPrivate(metadata, "ObjectTypeCode", (int?)1);
            return metadata;
        }

        [Fact]
        public void JavaScriptAndTypeScriptIntellisense_ForAForm()
        {
            var form = new SystemForm { Id = Guid.Parse("aaaaaaaa-0000-0000-0000-000000000001"), FormXml = FormXml };
            // The form id's hyphens become underscores in the variable names, and the attribute
            // count and the status option's label and value come from Account.
            string javascript = JavaScriptHelper.GetJavascriptIntellisenseCode(null, new Version(9, 0), form, Account());
            Assert.Contains("var EntityLogicalName = \"account\";", javascript);
            Assert.Contains("var Form_aaaaaaaa_0000_0000_0000_000000000001_Properties = {", javascript);
            Assert.Contains("{ \"Name\": \"name\", \"Value\": \"\", ", javascript);
            Assert.Contains("\"MaxLength\" : 160", javascript);
            Assert.Contains("\"SelectedOption\" : { \"option\" : \"Active\", \"value\": 1 }", javascript);
            Assert.Contains("\"AttributesLength\": 2", javascript);
            Assert.Contains("{ \"Label\": \"General\", \"Name\": \"general\"", javascript);
            Assert.Contains("{ \"Label\": \"Details\", \"Name\": \"details\"", javascript);
            Assert.Contains("\"Label\": \"Account Name\", \"Attribute\": \"name\"", javascript);

            string typescript = new TypeScriptHelper().GetTypeScriptIntellisenseCode(new Version(9, 0), form, Account());
            Assert.Contains("var Form_aaaaaaaa_0000_0000_0000_000000000001_Controls = {", typescript);
            // The controls are written one per line, each line after the first starting with a
            // comma.
            Assert.Contains("name: \"name\"" + Environment.NewLine + ",statuscode: \"statuscode\"", typescript);
        }

        [Fact]
        public void CodeWriter_WritesAClassWithAPropertyAndAMethod()
        {
            // Builds one file of a namespace holding a class with a property and a method, so both
            // languages can be compared.
            string Write(eProgrammingLanguage language, string classStart, string methodStart)
            {
                var writer = new CodeWriter(language, 4);
                return writer.WriteCodeFile(code => writer.WriteNameSpaceDeclaration(code, "Sample", () =>
                    writer.WriteCodeBlock(code, classStart, () =>
                    {
                        // The getter body is written as given whatever the language, and the null
                        // setter makes the VB property ReadOnly.
                        writer.WriteProperty(code, "Name", AccessModifier.Public, "String", () => code.WriteLine("Return _name"), null);
                        writer.WriteCodeBlock(code, methodStart, () => writer.WriteComment(code, "does nothing"));
                    })));
            }

            string cs = Write(eProgrammingLanguage.CSharp, "public class Account", "public void Run()");
            // Each nesting level adds four spaces, the indent size passed to the CodeWriter.
            Assert.Contains("namespace Sample" + Environment.NewLine + "{", cs);
            Assert.Contains("    public class Account", cs);
            Assert.Contains("        public String Name", cs);
            Assert.Contains("            get" + Environment.NewLine + "            {", cs);
            Assert.Contains("            // does nothing", cs);

            string vb = Write(eProgrammingLanguage.VB, "Public Class Account", "Public Sub Run()");
            Assert.Contains("        Public ReadOnly Property Name As String", vb);
            Assert.Contains("            End Get", vb);
            Assert.Contains("        End Property", vb);
            Assert.Contains("        End Sub", vb);
            Assert.Contains("    End Class", vb);
            Assert.EndsWith("End Namespace" + Environment.NewLine, vb);
            // For VB, XML text has its ampersand escaped.
            Assert.Equal("a &amp; b", CodeWriter.FormatXmlText("a & b", eProgrammingLanguage.VB));
        }

        [Fact]
        public void BaseProxyClassPath_FollowsTheRelativePath()
        {
            char s = System.IO.Path.DirectorySeparatorChar;
            var preferences = new CrmPreferences { ProxyClassesPath = $"Proxies{s}Entities", BaseProxyClassRelativePath = $"..{s}Base" };
            // The relative path is resolved from ProxyClassesPath: one ".." climbs out of
            // Entities.
            Assert.Equal($"Proxies{s}Base", ProxyClassHelper.GetBaseProxyClassPath(preferences));
            preferences.BaseProxyClassRelativePath = $"..{s}..{s}..{s}Base";
            // Three ".." climb past the top of a two-folder path, which leaves only the separator
            // and Base.
            Assert.Equal($"{s}Base", ProxyClassHelper.GetBaseProxyClassPath(preferences));
        }

        [Fact]
        public void MetadataRelationshipsAndCachingExtensions()
        {
            var account = new EntityMetadata { LogicalName = "account" };
            SetPrivate(account, "ManyToOneRelationships", new[] { new OneToManyRelationshipMetadata { ReferencingEntity = "account", ReferencedEntity = "systemuser" } });
            SetPrivate(account, "OneToManyRelationships", new[] { new OneToManyRelationshipMetadata { ReferencedEntity = "account", ReferencingEntity = "contact" } });
            SetPrivate(account, "ManyToManyRelationships", new[] { new ManyToManyRelationshipMetadata { Entity1LogicalName = "account", Entity2LogicalName = "lead" }, new ManyToManyRelationshipMetadata { Entity1LogicalName = "account", Entity2LogicalName = "account" } });

            // Parents are the referenced entities of many-to-one relationships, then the other
            // side of each many-to-many; a self-relation gives "account". Children take the
            // referencing entities of one-to-many instead.
            Assert.Equal(new[] { "systemuser", "lead", "account" }, MetadataHelper.GetParentAndSiblingRelationshipTypes(account));
            Assert.Equal(new[] { "contact", "lead", "account" }, MetadataHelper.GetChildAndSiblingRelationshipTypes(account));

            // Metadata counts as fully loaded only once Attributes is set.
            Assert.False(account.IsFullyLoaded());
            SetPrivate(account, "Attributes", new AttributeMetadata[] { new StringAttributeMetadata { LogicalName = "name" } });
            Assert.True(account.IsFullyLoaded());

            account.MetadataId = Guid.NewGuid();
            var entities = new System.Collections.Generic.List<EntityMetadata> { account };
            // The list extensions find, replace and remove by logical name or MetadataId;
            // replacing keeps one entry, now the new object.
            Assert.True(entities.Contains("account"));
            var replacement = new EntityMetadata { LogicalName = "account", MetadataId = account.MetadataId };
            entities.AddOrReplaceEntityMetadata(replacement);
            Assert.Same(replacement, entities.Single());
            entities.Remove(account.MetadataId.Value);
            Assert.Empty(entities);
        }
    }
}
