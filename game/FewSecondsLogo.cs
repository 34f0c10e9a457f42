/*
 * Accumulates frame time into whole seconds and hides the Logo's renderer once that count reaches
 * three.
 */
using System;
using UnityEngine;
[Serializable]
public class FewSecondsLogo : MonoBehaviour
{
	public int second = 0;
	public GameObject Logo;
	private float elapsed = 0;
	public void Update()
	{
		elapsed += Time.deltaTime;
		if(elapsed >= 1)
		{
			second += (int)elapsed;
			elapsed -= (int)elapsed;
		}
		if(second == 3)
		{
			Logo.renderer.enabled = false;
		}
	}
	
	public void Main() {}
}
