/*
 * Delegate invoking a method on a T target with params arguments, returning a TResult.
 */
namespace Newtonsoft.Json.Utilities
{
    internal delegate TResult MethodCall<T, TResult>(T target, params object[] args);
}
