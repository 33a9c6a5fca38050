/*
 * A UIControler subclass with an empty nested parameter type; UIManager keeps at most one open.
 */
namespace UI
{
    public class Dialog : UIControler
    {
        public class DialogParameter : UIParameter
        {
        }
    }
}
