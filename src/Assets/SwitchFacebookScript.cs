using UnityEngine;

public class SwitchFacebookScript : MonoBehaviour {
	static ILogger logger=Debug.logger;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void onClick() {
		logger.Log("SwitchFacebookScript onClick called");
		// With no activity set, the click only logs.
		if (null!=AppBehaviourScript.activityObj) {
			AppBehaviourScript.activityObj.Call("startSwitchAccount", "fb");
		}
	}

}
