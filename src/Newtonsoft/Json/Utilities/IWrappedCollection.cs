/*
 * IList wrapper exposing the wrapped collection through UnderlyingCollection as an object.
 */
using System.Collections;

namespace Newtonsoft.Json.Utilities
{
    internal interface IWrappedCollection : IList, IEnumerable
    {
        object UnderlyingCollection { get; }
    }
}
