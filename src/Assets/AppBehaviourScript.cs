/*
 * Connects a Unity scene to a Java activity on Android. Start reads the activity object from a
 * static field of a Java class, registers a proxy that receives six kinds of account and payment
 * results, and then asks the activity to start login. Each proxy callback logs, then forwards its
 * arguments to a delegate that this behaviour fills with its own handler. Each handler formats the
 * values into a message and shows it as a toast through the same activity. The activity reference
 * is public and static, so other classes read it directly.
 */
using UnityEngine;

public class AppBehaviourScript : MonoBehaviour {

	static ILogger logger=Debug.logger;
	/// <summary>
	/// Stays null until Start assigns it; showToast checks for null before calling into Java.
	/// </summary>
	public static AndroidJavaObject activityObj = null;

	private SDKCallback observer;

	void Start () {
		logger.Log("AppBehaviourScript on start");

		AndroidJavaClass activityClass = new AndroidJavaClass("com.fenvebex.sdk.wrapper.MyActivity");
		// The Java side must have set sActivity before this runs, because the calls below use the
		// result with no null check.
		activityObj =activityClass.GetStatic<AndroidJavaObject>("sActivity");
		
		// All six delegates are assigned here because each proxy method calls its delegate without
		// checking it, so leaving one unset would throw when that callback arrives.
		observer = new SDKCallback();
		observer.loginFinish = new SDKCallback.OnLoginFinish(onLoginFinish);
		observer.bindFinish = new SDKCallback.OnBindFinish(onBindFinish);
		observer.payFinish = new SDKCallback.OnPayFinish(onPayFinish);
		observer.loginFailed = new SDKCallback.OnLoginFailed(onLoginFailed);
		observer.switchAccountFinish = new SDKCallback.OnSwitchAccountFinish(onSwitchAccountFinish);
		observer.switchAccountFailed = new SDKCallback.OnSwitchAccountFailed(onSwitchAccountFailed);

		// The observer is registered before login starts so that the result of this login reaches
		// the proxy.
		activityObj.Call("addSDKObserver", observer);
		activityObj.Call("startLogin");
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	private void onLoginFinish(long appUid, string appToken, AndroidJavaObject loginType) {
		showToast(string.Format("onLoginFinish, appUid={0}, appToken={1}, loginType={2}", appUid, appToken, parseType(loginType)));
	}
	
	private void onBindFinish(bool bSuccess, long appUid, string appToken, AndroidJavaObject loginType) {
		showToast(string.Format("onBindFinish, bSuccess={0}, appUid={1}, appToken={2}, loginType={3}", bSuccess, appUid, appToken, parseType(loginType)));
	}
	
	private void onPayFinish(bool bSuccess, int price, string itemID, AndroidJavaObject payType) {
		showToast(string.Format("onPayFinish, bSuccess={0}, price={1}, itemID={2}, payType={3}", bSuccess, price, itemID, parseType(payType)));
	}
	
	private void onLoginFailed(AndroidJavaObject loginType, int errCode) {
		showToast(string.Format("onLoginFailed, loginType={0}, errCode={1}", parseType(loginType), errCode));
	}
	
	private void onSwitchAccountFinish(long appUid, string appToken, AndroidJavaObject loginType) {
		showToast(string.Format("onSwitchAccountFinish, appUid={0}, appToken={1}, loginType={2}", appUid, appToken, parseType(loginType)));
	}
	
	private void onSwitchAccountFailed(AndroidJavaObject loginType, int errCode) {
		showToast(string.Format("onSwitchAccountFailed, loginType={0}, errCode={1}", parseType(loginType), errCode));
	}

	private void showToast(string msg) {
		// A null or empty message, or a missing activity, is skipped without telling the caller.
		if (null!=msg && msg.Length>0 && null!=activityObj) {
			activityObj.Call("showToast", msg);	
		}
	}
	
	private string parseType(AndroidJavaObject type) {
		if (null!=type) {
			// Returns the string from the Java object's name() method. A null type gives null,
			// which string.Format prints as an empty string.
			return type.Call<string>("name");
		}
		return null;
	
	}
	
	
	/// <summary>
	/// Stands in for the Java type named in the constructor, and Java finds these methods by name,
	/// so their names and parameter lists must match that type.
	/// </summary>
	private class SDKCallback : AndroidJavaProxy {
		public delegate void OnLoginFinish(long appUid, string appToken, AndroidJavaObject loginType); 
		public delegate void OnBindFinish(bool bSuccess, long appUid, string appToken, AndroidJavaObject loginType); 
		public delegate void OnPayFinish(bool bSuccess, int price, string itemID, AndroidJavaObject payType); 
		public delegate void OnLoginFailed(AndroidJavaObject loginType, int errCode); 
		public delegate void OnSwitchAccountFinish(long appUid, string appToken, AndroidJavaObject loginType); 
		public delegate void OnSwitchAccountFailed(AndroidJavaObject loginType, int errCode); 
	
		public OnLoginFinish loginFinish;
		public OnBindFinish bindFinish;
		public OnPayFinish payFinish;
		public OnLoginFailed loginFailed;
		public OnSwitchAccountFinish switchAccountFinish;
		public OnSwitchAccountFailed switchAccountFailed;


		public SDKCallback() : base("com.fenvebex.sdk.wrapper.MyActivity$SDKCallback") {
    	}


    	/// <summary>
    	/// Each method logs and then forwards its arguments to the matching delegate in the same
    	/// order.
    	/// </summary>
    	public void onLoginFinish(long appUid, string appToken, AndroidJavaObject loginType) {
			logger.Log("SDKCallback onLoginFinish");
    		loginFinish(appUid, appToken, loginType);
    	}
    	public void onBindFinish(bool bSuccess, long appUid, string appToken, AndroidJavaObject loginType) {
			logger.Log("SDKCallback onBindFinish");
    		bindFinish(bSuccess, appUid, appToken, loginType);
    	}
    	public void onPayFinish(bool bSuccess, int price, string itemID, AndroidJavaObject payType) {
			logger.Log("SDKCallback onPayFinish");
    		payFinish(bSuccess, price, itemID, payType);
    	}
    	public void onLoginFailed(AndroidJavaObject loginType, int errCode) {
			logger.Log("SDKCallback onLoginFailed");
    		loginFailed(loginType, errCode);
    	}
    	public void onSwitchAccountFinish(long appUid, string appToken, AndroidJavaObject loginType) {
			logger.Log("SDKCallback onSwitchAccountFinish");
    		switchAccountFinish(appUid, appToken, loginType);
    	}   
    	public void onSwitchAccountFailed(AndroidJavaObject loginType, int errCode) {
			logger.Log("SDKCallback onSwitchAccountFailed");
    		switchAccountFailed(loginType, errCode);
    	}   


    };
}
