// Stand-in for the account SDK's Android activity: no sign-in or billing service behind it, and no purchase flow.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.fenvebex.sdk.wrapper {
	public enum LoginType { GUEST, FACEBOOK, GOOGLE_GAMES }
	public enum PayType { GOOGLE_PLAY }

	public class MyActivity {
		public static MyActivity sActivity=new MyActivity();

		public List<string> toasts=new List<string>();
		public Dictionary<LoginType, long> uids=new Dictionary<LoginType, long>();
		public string appToken;
		List<AndroidJavaProxy> observers=new List<AndroidJavaProxy>();
		LoginType current=LoginType.GUEST;

		public void addSDKObserver(AndroidJavaProxy observer) {
			observers.Add(observer);
		}

		public void startLogin() {
			report("onLoginFinish", signIn(current));
		}

		public void startSwitchAccount() {
			switchTo(LoginType.GUEST);
		}

		public void startSwitchAccount(string type) {
			if ("fb"==type) {
				switchTo(LoginType.FACEBOOK);
			} else if ("google_games"==type) {
				switchTo(LoginType.GOOGLE_GAMES);
			} else {
				report("onSwitchAccountFailed", null, 1);
			}
		}

		public void showToast(string msg) {
			Console.WriteLine("toast: "+msg);
			toasts.Add(msg);
		}

		// delivers one SDK result to every kept observer
		public void report(string methodName, params object[] args) {
			foreach (AndroidJavaProxy observer in observers) {
				observer.Invoke(methodName, args);
			}
		}

		void switchTo(LoginType type) {
			current=type;
			report("onSwitchAccountFinish", signIn(type));
		}

		// each login type keeps its first uid; every sign-in gets a new token
		object[] signIn(LoginType type) {
			if (!uids.ContainsKey(type)) {
				uids[type]=10001+uids.Count;
			}
			appToken=Guid.NewGuid().ToString("N");
			return new object[] {uids[type], appToken, type};
		}
	}
}
