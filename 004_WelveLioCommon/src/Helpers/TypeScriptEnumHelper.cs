using System;
using WelveLio.Common.CodeGeneration;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Metadata;
using WelveLio.Common.Extensions;
using System.Linq;
using System.Collections.Generic;
using WelveLio.Common.ProxyClasses;

namespace WelveLio.Common.Helpers
{
    public class TypeScriptEnumHelper : CrmCodeWriter
    {
        public TypeScriptEnumHelper(Version crmVersion)
            : base(crmVersion, eProgrammingLanguage.TypeScript)
        {
        }

        /// <summary>
        /// Gets the TypeScript contents of an enum file.
        /// </summary>
        /// <param name="metadata">The metadata.</param>
        /// <returns></returns>
        public string GetEnumFileContents(OptionSetMetadata metadata)
        {
            return WriteCodeFile(writer =>
            {
                WriteCodeBlock(writer, $"declare const enum {metadata.Name}", () =>
                 {
                     var valuesWritten = new List<string>();
                     //Ignore all options that do not have a value or a label
                     foreach (var item in metadata.Options.Where(o => o.Value.HasValue && !string.IsNullOrWhiteSpace(o.Label?.ToUserLocalizedString())))
                     {
                         var enumLabel = NamingHelper.GetValidEnumOptionName(item.Label?.UserLocalizedLabel?.Label, valuesWritten, eProgrammingLanguage.TypeScript);
                         //Format the label
                         writer.WriteLine($"{enumLabel} = {item.Value.Value},");
                     }
                 });
            });
        }
    }
}
