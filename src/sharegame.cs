/*
 * On a button click on Android, captures the screen to a PNG under persistentDataPath and hands an
 * ACTION_SEND intent carrying that image, a message and a subject to the running Unity activity.
 * On any other platform the coroutine ends at once.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;
using System.Collections;
using System;

public class sharegame : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GetComponent<Button> ().onClick.AddListener (() => {
			StartCoroutine(share());
		});
	}

	IEnumerator share(){

		if (Application.platform != RuntimePlatform.Android) {
			yield break;
		}else {
			// ReadPixels copies the current framebuffer, so the capture waits until the frame is
			// drawn.
			yield return new WaitForEndOfFrame();
			// RGB24 drops alpha, and the last argument asks for mipmaps.
			Texture2D screenTexture = new Texture2D(Screen.width,Screen.height,TextureFormat.RGB24,true);
			
			screenTexture.ReadPixels(new Rect(0,0,Screen.width,Screen.height),0,0);
			
			screenTexture.Apply();
			
			byte[] dataToSave = screenTexture.EncodeToPNG();
			// The texture is only needed for encoding, so it is freed once the PNG bytes exist.
			Destroy(screenTexture);
			
			// The file is named from the current local date and time.
			string destination = Path.Combine(Application.persistentDataPath,System.DateTime.Now.ToString("yyyy-MM-dd-HHmms") + ".png");
			File.WriteAllBytes(destination, dataToSave);

			print(destination);
			
			
			
			string shareMessage = "Play Odyssey with me.. https://play.google.com/store/apps/details?id=com.telvatro.odyssey";
			
			//instantiate the class Intent
			AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
			
			//instantiate the object Intent
			
			AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
			
			AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
			
			AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse","file://"+destination);
			
			//call setAction setting as a parameter ACTION_SEND
			
			intentObject.Call<AndroidJavaObject>("setAction",intentClass.GetStatic<string>("ACTION_SEND"));
			
			// EXTRA_TEXT carries the share message and EXTRA_SUBJECT a subject line, and setType
			// marks the payload as an image.
			intentObject.Call<AndroidJavaObject>("putExtra",intentClass.GetStatic<string>("EXTRA_TEXT"),shareMessage);
			
			intentObject.Call<AndroidJavaObject>("putExtra",intentClass.GetStatic<string>("EXTRA_STREAM"),uriObject);
			
			intentObject.Call<AndroidJavaObject>("putExtra",intentClass.GetStatic<string>("EXTRA_SUBJECT"),"Play all new Journey");
			
			//set the type of file
			
			intentObject.Call<AndroidJavaObject>("setType","image/*");
			
			AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			
			AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
			
			// The intent is started from the activity Unity runs in.
			currentActivity.Call("startActivity",intentObject);
			
		}
		
		
	}
}
