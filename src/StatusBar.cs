using UnityEngine;

public class StatusBar : SceneUI
{
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
}
