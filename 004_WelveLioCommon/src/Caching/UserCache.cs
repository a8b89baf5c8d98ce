/*
 * Caches every system user record of an organization with first name, last name, domain name,
 * disabled flag and full name, loading lazily on first request or after the cache is cleared. The
 * async getter serialises loads through a single-slot semaphore, while the sync getter takes no
 * lock. An empty list counts as not loaded, and any failure returns null and leaves the cached
 * list as it was. The private fields are JSON-serialised so the cache state can be saved and
 * restored.
 */
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;
using Newtonsoft.Json;
using PRINETOR.Crm.Common.Helpers;
using WelveLio.Common.ProxyClasses;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WelveLio.Common.Caching
{
    /// <summary>
    /// Caching class for the system users of an organization
    /// </summary>
    [JsonObject]
    public class UserCache : ICache
    {
        /// <summary>
        /// Excluded from JSON because it is derived from _users.
        /// </summary>
        [JsonIgnore]
        public bool IsPopulated => _users != null && _users.Count > 0;

        public DateTime? LastCheckForUpdates => _lastCheckForUpdates;
        [JsonProperty]
        private List<User> _users;
        [JsonProperty]
        private DateTime? _lastCheckForUpdates;

        private readonly SemaphoreSlim _userCacheLock = new SemaphoreSlim(1, 1);

        #region IUserCache

        /// <summary>
        /// Sets an empty list rather than null. The getters treat both as empty and reload, while
        /// _lastCheckForUpdates keeps its old value until that reload succeeds.
        /// </summary>
        public void ClearCache()
        {
            _users = new List<User>();
        }

        /// <summary>
        /// Loads all users under the lock when the list is null or empty, otherwise returns the
        /// cached list. An organization with no users is queried on every call.
        /// </summary>
        public async Task<List<User>> GetUsersAsync(IOrganizationService service)
        {
            await _userCacheLock.WaitAsync().ConfigureAwait(false);

            try
            {
                if (_users == null || _users.Count == 0)
                {
                    // Task.Run moves the blocking query onto the thread pool while the lock is
                    // held.
                    var entities = await Task.Run(() =>
                    {
                        return ObjectHelper.GetAllEntities(service, User.EntityLogicalName, new ColumnSet(User.Fields.FirstName, User.Fields.LastName, User.Fields.DomainName, User.Fields.IsDisabled, User.Fields.FullName), false).Entities.ToProxies<User>();
                    }).ConfigureAwait(false);

                    _users = entities;
                    // Stamped after the assignment, so it changes only when the load succeeded.
                    _lastCheckForUpdates = DateTime.UtcNow;
                }

                return _users;
            }
            catch (Exception)
            {
                // On any exception, returns null and leaves _users unchanged.
                return null;
            }
            finally
            {
                // Released in finally so a failed load does not block later async callers.
                _userCacheLock.Release();
            }
        }

        /// <summary>
        /// Same load as the async version but with no semaphore, so concurrent calls can each query
        /// and overwrite _users.
        /// </summary>
        public List<User> GetUsers(IOrganizationService service)
        {
            try
            {
                if (_users == null || _users.Count == 0)
                {
                    _users = ObjectHelper.GetAllEntities(service, User.EntityLogicalName, new ColumnSet(User.Fields.FirstName, User.Fields.LastName, User.Fields.DomainName, User.Fields.IsDisabled, User.Fields.FullName), false).Entities.ToProxies<User>();
                    _lastCheckForUpdates = DateTime.UtcNow;
                }

                return _users;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Empties the cache first so GetUsersAsync is forced to query the organization again.
        /// </summary>
        public async Task<List<User>> ClearCacheAndRefreshFromCRMAsync(IOrganizationService service)
        {
            ClearCache();
            return await GetUsersAsync(service);
        }

        public List<User> ClearCacheAndRefreshFromCRM(IOrganizationService service)
        {
            ClearCache();
            return GetUsers(service);
        }

        #endregion IUserCache
    }
}
