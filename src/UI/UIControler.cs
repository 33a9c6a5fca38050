/*
 * Base for UI controllers: an ID plus four lifecycle hooks (open, show, hide and close), each
 * empty here and each taking an optional parameter.
 */
using UnityEngine;

namespace UI
{
    public class UIControler : MonoBehaviour
    {
        public class UIParameter
        {
        }

        public int ID;

        public virtual void OnOpen(UIParameter orgParam = null)
        {
        }

        public virtual void OnShow(UIParameter orgParam = null)
        {
        }

        public virtual void OnHide(UIParameter orgParam = null)
        {
        }

        public virtual void OnClose(UIParameter orgParam = null)
        {
        }
    }
}
