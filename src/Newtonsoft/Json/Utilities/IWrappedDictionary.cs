/*
 * IDictionary wrapper exposing the wrapped dictionary through UnderlyingDictionary as an object.
 */
using System.Collections;

namespace Newtonsoft.Json.Utilities
{
    internal interface IWrappedDictionary : IEnumerable, ICollection, IDictionary
    {
        object UnderlyingDictionary { get; }
    }
}
