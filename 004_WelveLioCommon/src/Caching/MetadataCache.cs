using BitFactory.Logging;

using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Metadata;
using Microsoft.Xrm.Sdk.Metadata.Query;
using Microsoft.Xrm.Sdk.Query;

using Newtonsoft.Json;

using PRINETOR.Crm.Common;
using PRINETOR.Crm.Common.Helpers;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace WelveLio.Common.Caching
{
    /// <summary>
    /// Base cache class for metadata
    /// </summary>
    public class MetadataCache : ICache
    {
        #region Properties

        /// <summary>
        /// Collection of Entity Metadata. Can contain a full object or a 'lite' version (just primary entity logical names)
        /// </summary>
        [JsonProperty]
        private List<EntityMetadata> _entities = new List<EntityMetadata>();

        /// <summary>
        /// Metadata version (for syncronizing metadata)
        /// </summary>
        public string MetadataVersion { get; set; }

        /// <summary>
        /// Date time of when metadata was last checked for any updates.
        /// </summary>
        [JsonProperty]
        private DateTime? _lastCheckForUpdates;
        public DateTime? LastCheckForUpdates
        {
            get { return _lastCheckForUpdates; }
        }

        /// <summary>
        /// Returns true if the cache is populated.
        /// </summary>
        [JsonIgnore]
        public bool IsPopulated
        {
            get { return _entities.Count > 0; }
        }

        /// <summary>
        /// Semaphore used for locking the changes to the metadata cache
        /// </summary>
        private SemaphoreSlim _metadataCacheLock = new SemaphoreSlim(initialCount: 1, maxCount: 1);

        #endregion

        #region Methods

        /// <summary>
        /// Clears the cache.
        /// </summary>
        public void ClearCache()
        {
            this._entities = new List<EntityMetadata>();
        }

        /// <summary>
        /// Determines if any given entity is fully loaded.
        /// </summary>
        /// <param name="logicalName">The entity name</param>
        public bool IsEntityFullyLoaded(string logicalName)
        {
            var entity = this._entities.FirstOrDefault(e => e.LogicalName == logicalName);
            if (entity == null)
                return false;

            return entity.IsFullyLoaded();
        }

        #region Get Metadata

        /// <summary>
        /// Gets the cache's entity metadatas.
        /// </summary>
        public List<EntityMetadata> EntityMetadatas
        {
            get { return new List<EntityMetadata>(this._entities); }
        }

        /// <summary>
        /// Gets the metadata for a specified entity by logical name (or just return what we have cached).
        /// </summary>
        /// <param name="service">The Organization WCF Service client proxy.</param>
        /// <param name="logicalName">The entity's logical name.</param>
        public EntityMetadata GetEntityMetadata(IOrganizationService service, string logicalName)
        {
            try
            {
                var entity = _entities.Where(e => e.LogicalName == logicalName && e.IsFullyLoaded()).FirstOrDefault();
                if (entity == null || !entity.IsFullyLoaded())
                {
                    var request = new RetrieveEntityRequest()
                    {
                        EntityFilters = EntityFilters.All,
                        LogicalName = logicalName,
                        RetrieveAsIfPublished = true
                    };

                    var response = (RetrieveEntityResponse)service.Execute(request);

                    entity = response.EntityMetadata;

                    //Add (or update) the entity to the cached entity metadata list
                    var existingEntity = this._entities.FirstOrDefault(e => e.LogicalName == logicalName);
                    if (existingEntity != null)
                    {
                        this._entities.Remove(existingEntity);
                    }

                    //Add the entity metadata
                    this._entities.Add(response.EntityMetadata);
                }

                return entity;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Updates the cache with a list of entity metadata objects.
        /// </summary>
        /// <param name="entityMetadatas">The entity metadata objects to update in the cache.</param>
        public void AddOrUpdateMetataInCache(IEnumerable<EntityMetadata> entityMetadatas)
        {
            foreach (var entityMetadata in entityMetadatas)
            {
                //Add (or update) the entity to the cached entity metadata list
                var existingEntity = this._entities.FirstOrDefault(e => e.LogicalName == entityMetadata.LogicalName);
                if (existingEntity != null)
                {
                    this._entities.Remove(existingEntity);
                }

                //Add the entity metadata
                this._entities.Add(entityMetadata);
            }
        }

        /// <summary>
        /// Gets the metadata for a specified entity by logical name (or just return what we have cached).
        /// </summary>
        /// <param name="service">The Organization WCF Service client proxy.</param>
        /// <param name="logicalName">The entity's logical name.</param>
        public async Task<EntityMetadata> GetEntityMetadataAsync(IOrganizationService service, string logicalName)
        {
            await this._metadataCacheLock.WaitAsync().ConfigureAwait(continueOnCapturedContext: false);

            try
            {
                var entity = this._entities.Where(e => e.LogicalName == logicalName && e.IsFullyLoaded()).FirstOrDefault();
                if (entity == null || !entity.IsFullyLoaded())
                {
                    entity = await Task.Run(() =>
                    {
                        try
                        {
                            var request = new RetrieveEntityRequest()
                            {
                                EntityFilters = EntityFilters.All,
                                LogicalName = logicalName,
                                RetrieveAsIfPublished = true
                            };

                            return ((RetrieveEntityResponse)service.Execute(request)).EntityMetadata;
                        }
                        catch (Exception)
                        {
                            return this.GetFullEntityMetadatas(service, new Version(8, 0, 0, 0), logicalName).FirstOrDefault();
                        }
                    }).ConfigureAwait(continueOnCapturedContext: false);

                    //Add (or update) the entity to the cached entity metadata list
                    var existingEntity = this._entities.FirstOrDefault(e => e.LogicalName == logicalName);
                    if (existingEntity != null && entity != null)
                    {
                        this._entities.Remove(existingEntity);
                    }

                    if (entity != null)
                    {
                        this._entities.Add(entity);
                    }
                }

                return entity;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                this._metadataCacheLock.Release();
            }
        }

        /// <summary>
        /// Gets all of the 'lite' entity metadata objects. 
        /// </summary>
        public async Task<List<EntityMetadata>> GetLiteEntityMetadatasAsync(IOrganizationService service, Version organizationVersion)
        {
            await this._metadataCacheLock.WaitAsync().ConfigureAwait(continueOnCapturedContext: false);

            try
            {
                if (this._entities == null || this._entities.Count == 0)
                {
                    var entities = await Task.Run(() =>
                    {
                        return this.GetLiteEntitiesFromCRM(service, organizationVersion);
                    }).ConfigureAwait(continueOnCapturedContext: false);

                    this._entities = entities;
                    this._lastCheckForUpdates = DateTime.UtcNow;
                }

                return this.EntityMetadatas;
            }
            catch (Exception ex)
            {
                AssemblyLogger.LogException(ex, LogSeverity.Error, "GetLiteEntityMetadatasAsync: There was an error retrieving the entity metadata.");
                return null;
            }
            finally
            {
                this._metadataCacheLock.Release();
            }
        }

        /// <summary>
        /// Gets all of the 'lite' entity metadata objects.
        /// </summary>
        /// <param name="service">The Organization WCF Service client proxy.</param>
        /// <param name="organizationVersion">The organization version</param>
        public List<EntityMetadata> GetLiteEntityMetadatas(IOrganizationService service, Version organizationVersion)
        {
            try
            {
                if (this._entities == null || this._entities.Count == 0)
                {
                    this._entities = this.GetLiteEntitiesFromCRM(service, organizationVersion);

                    this._lastCheckForUpdates = DateTime.UtcNow;
                }

                return this.EntityMetadatas;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the metadata for a specified entity by logical name (or just return what we have cached).
        /// </summary>
        public List<EntityMetadata> GetFullEntityMetadatas(IOrganizationService service, Version organizationVersion, params string[] entityLogicalNames)
        {
            try
            {
                if (this._entities == null || this._entities.Count == 0 || !entityLogicalNames.Any())
                {
                    this._entities = this.GetFullEntitiesFromCRM(service, organizationVersion, entityLogicalNames);
                    this._lastCheckForUpdates = DateTime.UtcNow;

                    return this.EntityMetadatas;
                }

                var entitiesToLoad = this._entities.Where(entity => entityLogicalNames.Contains(entity.LogicalName) && !entity.IsFullyLoaded()).Select(entity => entity.LogicalName).ToList();

                if (entitiesToLoad.Any())
                {
                    foreach (var entity in this.GetFullEntitiesFromCRM(service, organizationVersion, entitiesToLoad.ToArray()))
                    {
                        this._entities.AddOrReplaceEntityMetadata(entity);
                    }
                }

                return this._entities.Where(entity => entityLogicalNames.Contains(entity.LogicalName)).ToList();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the fully loaded (means it uses <see cref="EntityFilters.All"/>) entity metadata for a collection of <paramref name="entityLogicalNames"/>
        /// 
        /// If entity metadata is loaded using <see cref="OrganizationResponse"/>, or if the lite version of entity metadata is loaded
        /// using <see cref="GetLiteEntityMetadatasAsync"/>, then this method won't return anything because it expects to find the fully 
        /// loaded version of the entities in cache
        /// </summary>
        /// <param name="service">The Organization service</param>
        /// <param name="organizationVersion">The organization version</param>
        /// <param name="entityLogicalNames">The logical names of the entities for which to get metadata</param>
        public async Task<List<EntityMetadata>> GetFullEntityMetadatasAsync(IOrganizationService service, Version organizationVersion, params string[] entityLogicalNames)
        {
            await this._metadataCacheLock.WaitAsync().ConfigureAwait(continueOnCapturedContext: false);

            try
            {
                if (this._entities == null || this._entities.Count == 0 || !entityLogicalNames.Any())
                {
                    this._entities = await Task.Run(() =>
                    {
                        return this.GetFullEntitiesFromCRM(service, organizationVersion, entityLogicalNames);
                    }).ConfigureAwait(continueOnCapturedContext: false);

                    this._lastCheckForUpdates = DateTime.UtcNow;

                    return this.EntityMetadatas;
                }

                var entitiesToLoad = this._entities.Where(entity => entityLogicalNames.Contains(entity.LogicalName) && !entity.IsFullyLoaded()).Select(entity => entity.LogicalName).ToList();

                if (entitiesToLoad.Any())
                {
                    var fetchedEntityMetadatas = await Task.Run(() =>
                    {
                        return this.GetFullEntitiesFromCRM(service, organizationVersion, entitiesToLoad.ToArray());
                    }).ConfigureAwait(continueOnCapturedContext: false);

                    foreach (var entityMetadata in fetchedEntityMetadatas)
                    {
                        this._entities.AddOrReplaceEntityMetadata(entityMetadata);
                    }
                }

                return this._entities.Where(entity => entityLogicalNames.Contains(entity.LogicalName)).ToList();
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                this._metadataCacheLock.Release();
            }
        }

        /// <summary>
        /// Gets the fully loaded (means it uses <see cref="EntityFilters.All"/>) entity metadata for a collection of <paramref name="entityLogicalNames"/>
        /// 
        /// This method makes the asumption that anything in cache should be ignored and loaded again directly from CRM, otherwise no value would be passed if
        /// you directly wanted to load directly from CRM
        /// </summary>
        /// <param name="service">The Organization service</param>
        /// <param name="organizationVersion">The organization version</param>
        /// <param name="entityLogicalNames">The logical names of the entities for which to get metadata</param>
        public async Task<List<EntityMetadata>> GetFullEntityMetadatasFromCrmAsync(IOrganizationService service, Version organizationVersion, params string[] entityLogicalNames)
        {
            await this._metadataCacheLock.WaitAsync().ConfigureAwait(continueOnCapturedContext: false);

            try
            {
                if (this._entities == null || this._entities.Count == 0 || !entityLogicalNames.Any())
                {
                    this._entities = await Task.Run(() =>
                    {
                        return this.GetFullEntitiesFromCRM(service, organizationVersion, entityLogicalNames);
                    }).ConfigureAwait(continueOnCapturedContext: false);

                    this._lastCheckForUpdates = DateTime.UtcNow;

                    return this.EntityMetadatas;
                }

                var metadataToAdd = await Task.Run(() =>
                {
                    return this.GetFullEntitiesFromCRM(service, organizationVersion, entityLogicalNames);
                }).ConfigureAwait(continueOnCapturedContext: false);

                foreach (var entityMetadata in metadataToAdd)
                {
                    this._entities.AddOrReplaceEntityMetadata(entityMetadata);
                }

                return this._entities.Where(entity => entityLogicalNames.Contains(entity.LogicalName)).ToList();
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                this._metadataCacheLock.Release();
            }
        }

        /// <summary>
        /// Clears the cache, loads the lite entities from CRM and reloads the entities that were fully loaded.
        /// </summary>
        /// <param name="service">The Organization WCF Service client proxy.</param>
        /// <param name="organizationVersion">The organization version</param>
        public void ClearCacheAndLoadLiteEntities(IOrganizationService service, Version organizationVersion)
        {
            var fullyLoadedEntities = this._entities.Where(e => e.IsFullyLoaded()).Select(e => e.LogicalName);

            this.ClearCache();

            this._entities = this.GetLiteEntitiesFromCRM(service, organizationVersion);

            foreach (var entity in this.GetFullEntitiesFromCRM(service, organizationVersion, fullyLoadedEntities.ToArray()))
            {
                this._entities.AddOrReplaceEntityMetadata(entity);
            }
        }

        /// <summary>
        /// Clears the cache and loads all entities from CRM as full objects.
        /// 
        /// This method is like <see cref="ClearCacheAndLoadLiteEntities(IOrganizationService, Version)"/> but instead reloads all 
        /// entity metadata entirely without looking at entities that need to be loaded in cache
        /// </summary>
        /// <param name="service">The Organization WCF Service client proxy.</param>
        /// <param name="organizationVersion">The organization version</param>
        public void ClearCacheAndLoadFullEntities(IOrganizationService service, Version organizationVersion)
        {
            this.ClearCache();

            this._entities = this.GetFullEntitiesFromCRM(service, organizationVersion);
        }

        /// <summary>
        /// Gets all metadata from the CRM database which has changed (if any metadata changes have happened).
        /// </summary>
        /// <param name="service">The Organization WCF Service client proxy.</param>
        /// <param name="organizationVersion">The organization version</param>
        /// <returns>Any metadata updated in the cache if there are any changes.</returns>
        public async Task<EntityMetadataChangedEventArgs> GetChangesFromCrmAsync(IOrganizationService service, Version organizationVersion)
        {
            EntityMetadataChangedEventArgs changedEntitiesEventArgs = null;

            var metadataRetrieved = false;

            var orgVersion = organizationVersion.GetOrganizationRollupVersion();

            //Get all entities before processing the changes
            List<Guid> currentEntityMetadataIds = this._entities.Select(MetaTemp => MetaTemp.MetadataId.GetValueOrDefault()).ToList();

            //Only versions that support metadata changes
            if (orgVersion >= eRollupVersion.RollupUpdate2011_13 && orgVersion != eRollupVersion.RTM2013)
            {
                if (!string.IsNullOrEmpty(this.MetadataVersion))
                {
                    //Grab any metadata changes
                    try
                    {
                        //Retrieve the metadata changes
                        var response = await this.GetMetadataChangesFromCRMAsync(service);

                        //Process the edited metadata
                        changedEntitiesEventArgs = this.ProcessModifiedMetadata(service, response, organizationVersion);

                        this.MetadataVersion = response.ServerVersionStamp;

                        metadataRetrieved = true;
                    }
                    catch (Exception)
                    {

                    }
                }
                else
                {
                    try
                    {
                        await this.GetLiteEntitiesFromCRMAsync(service, organizationVersion);
                    }
                    catch (Exception)
                    {
                        //What can be done? Ignore
                    }
                }
            }

            //If we didn't get the changes, then lets clear the cache and load in all the entities again
            //If the expected CRM versions are available, the entities will be loaded as lite objects
            //Otherwise, the entities are loaded as full objects
            if (!metadataRetrieved)
            {
                try
                {
                    this.ClearCache();

                    var entityMetadatas = await this.GetLiteEntityMetadatasAsync(service, organizationVersion);

                    //Get all entities after processing the changes
                    var AllEntityMetadataIds = entityMetadatas.Select(entityMetadata => entityMetadata.MetadataId.GetValueOrDefault()).ToList();

                    //Find any entities that are missing from the original list of entitymetadatas
                    var DeletedEntityMetadataIds = currentEntityMetadataIds.Where(id => !AllEntityMetadataIds.Contains(id)).ToList();

                    //Construct the changed entities event args object
                    changedEntitiesEventArgs = new EntityMetadataChangedEventArgs(this, entityMetadatas, DeletedEntityMetadataIds);
                }
                catch (Exception)
                {
                    //What can be done? Ignore
                }
            }

            return changedEntitiesEventArgs;
        }

        /// <summary>
        /// Gets all metadata from the CRM database which has changed (if any metadata changes have happened).
        /// </summary>
        /// <param name="service">The Organization WCF Service client proxy.</param>
        /// <param name="organizationVersion">The organization version</param>
        /// <returns>Any metadata updated in the cache if there are any changes.</returns>
        public EntityMetadataChangedEventArgs GetChangesFromCrm(IOrganizationService service, Version organizationVersion)
        {
            EntityMetadataChangedEventArgs changedEntitiesEventArgs = null;

            var metadataRetrieved = false;

            var orgVersion = organizationVersion.GetOrganizationRollupVersion();

            //Get all entities before processing the changes
            var currentEntityMetadataIds = this._entities.Select(MetaTemp => MetaTemp.MetadataId.GetValueOrDefault()).ToList();

            //Only versions that support metadata changes
            if (orgVersion >= eRollupVersion.RollupUpdate2011_13 && orgVersion != eRollupVersion.RTM2013)
            {
                if (!string.IsNullOrEmpty(this.MetadataVersion))
                {
                    //Grab any metadata changes
                    try
                    {
                        //Retrieve the metadata changes
                        var response = this.GetMetadataChangesFromCRM(service);

                        //Process the edited metadata
                        changedEntitiesEventArgs = this.ProcessModifiedMetadata(service, response, organizationVersion);

                        this.MetadataVersion = response.ServerVersionStamp;

                        metadataRetrieved = true;
                    }
                    catch (Exception)
                    {

                    }
                }
                else
                {
                    try
                    {
                        this.GetLiteEntitiesFromCRM(service, organizationVersion);
                    }
                    catch (Exception)
                    {
                        //What can be done? Ignore
                    }
                }
            }

            //If we didn't get the changes, then lets clear the cache and load in all the entities again
            //If the expected CRM versions are available, the entities will be loaded as lite objects
            //Otherwise, the entities are loaded as full objects
            if (!metadataRetrieved)
            {
                try
                {
                    this.ClearCache();

                    var entityMetadatas = this.GetLiteEntityMetadatas(service, organizationVersion);

                    //Get all entities after processing the changes
                    var AllEntityMetadataIds = entityMetadatas.Select(entityMetadata => entityMetadata.MetadataId.GetValueOrDefault()).ToList();

                    //Find any entities that are missing from the original list of entitymetadatas
                    var DeletedEntityMetadataIds = currentEntityMetadataIds.Where(id => !AllEntityMetadataIds.Contains(id)).ToList();

                    //Construct the changed entities event args object
                    changedEntitiesEventArgs = new EntityMetadataChangedEventArgs(this, entityMetadatas, DeletedEntityMetadataIds);
                }
                catch (Exception)
                {
                    //What can be done? Ignore
                }
            }

            return changedEntitiesEventArgs;
        }

        /// <summary>
        /// Retrieves metadata changes from CRM.
        /// </summary>
        /// <param name="service">The Organization WCF service proxy.</param>
        /// <return>Collection of metadata updates</return>
        private async Task<Microsoft.Xrm.Sdk.Messages.RetrieveMetadataChangesResponse> GetMetadataChangesFromCRMAsync(IOrganizationService service)
        {
            var response = await Task.Run(() =>
            {
                return this.GetMetadataChangesFromCRM(service);
            }).ConfigureAwait(continueOnCapturedContext: false);

            return response;
        }

        /// <summary>
        /// Retrieves metadata changes from CRM.
        /// </summary>
        /// <param name="service">The Organization WCF service proxy.</param>
        /// <return>Collection of metadata updates</return>
        private Microsoft.Xrm.Sdk.Messages.RetrieveMetadataChangesResponse GetMetadataChangesFromCRM(IOrganizationService service)
        {
            var response = service.GetAllMetadataChanges(this.MetadataVersion);

            return response;
        }

        /// <summary>
        /// Gets the CRM entity metadatas.
        /// </summary>
        /// <param name="service">The Organization WCF Service client proxy.</param>
        /// <param name="organizationVersion">The organization version</param>
        /// <param name="entityLogicalNames">The logical names of the entities for which to get metadata</param>
        private List<EntityMetadata> GetFullEntitiesFromCRM(IOrganizationService service, Version organizationVersion, params string[] entityLogicalNames)
        {
            if (organizationVersion >= (new Version(5, 0, 9690, 3218)))
            {
                var request = new RetrieveMetadataChangesRequest
                {
                    Query = new EntityQueryExpression()
                    {
                        Properties = new MetadataPropertiesExpression()
                        {
                            AllProperties = true
                        },
                    }
                };

                if (entityLogicalNames.Any())
                {
                    request.Query.Criteria = new MetadataFilterExpression(LogicalOperator.And)
                    {
                        Conditions =
                        {
                            new MetadataConditionExpression("LogicalName", MetadataConditionOperator.In, entityLogicalNames)
                        }
                    };
                }

                return ((RetrieveMetadataChangesResponse)service.Execute(request)).EntityMetadata.ToList();
            }
            else
            {
                if (!entityLogicalNames.Any())
                {
                    var request = new RetrieveAllEntitiesRequest()
                    {
                        EntityFilters = EntityFilters.All
                    };

                    return new List<EntityMetadata>(((RetrieveAllEntitiesResponse)service.Execute(request)).EntityMetadata);
                }
                else
                {
                    var entityMetadatas = new List<EntityMetadata>();

                    foreach (var entityLogicalName in entityLogicalNames)
                    {
                        var request = new RetrieveEntityRequest()
                        {
                            EntityFilters = EntityFilters.All,
                            LogicalName = entityLogicalName
                        };

                        entityMetadatas.Add(((RetrieveEntityResponse)service.Execute(request)).EntityMetadata);
                    }

                    return entityMetadatas;
                }
            }
        }

        /// <summary>
        /// Gets the CRM entity metadatas.
        /// </summary>
        /// <param name="service">The Organization WCF Service client proxy.</param>
        /// <param name="organizationVersion">The organization version</param>
        /// <param name="entityLogicalNames">The logical names of the entities for which to get metadata</param>
        private async Task<List<EntityMetadata>> GetLiteEntitiesFromCRMAsync(IOrganizationService service, Version organizationVersion, params string[] entityLogicalNames)
        {
            return await Task.Run(() =>
            {
                return this.GetLiteEntitiesFromCRM(service, organizationVersion, entityLogicalNames);
            });
        }

        /// <summary>
        /// Gets the CRM entity metadatas.
        /// </summary>
        /// <param name="service">The Organization WCF Service client proxy.</param>
        /// <param name="organizationVersion">The organization version</param>
        /// <param name="entityLogicalNames">The logical names of the entities for which to get metadata</param>
        private List<EntityMetadata> GetLiteEntitiesFromCRM(IOrganizationService service, Version organizationVersion, params string[] entityLogicalNames)
        {
            if (organizationVersion >= (new Version(5, 0, 9690, 3218)))
            {
                var request = new RetrieveMetadataChangesRequest
                {
                    Query = new EntityQueryExpression()
                    {
                        Properties = new MetadataPropertiesExpression()
                        {
                            AllProperties = true
                        },
                        AttributeQuery = new AttributeQueryExpression()
                        {
                            Criteria = new MetadataFilterExpression(LogicalOperator.And)
                            {
                                Conditions =
                                {
                                    new MetadataConditionExpression("logicalname", MetadataConditionOperator.Equals, "asdf")
                                }
                            }
                        },
                        RelationshipQuery = new RelationshipQueryExpression()
                        {
                            Criteria = new MetadataFilterExpression(LogicalOperator.And)
                            {
                                Conditions =
                                {
                                    new MetadataConditionExpression("SchemaName", MetadataConditionOperator.Equals, "asdf")
                                }
                            }
                        }
                    }
                };

                if (entityLogicalNames.Any())
                {
                    request.Query.Criteria = new MetadataFilterExpression(LogicalOperator.And)
                    {
                        Conditions =
                        {
                            new MetadataConditionExpression("LogicalName", MetadataConditionOperator.In, entityLogicalNames)
                        }
                    };
                }

                var response = ((RetrieveMetadataChangesResponse)service.Execute(request));

                MetadataVersion = response.ServerVersionStamp;

                return response.EntityMetadata.ToList();
            }
            else
            {
                if (!entityLogicalNames.Any())
                {
                    var request = new RetrieveAllEntitiesRequest()
                    {
                        EntityFilters = EntityFilters.Entity
                    };

                    return new List<EntityMetadata>(((RetrieveAllEntitiesResponse)service.Execute(request)).EntityMetadata);
                }
                else
                {
                    var entityMetadatas = new List<EntityMetadata>();

                    foreach (var entityLogicalName in entityLogicalNames)
                    {
                        var request = new RetrieveEntityRequest()
                        {
                            EntityFilters = EntityFilters.Entity,
                            LogicalName = entityLogicalName
                        };

                        entityMetadatas.Add(((RetrieveEntityResponse)service.Execute(request)).EntityMetadata);
                    }

                    return entityMetadatas;
                }
            }
        }

        /// <summary>
        /// Gets a collection of all attributes in the cache.
        /// </summary>
        [JsonIgnore]
        public ReadOnlyCollection<AttributeMetadata> AllAttributes
        {
            get
            {
                return new ReadOnlyCollection<AttributeMetadata>(this._entities.SelectMany(e => e.Attributes).Select(a => a).ToList());
            }
        }

        #region Modified Metadata

        /// <summary>
        /// Processes any modified metadata.
        /// </summary>
        /// <param name="service">The CRM service.</param>
        /// <param name="entityMetadataChanges">The entity metadata changes.</param>
        /// <param name="organizationVersion">The organization version</param>
        private EntityMetadataChangedEventArgs ProcessModifiedMetadata(IOrganizationService service, RetrieveMetadataChangesResponse entityMetadataChanges, Version organizationVersion)
        {
            AssemblyLogger.LogDebug("ProcessModifiedMetadata called");

            var processedEntityMetadatas = new List<EntityMetadata>();

            var deletedEntities = new List<Guid>();

            if (entityMetadataChanges.EntityMetadata?.Count > 0 || entityMetadataChanges.DeletedMetadata?.Count > 0)
            {
                AssemblyLogger.LogDebug("There are metadata delete changes");

                if (entityMetadataChanges.DeletedMetadata != null)
                {
                    foreach (var deletedMetadataDictionaryItem in entityMetadataChanges.DeletedMetadata)
                    {
                        switch (deletedMetadataDictionaryItem.Key)
                        {
                            case DeletedMetadataFilters.Attribute:
                                AssemblyLogger.LogDebug("Attribute metadata deleted");
                                //Attribute metadata was deleted
                                foreach (var AttributeMetadataId in deletedMetadataDictionaryItem.Value)
                                {
                                    var entityLogicalNamesToRemoveAttributeFrom = this._entities.SelectMany(e => e.Attributes).Where(a => a.MetadataId == AttributeMetadataId).Select(a => a.EntityLogicalName).ToList();

                                    //Remove from cache, update status
                                    foreach (var entity in this._entities.Where(e => entityLogicalNamesToRemoveAttributeFrom.Contains(e.LogicalName)).ToList())
                                    {
                                        entity.RemoveMetadataElementFromPrivateArray<AttributeMetadata>("_attributes", AttributeMetadataId);

                                        processedEntityMetadatas.Add(entity);
                                    }
                                }
                                break;
                            case DeletedMetadataFilters.Entity:
                                AssemblyLogger.LogDebug("Entity metadata deleted");
                                foreach (var MetadataId in deletedMetadataDictionaryItem.Value)
                                {
                                    //Add to deleted entities way for further processing before removing it
                                    deletedEntities.Add(MetadataId);

                                    //Remove the entitymetadata
                                    this._entities.Remove(MetadataId);
                                }
                                break;
                            case DeletedMetadataFilters.OptionSet:
                                AssemblyLogger.LogDebug("Global Optionset metadata deleted");
                                //Global optionset deleted.  Whatever uses it will need to be re-acquired
                                foreach (var AttributeMetadataId in deletedMetadataDictionaryItem.Value)
                                {
                                    var attributesUsingTheOptionset = this._entities.SelectMany(e => e.Attributes).Where(a => a.AttributeType == AttributeTypeCode.Picklist && ((PicklistAttributeMetadata)a).OptionSet.MetadataId == AttributeMetadataId).Select(a => a.MetadataId);

                                    var entitiesToProcess = this._entities.Where(e => e.Attributes.Any(a => attributesUsingTheOptionset.Contains(a.MetadataId)));

                                    processedEntityMetadatas.AddRange(entitiesToProcess);
                                }
                                break;
                            case DeletedMetadataFilters.Relationship:
                                AssemblyLogger.LogDebug("Relationship metadata deleted.");
                                //Identify the relationship
                                foreach (var RelationshipMetadataId in deletedMetadataDictionaryItem.Value)
                                {
                                    var entitiesUsingTheRelationship = new List<string>();

                                    //Remove the deleted relationship from every entity that uses it
                                    var oneToManyReferenced = this._entities.SelectMany(e => e.OneToManyRelationships).Where(r => r.MetadataId == RelationshipMetadataId).Select(r => r.ReferencedEntity).ToList();
                                    foreach (var entity in this._entities.Where(e => oneToManyReferenced.Contains(e.LogicalName)))
                                    {
                                        entity.RemoveMetadataElementFromPrivateArray<OneToManyRelationshipMetadata>("_oneToManyRelationships", RelationshipMetadataId);
                                    }

                                    var oneToManyReferencing = this._entities.SelectMany(e => e.OneToManyRelationships).Where(r => r.MetadataId == RelationshipMetadataId).Select(r => r.ReferencingEntity).ToList();
                                    foreach (var entity in this._entities.Where(e => oneToManyReferencing.Contains(e.LogicalName)))
                                    {
                                        entity.RemoveMetadataElementFromPrivateArray<OneToManyRelationshipMetadata>("_oneToManyRelationships", RelationshipMetadataId);
                                    }

                                    var manyToMany1 = this._entities.SelectMany(e => e.ManyToManyRelationships).Where(r => r.MetadataId == RelationshipMetadataId).Select(r => r.Entity1LogicalName).ToList();
                                    foreach (var entity in this._entities.Where(e => manyToMany1.Contains(e.LogicalName)))
                                    {
                                        entity.RemoveMetadataElementFromPrivateArray<ManyToManyRelationshipMetadata>("_manyToManyRelationships", RelationshipMetadataId);
                                    }

                                    var manyToMany2 = this._entities.SelectMany(e => e.ManyToManyRelationships).Where(r => r.MetadataId == RelationshipMetadataId).Select(r => r.Entity2LogicalName).ToList();
                                    foreach (var entity in this._entities.Where(e => manyToMany2.Contains(e.LogicalName)))
                                    {
                                        entity.RemoveMetadataElementFromPrivateArray<ManyToManyRelationshipMetadata>("_manyToManyRelationships", RelationshipMetadataId);
                                    }

                                    var manyToOneReferencing = this._entities.SelectMany(e => e.ManyToOneRelationships).Where(r => r.MetadataId == RelationshipMetadataId).Select(r => r.ReferencingEntity).ToList();
                                    foreach (var entity in this._entities.Where(e => manyToOneReferencing.Contains(e.LogicalName)))
                                    {
                                        entity.RemoveMetadataElementFromPrivateArray<OneToManyRelationshipMetadata>("_manyToOneRelationships", RelationshipMetadataId);
                                    }

                                    var manyToOneReferenced = this._entities.SelectMany(e => e.ManyToOneRelationships).Where(r => r.MetadataId == RelationshipMetadataId).Select(r => r.ReferencedEntity).ToList();
                                    foreach (var entity in this._entities.Where(e => manyToOneReferenced.Contains(e.LogicalName)))
                                    {
                                        entity.RemoveMetadataElementFromPrivateArray<OneToManyRelationshipMetadata>("_manyToOneRelationships", RelationshipMetadataId);
                                    }

                                    entitiesUsingTheRelationship.AddRange(oneToManyReferenced);
                                    entitiesUsingTheRelationship.AddRange(oneToManyReferencing);
                                    entitiesUsingTheRelationship.AddRange(manyToMany1);
                                    entitiesUsingTheRelationship.AddRange(manyToMany2);
                                    entitiesUsingTheRelationship.AddRange(manyToOneReferencing);
                                    entitiesUsingTheRelationship.AddRange(manyToOneReferenced);

                                    entitiesUsingTheRelationship = entitiesUsingTheRelationship.Distinct().ToList();

                                    processedEntityMetadatas.AddRange(this._entities.Where(e => entitiesUsingTheRelationship.Contains(e.LogicalName)));
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }

                AssemblyLogger.LogDebug("Metadata changes processed");
                //Group changes by metadata changed
                var modifiedEntites = entityMetadataChanges.EntityMetadata.OrderBy(EntityTemp => EntityTemp.LogicalName).ToList();
                
                var entitiesToLoad = new List<EntityMetadata>();

                //Identify the modified entities that already exist in cache
                var entitiesToAdd = modifiedEntites
                    .Where(entity => this._entities
                    .Contains(entity.LogicalName))
                    .Select(entity =>
                        this._entities
                            .FirstOrDefault(e => e.LogicalName == entity.LogicalName))
                            .ToList();

                //Identify any entities that do not exist in cache
                var entitiesToLoadLogicalNames = modifiedEntites.Where(entity => !this._entities.Contains(entity.LogicalName)).Select(entity => entity.LogicalName).ToList();

                var fullyUpdatedEntities = new List<string>();

                foreach (var entity in entitiesToAdd)
                {
                    if (entity.IsFullyLoaded())
                    {
                        fullyUpdatedEntities.Add(entity.LogicalName);
                    }
                    else
                    {
                        entitiesToLoadLogicalNames.Add(entity.LogicalName);
                    }
                }

                if (entitiesToLoadLogicalNames.Any())
                {
                    entitiesToLoad = this.GetLiteEntitiesFromCRM(service, organizationVersion, entitiesToLoadLogicalNames.ToArray());
                }

                if (fullyUpdatedEntities.Any())
                {
                    entitiesToLoad.AddRange(GetFullEntitiesFromCRM(service, organizationVersion, fullyUpdatedEntities.ToArray()));
                }

                //Add entities and any new attributes, relationships, etc.
                foreach (var entityMetadata in entitiesToLoad)
                {
                    AssemblyLogger.LogDebug($"Processing the '{entityMetadata.LogicalName}' entity metadata");

                    this._entities.AddOrReplaceEntityMetadata(entityMetadata);

                    processedEntityMetadatas.Add(this._entities.FirstOrDefault(e => e.MetadataId == entityMetadata.MetadataId));
                }

                //Set the metadata version
                this.MetadataVersion = entityMetadataChanges.ServerVersionStamp;
            }

            AssemblyLogger.LogDebug("Metadata changes complete.");

            //Leave out the deleted entities
            processedEntityMetadatas = processedEntityMetadatas.Where(EntityTemp => !deletedEntities.Contains(EntityTemp.MetadataId.GetValueOrDefault())).ToList();

            //Only process the distinct entitymetadata changes
            var distinctModifiedEntityNames = processedEntityMetadatas.Select(e => e.LogicalName).Distinct().ToList();

            processedEntityMetadatas = this._entities.Where(e => distinctModifiedEntityNames.Contains(e.LogicalName)).ToList();

            return new EntityMetadataChangedEventArgs(this, processedEntityMetadatas, deletedEntities);
        }

        #endregion Modified Metadata

        #endregion Get Metadata

        #endregion
    }
}
