/*
 * Include (0) writes members holding null; Ignore (1) skips them.
 */
namespace Newtonsoft.Json
{
    public enum NullValueHandling
    {
        Include = 0,
        Ignore = 1
    }
}
