/*
 * Attaches click handlers to scene objects, and each handler drives an ad component found on a
 * named scene object. Every handler looks the component up once in Start and caches it, then makes
 * one call in OnMouseDown. The named object must therefore exist when the scene starts, and Start
 * must run before the first click.
 */
using UnityEngine;

public class clickToHideBanner : MonoBehaviour {
    private AdmobVNTIS admobv;
    
    void Start() {
        // If the component is missing, admobv is left null; if the named object is missing, this
        // line throws. The other handlers repeat this same lookup.
        admobv = (AdmobVNTIS) GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
    }

    void OnMouseDown() {
        admobv.hideBanner();
    }
}

public class clickToShowBanner : MonoBehaviour {
    private AdmobVNTIS admobv;
    
    void Start() {
        admobv = (AdmobVNTIS) GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
    }

    void OnMouseDown() {
        admobv.showBanner();
        // Shows the pixel sizes that 0.3 of the screen width and height come to, for example 300
        // and 216 on a 1000 by 720 screen, using the guiText on this same object.
        guiText.text = (0.3 * Screen.width) + " " + (0.3 * Screen.height);
    }
}

public class clickToShowMargin : MonoBehaviour {
    private AdmobVNTIS admobv;
    
    void Start() {
        admobv = (AdmobVNTIS) GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
    }

    void OnMouseDown() {
        // Passes the same 0.3 fractions that clickToShowBanner shows as pixel sizes.
        admobv.setMargins (0.3f, 0.3f);
    }
}

public class clickToShowMarginAndThenAlign : MonoBehaviour {
    private AdmobVNTIS admobv;

    void Start() {
        admobv = (AdmobVNTIS) GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
    }

    void OnMouseDown() {
        //first we set the margins
        admobv.setMargins (0.1f, 0f);

        //then we align
        AdmobVNTIS.Rules[] ourRules = new AdmobVNTIS.Rules[] {
            AdmobVNTIS.Rules.ALIGN_PARENT_BOTTOM
        };

        admobv.setRules(ourRules, ourRules.Length);
    }
}

public class clickToShowRules : MonoBehaviour {
    private AdmobVNTIS admobv;
    
    void Start() {
        admobv = (AdmobVNTIS) GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
    }

    void OnMouseDown() {
        AdmobVNTIS.Rules[] ourRules = new AdmobVNTIS.Rules[] {
            AdmobVNTIS.Rules.ALIGN_PARENT_LEFT,
            AdmobVNTIS.Rules.CENTER_VERTICAL
        };

        admobv.setRules(ourRules, ourRules.Length);
    }
}

public class clicktoloadinterstitial : MonoBehaviour {
    private AdmobVNTIS_Interstitial admobv;
    
    void Start() {
        // Unlike the banner handlers, this looks up a different object and component.
        admobv = (AdmobVNTIS_Interstitial) GameObject.Find("AdmobVNTISInterstitialObject").GetComponent("AdmobVNTIS_Interstitial");
    }

    void OnMouseDown() {
        admobv.showInterstitialImmediately();
    }
}
