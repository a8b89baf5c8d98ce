/*
 * Static helpers over the organization service, plus direct SQL access to the entity tables for
 * bulk create, update, select and delete. The QueryExpression lookups all end in one place: the
 * convenience overloads build conditions, the filter-based FindEntities adds an active-state
 * condition and builds the query, and FindEntities(Service, Query) pages through RetrieveMultiple.
 * The FindEntity variants take the first row of that result. Entity metadata sits in a static
 * cache shared across the process and is cleared every eight hours; Create, attribute lookup and
 * the SQL paths all read from it. The remaining members each wrap one SDK request: publishing,
 * option sets, workflows, sharing, solutions, and organization discovery and version lookup.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Data.SqlClient;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Deployment;
using Microsoft.Xrm.Sdk.Metadata;
using Microsoft.Xrm.Sdk.WebServiceClient;
using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Metadata.Query;
using System.ServiceModel;
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Xrm.Sdk.Discovery;


namespace PRINETOR.Crm.Common.Helpers
{
    /// <summary>
    /// All members are static. The logger, the metadata cache and the SQL retry settings below are
    /// process-wide, so every caller and thread shares them regardless of which service instance it
    /// passes in.
    /// </summary>
    public class ObjectHelper
    {
        /// <summary>
        /// Optional sink for WriteTrace. While it stays null, trace messages are dropped and no
        /// logging dependency is needed.
        /// </summary>
        public static BitFactory.Logging.Logger Logger { get; set; }
        /// <summary>
        /// Guards the periodic clear-and-restamp of the cache and every insert or overwrite in
        /// mEntityMetadata. Lookups into the dictionary run outside this lock.
        /// </summary>
        static object mEntityMetadataLockObject = new object();
        /// <summary>
        /// Starts at DateTime.MinValue, so the first GetEntityMetadata call sees an age far above
        /// eight hours. That call empties the still-empty cache and stamps the current time, which
        /// starts the first eight-hour window.
        /// </summary>
        static DateTime mDateLastRetrieved = DateTime.MinValue;
        /// <summary>
        /// Metadata keyed only by entity logical name, not by service or organization, so one
        /// process holds a single entry per name. It is created lazily on the first metadata
        /// request.
        /// </summary>
        static Dictionary<string,EntityMetadata> mEntityMetadata;
        /// <summary>
        /// Retry ceiling used by the SQL paths, both per statement and per batch. The counters
        /// start at 1, go up on each failure and rethrow once they exceed 5, so a statement or
        /// commit is tried at most five times.
        /// </summary>
        static int mAllowedSQLAttempts = 5;
        /// <summary>
        /// Pause in milliseconds passed to Thread.Sleep between SQL retries. With five attempts a
        /// statement sleeps at most four times, 2 seconds in all, blocking the calling thread.
        /// </summary>
        static int mSQLRetryWaitTime = 500;

        /// <summary>
        /// Sends diagnostics to Logger at debug level, so callers can trace without checking
        /// whether a logger was configured.
        /// </summary>
        private static void WriteTrace(string Info)
        {
            if (Logger != null)
            {
                Logger.LogDebug(Info);
            }
        }

        /// <summary>
        /// Runs the blocking WhoAmI call on a thread-pool thread through Task.Run. Because
        /// ConfigureAwait is not used, the await resumes on the caller's captured context.
        /// </summary>
        public static async Task<WhoAmIResponse> GetCurrentUserAsync(IOrganizationService service)
        {
            return await Task.Run(() => { return GetCurrentUser(service); });
        }
        
        /// <summary>
        /// Executes a WhoAmI request; GetUserLanguageCode relies on its UserId to find the calling
        /// user.
        /// </summary>
        public static WhoAmIResponse GetCurrentUser(IOrganizationService Service)
        {
            WhoAmIRequest wh = new WhoAmIRequest();
            return (WhoAmIResponse)Service.Execute(wh);
        }
        #region Entity Search
        /// <summary>
        /// The FindEntity overloads differ only in how they reach FindEntities. Each returns
        /// element 0 of the fully paged result, or null when nothing matches. Because the paging
        /// loop puts later pages in front, with more than one page the returned entity comes from
        /// the last page retrieved.
        /// </summary>
        public static Entity FindEntity(IOrganizationService Service, string EntityTypeName, FilterExpression Filter, bool ActiveOnly)
        {
            WriteTrace("ObjectHelper.FindEntity called");
            EntityCollection rc = FindEntities(Service, EntityTypeName, Filter, ActiveOnly);
            if (rc != null && rc.Entities.Count > 0) 
            {
                return rc.Entities[0]; 
            }
            return null;
        }
        public static Entity FindEntity(IOrganizationService Service, string EntityTypeName, bool ActiveOnly, params ConditionExpression[] Conditions)
        {
            WriteTrace("ObjectHelper.FindEntity called");
            EntityCollection rc = FindEntities(Service, EntityTypeName, ActiveOnly, Conditions);
            if (rc != null && rc.Entities.Count > 0)
            {
                return rc.Entities[0];
            }
            return null;
        }
        public static Entity FindEntity(IOrganizationService Service, string EntityTypeName, ColumnSet Columns, bool ActiveOnly, params ConditionExpression[] Conditions)
        {
            WriteTrace("ObjectHelper.FindEntity called");
            EntityCollection rc = FindEntities(Service, EntityTypeName, Columns, ActiveOnly, Conditions);
            if (rc != null && rc.Entities.Count > 0)
            {
                return rc.Entities[0];
            }
            return null;
        }
        /// <summary>
        /// Goes straight to the seven-argument FindEntities overload with no link entities, so the
        /// caller's column set and filter are kept as given.
        /// </summary>
        public static Entity FindEntity(IOrganizationService Service, string EntityTypeName, ColumnSet Columns, FilterExpression Filter,bool ActiveOnly)
        {
            WriteTrace("ObjectHelper.FindEntity called");
            EntityCollection rc = FindEntities(Service, EntityTypeName, Columns, Filter, null, ActiveOnly, null);
            if (rc != null && rc.Entities.Count > 0)
            {
                return rc.Entities[0];
            }
            return null;
        }

        /// <summary>
        /// Runs the caller's QueryExpression through the paging overload. That overload changes the
        /// query's PageInfo (page number and cookie) in place.
        /// </summary>
        public static Entity FindEntity(IOrganizationService Service, QueryExpression Query)
        {
            WriteTrace("ObjectHelper.FindEntity called");
            EntityCollection rc = FindEntities(Service, Query);
            if (rc != null && rc.Entities.Count > 0)
            {
                return rc.Entities[0];
            }
            return null;
        }

        /// <summary>
        /// With no column list, every column is requested before delegating.
        /// </summary>
        public static Entity FindEntityByAttributeValue(IOrganizationService Service, string EntityType, string AttributeName, object Value, bool ActiveOnly)
        {
            ColumnSet Columns = new ColumnSet();
            Columns.AllColumns = true;
            return FindEntityByAttributeValue(Service, EntityType, AttributeName, Value, Columns, ActiveOnly);
        }
        /// <summary>
        /// The params array goes into a fresh ColumnSet. An empty array leaves it with no named
        /// columns and AllColumns false.
        /// </summary>
        public static Entity FindEntityByAttributeValue(IOrganizationService Service, string EntityType, string AttributeName, object Value, bool ActiveOnly, params string[] Columns)
        {
            WriteTrace("ObjectHelper.FindEntityByAttributeValue called");
            ColumnSet c = new ColumnSet();
            c.AddColumns(Columns);

            EntityCollection rc = FindEntitiesByAttributeValue(Service, EntityType, AttributeName, Value, c, ActiveOnly);

            if (rc != null && rc.Entities.Count > 0)
            {
                return rc.Entities[0];
            }
            return null;

        }
        public static Entity FindEntityByAttributeValue(IOrganizationService Service, string EntityType, string AttributeName, object Value, ColumnSet Columns,bool ActiveOnly)
        {
            WriteTrace("ObjectHelper.FindEntityByAttributeValue called");

            EntityCollection rc = FindEntitiesByAttributeValue(Service, EntityType, AttributeName, Value, Columns,ActiveOnly);
            if (rc != null && rc.Entities.Count > 0)
            {
                return rc.Entities[0];
            }
            return null;
        }
        public static EntityCollection FindEntitiesByAttributeValue(IOrganizationService Service, string EntityType, string AttributeName, object Value, bool ActiveOnly)
        {
            ColumnSet Columns = new ColumnSet();
            Columns.AllColumns = true;
            return FindEntitiesByAttributeValue(Service, EntityType, AttributeName, Value, Columns, ActiveOnly);
        }
        public static EntityCollection FindEntitiesByAttributeValue(IOrganizationService Service, string EntityType, string AttributeName, object Value, bool ActiveOnly, params string[] Columns)
        {
            ColumnSet c = new ColumnSet();
            c.AddColumns(Columns);
            return FindEntitiesByAttributeValue(Service, EntityType, AttributeName, Value, c,ActiveOnly);
        }
        /// <summary>
        /// Builds a single equality condition on AttributeName. FindEntities then ANDs in the
        /// active-state rule when ActiveOnly is true. Example: ("contact", "parentcustomerid",
        /// someId, cols, true) queries contacts whose parentcustomerid equals someId and whose
        /// statecode is 0.
        /// </summary>
        public static EntityCollection FindEntitiesByAttributeValue(IOrganizationService Service, string EntityType, string AttributeName, object Value, ColumnSet Columns,bool ActiveOnly)
        {
            WriteTrace("ObjectHelper.FindEntitiesByAttributeValue called");
            
            ConditionExpression ce = new ConditionExpression();
            ce.AttributeName = AttributeName;
            ce.Operator = ConditionOperator.Equal;
            ce.Values.Add(Value);
            return FindEntities(Service, EntityType, Columns,ActiveOnly, ce);
        }
        /// <summary>
        /// One-to-many lookup: finds EntityType records whose AttributeName lookup equals the
        /// related record's Id, with all columns.
        /// </summary>
        public static EntityCollection FindRelatedEntities(IOrganizationService Service, string EntityType, string AttributeName, Entity RelatedEntity, bool ActiveOnly)
        {
            return FindEntitiesByAttributeValue(Service, EntityType, AttributeName, RelatedEntity.Id,ActiveOnly);
        }
        public static EntityCollection FindRelatedEntities(IOrganizationService Service, string EntityType, string AttributeName, EntityReference RelatedEntity, bool ActiveOnly)
        {
            return FindRelatedEntities(Service, EntityType, AttributeName, RelatedEntity, ActiveOnly, new ColumnSet(true));
        }
        public static EntityCollection FindRelatedEntities(IOrganizationService Service, string EntityType, string AttributeName, EntityReference RelatedEntity, bool ActiveOnly, params string[] Columns)
        {
            return FindRelatedEntities(Service, EntityType, AttributeName, RelatedEntity, ActiveOnly, new ColumnSet(Columns));
        }
        public static EntityCollection FindRelatedEntities(IOrganizationService Service, string EntityType, string AttributeName, EntityReference RelatedEntity, bool ActiveOnly, ColumnSet Columns)
        {
            return FindEntitiesByAttributeValue(Service, EntityType, AttributeName, RelatedEntity.Id, Columns,ActiveOnly);
        }
        /// <summary>
        /// Passes null Columns, so the target overload falls back to all columns.
        /// </summary>
        public static EntityCollection FindRelatedEntities(IOrganizationService Service, Entity Parent, string ChildEntityTypeName, string IntermediateTableName,bool ActiveOnly)
        {
            return FindRelatedEntities(Service, Parent.LogicalName, Parent.Id,ChildEntityTypeName,IntermediateTableName,ActiveOnly,null);
        }
        /// <summary>
        /// Many-to-many lookup through an intersect table. Child rows are joined to the intersect
        /// table on the child id, and the intersect table is joined to the parent on the parent id.
        /// Example: parent account, child contact, intersect new_accountcontact gives
        /// contact.contactid = new_accountcontact.contactid, then new_accountcontact.accountid =
        /// account.accountid, both links filtered on accountid = ParentID.
        /// </summary>
        public static EntityCollection FindRelatedEntities(IOrganizationService Service, string ParentEntityTypeName, Guid ParentID, string ChildEntityTypeName, string IntermediateTableName, bool ActiveOnly,ColumnSet Columns = null)
        {
            ConditionExpression ce = new ConditionExpression();
            // Every key column name is derived by appending "id" to a logical name. The query only
            // matches when the parent, child and intersect columns follow that naming.
            ce.AttributeName = ParentEntityTypeName + "id";
            ce.Operator = ConditionOperator.Equal;
            ce.Values.Add(ParentID);

            LinkEntity le = new LinkEntity();
            le.LinkFromEntityName = ChildEntityTypeName;
            le.LinkFromAttributeName = ChildEntityTypeName + "id";
            le.LinkToEntityName = IntermediateTableName;
            le.LinkToAttributeName = ChildEntityTypeName + "id";
            le.LinkCriteria = new FilterExpression();
            le.LinkCriteria.Conditions.Add(ce);

            LinkEntity le2 = new LinkEntity();
            le2.LinkFromEntityName = IntermediateTableName;
            le2.LinkFromAttributeName = ParentEntityTypeName + "id";
            le2.LinkToEntityName = ParentEntityTypeName;
            le2.LinkToAttributeName = ParentEntityTypeName + "id";
            le2.LinkCriteria = new FilterExpression();
            // The same ConditionExpression instance goes on both links, so the parent id is tested
            // on the intersect rows and again on the parent rows.
            le2.LinkCriteria.Conditions.Add(ce);

            le.LinkEntities.Add(le2);
            
            if (Columns == null)
            {
                Columns = new ColumnSet(true);
            }
            // ActiveOnly applies only to the child entity's own state; the intersect and parent
            // links get no state condition.
            return FindEntities(Service, ChildEntityTypeName, Columns, null, new List<LinkEntity> { le }, ActiveOnly);
        }
        /// <summary>
        /// Search for entities by entity type and filter.
        /// </summary>
        /// <param name="Service"></param>
        /// <param name="EntityTypeName"></param>
        /// <param name="Filter"></param>
        /// <returns></returns>
        public static EntityCollection FindEntities(IOrganizationService Service, string EntityTypeName, FilterExpression Filter, bool ActiveOnly)
        {
            WriteTrace("ObjectHelper.FindEntities called");
            ColumnSet c = new ColumnSet();
            c.AllColumns = true;
            return FindEntities(Service, EntityTypeName,c ,Filter, ActiveOnly);
            
        }
        public static EntityCollection FindEntities(IOrganizationService Service, string EntityTypeName, bool ActiveOnly, params ConditionExpression[] Conditions)
        {
            WriteTrace("ObjectHelper.FindEntities called");
            ColumnSet c = new ColumnSet();
            c.AllColumns = true;

            return FindEntities(Service, EntityTypeName, c, ActiveOnly, Conditions);
            
        }
        /// <summary>
        /// The given conditions are ANDed together. A null or empty array leaves an empty filter,
        /// which matches every record unless ActiveOnly adds a state condition.
        /// </summary>
        public static EntityCollection FindEntities(IOrganizationService Service, string EntityTypeName, ColumnSet Columns, bool ActiveOnly, params ConditionExpression[] Conditions)
        {
            WriteTrace("ObjectHelper.FindEntities called");
            FilterExpression f = new FilterExpression();
            f.FilterOperator = LogicalOperator.And;
            if (Conditions != null)
            {
                foreach (ConditionExpression ce in Conditions)
                {
                    f.Conditions.Add(ce);
                }
            }
            return FindEntities(Service, EntityTypeName, Columns, f, ActiveOnly);
        }

        public static EntityCollection FindEntities(IOrganizationService Service, string EntityTypeName, ColumnSet Columns, FilterExpression Filter, bool ActiveOnly, List<OrderExpression> Sorting = null)
        {
            WriteTrace("ObjectHelper.FindEntities called");
            return FindEntities(Service, EntityTypeName, Columns, Filter, null, ActiveOnly,Sorting);


            

        }
        /// <summary>
        /// Builds the QueryExpression behind every filter- and condition-based lookup: it adds the
        /// active-state rule, columns, criteria, sort orders and link entities, then hands the
        /// query to the paging overload.
        /// </summary>
        public static EntityCollection FindEntities(IOrganizationService Service, string EntityTypeName, ColumnSet Columns, FilterExpression Filter, List<LinkEntity> LinkEntities, bool ActiveOnly, List<OrderExpression> Sorting = null)
        {
            WriteTrace("ObjectHelper.FindEntities called");

            
            QueryExpression Query;
            // The active-state rule depends on the entity. systemuser uses isdisabled = false. The
            // four names in ActiveParent get no condition. Every other entity gets statecode = 0.
            if (ActiveOnly)
            {
                FilterExpression f = new FilterExpression();
                List<string> ActiveParent = new List<string>() { "annotation", "publisher", "usersettings", "plugintype"};
                if (EntityTypeName == "systemuser")
                {
                    f.AddCondition("isdisabled", ConditionOperator.Equal, false);
                }
                else if(!ActiveParent.Contains(EntityTypeName))
                {
                    f.AddCondition("statecode", ConditionOperator.Equal, 0);
                }
                f.FilterOperator = LogicalOperator.And;
                // The caller's filter is nested inside the new AND filter rather than merged, so
                // its own AND or OR operator is kept. Example: contact with Filter (lastname eq
                // 'X') becomes AND(statecode = 0, AND(lastname eq 'X')). For the ActiveParent
                // names f stays empty and Filter is used unchanged.
                if (f.Conditions.Count > 0)
                {
                    if (Filter != null)
                    {
                        f.Filters.Add(Filter);
                    }
                    Filter = f;
                }
            }
            Query = new QueryExpression();
            Query.EntityName = EntityTypeName;
            Query.ColumnSet = Columns;
            Query.Criteria = Filter;
            Query.Orders.AddRange(Sorting);
            // Paging starts at page 1. FindEntities(Service, Query) advances PageNumber and
            // carries PagingCookie forward from here.
            Query.PageInfo.PageNumber = 1;
            if (LinkEntities != null && LinkEntities.Count > 0)
            {
                foreach (LinkEntity l in LinkEntities)
                {
                    Query.LinkEntities.Add(l);
                }
            }
            return FindEntities(Service, Query);
            
        }
        /// <summary>
        /// Fetches the first page, then keeps requesting the next page with the returned paging
        /// cookie while the service reports MoreRecords and RetrieveAllRecords is true. Each new
        /// page's collection becomes the result and everything gathered so far is appended after
        /// it. For pages A, B and C the final order is C, B, A. MoreRecords and PagingCookie on the
        /// returned collection are those of the last page.
        /// </summary>
        public static EntityCollection FindEntities(IOrganizationService Service, QueryExpression Query,bool RetrieveAllRecords = true)
        {
            EntityCollection EC = Service.RetrieveMultiple(Query);

            //continue to grab records until there are no records left.
            while (EC.MoreRecords && RetrieveAllRecords)
            {
                // Holds the records gathered so far before EC is replaced by the next page.
                IList<Entity> entitylist = EC.Entities;

                Query.PageInfo.PagingCookie = EC.PagingCookie;
                // Increment the page number to retrieve the next page.
                Query.PageInfo.PageNumber++;
                EC = Service.RetrieveMultiple(Query);

                // And read the list of records returned from query into entitylist.
                EC.Entities.AddRange(entitylist);
            }
            //end while.
            return EC;
        }


        /// <summary>
        /// Gets a user's security roles through the many-to-many link, joining the role entity via
        /// systemuserroles to systemuser. ActiveOnly is true, so the FindEntities state rule
        /// applies to the role records.
        /// </summary>
        public static EntityCollection GetUserRoles(IOrganizationService Service, Guid UserID)
        {
            return FindRelatedEntities(Service, "systemuser", UserID, Role.EntityLogicalName, "systemuserroles", true);
        }

        /// <summary>
        /// Passes a null filter, so only the active-state rule (when ActiveOnly is true) restricts
        /// the query. Every page is loaded.
        /// </summary>
        public static EntityCollection GetAllEntities(IOrganizationService Service, string EntityName,bool ActiveOnly)
        {
            return FindEntities(Service, EntityName, (FilterExpression)null, ActiveOnly);
        }

        public static EntityCollection GetAllEntities(IOrganizationService Service, string EntityName, ColumnSet Columns, bool ActiveOnly)
        {
            return FindEntities(Service, EntityName, Columns, null,  ActiveOnly);
        }
        /// <summary>
        /// Retrieve an unpublished entity
        /// </summary>
        /// <param name="Service"></param>
        /// <param name="EntityName"></param>
        /// <param name="EntityId"></param>
        /// <returns></returns>
        public static Entity GetUnPublishedEntityById(IOrganizationService Service, string EntityName, Guid EntityId, ColumnSet Columns)
        {
            return GetUnPublishedEntityById(Service, new EntityReference(EntityName, EntityId), Columns);
        }
        /// <summary>
        /// Retrieve an unpublished entity
        /// </summary>
        /// <param name="Service"></param>
        /// <param name="EntityToRetrieve"></param>
        /// <returns></returns>
        public static Entity GetUnPublishedEntityById(IOrganizationService Service, EntityReference EntityToRetrieve, ColumnSet Columns)
        {
            // RetrieveUnpublished reads the record as it stands before publishing, rather than its
            // published form, with the requested columns.
            RetrieveUnpublishedRequest request = new RetrieveUnpublishedRequest();
            request.ColumnSet = Columns;
            request.Target = EntityToRetrieve;
            RetrieveUnpublishedResponse response = Service.Execute(request) as RetrieveUnpublishedResponse;
            return response.Entity;
        }
        /// <summary>
        /// Executes a FetchXML
        /// </summary>
        /// <param name="Service">Organization Service</param>
        /// <param name="FetchXML">FetchXML to Execute</param>
        /// <returns></returns>
        public static EntityCollection FindEntities(IOrganizationService Service, string FetchXML)
        {
            ExecuteFetchRequest r = new ExecuteFetchRequest();
            r.FetchXml = FetchXML;
            // Returns what a single RetrieveMultiple call yields. Unlike FindEntities(Service,
            // Query) there is no loop over MoreRecords here, so only one page comes back.
            return Service.RetrieveMultiple(new FetchExpression(FetchXML));

        }
        #endregion

        
        

        #region Metadata
        /// <summary>
        /// The Entity and EntityReference overloads only pass the logical name on to the cached
        /// string-keyed lookup.
        /// </summary>
        public static EntityMetadata GetEntityMetadata(IOrganizationService Service, Entity Entity,bool RefreshFromDatabase = false)
        {
            return GetEntityMetadata(Service, Entity.LogicalName, RefreshFromDatabase);

        }
        public static EntityMetadata GetEntityMetadata(IOrganizationService Service, EntityReference EntityReference, bool RefreshFromDatabase = false)
        {
            return GetEntityMetadata(Service, EntityReference.LogicalName, RefreshFromDatabase);

        }
        /// <summary>
        /// Returns metadata from the shared cache. It calls RetrieveEntityRequest only on a cache
        /// miss or when RefreshFromDatabase is true. A miss for an entity name the service does not
        /// know surfaces as the service's fault.
        /// </summary>
        public static EntityMetadata GetEntityMetadata(IOrganizationService Service, string EntityName, bool RefreshFromDatabase = false, EntityFilters Filters = EntityFilters.All)
        {
            WriteTrace("ObjectHelper.GetEntityMetadata called");

            if (mEntityMetadata == null)
            {
                mEntityMetadata = new Dictionary<string, EntityMetadata>();
            }

            // Ages the whole cache: once more than eight hours have passed since the last stamp,
            // every entry is dropped and the stamp is reset. Any cached entry is therefore at most
            // about eight hours old.
            DateTime n = DateTime.Now;
            TimeSpan ts = n.Subtract(mDateLastRetrieved);
            if (ts.TotalHours > 8)
            {
                lock (mEntityMetadataLockObject)
                {
                    mEntityMetadata.Clear();
                    mDateLastRetrieved = DateTime.Now;

                }
            }
            // The single '|' evaluates both operands. Either a missing entry or
            // RefreshFromDatabase forces a round trip to the service.
            if (!mEntityMetadata.ContainsKey(EntityName) | RefreshFromDatabase)
            {
                // Asks for every metadata part with RetrieveAsIfPublished set, so unpublished
                // customizations are included in what gets cached.
                RetrieveEntityRequest request = new RetrieveEntityRequest
                {
                    LogicalName = EntityName,
                    EntityFilters = EntityFilters.All,
                    
                    RetrieveAsIfPublished = true
                };
                EntityMetadata em = ((RetrieveEntityResponse)Service.Execute(request)).EntityMetadata;
                // The service call runs outside the lock; only the write is locked. If two threads
                // miss at once, both query the service and the later write wins, which is harmless
                // because both hold metadata for the same name.
                lock (mEntityMetadataLockObject)
                {
                    
                    if (!mEntityMetadata.ContainsKey(EntityName))
                    {
                        mEntityMetadata.Add(EntityName, em);
                    }
                    else
                    {
                        mEntityMetadata[EntityName] = em;
                    }
                }

            }

            // Read back from the dictionary rather than from em, so one return serves both the hit
            // and the miss path.
            return mEntityMetadata[EntityName];
        }

        /// <summary>
        /// Looks up one entity by its MetadataId with RetrieveMetadataChanges. With
        /// ClientVersionStamp null the full matching set comes back, not a delta. FirstOrDefault
        /// gives null when no entity has that id.
        /// </summary>
        public static EntityMetadata GetEntityMetadata(IOrganizationService Service, Guid MetadataId)
        {

            MetadataFilterExpression entityFilter = new MetadataFilterExpression(LogicalOperator.And);

            entityFilter.Conditions.Add(
                new MetadataConditionExpression("MetadataId",
                    MetadataConditionOperator.Equals,
                    MetadataId));


            EntityQueryExpression entityQueryExpression = new EntityQueryExpression()
            {
                Criteria = entityFilter
            };
            RetrieveMetadataChangesRequest retrieveMetadataChangesRequest = new RetrieveMetadataChangesRequest()
            {
                Query = entityQueryExpression,
                ClientVersionStamp = null
            };

            RetrieveMetadataChangesResponse response = (RetrieveMetadataChangesResponse)Service.Execute(retrieveMetadataChangesRequest);

            return response.EntityMetadata.FirstOrDefault();

        }
        /// <summary>
        /// Loads metadata for every entity in one RetrieveAllEntities call. The EntityFilters value
        /// from the initializer is replaced by the Filters argument before execution, so Filters
        /// decides which parts come back.
        /// </summary>
        public static List<EntityMetadata> GetAllEntityMetadata(IOrganizationService Service, Microsoft.Xrm.Sdk.Metadata.EntityFilters Filters)
        {
            EntityFilters ef = new EntityFilters() ;
            ef = EntityFilters.Entity;
            RetrieveAllEntitiesRequest request = new RetrieveAllEntitiesRequest
            {
                EntityFilters = ef
            };
            request.EntityFilters = Filters;
            return new List<EntityMetadata>(((RetrieveAllEntitiesResponse)Service.Execute(request)).EntityMetadata);
            
        }
        /// <summary>
        /// Requests every entity, attribute and relationship property, plus deleted metadata, as
        /// changes since MetadataVersion. A caller can store the version stamp from the response
        /// and pass it in next time to get only later changes.
        /// </summary>
        public static RetrieveMetadataChangesResponse GetAllMetadataChanges(IOrganizationService Service, string MetadataVersion)
        {
            EntityQueryExpression entityQueryExpression = new EntityQueryExpression()
            {
                Properties = new MetadataPropertiesExpression()
                {
                    AllProperties = true
                },
                AttributeQuery = new AttributeQueryExpression()
                {
                    Properties = new MetadataPropertiesExpression()
                    {
                        AllProperties = true
                    },
                },
                RelationshipQuery = new RelationshipQueryExpression()
                {
                    Properties = new MetadataPropertiesExpression()
                    {
                        AllProperties = true
                    },
                },

            };
            try
            {
                return GetMetadataChanges(Service, entityQueryExpression, MetadataVersion, DeletedMetadataFilters.All);
            }
            catch (FaultException<OrganizationServiceFault> ex)
            {
                // Fault code -2147204270 is the only one handled. On that fault the same query is
                // sent again with no version stamp, returning the full metadata instead of
                // changes. Any other fault is rethrown.
                if (ex.Detail.ErrorCode == -2147204270)
                {
                    return GetMetadataChanges(Service, entityQueryExpression, null, DeletedMetadataFilters.All);
                }

                throw ex;
            }
        }
        /// <summary>
        /// A null or empty MetadataVersion is sent as a null ClientVersionStamp, which asks for the
        /// full set rather than changes since a stamp.
        /// </summary>
        public static RetrieveMetadataChangesResponse GetMetadataChanges(IOrganizationService Service, EntityQueryExpression EntityQueryExpression, string MetadataVersion, DeletedMetadataFilters DeletedMetadataFilter)
        {
            RetrieveMetadataChangesRequest retrieveMetadataChangesRequest = new RetrieveMetadataChangesRequest()
            {
                Query = EntityQueryExpression,
                ClientVersionStamp = string.IsNullOrEmpty(MetadataVersion) ? null : MetadataVersion,
                DeletedMetadataFilters = DeletedMetadataFilter
            };

            return (RetrieveMetadataChangesResponse)Service.Execute(retrieveMetadataChangesRequest);
        }

        /// <summary>
        /// Resolves the calling user through WhoAmI, then reads that user's UI language.
        /// </summary>
        protected static int GetUserLanguageCode(IOrganizationService Service)
        {
            WhoAmIResponse w = GetCurrentUser(Service);
            return GetUserLanguageCode(Service, w.UserId);
        }
        /// <summary>
        /// Reads uilanguageid from the usersettings row of the given user and returns 0 when no row
        /// matches.
        /// </summary>
        protected static int GetUserLanguageCode(IOrganizationService Service, Guid userId)
        {

            QueryExpression q = new QueryExpression("usersettings");
            q.ColumnSet.AddColumns(new string[] { "uilanguageid", "systemuserid" });
            q.Criteria.AddCondition("systemuserid", ConditionOperator.Equal, userId);

            EntityCollection ec = Service.RetrieveMultiple(q);
            if (ec.Entities.Count > 0)
            {
                return (int)ec.Entities[0]["uilanguageid"];

            }
            return 0;

        }
        public static AttributeMetadata GetAttributeMetadata(IOrganizationService Service, Entity Entity, string AttributeName)
        {
            return GetAttributeMetadata(Service, Entity.LogicalName, AttributeName);

        }
        public static AttributeMetadata GetAttributeMetadata(IOrganizationService Service, EntityReference EntityReference, string AttributeName)
        {
            return GetAttributeMetadata(Service, EntityReference.LogicalName, AttributeName);

        }
        /// <summary>
        /// Linear scan over the cached entity metadata's attributes, comparing logical names with
        /// exact, case-sensitive string equality. Returns null when no attribute matches.
        /// </summary>
        public static AttributeMetadata GetAttributeMetadata(IOrganizationService Service, string EntityName, string AttributeName)
        {
            EntityMetadata em = GetEntityMetadata(Service, EntityName);
            foreach (AttributeMetadata am in em.Attributes)
            {
                if (am.LogicalName == AttributeName)
                {
                    return am;

                }
            }
            return null;

        }

        /// <summary>
        /// Treats ActivityTypeCode as an entity logical name and wraps that entity's ObjectTypeCode
        /// in an OptionSetValue, for example to set an activity-type field.
        /// </summary>
        public static OptionSetValue GetActivityTypeCode(IOrganizationService Service, string ActivityTypeCode)
        {
            EntityMetadata em = GetEntityMetadata(Service, ActivityTypeCode);
            if (em != null)
            {
                return new OptionSetValue(em.ObjectTypeCode.Value);
            }
            return null;
        }
        #region Optionsets
        /// <summary>
        /// Adds an option to a local picklist, taking the entity and attribute names from the
        /// picklist metadata and the label and value from Option.
        /// </summary>
        public static InsertOptionValueResponse AddOptionSetValue(IOrganizationService Service, PicklistAttributeMetadata PicklistMetadata, OptionMetadata Option)
        {
            return AddOptionSetValue(Service, PicklistMetadata.EntityLogicalName, PicklistMetadata.LogicalName, Option.Label, Option.Value);

        }
        /// <summary>
        /// Inserts into a global option set, identified by its Name instead of by an entity and
        /// attribute pair.
        /// </summary>
        public static InsertOptionValueResponse AddGlobalOptionSetValue(IOrganizationService Service, OptionSetMetadata Metadata, OptionMetadata Option)
        {
            InsertOptionValueRequest insertOptionValueRequest = new InsertOptionValueRequest
            {
                OptionSetName = Metadata.Name,
                Label = Option.Label,
                Value = Option.Value
            };

            return Service.Execute(insertOptionValueRequest) as InsertOptionValueResponse;

        }

        /// <summary>
        /// Local option-set insert. The attribute is identified by entity and attribute logical
        /// names, and Value is passed through as given, null included.
        /// </summary>
        public static InsertOptionValueResponse AddOptionSetValue(IOrganizationService Service, string EntityName, string AttributName, Label Label, int? Value)
        {

            InsertOptionValueRequest insertOptionValueRequest = new InsertOptionValueRequest
            {
                AttributeLogicalName = AttributName,
                EntityLogicalName = EntityName,
                Label = Label,
                Value = Value
            };
            return Service.Execute(insertOptionValueRequest) as InsertOptionValueResponse;
        }
        public static RetrieveOptionSetResponse GetGlobalOptionSet(IOrganizationService Service, string OptionSetName)
        {
            RetrieveOptionSetRequest r = new RetrieveOptionSetRequest
            {
                Name = OptionSetName
            };

            return Service.Execute(r) as RetrieveOptionSetResponse;
        }

        #endregion
        #region Model Driven Methods
        /// <summary>
        /// Sends the whole AttributeMetadata object as the update, taking the target entity's name
        /// from its EntityLogicalName.
        /// </summary>
        public static UpdateAttributeResponse UpdateAttribute(IOrganizationService Service, AttributeMetadata AttributeToUpdate)
        {
            UpdateAttributeRequest uar = new UpdateAttributeRequest();
            uar.Attribute = AttributeToUpdate;
            uar.EntityName = AttributeToUpdate.EntityLogicalName;

            return (UpdateAttributeResponse)Service.Execute(uar);

        }
        #endregion


        #region Global optionsets
        /// <summary>
        /// Creates a global option set from the supplied metadata; the typed response comes from an
        /// 'as' cast of Execute's result.
        /// </summary>
        public static CreateOptionSetResponse CreateGlobalOptionSet(IOrganizationService Service, OptionSetMetadata OptionSet)
        {
            CreateOptionSetRequest r = new CreateOptionSetRequest();
            r.OptionSet = OptionSet;

            return Service.Execute(r) as CreateOptionSetResponse;
        }
        /// <summary>
        /// Updates a global option set's definition. PublishGlobalOptionSet publishes it by name.
        /// </summary>
        public static UpdateOptionSetResponse UpdateGlobalOptionSet(IOrganizationService Service, OptionSetMetadata OptionSet)
        {
            UpdateOptionSetRequest r = new UpdateOptionSetRequest();
            r.OptionSet = OptionSet;

            return Service.Execute(r) as UpdateOptionSetResponse;
        }
        /// <summary>
        /// Publishes one global option set by placing its name in the optionset element of the
        /// importexportxml parameter.
        /// </summary>
        public static void PublishGlobalOptionSet(IOrganizationService Service, string GlobalOptionSetname)
        {
            PublishXmlRequest r = new PublishXmlRequest();
            r.ParameterXml = string.Format("<importexportxml><optionsets><optionset>{0}</optionset></optionsets></importexportxml>",
                GlobalOptionSetname);
            Service.Execute(r);

        }
        #endregion
        #region Create Solution Methods

        public static PublishXmlResponse PublishEntity(IOrganizationService Service, string EntityName)
        {

            return PublishEntities(Service, new string[] { EntityName });
        }
        public static PublishXmlResponse PublishEntities(IOrganizationService Service, List<string> Entities)
        {
            return PublishEntities(Service, Entities.ToArray());
        }
        /// <summary>
        /// Builds one entity element per name inside a single importexportxml document and
        /// publishes them together. Example: ("account", "contact") gives
        /// &lt;importexportxml&gt;&lt;entities&gt;&lt;entity&gt;account&lt;/entity&gt;&lt;entity&gt;contact&lt;/entity&gt;&lt;/entities&gt;&lt;/importexportxml&gt;.
        /// An empty array gives an empty entities element.
        /// </summary>
        public static PublishXmlResponse PublishEntities(IOrganizationService Service, params string[] Entities)
        {
            string Xml = "<importexportxml><entities>";
            foreach (string s in Entities)
            {
                Xml += "<entity>" + s + "</entity>";
            }
            Xml += "</entities></importexportxml>";
            PublishXmlRequest r = new PublishXmlRequest();
            r.ParameterXml = Xml;
            return (PublishXmlResponse)Service.Execute(r);

        }
        /// <summary>
        /// Each of the following publish helpers sends one component, identified by its Guid
        /// string, in the matching element of the importexportxml ParameterXml.
        /// </summary>
        public static void PublishSitemap(IOrganizationService Service, Guid SiteMapID)
        {
            PublishXmlRequest r = new PublishXmlRequest();
            r.ParameterXml = string.Format("<importexportxml><sitemaps><sitemap>{0}</sitemap></sitemaps></importexportxml>",
                SiteMapID.ToString());
            Service.Execute(r);

        }
        public static void PublishRibbon(IOrganizationService Service, Guid RibbonID)
        {
            PublishXmlRequest r = new PublishXmlRequest();
            r.ParameterXml = string.Format("<importexportxml><ribbons><ribbon>{0}</ribbon></ribbons></importexportxml>",
                RibbonID.ToString());
            Service.Execute(r);

        }
        public static void PublishDashboard(IOrganizationService Service, Guid DashboardID)
        {
            PublishXmlRequest r = new PublishXmlRequest();
            r.ParameterXml = string.Format("<importexportxml><dashboards><dashboard>{0}</dashboard></dashboards></importexportxml>",
                DashboardID.ToString());
            Service.Execute(r);

        }
        public static void PublishOptionSet(IOrganizationService Service, Guid OptionSetID)
        {
            PublishXmlRequest r = new PublishXmlRequest();
            r.ParameterXml = string.Format("<importexportxml><optionsets><optionset>{0}</optionset></optionsets></importexportxml>",
                OptionSetID.ToString());
            Service.Execute(r);

        }
        public static void PublishWebResource(IOrganizationService Service, Guid ResourceId)
        {
            WriteTrace("Publishing web resource: " + ResourceId.ToString());
            PublishXmlRequest r = new PublishXmlRequest();
            r.ParameterXml = string.Format("<importexportxml><webresources><webresource>{0}</webresource></webresources></importexportxml>",
                ResourceId.ToString());
            Service.Execute(r);

        }
        #endregion

        #endregion

        #region Records




        /// <summary>
        /// All merge overloads end in one MergeRequest. The subordinate is passed only by id, and
        /// its type is taken from the main record's reference.
        /// </summary>
        public static MergeResponse MergeEntities(IOrganizationService Service, Entity MainEntity, Entity MergedEntity)
        {
            return MergeEntities(Service, new EntityReference(MainEntity.LogicalName, MainEntity.Id), MergedEntity.Id);
        }
        public static MergeResponse MergeEntities(IOrganizationService Service, string EntityType,Guid MainEntity, Guid MergedEntity)
        {
            return MergeEntities(Service, new EntityReference(EntityType, MainEntity), MergedEntity);
        }
        public static MergeResponse MergeEntities(IOrganizationService Service, EntityReference MainEntity, Guid MergedEntity)
        {
            MergeRequest m = new MergeRequest();
            m.Target = MainEntity;
            m.SubordinateId = MergedEntity;
            // UpdateContent is an empty entity of the main type, so no field values are copied
            // from the subordinate onto the main record by this request.
            m.UpdateContent = new Entity(MainEntity.LogicalName);
            return (MergeResponse)Service.Execute(m);


        }
        /// <summary>
        /// Grants the given AccessRights on the record to a single principal, the ShareWithEntity
        /// reference, through GrantAccess.
        /// </summary>
        public static GrantAccessResponse ShareEntity(IOrganizationService Service, EntityReference Entity, EntityReference ShareWithEntity, AccessRights Rights)
        {
            GrantAccessRequest Request = new GrantAccessRequest();
            Request.Target = Entity;

            PrincipalAccess prin = new PrincipalAccess();
            prin.AccessMask = Rights;
            prin.Principal = ShareWithEntity;
            Request.PrincipalAccess = prin;

            return (GrantAccessResponse)Service.Execute(Request);
        }
        /// <summary>
        /// Revokes, through RevokeAccess, the access on the record that was shared with
        /// UnShareWith.
        /// </summary>
        public static RevokeAccessResponse UnShareEntity(IOrganizationService Service, EntityReference Entity, EntityReference UnShareWith)
        {
            RevokeAccessRequest r = new RevokeAccessRequest();
            r.Revokee = UnShareWith;
            r.Target = Entity;
            return (RevokeAccessResponse)Service.Execute(r);
        }

        /// <summary>
        /// Creates the record, then writes the new id into both Entity.Id and the primary-id
        /// attribute, so the passed object can stand for the saved record. Finding that attribute's
        /// name needs the entity metadata, read through the shared cache. The same instance is
        /// returned.
        /// </summary>
        public static Entity Create(IOrganizationService Service, Entity Entity)
        {
            WriteTrace("Create method called.");
            Guid id = Service.Create(Entity);
            Entity.Id = id;
            EntityMetadata em = GetEntityMetadata(Service, Entity);
            Entity.Attributes[em.PrimaryIdAttribute] = id;
            return Entity;
        }
        #region SetStateMethods

        public static void UpdateStatus(IOrganizationService Service, Entity Entity, OptionSetValue State, OptionSetValue Status)
        {
            UpdateStatus(Service, Entity.ToEntityReference(), State, Status);
        }
        public static void UpdateStatus(IOrganizationService Service, Entity Entity, int State, int Status)
        {
            UpdateStatus(Service, Entity.ToEntityReference(), State, Status);
        }
        public static void UpdateStatus(IOrganizationService Service, EntityReference Entity, int State, int Status)
        {
            UpdateStatus(Service, Entity, new OptionSetValue(State), new OptionSetValue(Status));
        }

        /// <summary>
        /// Sends state and status together in one SetStateRequest. The other overloads only convert
        /// an Entity or int values into this form.
        /// </summary>
        public static void UpdateStatus(IOrganizationService Service, EntityReference Entity, OptionSetValue State, OptionSetValue Status)
        {
            WriteTrace("Update Status Called.");

            SetStateRequest request = new SetStateRequest();
            request.EntityMoniker = Entity;
            request.State = State;
            request.Status = Status;
            Service.Execute(request);
        }
        #endregion
        #endregion
        #region Email

        #region Workflows
        /// <summary>
        /// Resolves the workflow by name with FindWorkflow and starts it for RelatedEntityID.
        /// Throws when no workflow matches the name.
        /// </summary>
        public static ExecuteWorkflowResponse ExecuteWorkflow(IOrganizationService Service, string WorkFlowName, Guid RelatedEntityID)
        {


            Entity CRMWorkflow = FindWorkflow(Service, WorkFlowName);
            if (CRMWorkflow != null)
            {
                return ExecuteWorkflow(Service, CRMWorkflow.Id, RelatedEntityID);
            }
            else
            {
                throw new Exception("The workflow with name '" + WorkFlowName + "' was not found in the system.");
            }
        }
        /// <summary>
        /// Starts WorkflowID against the single record RelatedEntityID through
        /// ExecuteWorkflowRequest.
        /// </summary>
        public static ExecuteWorkflowResponse ExecuteWorkflow(IOrganizationService Service, Guid WorkflowID, Guid RelatedEntityID)
        {

            ExecuteWorkflowRequest request = new ExecuteWorkflowRequest();
            request.EntityId = RelatedEntityID;
            request.WorkflowId = WorkflowID;

            return (ExecuteWorkflowResponse)Service.Execute(request);
        }
        #endregion

        #region Views
        /// <summary>
        /// Runs a saved view's query by view name. An unknown view yields an empty collection
        /// instead of null.
        /// </summary>
        public static EntityCollection GetEntitiesFromView(IOrganizationService Service, string ViewName)
        {
            string fetch = GetFetchXML(Service, ViewName);
            if (!string.IsNullOrEmpty(fetch))
            {
                return ExecuteFetch(Service, fetch);
            }
            return new EntityCollection();
        }

        /// <summary>
        /// Searches personal views (UserQuery) first and system views (SavedQuery) only when none
        /// matched. Both searches compare the name for equality with the ActiveOnly state rule
        /// applied. Returns the fetchxml of the first match, or string.Empty when neither has one.
        /// </summary>
        public static string GetFetchXML(IOrganizationService Service, string ViewName)
        {
            Entity v = FindEntityByAttributeValue(Service, UserQuery.EntityLogicalName, "name", ViewName, true);
            if (v == null)
            {
                v = FindEntityByAttributeValue(Service, SavedQuery.EntityLogicalName, "name", ViewName, true);
            }

            if (v != null)
            {

                return v.Attribute<string>("fetchxml");

            }
            return string.Empty;
        }
        /// <summary>
        /// Converts the FetchXML into a QueryExpression, so FindEntities(Service, Query) pages
        /// through every record. The FetchXML overload of FindEntities returns only one page.
        /// </summary>
        public static EntityCollection ExecuteFetch(IOrganizationService Service, string FetchXML)
        {
            QueryExpression q = ConvertFetchToQueryExpression(Service, FetchXML);
            return FindEntities(Service, q);

        }
        #endregion
        #endregion




        /// <summary>
        /// Matches workflow records whose type equals 1 and whose name matches WorkFlowName with
        /// Like. A caller can pass % wildcards; without them only the exact text matches.
        /// ActiveOnly is false, so records in any state qualify, and FindEntity returns the first
        /// of the combined result.
        /// </summary>
        public static Entity FindWorkflow(IOrganizationService CRMService, string WorkFlowName)
        {
            ConditionExpression workflow = new ConditionExpression("type", ConditionOperator.Equal, 1);

            ConditionExpression conditionFour = new ConditionExpression("name", ConditionOperator.Like, WorkFlowName);

            return FindEntity(CRMService, Workflow.EntityLogicalName, false, new ConditionExpression[] { conditionFour, workflow });
        }
        /// <summary>
        /// Uses the found workflow's activeworkflowid, not its own id, because the async operations
        /// below are matched on workflowactivationid.
        /// </summary>
        public static EntityCollection FindRunningWorkflows(IOrganizationService Service, string WorkflowName, Guid RelatedEntityID)
        {
            Entity CRMWorkflow = FindWorkflow(Service, WorkflowName);
            if (CRMWorkflow != null)
            {
                return FindRunningWorkflows_Internal(Service, CRMWorkflow.Attribute<EntityReference>("activeworkflowid").Id, RelatedEntityID);
            }
            else
            {
                throw new Exception("The workflow with name '" + WorkflowName + "' was not found in the system.");
            }
        }
        /// <summary>
        /// Returns async operations for that activation and that regarding record. ActiveOnly is
        /// false, so operations in every state are included.
        /// </summary>
        private static EntityCollection FindRunningWorkflows_Internal(IOrganizationService Service, Guid ActiveWorkflowID, Guid RelatedEntityID)
        {
            return FindEntities(Service, AsyncOperation.EntityLogicalName, false, new ConditionExpression[] { new ConditionExpression("workflowactivationid", ConditionOperator.Equal, ActiveWorkflowID), new ConditionExpression("regardingobjectid", ConditionOperator.Equal, RelatedEntityID) });
        }

        public static void CancelRunningWorkflow(IOrganizationService Service, Entity AsyncOperation)
        {
            CancelRunningWorkflow(Service, AsyncOperation.Id);
        }
        /// <summary>
        /// Cancels by updating the async operation's state to Completed and its status to Canceled,
        /// with both values taken from the AsyncOperation enums. Only the id and these two
        /// attributes are sent in the update.
        /// </summary>
        public static void CancelRunningWorkflow(IOrganizationService Service, Guid AsyncOperationID)
        {
            Entity e = new Entity(AsyncOperation.EntityLogicalName);
            e.Id = AsyncOperationID;
            e.Attributes.Add(AsyncOperation.Schema.StateCode, new OptionSetValue((int)AsyncOperation.Enums.StateCode.Completed));
            e.Attributes.Add(AsyncOperation.Schema.StatusCode, new OptionSetValue((int)AsyncOperation.Enums.StatusCode.Canceled));
            Service.Update(e);
        }
        #region templates/email
        /// <summary>
        /// Instantiates the template against the given record and returns the first entity of the
        /// response. This method builds the entity but never saves it; the caller decides whether
        /// to create or send it.
        /// </summary>
        public static Entity CreateEmailFromTemplate(IOrganizationService Service, Guid TemplateID, EntityReference Object)
        {
            InstantiateTemplateRequest r = new InstantiateTemplateRequest();
            r.TemplateId = TemplateID;

            r.ObjectId = Object.Id;
            r.ObjectType = Object.LogicalName;

            WriteTrace("InstantiatingTemplateRequest processing");
            // Execute the request.
            InstantiateTemplateResponse i = (InstantiateTemplateResponse)Service.Execute(r);
            WriteTrace("TemplateInstantiated properly");
            return i.EntityCollection.Entities[0];
        }
        #endregion
        #region SQL

        /// <summary>
        /// Wraps the single record in a list so it goes through the batched, transactional path.
        /// </summary>
        public static void CreateViaSQL(SqlConnection Connection, IOrganizationService Service, Entity ItemToCreate, Entity CreatedBy)
        {
            CreateViaSQL(Connection, Service, new List<Entity> { ItemToCreate }, CreatedBy);
        }

        /// <summary>
        /// Inserts records straight into the entity tables, using one transaction for the whole
        /// batch. For each record it fills organizationid (from CreatedBy's organizationid) and
        /// createdby when missing, caches metadata per entity type, and assigns a fresh Guid. Any
        /// exception inside the batch abandons the transaction, and the whole batch is retried up
        /// to five times with 500 ms pauses.
        /// </summary>
        public static void CreateViaSQL(SqlConnection Connection, IOrganizationService Service, List<Entity> ItemsToCreate, Entity CreatedBy)
        {
            if (ItemsToCreate.Count > 0)
            {
                Dictionary<string, EntityMetadata> _Meta = new Dictionary<string, EntityMetadata>();

                bool saved = false;
                int saveAttempts = 1;
                while (!saved)
                {
                    // Disposing an uncommitted SqlTransaction rolls it back, so a failed attempt
                    // leaves none of its rows behind before the next pass.
                    using (SqlTransaction trans = Connection.BeginTransaction())
                    {
                        try
                        {
                            foreach (Entity e in ItemsToCreate)
                            {
                                if (!e.Attributes.ContainsKey("organizationid"))
                                {
                                        e.Attributes.Add("organizationid", CreatedBy.Attribute<Guid>("organizationid"));
                                }
                                if (!e.Attributes.ContainsKey("createdby"))
                                {
                                    e.Attributes.Add("createdby", CreatedBy.Id);
                                }

                                // _Meta holds metadata per entity type for this call only, so
                                // mixed-type batches fetch each type once. It reads through the
                                // shared cache.
                                if (!_Meta.ContainsKey(e.LogicalName))
                                {
                                    _Meta.Add(e.LogicalName, GetEntityMetadata(Service, e));
                                }

                                // A new id is drawn on every attempt, so a retried batch inserts
                                // under different ids than the rolled-back one.
                                Guid ID = Guid.NewGuid();
                                foreach (SqlCommand Command in GetCreateSQLCommands(Connection, e, _Meta[e.LogicalName], ID))
                                {

                                    // Each statement has its own retry loop: up to five executions
                                    // with 500 ms pauses. When those run out, the exception
                                    // reaches the batch-level catch and the whole batch restarts,
                                    // so one statement can run up to 25 times in all.
                                    Command.Transaction = trans;
                                    bool saved2 = false;
                                    int saveAttempts2 = 1;
                                    while (!saved2)
                                    {
                                        try
                                        {
                                            Command.ExecuteNonQuery();
                                            saved2 = true;
                                        }
                                        catch (Exception ex2)
                                        {
                                            saveAttempts2++;
                                            if (saveAttempts2 > mAllowedSQLAttempts)
                                            {
                                                throw ex2;
                                            }
                                            System.Threading.Thread.Sleep(mSQLRetryWaitTime);

                                        }
                                    }
                                }
                                // Ids are written back only after the record's statements succeed.
                                // After the commit, every passed entity carries its new id in Id
                                // and in the primary-id attribute.
                                e.Attributes[_Meta[e.LogicalName].PrimaryIdAttribute] = ID;
                                e.Id = ID;




                            }
                            trans.Commit();
                            saved = true;
                            // saved is now true, so continue re-tests the loop condition and
                            // leaves the retry loop.
                            continue;
                            
                        }
                        catch (Exception ex)
                        {
                            // Counts failed batch attempts. After the fifth failure the exception
                            // is rethrown to the caller.
                            saveAttempts++;
                            if (saveAttempts > mAllowedSQLAttempts)
                            {
                                throw ex;
                            }
                            System.Threading.Thread.Sleep(mSQLRetryWaitTime);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Builds one SqlCommand holding two INSERTs. Standard attributes go into
        /// [SchemaName+"Base"] and custom ones into [SchemaName+"ExtensionBase"], both keyed by the
        /// new id. First it sets createdon (UTC now), statecode 0 and statuscode 1 when the
        /// metadata has those attributes and the entity lacks them. These defaults are written into
        /// ItemToCreate itself.
        /// </summary>
        private static List<SqlCommand> GetCreateSQLCommands(SqlConnection Connection, Entity ItemToCreate, EntityMetadata ItemMeta, Guid ID)
        {


            foreach (AttributeMetadata at in ItemMeta.Attributes)
            {
                if (!ItemToCreate.Attributes.Contains(at.LogicalName))
                {
                    switch (at.LogicalName)
                    {
                        case "createdon":
                            ItemToCreate.Attributes.Add(at.LogicalName, DateTime.Now.ToUniversalTime());
                            break;
                        case "statecode":
                            ItemToCreate.Attributes.Add(at.LogicalName, new OptionSetValue(0));
                            break;
                        case "statuscode":
                            ItemToCreate.Attributes.Add(at.LogicalName, new OptionSetValue(1));
                            break;
                    }
                }
            }
            SqlCommand Command = Connection.CreateCommand();

            // Both column lists start with the primary key, so the base row and the extension row
            // share the same id.
            string SQLbaseColumns = ItemMeta.PrimaryIdAttribute;
            string SQLextColumns = ItemMeta.PrimaryIdAttribute;
            string SQLbaseValues = "@" + ItemMeta.PrimaryIdAttribute;
            string SQLextValues = "@" + ItemMeta.PrimaryIdAttribute;

            List<AttributeMetadata> AttributesAdded = new List<AttributeMetadata>();

            #region Standard Attributes
            foreach (string key in ItemToCreate.Attributes.Keys)
            {
                // The primary id is skipped here because it already heads both lists. On a retried
                // batch the entity holds it from the earlier attempt.
                if (key.ToLower() != ItemMeta.PrimaryIdAttribute.ToLower())
                {
                    AttributeMetadata aMeta = ItemMeta.Attributes.Attribute(key);
                    AttributesAdded.Add(aMeta);
                    // Columns use the attribute's SchemaName, and each parameter is that name
                    // prefixed with '@'. Attributes the metadata lookup cannot match by key cannot
                    // be placed in either table.
                    string SQLColumnName = aMeta.SchemaName;
                    if (!aMeta.IsCustomAttribute.Value)
                    {
                        SQLbaseColumns += "," + SQLColumnName;
                        SQLbaseValues += ",@" + SQLColumnName;
                        Command.Parameters.AddWithValue("@" + SQLColumnName, GetSQLValue(ItemToCreate.Attributes[key]));
                        // A money value also fills its _base column, bound to the same parameter,
                        // so both columns get one amount. Example: a standard money attribute with
                        // schema name Price adds "Price,Price_base" to the columns and
                        // "@Price,@Price" to the values.
                        if (aMeta is MoneyAttributeMetadata)
                        {
                            SQLbaseColumns += "," + SQLColumnName + "_base";
                            SQLbaseValues += ",@" + SQLColumnName;
                        }
                    }
                    else
                    {
                        SQLextColumns += "," + SQLColumnName;
                        SQLextValues += ",@" + SQLColumnName;
                        Command.Parameters.AddWithValue("@" + SQLColumnName, GetSQLValue(ItemToCreate.Attributes[key]));
                        if (aMeta is MoneyAttributeMetadata)
                        {
                            SQLextColumns += "," + SQLColumnName + "_base";
                            SQLextValues += ",@" + SQLColumnName;
                        }
                    }

                }

            }
            #endregion
            #region fields that are not added
            // Money attributes the entity did not supply, other than the _base ones themselves,
            // are still inserted: both the column and its _base column get 0 through one
            // parameter.
            foreach (AttributeMetadata aMeta in ItemMeta.Attributes)
            {
                if (!AttributesAdded.Contains(aMeta))
                {

                    if (aMeta is MoneyAttributeMetadata)
                    {
                        //If it is a money value and it is not the base value then it must be a calculated value that they need an entry for.
                        if (!aMeta.SchemaName.ToLower().EndsWith("_base"))
                        {
                            AttributesAdded.Add(aMeta);
                            string SQLColumnName = aMeta.SchemaName;
                            if (!aMeta.IsCustomAttribute.Value)
                            {
                                SQLbaseColumns += "," + SQLColumnName;
                                SQLbaseValues += ",@" + SQLColumnName;
                                Command.Parameters.AddWithValue("@" + SQLColumnName, 0);
                                SQLbaseColumns += "," + SQLColumnName + "_base";
                                SQLbaseValues += ",@" + SQLColumnName;
                            }
                            else
                            {
                                SQLextColumns += "," + SQLColumnName;
                                SQLextValues += ",@" + SQLColumnName;
                                Command.Parameters.AddWithValue("@" + SQLColumnName, 0);
                                SQLextColumns += "," + SQLColumnName + "_base";
                                SQLextValues += ",@" + SQLColumnName;

                            }
                        }


                    }

                }

            }

            #endregion
            // The id enters as @NewRecordId and is copied into a SQL variable named after the
            // primary key, which both VALUES lists reference. Example for primary key accountid
            // and schema name Account: "DECLARE @accountid uniqueidentifier SET @accountid =
            // @NewRecordId Insert into [AccountBase] (accountid,...) Values(@accountid,...) Insert
            // into [AccountExtensionBase] (accountid,...) Values(@accountid,...)".
            Command.Parameters.AddWithValue("@NewRecordId", ID);
            Command.CommandText = "DECLARE @" + ItemMeta.PrimaryIdAttribute + " uniqueidentifier ";
            Command.CommandText += "SET @" + ItemMeta.PrimaryIdAttribute + " = @NewRecordId ";
            Command.CommandText += "Insert into [" + ItemMeta.SchemaName + "Base] ";
            Command.CommandText += "(" + SQLbaseColumns + ")";
            Command.CommandText += " Values(" + SQLbaseValues + ")";
            Command.CommandText += " Insert into [" + ItemMeta.SchemaName + "ExtensionBase] ";
            Command.CommandText += "(" + SQLextColumns + ")";
            Command.CommandText += " Values(" + SQLextValues + ")";

            // Returned as a list so CreateViaSQL iterates over it the same way as over the update
            // and delete builders' results.
            return new List<SqlCommand> { Command };
        }
        /// <summary>
        /// Converts SDK value types into values ADO.NET parameters can bind: null becomes DBNull,
        /// EntityReference becomes its Id, OptionSetValue its int and Money its decimal. Anything
        /// else, such as strings, Guids and dates, passes through unchanged.
        /// </summary>
        private static object GetSQLValue(object Value)
        {
            if (Value == null)
            {
                return DBNull.Value;
            }
            if (Value is EntityReference)
            {
                return ((EntityReference)Value).Id;
            }
            if (Value is OptionSetValue)
            {
                return ((OptionSetValue)Value).Value;
            }
            if (Value is Money)
            {
                return ((Money)Value).Value;
            }
            return Value;
        }

        public static void UpdateViaSQL(SqlConnection Connection, IOrganizationService Service, Entity ItemToUpdate, Entity UpdatedBy)
        {
            UpdateViaSQL(Connection, Service, new List<Entity>() { ItemToUpdate }, UpdatedBy);
        }

        /// <summary>
        /// Updates records directly in the entity tables inside one transaction. It adds modifiedby
        /// (UpdatedBy.Id) when missing and caches metadata per type. Each statement retries up to
        /// five times with 500 ms pauses. Only the commit sits inside the try, so a statement that
        /// fails every attempt propagates out of the method, while a failed commit starts a new
        /// pass over the whole batch.
        /// </summary>
        public static void UpdateViaSQL(SqlConnection Connection, IOrganizationService Service, List<Entity> ItemsToUpdate, Entity UpdatedBy)
        {
            if (ItemsToUpdate.Count > 0)
            {
                Dictionary<string, EntityMetadata> _Meta = new Dictionary<string, EntityMetadata>();
                bool saved = false;
                int saveAttempts = 1;
                while (!saved)
                {
                    using (SqlTransaction trans = Connection.BeginTransaction())
                    {
                        foreach (Entity e in ItemsToUpdate)
                        {
                            #region Add Some fields that may be required
                            // modifiedby is stored as a bare Guid, which GetSQLValue binds
                            // unchanged.
                            if (!e.Attributes.ContainsKey("modifiedby"))
                            {
                                e.Attributes.Add("modifiedby", UpdatedBy.Id);
                            }
                            #endregion

                            if (!_Meta.ContainsKey(e.LogicalName))
                            {
                                _Meta.Add(e.LogicalName, GetEntityMetadata(Service, e));
                            }
                            foreach (SqlCommand Command in GetUpdateSQLCommands(Connection, e, _Meta[e.LogicalName]))
                            {
                                Command.Transaction = trans;

                                bool saved2 = false;
                                int saveAttempts2 = 1;
                                while (!saved2)
                                {
                                    try
                                    {
                                        Command.ExecuteNonQuery();
                                        saved2 = true;
                                    }
                                    catch (Exception ex2)
                                    {
                                        saveAttempts2++;
                                        if (saveAttempts2 > mAllowedSQLAttempts)
                                        {
                                            throw ex2;
                                        }
                                        System.Threading.Thread.Sleep(mSQLRetryWaitTime);

                                    }
                                }
                            }


                        }
                        try
                        {
                            trans.Commit();
                            saved = true;
                        }
                        catch (Exception ex)
                        {
                            saveAttempts++;
                            if (saveAttempts > mAllowedSQLAttempts)
                            {
                                throw ex;
                            }
                            System.Threading.Thread.Sleep(mSQLRetryWaitTime);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds up to two UPDATE commands, one for the base table and one for the extension
        /// table, each only when it has columns to set. modifiedon is set to UTC now when the
        /// metadata has it and the entity does not. The primary id never appears in a SET clause,
        /// and both WHERE clauses bind ItemToUpdate.Id rather than any id attribute.
        /// </summary>
        private static List<SqlCommand> GetUpdateSQLCommands(SqlConnection Connection, Entity ItemToUpdate, EntityMetadata ItemMeta)
        {
            #region Add fields that may be required
            foreach (AttributeMetadata at in ItemMeta.Attributes)
            {
                if (!ItemToUpdate.Attributes.Contains(at.LogicalName))
                {
                    switch (at.LogicalName)
                    {

                        case "modifiedon":
                            ItemToUpdate.Attributes.Add(at.LogicalName, DateTime.Now.ToUniversalTime());
                            break;

                    }
                }
            }
            #endregion

            SqlCommand CommandBase = Connection.CreateCommand();
            SqlCommand CommandExt = Connection.CreateCommand();
            string BaseFields = string.Empty;
            string ExtFields = string.Empty;


            foreach (string att in ItemToUpdate.Attributes.Keys)
            {

                AttributeMetadata aMeta = ItemMeta.Attributes.Attribute(att);
                string SQLColumnName = aMeta.SchemaName;

                // Routing: non-custom attributes other than the primary id go to the base table.
                // Everything else reaches the else branch, which drops the primary id and sends
                // custom attributes to the extension table.
                if (!aMeta.IsCustomAttribute.Value && aMeta.LogicalName != ItemMeta.PrimaryIdAttribute)
                {
                    if (!string.IsNullOrEmpty(BaseFields))
                    {
                        BaseFields += ",";
                    }
                    BaseFields += SQLColumnName + "=@" + SQLColumnName;

                    CommandBase.Parameters.AddWithValue("@" + SQLColumnName, GetSQLValue(ItemToUpdate.Attributes[att]));

                    //Need to add the base part of the field
                    if (aMeta is MoneyAttributeMetadata)
                    {

                        // The _base column gets its own parameter holding the same value as the
                        // main column. Example: Money 5 on Price adds
                        // "Price=@Price,Price_base=@Price_base", with both parameters bound to 5.
                        if (!string.IsNullOrEmpty(BaseFields))
                        {
                            BaseFields += ",";
                        }
                        BaseFields += SQLColumnName + "_base=@" + SQLColumnName + "_base";
                        CommandBase.Parameters.AddWithValue("@" + SQLColumnName + "_base", GetSQLValue(ItemToUpdate.Attributes[att]));

                       
                    }
                }

                else
                {
                    //Dont nneed to update the primaryattribute. Only needed for creating form extension
                    if (aMeta.LogicalName != ItemMeta.PrimaryIdAttribute)
                    {
                        if (!string.IsNullOrEmpty(ExtFields))
                        {
                            ExtFields += ",";
                        }
                        ExtFields += SQLColumnName + "=@" + SQLColumnName;
                        CommandExt.Parameters.AddWithValue("@" + SQLColumnName, GetSQLValue(ItemToUpdate.Attributes[att]));
                        if (aMeta is MoneyAttributeMetadata)
                        {

                            // Same _base handling as for the base table, applied to a custom money
                            // attribute in the extension table.
                            if (!string.IsNullOrEmpty(ExtFields))
                            {
                                ExtFields += ",";
                            }
                            ExtFields += SQLColumnName + "_base=@" + SQLColumnName + "_base";
                            CommandExt.Parameters.AddWithValue("@" + SQLColumnName + "_base", GetSQLValue(ItemToUpdate.Attributes[att]));
                        }
                    }


                }

            }

            List<SqlCommand> Commands = new List<SqlCommand>();
            // Base-table command first, then extension-table command. When neither list gained a
            // column, the result is empty and UpdateViaSQL runs nothing for that record.
            if (!string.IsNullOrEmpty(BaseFields))
            {
                string sql = "Update [" + ItemMeta.SchemaName + "Base] ";
                sql += "set ";
                sql += BaseFields;
                sql += " where " + ItemMeta.PrimaryIdAttribute + "=@" + ItemMeta.PrimaryIdAttribute;
                CommandBase.Parameters.AddWithValue("@" + ItemMeta.PrimaryIdAttribute, ItemToUpdate.Id);
                CommandBase.CommandText = sql;
                Commands.Add(CommandBase);
            }
            if (!string.IsNullOrEmpty(ExtFields))
            {
                string sql = "Update [" + ItemMeta.SchemaName + "ExtensionBase] ";
                sql += "set ";
                sql += ExtFields;
                sql += " where " + ItemMeta.PrimaryIdAttribute + "=@" + ItemMeta.PrimaryIdAttribute;
                CommandExt.Parameters.AddWithValue("@" + ItemMeta.PrimaryIdAttribute, ItemToUpdate.Id);
                CommandExt.CommandText = sql;
                Commands.Add(CommandExt);
            }
            return Commands;
        }

        /// <summary>
        /// Creates a command on Connection from the raw SQL text and passes it to the SqlCommand
        /// overload.
        /// </summary>
        public static List<Entity> SelectViaSQL(SqlConnection Connection, EntityMetadata Metadata, string SelectCommand)
        {

            SqlCommand Command = Connection.CreateCommand();
            Command.CommandText = SelectCommand;
            return SelectViaSQL(Connection, Metadata, Command);
        }
        /// <summary>
        /// Runs the query through a SqlDataAdapter and turns each row of the first result table
        /// into an Entity. The Id comes from the primary-key column, so that column has to be
        /// selected. Every other non-null column is added under its column name, wrapped as Money
        /// or OptionSetValue when the metadata marks it as a money or picklist attribute.
        /// </summary>
        public static List<Entity> SelectViaSQL(SqlConnection Connection, EntityMetadata Metadata, SqlCommand SelectCommand)
        {
            List<Entity> rc = new List<Entity>();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = SelectCommand;
            da.Fill(ds);

            foreach (DataRow r in ds.Tables[0].Rows)
            {
                Entity e = new Entity(Metadata.LogicalName);
                e.Id = r.Item<Guid>(Metadata.PrimaryIdAttribute);
                for (int i = 0; i < r.Table.Columns.Count; i++)
                {
                    object val = r.ItemArray[i];
                    if (val != null && val != DBNull.Value)
                    {
                        string cname = r.Table.Columns[i].ColumnName;
                        // Column names must equal attribute names for this metadata match. The
                        // casts expect a decimal in money columns and an int in picklist columns.
                        if (Metadata.Attributes.Attribute(cname) is MoneyAttributeMetadata)
                        {
                            e.Attributes.Add(cname, new Money((decimal)val));
                        }
                        else if (Metadata.Attributes.Attribute(cname) is PicklistAttributeMetadata)
                        {
                            e.Attributes.Add(cname, new OptionSetValue((int)val));
                        }
                        else
                        {
                            e.Attributes.Add(cname, val);
                        }

                    }
                }
                rc.Add(e);
            }
            return rc;

        }
        public static void DeleteViaSQL(SqlConnection Connection, IOrganizationService Service, Entity ItemToDelete)
        {
            DeleteViaSQL(Connection, Service, new List<Entity>() { ItemToDelete });
        }
        /// <summary>
        /// Deletes records from the entity tables inside one transaction, with the same retry
        /// scheme as UpdateViaSQL. Each statement is retried up to five times, and the whole batch
        /// is retried only when the commit fails.
        /// </summary>
        public static void DeleteViaSQL(SqlConnection Connection, IOrganizationService Service, List<Entity> ItemsToDelete)
        {
            if (ItemsToDelete.Count > 0)
            {
                Dictionary<string, EntityMetadata> _Meta = new Dictionary<string, EntityMetadata>();

 
                bool saved = false;
                int saveAttempts = 1;
                while (!saved)
                {
                    using (SqlTransaction trans = Connection.BeginTransaction())
                    {
                        foreach (Entity e in ItemsToDelete)
                        {

                            if (!_Meta.ContainsKey(e.LogicalName))
                            {
                                _Meta.Add(e.LogicalName, GetEntityMetadata(Service, e));
                            }

                            foreach (SqlCommand Command in GetDeleteSQLCommands(Connection, e, _Meta[e.LogicalName]))
                            {

                                Command.Transaction = trans;
                                bool saved2 = false;
                                int saveAttempts2 = 1;
                                while (!saved2)
                                {
                                    try
                                    {
                                        Command.ExecuteNonQuery();
                                        saved2 = true;
                                    }
                                    catch (Exception ex2)
                                    {
                                        saveAttempts2++;
                                        if (saveAttempts2 > mAllowedSQLAttempts)
                                        {
                                            throw ex2;
                                        }
                                        System.Threading.Thread.Sleep(mSQLRetryWaitTime);

                                    }
                                }
                            }
                        }

                        try
                        {
                            trans.Commit();
                            saved = true;
                        }
                        catch (Exception ex)
                        {
                            saveAttempts++;
                            if (saveAttempts > mAllowedSQLAttempts)
                            {
                                throw ex;
                            }
                            System.Threading.Thread.Sleep(mSQLRetryWaitTime);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns two DELETEs, extension table first and base table second, both keyed on
        /// ItemToDelete.Id. The caller runs them in list order, so each extension row is removed
        /// before its base row.
        /// </summary>
        private static List<SqlCommand> GetDeleteSQLCommands(SqlConnection Connection, Entity ItemToDelete, EntityMetadata ItemMeta)
        {
            SqlCommand Command1 = Connection.CreateCommand();
            SqlCommand Command2 = Connection.CreateCommand();
            string sql = "Delete from [" + ItemMeta.SchemaName + "ExtensionBase] where ";
            sql += ItemMeta.PrimaryIdAttribute + " = @" + ItemMeta.PrimaryIdAttribute;

            Command1.CommandText = sql;
            Command1.Parameters.AddWithValue("@" + ItemMeta.PrimaryIdAttribute, ItemToDelete.Id);

            sql = "Delete from [" + ItemMeta.SchemaName + "Base] where ";
            sql += ItemMeta.PrimaryIdAttribute + " = @" + ItemMeta.PrimaryIdAttribute;

            Command2.CommandText = sql;
            Command2.Parameters.AddWithValue("@" + ItemMeta.PrimaryIdAttribute, ItemToDelete.Id);

            return new List<SqlCommand> { Command1, Command2 };
        }

        #endregion






        /// <summary>
        /// Picks the first organization whose UrlName appears anywhere in the URL, with both sides
        /// lowercased. Because this is a substring test, a URL containing "salesdev" also matches
        /// an organization whose UrlName is "sales"; collection order then decides. Returns null
        /// when nothing matches.
        /// </summary>
        public static Microsoft.Xrm.Sdk.Discovery.OrganizationDetail GetOrganization(Microsoft.Xrm.Sdk.Discovery.IDiscoveryService Service, System.Uri URL)
        {
            return CrmServiceHelper.GetOrganizations(Service).Where(OrgDetailTemp => URL.OriginalString.ToLowerInvariant().Contains(OrgDetailTemp.UrlName.ToLowerInvariant())).FirstOrDefault();
        }

        /// <summary>
        /// Runs the lookup on the thread pool. ConfigureAwait(false) lets the await resume without
        /// the caller's synchronization context.
        /// </summary>
        public static async Task<OrganizationDetail> GetOrganizationAsync(IDiscoveryService Service, Uri URL)
        {
            return await Task.Run(()=> { return GetOrganization(Service, URL); }).ConfigureAwait(false);
        }

        /// <summary>
        /// Finds the organization by id and parses its OrganizationVersion string into a Version.
        /// Returns null when no organization has that id.
        /// </summary>
        public static Version GetOrganizationVersion(IDiscoveryService Service, Guid OrganizationId)
        {
            return CrmServiceHelper.GetOrganizations(Service).Where(OrgDetailTemp => OrgDetailTemp.OrganizationId == OrganizationId).Select(OrgDetailTemp => new Version(OrgDetailTemp.OrganizationVersion)).FirstOrDefault();
        }

        public static async Task<Version> GetOrganizationVersionAsync(IDiscoveryService Service, Guid OrganizationId)
        {
            return await Task.Run(() => { return GetOrganizationVersion(Service, OrganizationId); });
        }

        /// <summary>
        /// Tries UniqueName first and falls back to FriendlyName, both compared case-insensitively.
        /// Returns null when neither matches. The organization list is fetched once and queried
        /// twice.
        /// </summary>
        public static Version GetOrganizationVersion(IDiscoveryService Service, string OrganizationName)
        {
            OrganizationDetailCollection OrganizationDetails = CrmServiceHelper.GetOrganizations(Service);
            Version rc = OrganizationDetails.Where(OrgDetailTemp => OrgDetailTemp.UniqueName.ToLowerInvariant() == OrganizationName.ToLowerInvariant()).Select(OrgDetailTemp => new Version(OrgDetailTemp.OrganizationVersion)).FirstOrDefault();
            if (rc == null)
            {
                rc = OrganizationDetails.Where(OrgDetailTemp => OrgDetailTemp.FriendlyName.ToLowerInvariant() == OrganizationName.ToLowerInvariant()).Select(OrgDetailTemp => new Version(OrgDetailTemp.OrganizationVersion)).FirstOrDefault();
            }
            return rc;
        }

        public static async Task<Version> GetOrganizationVersionAsync(IDiscoveryService Service, string OrganizationName)
        {
            return await Task.Run(() => { return GetOrganizationVersion(Service, OrganizationName); }).ConfigureAwait(false);
        }

        /// <summary>
        /// Reads initialversion from the first organization record, with all columns and in any
        /// state. When there is no record or no such attribute it returns the parameterless
        /// Version, which is 0.0.
        /// </summary>
        public static Version GetOrganizationVersion(IOrganizationService Service)
        {
            Version rc = new Version();
            Entity o = GetAllEntities(Service, "organization", false).Entities.FirstOrDefault();
            
            if (o != null && o.Attributes.ContainsKey("initialversion"))
            {
                rc = new Version(o.Attribute<string>("initialversion"));
            }
            
            return rc;
        }
        /// <summary>
        /// Lists every deployment server, retrieves each one in turn and returns the version of the
        /// first whose Name is exactly "CRM". Returns null when no server has that name.
        /// </summary>
        public static Version GetOrganizationVersion(DeploymentServiceClient Service)
        {
            RetrieveAllRequest RARequest = new RetrieveAllRequest();
            RARequest.EntityType = DeploymentEntityType.Server;
            foreach (var instance in ((RetrieveAllResponse)Service.Execute(RARequest)).InstanceTags)
            {
                Server server = (Server)Service.Retrieve(DeploymentEntityType.Server, instance);
                if (server.Name == "CRM")
                    return new Version(server.Version);
            }
            return null;
        }

        public static eRollupVersion GetOrganizationRollupVersion(IDiscoveryService Service, string OrganizationName)
        {
            return GetOrganizationRollupVersion(GetOrganizationVersion(Service, OrganizationName));
        }

        public static eRollupVersion GetOrganizationRollupVersion(DeploymentServiceClient Service)
        {
            return GetOrganizationRollupVersion(GetOrganizationVersion(Service));
        }

        /// <summary>
        /// Maps a version to the rollup enum by testing thresholds from newest to oldest; the first
        /// threshold the version reaches wins. Version compares component by component, so
        /// "6.1.0.0581" parses as 6.1.0.581. Example: 5.0.9690.3000 is below 5.0.9690.3218 but at
        /// least 5.0.9690.2835, giving RollupUpdate2011_11. A null version, or one below
        /// 5.0.9688.53, gives Unknown.
        /// </summary>
        public static eRollupVersion GetOrganizationRollupVersion(Version OrganizationVersion)
        {
            if (OrganizationVersion != null)
            {
                if (OrganizationVersion >= new Version("6.1.1.132"))//6.1.1.132
                {
                    return eRollupVersion.RollupUpdate2013SP1_1;
                }
                else if (OrganizationVersion >= new Version("6.1.0.0581"))//6.1.0.0581: http://support.microsoft.com/en-us/kb/2938064
                {
                    return eRollupVersion.RTM2013SP1;//6.1.0.0581: http://support.microsoft.com/en-us/kb/2938064
                }
                else if (OrganizationVersion >= new Version("6.0.3.0106"))//6.0.3341.00116: http://support.microsoft.com/kb/2844571
                {
                    return eRollupVersion.RollupUpdate2013_3;//6.0.3.0106: http://support.microsoft.com/kb/2844571
                }
                else if (OrganizationVersion >= new Version("6.0.2.0046"))//6.0.2.0046: http://support.microsoft.com/en-us/kb/2802737
                {
                    return eRollupVersion.RollupUpdate2013_2;//6.0.2.0046: http://support.microsoft.com/en-us/kb/2802737
                }
                else if (OrganizationVersion >= new Version("6.0.1.0061"))//6.0.1.0061: http://support.microsoft.com/en-us/kb/2784391
                {
                    return eRollupVersion.RollupUpdate2013_1;//6.0.1.0061: http://support.microsoft.com/en-us/kb/2784391
                }
                else if (OrganizationVersion >= new Version("6.0.0.0809"))//6.0.0.0809: http://support.microsoft.com/kb/2772969
                {
                    return eRollupVersion.RTM2013;//6.0.0.0809: http://support.microsoft.com/kb/2772969
                }
                else if (OrganizationVersion >= new Version("5.0.9690.4376"))
                {
                    return eRollupVersion.RollupUpdate2011_18;
                }
                else if (OrganizationVersion >= new Version("5.0.9690.4150"))
                {
                    return eRollupVersion.RollupUpdate2011_17;
                }
                else if (OrganizationVersion >= new Version("5.0.9690.3911"))
                {
                    return eRollupVersion.RollupUpdate2011_16;
                }
                else if (OrganizationVersion >= new Version("5.0.9690.3731"))
                {
                    return eRollupVersion.RollupUpdate2011_15;
                }
                else if (OrganizationVersion >= new Version("5.0.9690.3557"))
                {
                    return eRollupVersion.RollupUpdate2011_14;
                }
                else if (OrganizationVersion >= new Version("5.0.9690.3448"))
                {
                    return eRollupVersion.RollupUpdate2011_13;
                }
                else if (OrganizationVersion >= new Version("5.0.9690.3218"))//5.0.9690.3218
                {
                    return eRollupVersion.RollupUpdate2011_12;
                }
                else if (OrganizationVersion >= new Version("5.0.9690.2835"))//5.0.9690.2835
                {
                    return eRollupVersion.RollupUpdate2011_11;
                }
                else if (OrganizationVersion >= new Version("5.0.9690.2730"))//5.0.9690.2730
                {
                    return eRollupVersion.RollupUpdate2011_10;
                }
                else if (OrganizationVersion >= new Version("5.0.9690.2243"))//5.0.9690.2243
                {
                    return eRollupVersion.RollupUpdate2011_8;
                }
                else if (OrganizationVersion >= new Version("5.0.9690.2165"))//http://support.microsoft.com/kb/2704279
                {
                    return eRollupVersion.RollupUpdate2011_7;
                }
                else if (OrganizationVersion >= new Version("5.0.9690.1992"))
                {
                    return eRollupVersion.RollupUpdate2011_6;
                }
                else if (OrganizationVersion >= new Version("5.0.9688.1533"))
                {
                    return eRollupVersion.RollupUpdate2011_5;
                }
                else if (OrganizationVersion >= new Version("5.0.9688.1450"))
                {
                    return eRollupVersion.RollupUpdate2011_4;
                }
                else if (OrganizationVersion >= new Version("5.0.9688.1244"))
                {
                    return eRollupVersion.RollupUpdate2011_3;
                }
                else if (OrganizationVersion >= new Version("5.0.9688.1155"))
                {
                    return eRollupVersion.RollupUpdate2011_2;
                }
                else if (OrganizationVersion >= new Version("5.0.9688.1045"))
                {
                    return eRollupVersion.RollupUpdate2011_1;
                }
                else if (OrganizationVersion >= new Version("5.0.9688.583"))
                {
                    return eRollupVersion.RTM2011;
                }
                else if (OrganizationVersion >= new Version("5.0.9688.53"))
                {
                    return eRollupVersion.RC2011;
                }
            }
            return eRollupVersion.Unknown;
        }



        #region Solutions
        /// <summary>
        /// Builds FetchXML for EntityName with the requested columns. It limits results to
        /// iscustomizable = true, except for sitemap, ribbon and report. When SolutionId differs
        /// from its default, it also joins solutioncomponent on objectid = EntityName + "id" for
        /// that solution. It runs through the FetchXML overload of FindEntities, so only one page
        /// is returned.
        /// </summary>
        public static EntityCollection GetSolutionItems(IOrganizationService Service, string EntityName, ColumnSet Columns, Guid SolutionId = new Guid())
        {
            string FetchXML = @"<fetch version=""1.0"" output-format=""xml-platform"" mapping=""logical"" distinct=""false"">";
            FetchXML += @"<entity name=""" + EntityName + @""">";
            if (Columns.AllColumns)
            {
                FetchXML += @"<all-attributes/>";
            }
            else
            {
                foreach (string col in Columns.Columns)
                {
                    FetchXML += @"<attribute name=""" + col + @""" />";
                }
            }
            if (EntityName != "sitemap" && EntityName != "ribbon" && EntityName != "report")
            {
                FetchXML += @"<filter type=""and"">";
                FetchXML += @"<condition attribute=""iscustomizable"" operator=""eq"" value=""true"" />";
                FetchXML += "</filter>";
            }
            if (SolutionId != new Guid())
            {
                FetchXML += @"<link-entity name=""solutioncomponent"" from=""objectid"" to=""" + EntityName + @"id"" alias=""aa"">";
                FetchXML += @"<filter type=""and"">";
                FetchXML += @"<condition attribute=""solutionid"" operator=""eq"" value=""{" + SolutionId.ToString() + @"}"" />";
                FetchXML += "</filter>";
                FetchXML += "</link-entity>";
            }
            FetchXML += "</entity>";
            FetchXML += "</fetch>";
            return FindEntities(Service, FetchXML);
        }
        /// <summary>
        /// Returns visible solutions in any state, leaving out managed ones unless ExcludeManaged
        /// is false.
        /// </summary>
        public static EntityCollection FindSolutions(IOrganizationService Service, bool ExcludeManaged = true)
        {
            List<ConditionExpression> Conditions = new List<ConditionExpression>();
            Conditions.Add(new ConditionExpression("isvisible", ConditionOperator.Equal, true));
            if (ExcludeManaged)
            {
                Conditions.Add(new ConditionExpression("ismanaged", ConditionOperator.Equal, false));
            }
            return FindEntities(Service, Solution.EntityLogicalName, false, Conditions.ToArray());
        }
        /// <summary>
        /// Adds Item to a solution
        /// </summary>
        /// <param name="service"></param>
        /// <param name="solutionUniqueName">Name of solution in which you want to add the component</param>
        /// <param name="componentType">Type of component. This is an int corresponding to the Component. Some types are listed at https://msdn.microsoft.com/en-us/library/gg328349.aspx</param>
        public static async Task AddToSolutionAsync(IOrganizationService service, string solutionUniqueName, int componentType, Guid id)
        {
            // Same request as AddToSolution. ExecuteAsync runs it on a thread-pool thread so the
            // caller can await it.
            AddSolutionComponentRequest r = new AddSolutionComponentRequest
            {
                ComponentType = componentType,
                ComponentId = id,
                SolutionUniqueName = solutionUniqueName
            };
            await ExecuteAsync(service, r);
        }

        /// <summary>
        /// Offloads the blocking Execute call with Task.Run and returns its response to the
        /// awaiting caller.
        /// </summary>
        private static async Task<OrganizationResponse> ExecuteAsync(IOrganizationService service, OrganizationRequest request)
        {
            return await Task.Run(()=> { return service.Execute(request); });
        }

        /// <summary>
        /// Adds one component, given by componentType and id, to the solution with that unique name
        /// through AddSolutionComponentRequest.
        /// </summary>
        public static void AddToSolution(IOrganizationService service, string solutionUniqueName, int componentType, Guid id)
        {
            AddSolutionComponentRequest r = new AddSolutionComponentRequest
            {
                ComponentType = componentType,
                ComponentId = id,
                SolutionUniqueName = solutionUniqueName
            };
            service.Execute(r);
        }
        #endregion

        #region Forms
        /// <summary>
        /// Finds systemform records whose objecttypecode equals EntityName and whose type is 2, in
        /// any state.
        /// </summary>
        public static EntityCollection GetFormEntities(IOrganizationService Service, string EntityName)
        {
            ConditionExpression c1 = new ConditionExpression("objecttypecode", ConditionOperator.Equal, EntityName);
            ConditionExpression c2 = new ConditionExpression("type", ConditionOperator.Equal, 2);
            return FindEntities(Service, SystemForm.EntityLogicalName, false, new ConditionExpression[] { c1, c2 });
        }
        #endregion


        /// <summary>
        /// Joins the non-empty parts with Environment.NewLine. City, state and postal code share
        /// one line: ", " goes before the state only when a city is present, and a space goes
        /// before the postal code when something precedes it on that line. Example: Name "N",
        /// Address1 "A1", Address2 empty, City "C", State "S", PostalCode "P" gives "N", "A1", "C,
        /// S P" on three lines. With no city, the last line is "S P", and with no city or state it
        /// is "P". All empty inputs give string.Empty.
        /// </summary>
        public static string FormatAddress(string Name, string Address1, string Address2, string City, string State, string PostalCode)
        {
            /*Format: CompanyName
address1
address2(if exists)
City, state postalcode
*/
            string Address = string.Empty;
            if (!string.IsNullOrEmpty(Name))
            {
                Address = Name;
            }
            if (!string.IsNullOrEmpty(Address1))
            {
                if (!string.IsNullOrEmpty(Address))
                {
                    Address += System.Environment.NewLine;
                }
                Address += Address1;
            }
            if (!string.IsNullOrEmpty(Address2))
            {
                if (!string.IsNullOrEmpty(Address))
                {
                    Address += System.Environment.NewLine;
                }
                Address += Address2;
            }
            if (!string.IsNullOrEmpty(City))
            {
                if (!string.IsNullOrEmpty(Address))
                {
                    Address += System.Environment.NewLine;
                }
                Address += City;
                if (!string.IsNullOrEmpty(State))
                {
                    Address += ", " + State;
                }
                if (!string.IsNullOrEmpty(PostalCode))
                {
                    Address += " " + PostalCode;
                }
            }
            else if (!string.IsNullOrEmpty(State))
            {
                if (!string.IsNullOrEmpty(Address))
                {
                    Address += System.Environment.NewLine;
                }
                Address += State;
                if (!string.IsNullOrEmpty(PostalCode))
                {
                    Address += " " + PostalCode;
                }
            }
            else if (!string.IsNullOrEmpty(PostalCode))
            {
                if (!string.IsNullOrEmpty(Address))
                {
                    Address += System.Environment.NewLine;
                }
                Address += PostalCode;
            }
            return Address;
        }
    }
}
