/*
 * Counts collisions with objects named coins, shows the count and removes each collected object.
 */
using UnityEngine;

public class coins : MonoBehaviour {
	public GUIText scoretext;
	int score = 0;
	// Use this for initialization
	void Start () {
	scoretext.text = "coins:"+0;
	}
	void OnCollisionEnter (Collision collider)
{
if ( collider.gameObject.name == "coins" )
{
scoretext.text = "coins:"+ (score+=1) ;
Destroy ( collider.gameObject );
}
}
}
