/*
 * Four modes for converting DateTime values: Local, Utc, Unspecified or RoundtripKind.
 */
namespace Newtonsoft.Json.Converters
{
    public enum JsonDateTimeSerializationMode
    {
        Local,
        Utc,
        Unspecified,
        RoundtripKind
    }
}
