/*
 * Privilege bit flags where None = 0 is the empty set and Read through UseInternetMarketing are
 * ten distinct bits. All is 1023 = 2^10 − 1, every one of those bits set. Adding a new bit means
 * All must be raised to keep covering it.
 */
using System;

namespace WelveLio.Common.XMLObjects
{
    [Flags]
    public enum ePrivilege
    {
        None = 0,
        Read = 1,
        Write = 2,
        Append = 4,
        AppendTo = 8,
        Create = 16,
        Delete = 32,
        Share = 64,
        Assign = 128,
        AllowQuickCampaign = 256,
        UseInternetMarketing = 512,
        All = 1023
    }
}
