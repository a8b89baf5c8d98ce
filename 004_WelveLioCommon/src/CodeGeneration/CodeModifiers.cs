/*
 * Modifier bit flags, each a distinct power of two so they can be combined; for example Abstract |
 * Async is 4 + 8 = 12. No member is 0, so "none set" has no name.
 */
using System;

namespace WelveLio.Common.CodeGeneration
{
    [Flags]
    public enum CodeModifiers
    {
        Const = 1,
        StaticClass = 2,
        Abstract = 4,
        Async = 8,
        StaticMethod = 16
    }
}
