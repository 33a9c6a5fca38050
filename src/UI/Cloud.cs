using System;

namespace UI
{
    // The cloud transition between the city and the map; nothing is drawn, so it is done at once.
    public class Cloud
    {
        public void CoverCloud(Action onCovered)
        {
            onCovered();
        }

        public void PokeCloud(Action onPoked)
        {
            onPoked();
        }
    }
}
