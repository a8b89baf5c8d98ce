/*
 * Caches SDK message and SDK message filter records read through IOrganizationService, loading
 * each list lazily on first request or after it is cleared. A filter load also loads the message
 * list and keeps only filters whose message appears in it, so the publicOnly choice made for
 * messages limits filters too. The async getters serialise each list behind its own semaphore,
 * while the sync getters take no lock. Any load failure returns null and leaves the cached list as
 * it was. The private fields carry JsonProperty so the cache state can round-trip through
 * Newtonsoft.Json.
 */
using Microsoft.Xrm.Sdk;
using Newtonsoft.Json;
using PRINETOR.Crm.Common.Helpers;
using WelveLio.Common.ProxyClasses;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace WelveLio.Common.Caching
{
    public class SdkMessageCache : ICache
    {
        /// <summary>
        /// UTC time of the latest successful load of either list; message loads and filter loads
        /// both stamp it.
        /// </summary>
        public DateTime? LastCheckForUpdates => _lastCheckForUpdates;

        /// <summary>
        /// True only when both lists are non-empty, so a cache holding messages but no filters
        /// reports unpopulated.
        /// </summary>
        [JsonIgnore]
        public bool IsPopulated => _sdkMessages?.Count > 0 && _sdkMessageFilters != null && _sdkMessageFilters.Count > 0;

        [JsonProperty]
        private List<SdkMessage> _sdkMessages;
        [JsonProperty]
        private List<SdkMessageFilter> _sdkMessageFilters;
        [JsonProperty]
        private DateTime? _lastCheckForUpdates;

        /// <summary>
        /// One single-slot semaphore per list, so a message load and a filter load can run
        /// together. Because filter loading waits on the message lock from inside the filter lock,
        /// the order is always filter lock first, then message lock.
        /// </summary>
        private readonly SemaphoreSlim _sdkMessageCacheLock = new SemaphoreSlim(1, 1);
        private readonly SemaphoreSlim _sdkMessageFilterCacheLock = new SemaphoreSlim(1, 1);

        #region SdkMessageCache

        /// <summary>
        /// Clearing sets empty lists rather than null. The getters treat empty and null alike, so
        /// the next get queries again.
        /// </summary>
        public void ClearCache()
        {
            ClearSdkMessages();
            ClearSdkMessageFilters();
        }

        public void ClearSdkMessages()
        {
            _sdkMessages = new List<SdkMessage>();
        }

        public void ClearSdkMessageFilters()
        {
            _sdkMessageFilters = new List<SdkMessageFilter>();
        }

        /// <summary>
        /// The publicOnly flag only shapes the query when the list is empty. Once cached, the same
        /// list is returned whatever flag later callers pass. An organization that yields zero
        /// messages is queried again on every call, because an empty list counts as not loaded.
        /// </summary>
        public async Task<List<SdkMessage>> GetSdkMessagesAsync(IOrganizationService service, bool publicOnly)
        {
            await _sdkMessageCacheLock.WaitAsync().ConfigureAwait(false);

            try
            {
                if (_sdkMessages == null || _sdkMessages.Count == 0)
                {
                    // Task.Run moves the blocking query onto the thread pool while this method
                    // holds the message lock.
                    var entities = await Task.Run(() =>
                    {
                        var query = new Microsoft.Xrm.Sdk.Query.QueryExpression
                        {
                            EntityName = SdkMessage.EntityLogicalName,
                            ColumnSet = new Microsoft.Xrm.Sdk.Query.ColumnSet("sdkmessageid", "name", "customizationlevel")
                        };

                        if (publicOnly)
                        {
                            query.Criteria = new Microsoft.Xrm.Sdk.Query.FilterExpression();
                            // With publicOnly, only records whose isprivate equals false are
                            // requested. Otherwise no criteria are set and every message is
                            // returned.
                            query.Criteria.Conditions.Add(new Microsoft.Xrm.Sdk.Query.ConditionExpression("isprivate", Microsoft.Xrm.Sdk.Query.ConditionOperator.Equal, false));
                        }

                        var sdkMessageEntities = ObjectHelper.FindEntities(service, query, true);
                        // Sorted by Name, so callers get messages in alphabetical order.
                        var list = sdkMessageEntities.Entities.ToProxies<SdkMessage>().OrderBy(m => m.Name).ToList();
                        _lastCheckForUpdates = DateTime.UtcNow;

                        return list;
                    }).ConfigureAwait(false);

                    _sdkMessages = entities;
                }

                return _sdkMessages;
            }
            catch (Exception)
            {
                // Any exception, from the query or from proxy conversion, yields null. Callers
                // must handle null as well as a list.
                return null;
            }
            finally
            {
                // Released in finally so a failed load does not leave later async callers waiting
                // forever.
                _sdkMessageCacheLock.Release();
            }
        }

        /// <summary>
        /// Same query and ordering as the async version but with no semaphore, so concurrent calls
        /// can each load and overwrite the list.
        /// </summary>
        public List<SdkMessage> GetSdkMessages(IOrganizationService service, bool publicOnly)
        {
            try
            {
                if (_sdkMessages == null || _sdkMessages.Count == 0)
                {
                    var query = new Microsoft.Xrm.Sdk.Query.QueryExpression
                    {
                        EntityName = SdkMessage.EntityLogicalName,
                        ColumnSet = new Microsoft.Xrm.Sdk.Query.ColumnSet("sdkmessageid", "name", "customizationlevel")
                    };

                    if (publicOnly)
                    {
                        query.Criteria = new Microsoft.Xrm.Sdk.Query.FilterExpression();
                        query.Criteria.Conditions.Add(new Microsoft.Xrm.Sdk.Query.ConditionExpression("isprivate", Microsoft.Xrm.Sdk.Query.ConditionOperator.Equal, false));
                    }

                    var sdkMessageEntities = ObjectHelper.FindEntities(service, query, true);
                    var list = sdkMessageEntities.Entities.ToProxies<SdkMessage>();
                    list = list.OrderBy(m => m.Name).ToList();
                    _lastCheckForUpdates = DateTime.UtcNow;

                    _sdkMessages = list;
                }

                return _sdkMessages;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Empties the list first so GetSdkMessagesAsync must query again, which lets the passed
        /// publicOnly take effect.
        /// </summary>
        public async Task<List<SdkMessage>> ClearCacheAndGetSdkMessagesFromCRMAsync(IOrganizationService service, bool publicOnly)
        {
            ClearSdkMessages();
            return await GetSdkMessagesAsync(service, publicOnly);
        }

        public List<SdkMessage> ClearCacheAndGetSdkMessagesFromCRM(IOrganizationService service, bool publicOnly)
        {
            ClearSdkMessages();
            return GetSdkMessages(service, publicOnly);
        }

        #endregion SdkMessageCache

        #region SdkMessageFilterCache

        /// <summary>
        /// Filters are requested only where iscustomprocessingstepallowed and isvisible are both
        /// true, joined with And.
        /// </summary>
        public async Task<List<SdkMessageFilter>> GetSdkMessageFiltersAsync(IOrganizationService service, bool publicOnly)
        {
            await _sdkMessageFilterCacheLock.WaitAsync().ConfigureAwait(false);

            try
            {
                if (_sdkMessageFilters == null || _sdkMessageFilters.Count == 0)
                {
                    var entities = await Task.Run(async () =>
                    {
                        var query = new Microsoft.Xrm.Sdk.Query.QueryExpression
                        {
                            EntityName = SdkMessageFilter.EntityLogicalName,
                            ColumnSet = new Microsoft.Xrm.Sdk.Query.ColumnSet("sdkmessagefilterid", "sdkmessageid", "primaryobjecttypecode", "secondaryobjecttypecode", "customizationlevel", "availability"),
                            Criteria = new Microsoft.Xrm.Sdk.Query.FilterExpression
                            {
                                FilterOperator = Microsoft.Xrm.Sdk.Query.LogicalOperator.And,
                                Conditions =
                                {
                                    new Microsoft.Xrm.Sdk.Query.ConditionExpression("iscustomprocessingstepallowed", Microsoft.Xrm.Sdk.Query.ConditionOperator.Equal, true),
                                    new Microsoft.Xrm.Sdk.Query.ConditionExpression("isvisible", Microsoft.Xrm.Sdk.Query.ConditionOperator.Equal, true)
                                }
                            }
                        };

                        var sdkMessageFilterEntities = ObjectHelper.FindEntities(service, query, true);
                        var sdkMessageFilters = sdkMessageFilterEntities.Entities.ToProxies<SdkMessageFilter>();

                        //Get sdk message ids
                        var sdkMessages = await GetSdkMessagesAsync(service, publicOnly);
                        var sdkMessageIds = sdkMessages.Select(m => m.Id).ToList();

                        //Remove proxies that do not have an sdk message in the list
                        sdkMessageFilters = sdkMessageFilters.Where(m => m.Contains("sdkmessageid") && sdkMessageIds.Contains(m.SDKMessageID.Id)).ToList();
                        _lastCheckForUpdates = DateTime.UtcNow;

                        return sdkMessageFilters;
                    }).ConfigureAwait(false);

                    // Assigned only after the whole lambda succeeds, so a failure leaves the
                    // previous list in place.
                    _sdkMessageFilters = entities;
                }

                return _sdkMessageFilters;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                _sdkMessageFilterCacheLock.Release();
            }
        }

        /// <summary>
        /// Mirrors the async filter load without taking the filter lock.
        /// </summary>
        public List<SdkMessageFilter> GetSdkMessageFilters(IOrganizationService service, bool publicOnly)
        {
            try
            {
                if (_sdkMessageFilters == null || _sdkMessageFilters.Count == 0)
                {
                    var query = new Microsoft.Xrm.Sdk.Query.QueryExpression
                    {
                        EntityName = SdkMessageFilter.EntityLogicalName,
                        ColumnSet = new Microsoft.Xrm.Sdk.Query.ColumnSet("sdkmessagefilterid", "sdkmessageid", "primaryobjecttypecode", "secondaryobjecttypecode", "customizationlevel", "availability"),
                        Criteria = new Microsoft.Xrm.Sdk.Query.FilterExpression
                        {
                            FilterOperator = Microsoft.Xrm.Sdk.Query.LogicalOperator.And,
                            Conditions =
                            {
                                new Microsoft.Xrm.Sdk.Query.ConditionExpression("iscustomprocessingstepallowed", Microsoft.Xrm.Sdk.Query.ConditionOperator.Equal, true),
                                new Microsoft.Xrm.Sdk.Query.ConditionExpression("isvisible", Microsoft.Xrm.Sdk.Query.ConditionOperator.Equal, true)
                            }
                        }
                    };                  

                    var sdkMessageFilterEntities = ObjectHelper.FindEntities(service, query, true);
                    var sdkMessageFilters = sdkMessageFilterEntities.Entities.ToProxies<SdkMessageFilter>();

                    //Get sdk message ids
                    var sdkMessages = GetSdkMessagesAsync(service, publicOnly).Result;
                    var sdkMessageIds = sdkMessages.Select(m => m.Id).ToList();

                    //Remove proxies that do not have an sdk message in the list
                    sdkMessageFilters = sdkMessageFilters.Where(m => m.Contains("sdkmessageid") && sdkMessageIds.Contains(m.SDKMessageID.Id)).ToList();
                    _lastCheckForUpdates = DateTime.UtcNow;

                    _sdkMessageFilters = sdkMessageFilters;
                }

                return _sdkMessageFilters;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Only the filter list is cleared. The reload filters against whatever message list is
        /// already cached, even one loaded with a different publicOnly value.
        /// </summary>
        public async Task<List<SdkMessageFilter>> ClearCacheAndGetSdkMessageFiltersFromCRMAsync(IOrganizationService service, bool publicOnly)
        {
            ClearSdkMessageFilters();
            return await GetSdkMessageFiltersAsync(service, publicOnly);
        }

        /// <summary>
        /// Sync counterpart: clears only the filter list and reloads it against the cached
        /// messages.
        /// </summary>
        public List<SdkMessageFilter> ClearCacheAndGetSdkMessageFiltersFromCRM(IOrganizationService service, bool publicOnly)
        {
            ClearSdkMessageFilters();
            return GetSdkMessageFilters(service, publicOnly);
        }

        #endregion SdkMessageFilterCache
    }
}
