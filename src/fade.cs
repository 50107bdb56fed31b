/*
 * Fades a UI Text's alpha in coroutines; fading starts a three-second fade-out on this object's
 * own Text.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class fade : MonoBehaviour{

	public void fading()
	{
		StartCoroutine(FadeTextToZeroAlpha(3f, GetComponent<Text>()));  
	}

    public IEnumerator FadeTextToFullAlpha(float t, Text i)
    {
        i.color = new Color(i.color.r, i.color.g, i.color.b, 0);
        while (i.color.a < 1.0f)
        {
            i.color = new Color(i.color.r, i.color.g, i.color.b, i.color.a + (Time.deltaTime / t));
            yield return null;
        }
    }
    public IEnumerator FadeTextToZeroAlpha(float t, Text i)
    {
        i.color = new Color(i.color.r, i.color.g, i.color.b, 1);
        while (i.color.a > 0.0f)
        {
            // Alpha falls by deltaTime / t per frame: with t = 3 at 60 fps that is about 0.0056 a
            // frame, reaching zero in about 180 frames.
            i.color = new Color(i.color.r, i.color.g, i.color.b, i.color.a - (Time.deltaTime / t));
            yield return null;
        }

    }
	
}
