/*
 * Checks the toasts that the scripts show for SDK results. Results reach them either by pressing
 * buttons through Program or by having the activity report straight to its observers. xUnit builds
 * a new instance for each test, so every test starts with a fresh MyActivity whose toasts begin
 * with the start-up login toast.
 */
using com.fenvebex.sdk.wrapper;
using UnityEngine;
using Xunit;

// one class: the scripts and the SDK share static state
public class AppTests {
	/// <summary>
	/// The field initializer runs before the constructor, so Program.start signs in against this
	/// new activity and uids start again from 10001.
	/// </summary>
	MyActivity activity=MyActivity.sActivity=new MyActivity();

	public AppTests() {
		Program.start();
	}

	[Fact]
	public void startSignsInAsGuest() {
		Assert.Equal(string.Format("onLoginFinish, appUid={0}, appToken={1}, loginType=GUEST", activity.uids[LoginType.GUEST], activity.appToken), Assert.Single(activity.toasts));
	}

	[Fact]
	public void failedSignInShowsItsLoginTypeOrNone() {
		activity.report("onLoginFailed", LoginType.FACEBOOK, 7);
		activity.report("onLoginFailed", null, 8);
		// GetRange(1, 2) skips the login toast at index 0.
		Assert.Equal(new[] {"onLoginFailed, loginType=FACEBOOK, errCode=7", "onLoginFailed, loginType=, errCode=8"}, activity.toasts.GetRange(1, 2));
	}

	[Fact]
	public void buttonsSwitchAccountAndEachTypeKeepsItsUid() {
		long guest=activity.uids[LoginType.GUEST];
		// The first Facebook sign-in gets the next uid, e.g. 10002 after guest's 10001; the later
		// click on fb gets 10002 again, but with a new token.
		Program.click("fb");
		long fb=activity.uids[LoginType.FACEBOOK];
		Assert.Equal(switched(fb, "FACEBOOK"), activity.toasts[^1]);
		Program.click("google");
		Assert.Equal(switched(activity.uids[LoginType.GOOGLE_GAMES], "GOOGLE_GAMES"), activity.toasts[^1]);
		Program.click("switch");
		Assert.Equal(switched(guest, "GUEST"), activity.toasts[^1]);
		Program.click("fb");
		Assert.Equal(switched(fb, "FACEBOOK"), activity.toasts[^1]);
	}

	[Fact]
	public void buttonsWithoutActivityCallNothing() {
		AppBehaviourScript.activityObj=null;
		foreach (string name in new[] {"switch", "fb", "google"}) {
			Program.click(name);
		}
		// Only the start-up login toast remains, so no click reached the activity.
		Assert.Single(activity.toasts);
	}

	[Fact]
	public void failedSwitchShowsItsLoginType() {
		activity.report("onSwitchAccountFailed", LoginType.GOOGLE_GAMES, 3);
		Assert.Equal("onSwitchAccountFailed, loginType=GOOGLE_GAMES, errCode=3", activity.toasts[^1]);
	}

	[Fact]
	public void bindResultShowsAsToast() {
		activity.report("onBindFinish", true, 42L, "tok", LoginType.FACEBOOK);
		Assert.Equal("onBindFinish, bSuccess=True, appUid=42, appToken=tok, loginType=FACEBOOK", activity.toasts[^1]);
	}

	[Fact]
	public void payResultShowsAsToast() {
		activity.report("onPayFinish", false, 99, "coins_100", PayType.GOOGLE_PLAY);
		Assert.Equal("onPayFinish, bSuccess=False, price=99, itemID=coins_100, payType=GOOGLE_PLAY", activity.toasts[^1]);
	}

	/// <summary>
	/// Reads the current appToken, so call it only after the click whose toast it checks.
	/// </summary>
	string switched(long uid, string type) {
		return string.Format("onSwitchAccountFinish, appUid={0}, appToken={1}, loginType={2}", uid, activity.appToken, type);
	}
}
