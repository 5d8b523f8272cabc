/*
 * On start, schedules the LevelSelector, CarSpawner and CarEnabler objects, plus the assigned This
 * object, for destruction after 0.1 seconds.
 */
using UnityEngine;

public class Deleter : MonoBehaviour {

	private GameObject VehicleSel;
	private GameObject CarSpawn;
	private GameObject CarEnab;
	public GameObject This;
	
	// Use this for initialization
	void Start () {
		VehicleSel = GameObject.Find("LevelSelector");
		Destroy(VehicleSel, 0.1f);
		CarSpawn = GameObject.Find("CarSpawner");
		Destroy(CarSpawn, 0.1f);
		CarEnab = GameObject.Find("CarEnabler");
		Destroy(CarEnab, 0.1f);
		Destroy(This, 0.1f);
	}

}
