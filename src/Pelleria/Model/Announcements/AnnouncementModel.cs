/*
 * An empty class with no fields, constructor or methods.
 */
namespace Wellelor.Pelleria.Model.Announcements
{
    public class AnnouncementModel
    {
    }
}
