/*
 * Enumerates two object kinds, BaseClass and SubClass, numbered 0 and 1.
 */
namespace RenleRa.Json.Examples
{
    public enum JNObjectType
    {
        BaseClass = 0,
        SubClass = 1,
    }
}
