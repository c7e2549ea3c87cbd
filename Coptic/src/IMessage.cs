/*
 * Declares a contract whose single member, HideKeyboard, takes no arguments and returns nothing.
 */
namespace Coptic
{
    public interface IMessage
    {
        void HideKeyboard();
    }
}
