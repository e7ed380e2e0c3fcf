/*
 * An empty class with no fields, constructor or methods.
 */
namespace Wellelor.Pelleria.Model.Chat
{
    public class ChatMessageModel
    {
    }
}
