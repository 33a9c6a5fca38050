namespace UI
{
    // Nothing is drawn: the toast keeps the text it was last asked to show.
    public class Toast
    {
        public string text;

        public void Show(string content, string icon, float duration, bool overlay)
        {
            // Each call replaces the text, so tests can read the last message shown.
            text = content;
        }
    }
}
