/*
 * Reacts to a press on this object's collider by showing a full-screen ad chosen from the object's
 * name, then raising a static event with the name set in the inspector. PressMe makes the ad
 * choice on its own. The quit button also calls the ad manager's exit hook and stops there. Other
 * names pick a placement key of intervalcharacter, intervalcamera or intervalitem. The event is
 * shared by every Button, so one subscriber hears presses from all of them.
 */
using UnityEngine;
using UnityEngine.UI;

public class Button : MonoBehaviour
{
    public delegate void ClickAction(string name);
    /// <summary>
    /// Static, so subscribers are notified for every Button instance, and they receive nameButton
    /// rather than the GameObject's name.
    /// </summary>
    public static event ClickAction OnClicked;

    /// <summary>
    /// Passed to OnClicked listeners; it is set apart from gameObject.name, which is what PressMe
    /// uses to choose the ad.
    /// </summary>
    public string nameButton;


    /// <summary>
    /// Unity calls this when the mouse is pressed over this object's collider. The ad is requested
    /// before listeners run, and calling PressMe directly shows the ad without raising OnClicked.
    /// </summary>
    private void OnMouseDown()
    {
        Debug.LogError("mdz:" + gameObject.name);
        PressMe();

        // The null check covers the case where nothing has subscribed yet.
        if (OnClicked != null)
            OnClicked(nameButton);
    }
    public void PressMe()
    {

        // Names are matched exactly and case-sensitively, so renaming the object in the scene
        // changes or removes its ad; a name matching none of these shows nothing.
        if (gameObject.name == "butQuit")
        {
            // onExit runs before the exit ad is requested, and the return skips every check below.
            MyAdsManager.Instance.onExit();
            MyAdsManager.Instance.ShowAd(MyAdsTypes.FullScreenAd, "intervalexit");
            return;
        }
        if (gameObject.name == "1")
        {
            MyAdsManager.Instance.ShowAd(MyAdsTypes.FullScreenAd, "intervalcharacter");
        }
        if (gameObject.name == "2")
        {
            MyAdsManager.Instance.ShowAd(MyAdsTypes.FullScreenAd, "intervalcharacter");
        }
        if (gameObject.name == "3")
        {
            MyAdsManager.Instance.ShowAd(MyAdsTypes.FullScreenAd, "intervalcharacter");
        }
        if (gameObject.name == "4")
        {
            MyAdsManager.Instance.ShowAd(MyAdsTypes.FullScreenAd, "intervalcharacter");
        }
        if (gameObject.name == "5")
        {
            MyAdsManager.Instance.ShowAd(MyAdsTypes.FullScreenAd, "intervalcharacter");
        }
        if (gameObject.name == "4_foto")
        {
            MyAdsManager.Instance.ShowAd(MyAdsTypes.FullScreenAd, "intervalcharacter");
        }
        if (gameObject.name == "butFoto")
        {
            MyAdsManager.Instance.ShowAd(MyAdsTypes.FullScreenAd, "intervalcamera");
        }
        if (gameObject.name == "Shampoo")
        {
            MyAdsManager.Instance.ShowAd(MyAdsTypes.FullScreenAd, "intervalitem");
        }
        if (gameObject.name == "Shower")
        {
            MyAdsManager.Instance.ShowAd(MyAdsTypes.FullScreenAd, "intervalitem");
        }
        if (gameObject.name == "Towel")
        {
            MyAdsManager.Instance.ShowAd(MyAdsTypes.FullScreenAd, "intervalitem");
        }
        if (gameObject.name == "Hairdryer")
        {
            MyAdsManager.Instance.ShowAd(MyAdsTypes.FullScreenAd, "intervalitem");
        }
        if (gameObject.name == "Comb")
        {
            MyAdsManager.Instance.ShowAd(MyAdsTypes.FullScreenAd, "intervalitem");
        }
        if (gameObject.name == "Scisors")
        {
            MyAdsManager.Instance.ShowAd(MyAdsTypes.FullScreenAd, "intervalitem");
        }
        if (gameObject.name == "HairGrow")
        {
            MyAdsManager.Instance.ShowAd(MyAdsTypes.FullScreenAd, "intervalitem");
        }
        if (gameObject.name == "CurlerBig")
        {
            MyAdsManager.Instance.ShowAd(MyAdsTypes.FullScreenAd, "intervalitem");
        }
        if (gameObject.name == "CurlerSmall")
        {
            MyAdsManager.Instance.ShowAd(MyAdsTypes.FullScreenAd, "intervalitem");
        }
        if (gameObject.name == "Straitener")
        {
            MyAdsManager.Instance.ShowAd(MyAdsTypes.FullScreenAd, "intervalitem");
        }
        if (gameObject.name == "Thumb0")
        {
            MyAdsManager.Instance.ShowAd(MyAdsTypes.FullScreenAd, "intervalitem");
        }
        if (gameObject.name == "Thumb1")
        {
            MyAdsManager.Instance.ShowAd(MyAdsTypes.FullScreenAd, "intervalitem");
        }
        if (gameObject.name == "Thumb2")
        {
            MyAdsManager.Instance.ShowAd(MyAdsTypes.FullScreenAd, "intervalitem");
        }
        if (gameObject.name == "Thumb3")
        {
            MyAdsManager.Instance.ShowAd(MyAdsTypes.FullScreenAd, "intervalitem");
        }
        if (gameObject.name == "Thumb4")
        {
            MyAdsManager.Instance.ShowAd(MyAdsTypes.FullScreenAd, "intervalitem");
        }
        if (gameObject.name == "Thumb5")
        {
            MyAdsManager.Instance.ShowAd(MyAdsTypes.FullScreenAd, "intervalitem");
        }
        if (gameObject.name == "Thumb6")
        {
            MyAdsManager.Instance.ShowAd(MyAdsTypes.FullScreenAd, "intervalitem");
        }
        if (gameObject.name == "Thumb7")
        {
            MyAdsManager.Instance.ShowAd(MyAdsTypes.FullScreenAd, "intervalitem");
        }
    }
}
