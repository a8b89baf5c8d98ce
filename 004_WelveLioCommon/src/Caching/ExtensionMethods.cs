/*
 * Helpers for CRM entity metadata. They check whether an EntityMetadata has attributes, find,
 * remove or replace entities in a list by logical name or MetadataId, and remove one element from
 * a non-public array field of an EntityMetadata through reflection.
 */
using Microsoft.Xrm.Sdk.Metadata;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace WelveLio.Common.Caching
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// Maps a private field name to its reflected FieldInfo and is shared by all callers.
        /// </summary>
        private static Dictionary<string, FieldInfo> _entityMetadataPrivateFieldInfo = new Dictionary<string, FieldInfo>();

        /// <summary>
        /// True only when Attributes is non-null and has at least one item.
        /// </summary>
        public static bool IsFullyLoaded(this EntityMetadata entityMetadata)
        {
            if (entityMetadata.Attributes == null)
            {
                return false;
            }
            return entityMetadata.Attributes.Count() > 0;
        }

        public static bool Contains(this List<EntityMetadata> entities, string logicalName)
        {
            return entities.Count(e => e.LogicalName == logicalName) > 0;
        }

        /// <summary>
        /// Reads the named private field as T[], drops the first element whose MetadataId equals
        /// metadataId, and writes a new, shorter array back. For example, three attributes with the
        /// match at index 1 leave two. Any exception is swallowed, so the entity stays unchanged.
        /// </summary>
        public static void RemoveMetadataElementFromPrivateArray<T>(this EntityMetadata entity, string privateFieldName, Guid metadataId) where T : MetadataBase
        {
            try
            {
                if (!_entityMetadataPrivateFieldInfo.TryGetValue(privateFieldName, out FieldInfo fi))
                {
                    try
                    {
                        fi = typeof(EntityMetadata).GetField(privateFieldName, BindingFlags.NonPublic | BindingFlags.Instance);
                        _entityMetadataPrivateFieldInfo.Add(privateFieldName, fi);
                    }
                    catch (Exception) { }
                }

                var valuesArray = typeof(EntityMetadata).GetField(privateFieldName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(entity) as T[];

                var element = valuesArray.FirstOrDefault(a => a.MetadataId == metadataId);

                if (element != null)
                {
                    var elementsCollection = valuesArray.ToList();
                    elementsCollection.Remove(element);
                    typeof(EntityMetadata).GetField(privateFieldName, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(entity, elementsCollection.ToArray());
                }
            }
            catch (Exception) { }
        }

        public static void Remove(this List<EntityMetadata> entities, Guid metadataId)
        {
            var e = entities.FirstOrDefault(it => it.MetadataId == metadataId);

            if (e != null)
            {
                entities.Remove(e);
            }
        }

        /// <summary>
        /// Removes the first entry with the same MetadataId and then appends, so a replaced entry
        /// moves to the end.
        /// </summary>
        public static void AddOrReplaceEntityMetadata(this List<EntityMetadata> entities, EntityMetadata entityMeta)
        {
            var e = entities.FirstOrDefault(it => it.MetadataId == entityMeta.MetadataId);

            if (e != null)
            {
                entities.Remove(e);
            }
            entities.Add(entityMeta);
        }
    }
}
