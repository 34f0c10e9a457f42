/*
 * Holds only a fade time, one by default, with no behaviour.
 */
using System;

[System.Serializable]
public class SoundToggler : UnityEngine.MonoBehaviour
{
    public float fadeTime = 1;
}
