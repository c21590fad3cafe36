/*
 * JSON output layout: None (0) writes compactly, Indented (1) adds indentation.
 */
namespace Newtonsoft.Json
{
    public enum Formatting
    {
        None = 0,
        Indented = 1
    }
}
