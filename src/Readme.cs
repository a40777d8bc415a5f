/*
 * ScriptableObject asset that holds an icon, a title, a list of sections and a loadedLayout flag.
 * Each section has a heading, text and link fields.
 */
using System;
using UnityEngine;

public class Readme : UnityEngine.ScriptableObject
{
    public Texture2D icon;
    public string title;
    public Section[] sections;
    public bool loadedLayout;

    [Serializable]
    public class Section
    {
        public string heading, text, linkText, url;
    }
}
