/*
 * Auto, Reuse or Replace: whether deserialization reuses existing objects or creates new ones.
 */
namespace Newtonsoft.Json
{
    public enum ObjectCreationHandling
    {
        Auto = 0,
        Reuse = 1,
        Replace = 2
    }
}
