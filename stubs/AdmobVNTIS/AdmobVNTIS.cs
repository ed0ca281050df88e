// Stand-in for the ad plugin (not the plugin): serves no ad. It keeps what it was asked, whether
// the banner is shown, its margins and rules and how many interstitials, and logs each call.
using UnityEngine;

public class AdmobVNTIS : MonoBehaviour
{
	public enum Rules { ALIGN_PARENT_BOTTOM, ALIGN_PARENT_LEFT, CENTER_VERTICAL }

	public bool bannerShown;
	public float marginX, marginY;
	public Rules[] rules = new Rules[0];

	public void showBanner() { bannerShown = true; Debug.Log("AdmobVNTIS: showBanner"); }
	public void hideBanner() { bannerShown = false; Debug.Log("AdmobVNTIS: hideBanner"); }

	public void setMargins(float x, float y)
	{
		marginX = x;
		marginY = y;
		Debug.Log("AdmobVNTIS: setMargins " + x + " " + y);
	}

	public void setRules(Rules[] newRules, int count)
	{
		rules = new Rules[count];
		System.Array.Copy(newRules, rules, count);
		Debug.Log("AdmobVNTIS: setRules " + string.Join(", ", rules));
	}
}

public class AdmobVNTIS_Interstitial : MonoBehaviour
{
	public int interstitials;

	public void showInterstitialImmediately() { interstitials++; Debug.Log("AdmobVNTIS_Interstitial: showInterstitialImmediately"); }
}
