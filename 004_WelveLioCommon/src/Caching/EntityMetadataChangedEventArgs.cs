using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.Xrm.Sdk.Metadata;

namespace WelveLio.Common.Caching
{
    /// <summary>
    /// Organization Metadata changed event arguments.
    /// </summary>
    public class EntityMetadataChangedEventArgs : EventArgs
    {
        private List<EntityMetadata> _modifiedEntities;
        private List<Guid> _deletedEntities;

        private MetadataCache _organizationMetadata;

        /// <summary>
        /// Initializes a new instance of the <see cref="EntityMetadataChangedEventArgs" /> class.
        /// </summary>
        /// <param name="OrganziationMetadata">The organization metadata.</param>
        /// <param name="ModifiedEntities">The modified entities.</param>
        /// <param name="DeletedEntities">The deleted entities.</param>
        public EntityMetadataChangedEventArgs(MetadataCache OrganziationMetadata, List<EntityMetadata> ModifiedEntities, List<Guid> DeletedEntities)
        {
            _organizationMetadata = OrganziationMetadata;
            _modifiedEntities = ModifiedEntities;
            _deletedEntities = DeletedEntities;
        }

        /// <summary>
        /// Gets the modified entities.
        /// </summary>
        /// <value>
        /// The modified entities.
        /// </value>
        public ReadOnlyCollection<EntityMetadata> ModifiedEntities
        {
            get { return new ReadOnlyCollection<EntityMetadata>(_modifiedEntities); }
        }

        /// <summary>
        /// Gets the deleted entities.
        /// </summary>
        /// <value>
        /// The deleted entities.
        /// </value>
        public ReadOnlyCollection<Guid> DeletedEntities
        {
            get { return new ReadOnlyCollection<Guid>(_deletedEntities); }
        }

        /// <summary>
        /// Gets the modified organization metadata.
        /// </summary>
        /// <value>
        /// The organization metadata.
        /// </value>
        public MetadataCache OrganizationMetadata
        {
            get { return _organizationMetadata; }
        }
    }
}
