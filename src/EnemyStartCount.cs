/*
 * Keeps this object's AI car component disabled at scene start, then re-enables it once a timed
 * countdown finishes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class EnemyStartCount : MonoBehaviour {


	public int countMax;
	private int countDown;

	private SAICSmartAICar aiCar;

	// Use this for initialization
	void Start () {

		StartCoroutine (GameStart ());
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	IEnumerator GameStart(){
		
		aiCar = GetComponent<SAICSmartAICar>();
		aiCar.enabled = false;
		// Each step waits 2.5 seconds, so countMax 4 gives 10 seconds; zero or negative re-enables
		// the car at once.
		countDown = countMax;
		while (countDown > 0) {
			yield return new WaitForSeconds (2.5f);
			countDown -= 1;
		}
		aiCar.enabled = true;

	}

}
