/*
 * Moves a GUITexture marker so it tracks the enemy car's on-screen position. The marker sits near
 * the top edge while the car is in front of the camera. It drops to the bottom, with its x
 * mirrored across the screen, while the car is behind. Each frame the vertical slot is chosen, x
 * is followed only while the marker is inside the screen, and then x is clamped back into range.
 */
using System;
using UnityEngine;

[System.Serializable]
public class FollowAI : MonoBehaviour 
{
    public Transform EnemyCar;

    private float TopPos;
    private float BottomPos;
	private bool canStep;
    private bool EnemyBehind;

	public void Start () 
    {
		SetInsetX(EnemyCar.transform.position.x);
        // Keeps a 5-pixel gap below the top edge; for example, a 600-pixel-high camera and a
        // 32-pixel-high texture give 563.
        TopPos = Camera.main.pixelHeight - (GetComponent<GUITexture>().pixelInset.height + 5);
        BottomPos = 0;

        SetInsetY(TopPos);
        EnemyBehind = false;
	}
	
	
	public void Update () 
    {
        TopPos = Camera.main.pixelHeight - (GetComponent<GUITexture>().pixelInset.height + 5);

        // A positive screen z means the car is in front of the camera.
        if (Camera.main.WorldToScreenPoint(EnemyCar.position).z > 0)
        {
            SetInsetY(TopPos);
            EnemyBehind = false;
        }
        else
        {
            SetInsetY(BottomPos);
            EnemyBehind = true;
        }
        // An out-of-range marker skips following this frame; the clamps below pull it back so that
        // it follows again next frame.
        if ((GetComponent<GUITexture>().pixelInset.x >= 0) && (GetComponent<GUITexture>().pixelInset.x <= Camera.main.pixelRect.xMax - GetComponent<GUITexture>().pixelInset.width))
        {
            if (!EnemyBehind)
            {
                SetInsetX(Camera.main.WorldToScreenPoint(EnemyCar.position).x - 20);
            }
            else
            {
                // Mirrored because a point behind the camera projects flipped; for example, with a
                // width of 800 and a projected x of 300 this gives 480.
                SetInsetX(Camera.main.pixelWidth - Camera.main.WorldToScreenPoint(EnemyCar.position).x - 20);
            }
            
        }

        if (GetComponent<GUITexture>().pixelInset.x < 0)
        {
            SetInsetX(1);
        }

        if (GetComponent<GUITexture>().pixelInset.x > Camera.main.pixelRect.xMax - GetComponent<GUITexture>().pixelInset.width)
        {
            SetInsetX(Camera.main.pixelRect.xMax - GetComponent<GUITexture>().pixelInset.width);
        }


	}

    private void SetInsetX(float x)
    {
        // Rect is a struct, so it is copied, changed and written back.
        Rect inset = GetComponent<GUITexture>().pixelInset;
        inset.x = x;
        GetComponent<GUITexture>().pixelInset = inset;
    }

    private void SetInsetY(float y)
    {
        Rect inset = GetComponent<GUITexture>().pixelInset;
        inset.y = y;
        GetComponent<GUITexture>().pixelInset = inset;
    }
}
