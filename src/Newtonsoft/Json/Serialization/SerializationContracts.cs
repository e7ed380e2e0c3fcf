/*
 * Declares the type-to-contract resolver, the metadata-type lookup, get and set access to a member
 * on a target object, and a delegate that builds objects from arguments.
 */
using System;

namespace Newtonsoft.Json.Serialization
{
    public interface IContractResolver
    {
        JsonContract ResolveContract(Type type);
    }

    internal interface IMetadataTypeAttribute
    {
        Type MetadataClassType { get; }
    }

    public interface IValueProvider
    {
        /// <summary>
        /// The target is the object that owns the member, and value is what gets written to it.
        /// </summary>
        void SetValue(object target, object value);

        object GetValue(object target);
    }

    /// <summary>
    /// Arguments arrive as a params array, so the delegate can be called with any number of values.
    /// </summary>
    public delegate object ObjectConstructor<T>(params object[] args);
}
