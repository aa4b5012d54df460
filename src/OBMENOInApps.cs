/*
 * Holds the SKU list and billing key as inspector fields and turns a consumed purchase into
 * rewards stored in PlayerPrefs. Other scripts reach it through a singleton that is found lazily.
 * Rewards are picked by each SKU's position in allSkus, so the array order decides what each
 * product grants.
 */
using UnityEngine;

public class OBMENOInApps : MonoBehaviour
{
    public string[] allSkus;
    public string key;     // replace this with your Google Public Key

    #region Instance (Singleton)

    private static OBMENOInApps _instance;

    /// <summary>
    /// Searches the scene on first access and caches the result. If no instance exists it returns
    /// null and searches again on the next access.
    /// </summary>
    public static OBMENOInApps Instance {
        get {
            if (_instance == null)
            {
                _instance = GameObject.FindObjectOfType<OBMENOInApps>();
            }

            return _instance;
        }
    }

    #endregion

    void Start()
    {


    }

    public void purchaseSucessEvent(GooglePurchase purchase)
    {
        Debug.Log("Purchased successfully");
        // Checks run in index order. An id that matches no earlier entry reads further indices, so
        // allSkus needs at least six entries for such ids.
        if (purchase.productId == allSkus[0])
        {
            PlayerPrefs.SetString(gameConfigs.NoAdsDone, "true");
        }
        else if (purchase.productId == allSkus[1])
        {
            // Sets an aggregate unlock flag in addition to the per-dinosaur flags for dinosaurs 2
            // to 9.
            PlayerPrefs.SetInt("UnlockAllDinosaurs", 1);
            PlayerPrefs.SetString(MyGameprefs.UnLckDino2, "true");
            PlayerPrefs.SetString(MyGameprefs.UnLckDino3, "true");
            PlayerPrefs.SetString(MyGameprefs.UnLckDino4, "true");
            PlayerPrefs.SetString(MyGameprefs.UnLckDino5, "true");

            PlayerPrefs.SetString(MyGameprefs.UnLckDino6, "true");
            PlayerPrefs.SetString(MyGameprefs.UnLckDino7, "true");
            PlayerPrefs.SetString(MyGameprefs.UnLckDino8, "true");
            PlayerPrefs.SetString(MyGameprefs.UnLckDino9, "true");
        }
        else if (purchase.productId == allSkus[2])
        {
            // Writes fixed values of 25 and 10 instead of adding to the stored ones, so buying
            // again leaves the same result.
            PlayerPrefs.SetInt(MyGameprefs.UnLckLevels1, 25);
            PlayerPrefs.SetInt(MyGameprefs.UnLckLevels2, 10);
        }
        else if (purchase.productId == allSkus[3])
        {
            // This SKU combines the level unlock values with the dinosaur 2 to 9 flags, but it
            // does not set the aggregate dinosaur flag.
            PlayerPrefs.SetInt(MyGameprefs.UnLckLevels1, 25);
            PlayerPrefs.SetInt(MyGameprefs.UnLckLevels2, 10);
            PlayerPrefs.SetString(MyGameprefs.UnLckDino2, "true");
            PlayerPrefs.SetString(MyGameprefs.UnLckDino3, "true");
            PlayerPrefs.SetString(MyGameprefs.UnLckDino4, "true");
            PlayerPrefs.SetString(MyGameprefs.UnLckDino5, "true");

            PlayerPrefs.SetString(MyGameprefs.UnLckDino6, "true");
            PlayerPrefs.SetString(MyGameprefs.UnLckDino7, "true");
            PlayerPrefs.SetString(MyGameprefs.UnLckDino8, "true");
            PlayerPrefs.SetString(MyGameprefs.UnLckDino9, "true");
        }
        else if (purchase.productId == allSkus[4]) { }
        else if (purchase.productId == allSkus[5]) { }
    }

}
