using UnityEngine;

/// <summary>
/// Spawns the next track piece when this piece hits the object named "repeat".
/// </summary>
public class levelscript : MonoBehaviour {

	public int randomrange;

	public GameObject[] scene = new GameObject[22];


	void OnCollisionEnter(Collision collider){
		if (collider.gameObject.name == "repeat") {

			// The int overload of Random.Range leaves out its maximum, so the index runs 0 to
			// randomrange-1; randomrange must not exceed the scene array length.
			int randomobject = Random.Range (0, randomrange);


			// Each new piece is placed 13.56 units further along negative x.
			Instantiate (scene [randomobject] , new Vector3 (transform.position.x - 13.56f, transform.position.y, transform.position.z), Quaternion.identity);

		}
	}
}
