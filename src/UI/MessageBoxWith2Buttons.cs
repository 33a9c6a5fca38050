/*
 * A Popup subclass that adds nothing, so it behaves as a plain Popup.
 */
namespace UI
{
    public class MessageBoxWith2Buttons : Popup
    {
    }
}
