/*
 * Calls Android native class methods by class and method name for string or int results, each with
 * a default value.
 */
namespace Play.Accountstore.Provider.Android
{
    public interface IAndroidNativeExecutor
    {
        string StringMethod(string className, string methodName, string defaultValue, params object[] args);
        int IntMethod(string className, string methodName, int defaultValue, params object[] args);
    }
}
