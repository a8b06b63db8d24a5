using UnityEngine;

public class EnableTrainSelectionStuff : MonoBehaviour {

	public GameObject Trainstuff;
	// Use this for initialization
	void OnEnable () {
		Trainstuff.SetActive (true);
	}

}
