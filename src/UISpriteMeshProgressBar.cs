using UnityEngine;

public class UISpriteMeshProgressBar : MonoBehaviour
{
    public float progress;

    public void SetProgress(float value)
    {
        progress = value;
    }
}
