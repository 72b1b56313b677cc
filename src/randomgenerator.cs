/*
 * At start, picks one of five outcomes into adnumber, sometimes with a random characternumber.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class randomgenerator : MonoBehaviour {


	private int score;

	public int adnumber = 2;

	public int characternumber = 2;
	// Use this for initialization
	void Start () {
		// Values run 0 to 39: 0–7 take the character branch, 8–11 the next one since 7 is already
		// taken, 12–18 and 19–25 the two ad branches, and 26–39 the default.
		int randomsequence = Random.Range (0, 40);
		//character
		if (randomsequence <= 7) {
			// Picks 0 to 21; drawing the current character gives 5 instead of 1.
			characternumber = Random.Range (0, 22);
			if (characternumber != PlayerPrefs.GetInt ("currentcharacterid", 0)) {
				adnumber = 1;
			} else {
				adnumber = 5;
			}
		}
		else if (randomsequence >= 7 && randomsequence <= 11) {//4
			adnumber = 2;
		}
		else if (randomsequence > 11 && randomsequence <= 18) {//7
			if(Advertisement.isReady()){
				adnumber = 3;
			}else{
				adnumber = 5;
			}
		}
		else if (randomsequence > 18 && randomsequence <= 25) {//7
			if (Advertisement.isReady()) {
				adnumber = 4;
			}else{
				adnumber = 5;
			}
		}
		else {

			adnumber = 5;
		}
		
	}

}
