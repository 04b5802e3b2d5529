// Stand-in for the AdMob ad service, which is not rebuilt here. An ad "shows" by printing a line;
// a rewarded ad runs to its end at once and hands out its reward.
using UnityEngine;

public class AdmobIntegration : MonoBehaviour
{
    // 1 when the main menu's rewarded button asked for the ad.
    public int btnnumber;

    private static AdmobIntegration _instance;
    public static AdmobIntegration SharedInstance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof(AdmobIntegration)) as AdmobIntegration;
            }
            return _instance;
        }
    }

    public void ShowInterstitial(string placement)
    {
        Debug.Log("Ad shown: " + placement);
    }

    public void ShowRewarded(string placement)
    {
        Debug.Log("Ad shown: " + placement);
        if (btnnumber == 1)
        {
            GameManager.SharedInstance.gotoRewardedAgain();
        }
    }
}
