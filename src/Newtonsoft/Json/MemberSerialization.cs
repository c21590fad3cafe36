/*
 * OptOut, the 0 default, includes members unless excluded; OptIn includes marked ones.
 */
namespace Newtonsoft.Json
{
    public enum MemberSerialization
    {
        OptOut,
        OptIn
    }
}
