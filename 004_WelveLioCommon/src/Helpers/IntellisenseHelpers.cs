using Microsoft.Xrm.Sdk.Metadata;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.CodeGeneration;
using WelveLio.Common.ProxyClasses;
using System;
using System.Linq;
using System.Runtime.Serialization.Formatters;

namespace WelveLio.Common.Helpers
{
    /// <summary>
    /// Json converter to break into primitives or keep them as primitives during deserialization.
    /// AllowedValue.Value is deserialized to a string otherwise which does not break the assembly generation.
    /// Including AllowedValue.Value and it's derivatives would also work to bypass this converter altogether but is overkill.
    /// </summary>
    public sealed class PrimitiveJsonConverter : JsonConverter
    {
        private JsonSerializerSettings _jsonSettings;
        /// <summary>
        /// Primitive Json Converter.
        /// </summary>
        public PrimitiveJsonConverter() { }

        /// <summary>
        /// Builds a simple stripped down serializer settings object to deserialize the object.
        /// </summary>
        private JsonSerializerSettings JsonSettings
        {
            get
            {
                if (_jsonSettings == null)
                {
                    _jsonSettings = new JsonSerializerSettings
                    {
                        Binder = new CustomSerializationBinder()
                    };
                }

                return _jsonSettings;
            }
        }

        /// <summary>
        /// can read.
        /// </summary>
        public override bool CanRead => true;

        /// <summary>
        /// Can convert.
        /// </summary>
        /// <param name="objectType">Object type</param>
        /// <returns>Whether the object type can be converted to JSON</returns>
        public override bool CanConvert(Type objectType)
        {
            return objectType.IsPrimitive || objectType == typeof(Guid) || objectType == typeof(Version);
        }

        /// <summary>
        /// Read JSON.
        /// </summary>
        /// <param name="reader">The reader busy reading the JSON</param>
        /// <param name="objectType">The type of object to read</param>
        /// <param name="existingValue">The object to return if no value is read</param>
        /// <param name="serializer">The serializer used to read the JSON</param>
        /// <returns>The JSON converted back to an object</returns>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            reader.SupportMultipleContent = true;

            try
            {
                var tempObject = JToken.Load(reader, new JsonLoadSettings(){CommentHandling = CommentHandling.Ignore, LineInfoHandling = LineInfoHandling.Ignore});
                if (tempObject != null && tempObject.HasValues && tempObject["$value"] != null)
                {
                    var value = tempObject["$value"].ToString();

                    if (objectType == typeof(Guid))
                    {
                        existingValue = new Guid(value);
                    }
                    else if (objectType == typeof(bool))
                    {
                        existingValue = bool.Parse(value);
                    }
                    else
                    {
                        existingValue = JsonConvert.DeserializeObject(tempObject["$value"].ToString(Formatting.None), objectType, JsonSettings);
                    }
                }

                else if (tempObject is JValue)
                {
                    JValue actualObject = tempObject as JValue;
                    if (objectType == typeof(Guid))
                    {
                        existingValue = new Guid(actualObject.Value.ToString());
                    }
                    else
                    {
                        existingValue = JsonConvert.DeserializeObject(actualObject.ToString(Formatting.None), objectType, JsonSettings);
                    }
                }
            }
            catch (Exception)
            {
                var jsonObject = JObject.Load(reader, new JsonLoadSettings(){CommentHandling = CommentHandling.Ignore, LineInfoHandling = LineInfoHandling.Ignore});

                if (jsonObject["$value"] != null)
                {
                    var value = jsonObject["$value"].ToString();

                    if (objectType == typeof(Guid))
                    {
                        existingValue = new Guid(value);
                    }
                    else
                    {
                        existingValue = JsonConvert.DeserializeObject(value, objectType, JsonSettings);
                    }

                }


            }

            reader.Skip();
            return existingValue;
        }

        /// <summary>
        /// Write JSON.
        /// </summary>
        /// <param name="writer">The writer busy writing the JSON value</param>
        /// <param name="value">The value to write</param>
        /// <param name="serializer">The serializer busy writing the JSON</param>
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (serializer.TypeNameHandling == TypeNameHandling.All)
            {
                writer.WriteStartObject();
                writer.WritePropertyName("$type");
                if (serializer.TypeNameAssemblyFormat == FormatterAssemblyStyle.Full)
                {
                    writer.WriteValue(value.GetType().AssemblyQualifiedName);

                }
                else
                {
                    writer.WriteValue(value.GetType().FullName);
                }

                writer.WritePropertyName("$value");
                writer.WriteValue(value is Version ? value.ToString() : value);
                writer.WriteEndObject();
            }

            else
            {
                writer.WriteValue(value is Version ? value.ToString() : value);
            }

        }
    }

    /// <summary>
    /// The Custom serialization binder used to serialize the entities from the Xrm Assembly to the XrmPluginDebugger.
    /// </summary>
    public class CustomSerializationBinder : DefaultSerializationBinder
    {
        public override void BindToName(Type serializedType, out string assemblyName, out string typeName)
        {
            base.BindToName(serializedType, out assemblyName, out typeName);
        }

        public override Type BindToType(string assemblyName, string typeName)
        {
            if (assemblyName == "WelveLio.Common")
            {
                return typeof(AssemblyFile).Assembly.GetType(typeName);
            }

            if (assemblyName == "Microsoft.Xrm.Sdk")
            {
                return typeof(Microsoft.Xrm.Sdk.Entity).Assembly.GetType(typeName);
            }

            return base.BindToType(assemblyName, typeName);
        }
    }

    /// <summary>
    /// The Proxy class serializer to skip entity properties during deserialization into the intellisense JSON file.
    /// </summary>
    public class ProxyClassSerializer : JsonConverter
    {
        /// <summary>Determines whether this instance can convert the specified object type.</summary>
        /// <param name="objectType">Type of the object.</param>
        /// <returns><c>true</c> if this instance can convert the specified object type; otherwise, <c>false</c>.</returns>
        public override bool CanConvert(Type objectType)
        {
            if (objectType == typeof(Microsoft.Xrm.Sdk.Entity))
            {
                return true;
            }

            return false;
        }

        /// <summary>Reads the JSON representation of the object.</summary>
        /// <param name="reader">The <see cref="T:Newtonsoft.Json.JsonReader" /> to read from.</param>
        /// <param name="objectType">Type of the object.</param>
        /// <param name="existingValue">The existing value of object being read.</param>
        /// <param name="serializer">The calling serializer.</param>
        /// <returns>The object value.</returns>
        /// <exception cref="NotSupportedException"></exception>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        /// <summary>Writes the JSON representation of the object.</summary>
        /// <param name="writer">The <see cref="T:Newtonsoft.Json.JsonWriter" /> to write to.</param>
        /// <param name="value">The value.</param>
        /// <param name="serializer">The calling serializer.</param>
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value is Microsoft.Xrm.Sdk.Entity)
            {
                writer.WriteStartObject();
                writer.WriteEndObject();
                return;
            }

            serializer.Serialize(writer, value);
        }
    }
}
