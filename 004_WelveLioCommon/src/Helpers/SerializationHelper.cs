/*
 * Builds Newtonsoft.Json serializers for the program's objects, plus a converter that reads
 * Dataverse SDK data collections back into existing instances. CreateNewJsonSerializer and
 * CreateNewJsonDeserializer share the same settings and both register EntityCollectionsConverter
 * and a VersionConverter. Those settings leave out nulls, ignore unknown members, and write type
 * names through CustomSerializationBinder. Only the deserializer also logs and swallows errors,
 * through Serializer_Error. SerializeObject runs the writing serializer into memory and returns
 * the JSON text. The converter's ReadJson fills the collection it is given entry by entry,
 * decoding each entry with settings that include the converter itself.
 */
using BitFactory.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;
using System.IO;
using System.Runtime.Serialization.Formatters;
using Microsoft.Xrm.Sdk;
using WelveLio.Common.ProxyClasses;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace WelveLio.Common.Helpers
{
    public class SerializationHelper
    {
        #region Public Meethodss
        /// <summary>
        /// Formatting chooses indented or compact output; savePluginAssemblyContents is only passed
        /// on to the EntityCollectionsConverter constructor.
        /// </summary>
        public static JsonSerializer CreateNewJsonSerializer(Formatting formatting, bool savePluginAssemblyContents = false)
        {
            // TypeNameHandling.Auto writes a $type only where the runtime type differs from the
            // declared type, and FormatterAssemblyStyle.Simple drops version and key from assembly
            // names, so reading must resolve names in that short form through the same binder.
            var serializer = new JsonSerializer()
            {
                Formatting = formatting,
                NullValueHandling = NullValueHandling.Ignore,
                MissingMemberHandling = MissingMemberHandling.Ignore,
                TypeNameHandling = TypeNameHandling.Auto,
                TypeNameAssemblyFormat = FormatterAssemblyStyle.Simple,
                Binder = new CustomSerializationBinder(),
            };
            // CanConvert makes this converter claim exactly the four SDK collection types it
            // lists.
            serializer.Converters.Add(new EntityCollectionsConverter(savePluginAssemblyContents));
            serializer.Converters.Add(new Newtonsoft.Json.Converters.VersionConverter());
            return serializer;
        }

        /// <summary>
        /// Marking the error handled makes Json.NET continue past the failing member instead of
        /// throwing, so one bad value in a file is logged rather than ending the whole read.
        /// </summary>
        private static void Serializer_Error(object sender, Newtonsoft.Json.Serialization.ErrorEventArgs e)
        {
            AssemblyLogger.LogException(e.ErrorContext.Error, LogSeverity.Error, "There was an error serializing/deserialing the file.");

            e.ErrorContext.Handled = true; 

        }

        /// <summary>
        /// Uses the same settings as the writing serializer except Formatting, and passes false for
        /// the converter flag.
        /// </summary>
        public static JsonSerializer CreateNewJsonDeserializer()
        {
            var serializer = new JsonSerializer()
            {
                NullValueHandling = NullValueHandling.Ignore,
                MissingMemberHandling = MissingMemberHandling.Ignore,
                TypeNameHandling = TypeNameHandling.Auto,
                TypeNameAssemblyFormat = FormatterAssemblyStyle.Simple,
                Binder = new CustomSerializationBinder(),
            };
            serializer.Converters.Add(new EntityCollectionsConverter(false));
            serializer.Converters.Add(new Newtonsoft.Json.Converters.VersionConverter());
            serializer.Error += new EventHandler<Newtonsoft.Json.Serialization.ErrorEventArgs>(Serializer_Error);
            return serializer;
        }

        /// <summary>
        /// Serializes into a StreamWriter over a MemoryStream, then rewinds the stream and reads it
        /// back as a string.
        /// </summary>
        public static string SerializeObject(object item, Formatting formatting, bool savePluginASsembly = false)
        {
            var serializer = CreateNewJsonSerializer(formatting, savePluginASsembly);
            using (MemoryStream ms = new MemoryStream())
            {
                using (StreamWriter wr = new StreamWriter(ms))
                {
                    serializer.Serialize(wr, item);
                    // Without this flush, buffered characters would still sit in the writer and
                    // the read below would return incomplete text.
                    wr.Flush();

                    // Rewinds to the start so ReadToEnd sees everything written.
                    ms.Position = 0;

                    using (StreamReader sw = new StreamReader(ms))
                    {
                        return sw.ReadToEnd();
                    }
                }
            }
        }

        #endregion
    }

    public partial class EntityCollectionsConverter : JsonConverter
    {
        /// <summary>
        /// Set from the constructor; CreateNewJsonDeserializer always passes false here.
        /// </summary>
        private bool _savePluginAssemblyContents;
        private JsonSerializerSettings _jsonSettings;
        private JsonSerializerSettings _collectionsJsonSettings;

        /// <summary>
        /// Built once per converter on first use and used to decode each collection entry in
        /// ReadJson. TypeNameHandling.All reads each value back as its recorded type, and listing
        /// this converter among the converters sends nested collections through ReadJson again.
        /// </summary>
        private JsonSerializerSettings JsonSettings
        {
            get
            {
                if (_jsonSettings == null)
                {
                    _jsonSettings = new JsonSerializerSettings
                    {
                        TypeNameHandling = TypeNameHandling.All,
                        Converters = { this, new PrimitiveJsonConverter() },
                        Binder = new CustomSerializationBinder()
                    };
                }
                return _jsonSettings;
            }
        }

        private JsonSerializerSettings CollectionsJsonSettings
        {
            get
            {
                if (_collectionsJsonSettings == null)
                {
                    _collectionsJsonSettings = new JsonSerializerSettings
                    {
                        Converters = { this, new PrimitiveJsonConverter() },
                        TypeNameHandling = TypeNameHandling.All,
                        Formatting = Formatting.None,
                        NullValueHandling = NullValueHandling.Ignore,
                        StringEscapeHandling = StringEscapeHandling.EscapeHtml,
                        Binder = new CustomSerializationBinder()
                    };
                }
                return _collectionsJsonSettings;
            }
        }

        public EntityCollectionsConverter(bool savePluginAssemblyContents)
        {
            _savePluginAssemblyContents = savePluginAssemblyContents;
        }

        /// <summary>
        /// Determines which types are supported.
        /// </summary>
        /// <param name="objectType"></param>
        /// <returns></returns>
        public override bool CanConvert(Type objectType)
        {
            // Compares types for equality, so subclasses of these collections are not claimed.
            if (objectType == typeof(AttributeCollection) ||
                objectType == typeof(FormattedValueCollection) ||
                objectType == typeof(RelatedEntityCollection) ||
                objectType == typeof(KeyAttributeCollection))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Fills the instance that Json.NET passes as existingValue rather than creating a new one,
        /// so the owning object keeps its own collection. Any other kind of existingValue reaches
        /// the NotSupportedException at the end.
        /// </summary>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (existingValue is AttributeCollection)
            {
                // The JSON is an array of key/value objects. Each token is turned back into text
                // and decoded with JsonSettings. Assigning by key overwrites an existing entry
                // instead of adding a duplicate; for example [{"Key":"name","Value":"A"}] sets
                // collection["name"] to "A".
                var collection = existingValue as DataCollection<string, object>;

                foreach (var token in Newtonsoft.Json.Linq.JToken.Load(reader))
                {
                    var pair = JsonConvert.DeserializeObject<KeyValuePair<string, object>>(token.ToString(), JsonSettings);
                    collection[pair.Key] = pair.Value;
                }
                //Move to end of array
                reader.Skip();
                return collection;
            }
            else if (existingValue is FormattedValueCollection)
            {
                // Same pattern as attributes, but values are decoded as strings.
                var collection = existingValue as DataCollection<string, string>;

                foreach (var token in Newtonsoft.Json.Linq.JToken.Load(reader))
                {
                    var pair = JsonConvert.DeserializeObject<KeyValuePair<string, string>>(token.ToString(), JsonSettings);
                    collection[pair.Key] = pair.Value;
                }
                //Move to end of array
                reader.Skip();
                return collection;
            }
            else if (existingValue is RelatedEntityCollection)
            {
                // Here each key is a Relationship object decoded from the token and each value an
                // EntityCollection, which may contain entities whose collections come back through
                // this converter.
                var collection = existingValue as DataCollection<Relationship, EntityCollection>;

                foreach (var token in Newtonsoft.Json.Linq.JToken.Load(reader))
                {
                    var pair = JsonConvert.DeserializeObject<KeyValuePair<Relationship, EntityCollection>>(token.ToString(), JsonSettings);
                    collection[pair.Key] = pair.Value;
                }
                //Move to end of array
                reader.Skip();
                return collection;
            }
            else if (existingValue is KeyAttributeCollection)
            {
                // Key attributes have the same string-to-object shape as ordinary attributes and
                // are read the same way.
                var collection = existingValue as DataCollection<string, object>;

                foreach (var token in Newtonsoft.Json.Linq.JToken.Load(reader))
                {
                    var pair = JsonConvert.DeserializeObject<KeyValuePair<string, object>>(token.ToString(), JsonSettings);
                    collection[pair.Key] = pair.Value;
                }
                //Move to end of array
                reader.Skip();
                return collection;
            }
            // The message names the runtime type that none of the branches above handles.
            throw new NotSupportedException(string.Format("Please update the ReadJson method to support the type '{0}'", existingValue.GetType().ToString()));
        }
    }
}
