/*
 * Member requirement levels: Default 0, AllowNull 1, Always 2.
 */
namespace Newtonsoft.Json
{
    public enum Required
    {
        Default = 0,
        AllowNull = 1,
        Always = 2
    }
}
