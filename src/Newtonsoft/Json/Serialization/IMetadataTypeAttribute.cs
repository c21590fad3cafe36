/*
 * Internal view of an attribute exposing MetadataClassType; obsolete-member warning 618 is
 * suppressed around it.
 */
using System;

namespace Newtonsoft.Json.Serialization
{
#pragma warning disable 618
    internal interface IMetadataTypeAttribute
    {
        Type MetadataClassType { get; }
    }
#pragma warning restore 618
}
