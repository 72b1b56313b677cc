/*
 * Holds a level name and an id as inspector fields, with no behaviour.
 */
using UnityEngine;


public class playwithcharacter : MonoBehaviour {

	public string levelname;
	public string id;


}
