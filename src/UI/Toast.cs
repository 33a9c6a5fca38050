using UnityEngine;

namespace UI
{
    public class Toast
    {
        public string text;
        float _hideTime;

        public bool isShowing
        {
            get { return Time.time < _hideTime; }
        }

        public void Show(string content, string icon, float duration, bool overlay)
        {
            text = content;
            _hideTime = Time.time + duration;
        }
    }
}
