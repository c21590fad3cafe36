/*
 * Flags where None is 0, Objects 1, Arrays 2, and All 3 combines both.
 */
using System;

namespace Newtonsoft.Json
{
    [Flags]
    public enum PreserveReferencesHandling
    {
        None = 0,
        Objects = 1,
        Arrays = 2,
        All = Objects | Arrays
    }
}
