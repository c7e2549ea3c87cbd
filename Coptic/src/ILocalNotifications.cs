/*
 * Declares a contract for posting a local notification with a title, description and icon ID.
 */
namespace Coptic
{
    public interface ILocalNotifications
    {
        void SendLocalNotification(string title, string description, int iconID);
    }
}
