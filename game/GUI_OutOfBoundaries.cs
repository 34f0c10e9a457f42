/*
 * Shows and animates the out-of-bounds warning texture. Boundaries sets a static flag through
 * EnableOutOfBounds, and every instance's Update reads it. While the flag is set, Update shows the
 * texture and pulses its size; otherwise it hides it.
 */
using UnityEngine;
using System;
[Serializable]
public class GUI_OutOfBoundaries : MonoBehaviour
{
    public float startHeight;
    public float startWidth;
    public float destinationHeight;
    public float destinationWidth;
    private float widthDifference;
    private float heightDifference;
    private Vector2 startPosition;

    public static bool m_IsOutOfBounds = false;

    public void Start()
    {
        // The texture is centred using the inset width from before it is replaced below, and its
        // top sits 30 pixels below the screen's top edge, since GUI texture y counts up from the
        // bottom.
        startPosition.x = Screen.width / 2 - guiTexture.pixelInset.width / 2;
        startPosition.y = Screen.height - guiTexture.pixelInset.height - 30;
        Rect inset = guiTexture.pixelInset;
        inset.x = startPosition.x;
        inset.y = startPosition.y;
        inset.width = startWidth;
        inset.height = startHeight;
        guiTexture.pixelInset = inset;
        widthDifference = destinationWidth - startWidth;
        heightDifference = destinationHeight - startHeight;
    }

    public static void EnableOutOfBounds(bool isOutOfBounds)
    {
        m_IsOutOfBounds = isOutOfBounds;
    }

    public void Update()
    {
        if (m_IsOutOfBounds)
        {
            this.gameObject.guiTexture.enabled = true;
            Animation();
        }
        else if (!m_IsOutOfBounds)
            this.gameObject.guiTexture.enabled = false;
    }

    public void Animation()
    {
        Rect inset = guiTexture.pixelInset;
        // Width swings between startWidth and destinationWidth while x shifts left by up to half
        // that span at half the rate, which keeps the texture centred: going from 100 to 160 moves
        // x up to 30 left.
        inset.width = (Mathf.PingPong(Time.time * 60, widthDifference) + startWidth);
        inset.x = (startPosition.x - Mathf.PingPong(Time.time * 30, widthDifference / 2));
        inset.height = (Mathf.PingPong(Time.time * 30, heightDifference) + startHeight);
        inset.y = (startPosition.y - Mathf.PingPong(Time.time * 15, heightDifference / 2));
        guiTexture.pixelInset = inset;

    }

}
