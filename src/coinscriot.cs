using UnityEngine;

public class coinscriot : MonoBehaviour {
	public Animator anim;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	/// <summary>
	/// Any collision, whatever the other object, sets the coindestroy animator float to 2.
	/// </summary>
	void OnCollisionEnter()
	{
		anim.SetFloat("coindestroy",2);
	}
}
