/*
 * Loads the texture at path from Resources synchronously onto the target, then calls the callback
 * if there is one.
 */
using System;
using UnityEngine;

public class BuilderFactory
{
    public static BuilderFactory Instance = new BuilderFactory();

    public void HandyBuild(UITexture target, string path, Action callback, bool keepOld, bool async, string defaultPath)
    {
        target.mainTexture = Resources.Load<Texture>(path);
        if (callback != null)
            callback();
    }
}
