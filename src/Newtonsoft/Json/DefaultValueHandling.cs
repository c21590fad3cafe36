/*
 * Flags where Include is 0, Ignore 1, Populate 2, and IgnoreAndPopulate 3 combines both.
 */
using System;

namespace Newtonsoft.Json
{
    [Flags]
    public enum DefaultValueHandling
    {
        Include = 0,
        Ignore = 1 << 0,
        Populate = 1 << 1,
        IgnoreAndPopulate = Ignore | Populate
    }
}
