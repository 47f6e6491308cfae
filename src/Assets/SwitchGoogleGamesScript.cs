using UnityEngine;

public class SwitchGoogleGamesScript : MonoBehaviour {
	
	static ILogger logger=Debug.logger;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void onClick() {
		logger.Log("SwitchGoogleGamesScript onClick called");
		// The extra string argument makes this call the Java startSwitchAccount that takes one
		// parameter.
		if (null!=AppBehaviourScript.activityObj) {
			AppBehaviourScript.activityObj.Call("startSwitchAccount", "google_games");
		}
	}

}
