using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Metadata;

namespace WelveLio.Common.Controllers
{
    /// <summary>
    /// Keeps the entity metadata loaded from the organization.
    /// </summary>
    public class CacheController
    {
        /// <summary>
        /// Returns the entity metadata loaded so far
        /// </summary>
        public List<EntityMetadata> EntityMetadatas { get; } = new List<EntityMetadata>();

        /// <summary>
        /// Retrieves one entity's metadata from the organization and keeps it.
        /// </summary>
        public EntityMetadata LoadEntityMetadataFromCrm(string entityLogicalName, IOrganizationService service)
        {
            var response = (RetrieveEntityResponse)service.Execute(new RetrieveEntityRequest
            {
                LogicalName = entityLogicalName,
                EntityFilters = EntityFilters.All,
                RetrieveAsIfPublished = true
            });

            lock (EntityMetadatas)
            {
                EntityMetadatas.RemoveAll(m => m.LogicalName == entityLogicalName);
                EntityMetadatas.Add(response.EntityMetadata);
            }
            return response.EntityMetadata;
        }

        public Task<EntityMetadata> LoadEntityMetadataFromCrmAsync(string entityLogicalName, IOrganizationService service)
        {
            return Task.Run(() => LoadEntityMetadataFromCrm(entityLogicalName, service));
        }
    }
}
