using UnityEngine;

public class coinscriptt : MonoBehaviour {
	public Animator anim;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	/// <summary>
	/// Same as coinscriot: any collision sets coindestroy to 2 on the animator.
	/// </summary>
	void OnCollisionEnter()
	{
		anim.SetFloat("coindestroy",2);
	}
}
