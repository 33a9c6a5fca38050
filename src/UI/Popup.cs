/*
 * A UIControler subclass with an empty nested parameter type; UIManager keeps open popups in a
 * list.
 */
namespace UI
{
    public class Popup : UIControler
    {
        public class PopupParameter : UIParameter
        {
        }
    }
}
