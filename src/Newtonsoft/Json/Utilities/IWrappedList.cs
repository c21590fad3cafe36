/*
 * IList wrapper exposing the wrapped list through UnderlyingList as an object.
 */
using System.Collections;

namespace Newtonsoft.Json.Utilities
{
    internal interface IWrappedList : IEnumerable, ICollection, IList
    {
        object UnderlyingList { get; }
    }
}
