/*
 * SKU bit flags: NoneSpecified = 0 is the empty set, so OnPremise | SPLA is 1 + 4 = 5.
 */
using System;

namespace WelveLio.Common.XMLObjects
{
    [Flags]
    public enum eSku
    {
        NoneSpecified = 0,
        OnPremise = 1,
        Live = 2,
        SPLA = 4
    }
}
