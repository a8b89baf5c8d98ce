using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Xrm.Sdk;
using Newtonsoft.Json;

namespace WelveLio.Common.Helpers
{
    public partial class EntityCollectionsConverter
    {
        /// <summary>
        /// Writes a collection as an array of key/value pairs, the form <see cref="ReadJson"/> reads.
        /// A plug-in assembly's content is left out unless the converter is told to save it.
        /// </summary>
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteStartArray();
            foreach (var pair in (IEnumerable)value)
            {
                if (!_savePluginAssemblyContents && value is AttributeCollection && ((KeyValuePair<string, object>)pair).Key == "content")
                    continue;

                writer.WriteRawValue(JsonConvert.SerializeObject(pair, CollectionsJsonSettings));
            }
            writer.WriteEndArray();
        }
    }
}
