/*
 * Declares delegates for creating values and calling methods, plus interfaces that expose the
 * collection, dictionary or list sitting behind a non-generic wrapper.
 */
using System.Collections;

namespace Newtonsoft.Json.Utilities
{
    internal delegate T Creator<T>();

    public delegate object D1();

    internal interface IWrappedCollection : IList, IEnumerable, ICollection
    {
        /// <summary>
        /// Returns the wrapped object as object, so callers must cast it to its real type.
        /// </summary>
        object UnderlyingCollection { get; }
    }

    internal interface IWrappedDictionary : IDictionary, IEnumerable, ICollection
    {
        object UnderlyingDictionary { get; }
    }

    internal interface IWrappedList : IList, IEnumerable, ICollection
    {
        object UnderlyingList { get; }
    }

    /// <summary>
    /// Takes the target as its first argument and any further arguments as a params array.
    /// </summary>
    internal delegate TResult MethodCall<T, TResult>(T target, params object[] args);
}
