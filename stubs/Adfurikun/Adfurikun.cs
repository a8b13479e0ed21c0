// Stand-in for the Adfurikun ad SDK: an ad service is not rebuilt. Banners show nothing and
// print what was asked (`ad ...`); a rewarded movie plays nothing and reports, on the next frame,
// Finish to the object set with setMovieRewardSrcObject, or Failure when the device is offline.
using System.Collections;
using UnityEngine;

public class AdfurikunUtility : MonoBehaviour
{
    public void showBannerAd(int index) { Engine.Print("ad banner show " + index); }
    public void hideBannerAd(int index) { Engine.Print("ad banner hide " + index); }
}

public class AdfurikunMovieRewardUtility : MonoBehaviour
{
    public enum ADF_MovieStatus { Prepare, Start, Finish, Failure, Close }

    private GameObject target;

    public void setMovieRewardSrcObject(GameObject src) { target = src; }

    public void playMovieReward()
    {
        bool offline = Application.internetReachability == NetworkReachability.NotReachable;
        Engine.Print("ad movie " + (offline ? "failure" : "finish"));
        ADF_MovieStatus status = offline ? ADF_MovieStatus.Failure : ADF_MovieStatus.Finish;
        GameObject to = target;
        Engine.Later(() => { if (to) to.SendMessage("MovieRewardCallback", new ArrayList { (int)status, "app", "movie" }); });
    }
}
