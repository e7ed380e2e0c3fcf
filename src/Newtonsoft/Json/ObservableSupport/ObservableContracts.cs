/*
 * Defines notification contracts for collection changes and pending property changes, their
 * handler delegates, a handler for adding new items, and the five kinds of collection change.
 */
namespace Newtonsoft.Json.ObservableSupport
{
    /// <summary>
    /// Handler signature for adding-new events, with the sender and the event arguments.
    /// </summary>
    public delegate void AddingNewEventHandler(object sender, AddingNewEventArgs e);

    public interface INotifyCollectionChanged
    {
        event NotifyCollectionChangedEventHandler CollectionChanged;
    }

    public interface INotifyPropertyChanging
    {
        event PropertyChangingEventHandler PropertyChanging;
    }

    /// <summary>
    /// Reset is 4 and is the last action, after Add, Remove, Replace and Move.
    /// </summary>
    public enum NotifyCollectionChangedAction
    {
        Add = 0,
        Remove = 1,
        Replace = 2,
        Move = 3,
        Reset = 4,
    }

    public delegate void NotifyCollectionChangedEventHandler(object sender, NotifyCollectionChangedEventArgs e);

    public delegate void PropertyChangingEventHandler(object sender, PropertyChangingEventArgs e);
}
