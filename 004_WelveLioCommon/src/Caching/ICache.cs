/*
 * Cache contract with a read-only populated flag, a nullable last-check time that can hold no
 * value, and ClearCache.
 */
using System;

namespace WelveLio.Common.Caching
{
    public interface ICache
    {
        bool IsPopulated { get;  }
        DateTime? LastCheckForUpdates { get; }
        void ClearCache();
    }
}
