using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using Soomla.Store;
using Soomla.Store.BusinessRules;
using Soomla.Highway;


namespace Soomla.Store.credits {
	public class credits : MonoBehaviour {
		
		// Use this for initialization
		void Start () {
		}
		
		// Update is called once per frame
		void Update () {
			
		}
	}
}
