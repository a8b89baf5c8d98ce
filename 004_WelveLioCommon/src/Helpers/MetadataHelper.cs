/*
 * Builds lists of entity logical names related to a given entity from its EntityMetadata, one list
 * looking toward parents and one toward children. Both methods add the entities on the other side
 * of the entity's many-to-many relationships in the same way, then drop repeated names before
 * returning.
 */
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Metadata;
using Microsoft.Xrm.Sdk.Query;
using System.Collections.Generic;
using System.Linq;

namespace WelveLio.Common.Helpers
{
    public class MetadataHelper
    {
        /// <summary>
        /// Parents come from many-to-one relationships in which this entity holds the lookup (is
        /// the referencing entity), giving the referenced entity names; for example, a contact with
        /// a lookup to account contributes "account".
        /// </summary>
        public static IList<string> GetParentAndSiblingRelationshipTypes(EntityMetadata entityMeta)
        {
            var relationshipTypeList = new List<string>();

            var relationships = entityMeta.ManyToOneRelationships.Where(relationship => (relationship.ReferencingEntity == entityMeta.LogicalName))
                .Select(relationship => (relationship.ReferencedEntity)).ToList();
            relationshipTypeList.AddRange(relationships);

            // A many-to-many relationship can list this entity on either side, so the other side
            // is taken from Entity1 here and from Entity2 in the next step; for account with
            // Entity1=lead and Entity2=account, this step yields "lead" and the next step yields
            // nothing.
            var relationships2 = entityMeta.ManyToManyRelationships.Where(Relationship => Relationship.Entity1LogicalName != entityMeta.LogicalName)
                .Select(Relationship => (Relationship.Entity1LogicalName)).ToList();
            relationshipTypeList.AddRange(relationships2);

            // The extra clause keeps self-referencing relationships, where both sides are this
            // entity and the step above excluded them, so the entity's own name is added.
            var relationships3 = entityMeta.ManyToManyRelationships.Where(Relationship => (Relationship.Entity2LogicalName != entityMeta.LogicalName) ||
                (Relationship.Entity1LogicalName == entityMeta.LogicalName && Relationship.Entity2LogicalName == entityMeta.LogicalName))
                .Select(Relationship => (Relationship.Entity2LogicalName)).ToList();
            relationshipTypeList.AddRange(relationships3);


            return relationshipTypeList.ToList().Distinct().ToList();
        }

        public static IList<string> GetChildAndSiblingRelationshipTypes(EntityMetadata entityMeta)
        {
            var relationshipTypeList = new List<string>();

            // Children are the referencing entities of one-to-many relationships whose referenced
            // entity is this one, the mirror of the many-to-one step in the parent method.
            var relationships = entityMeta.OneToManyRelationships.Where(Relationship => Relationship.ReferencedEntity == entityMeta.LogicalName)
                .Select(Relationship => (Relationship.ReferencingEntity)).ToList();
            relationshipTypeList.AddRange(relationships);

            var relationships2 =entityMeta.ManyToManyRelationships.Where(Relationship => Relationship.Entity1LogicalName != entityMeta.LogicalName)
                .Select(Relationship => (Relationship.Entity1LogicalName)).ToList();
            relationshipTypeList.AddRange(relationships2);

            var relationships3 = entityMeta.ManyToManyRelationships.Where(Relationship => (Relationship.Entity2LogicalName != entityMeta.LogicalName) ||
            (Relationship.Entity1LogicalName == entityMeta.LogicalName && Relationship.Entity2LogicalName == entityMeta.LogicalName))
                .Select(Relationship => (Relationship.Entity2LogicalName)).ToList();
            relationshipTypeList.AddRange(relationships3);

            return relationshipTypeList.ToList().Distinct().ToList();
        }
    }
}
