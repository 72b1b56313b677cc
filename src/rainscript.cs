/*
 * Darkens the light and background once after a weather reload, or removes itself otherwise.
 */
using UnityEngine;

public class rainscript : MonoBehaviour {
	public Light light;

	public SpriteRenderer background;
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt ("weather", 0) == 1) {
			background = GameObject.Find ("gamecloud").GetComponent<SpriteRenderer> ();
			light = GameObject.Find ("Directional light").GetComponent<Light> ();	
			light.intensity = 0.2f;
			background.color = new Color(0.1f,0.1f,0.2f,1f);
			// Weather is cleared on both paths, so the rain look lasts only one load.
			PlayerPrefs.SetInt ("weather", 0);
			
		} else {
			PlayerPrefs.SetInt ("weather", 0);
			Destroy(this.gameObject);
		}

	}
}
