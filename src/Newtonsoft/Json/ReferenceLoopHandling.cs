/*
 * Reaction to a self-referencing loop: Error (the 0 default), Ignore or Serialize.
 */
namespace Newtonsoft.Json
{
    public enum ReferenceLoopHandling
    {
        Error,
        Ignore,
        Serialize
    }
}
