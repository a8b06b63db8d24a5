/*
 * Shows a brand-styled consent dialog on first launch, stores the player's answer in PlayerPrefs,
 * and starts the ad SDK with that answer, plus analytics only when consent is given. Start shows
 * the dialog while the "showConsent" flag is 0; otherwise it replays the stored "setConsent" value
 * into the SDK. The whole check is skipped when "Coming_From_OtherScene" is 1, and that flag is
 * then cleared. No opens NoDialog, which Yes and Decline both close. The static helpers let other
 * code read the two flags.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ConsentScript : MonoBehaviour
{
    [System.Serializable]
    public enum brand
    {
        Gss,
        Nag,
        Titan,
        Wpl,
        Play,
        Melrovik,
        Vital,
        IxvoRio,
        Ids,
        GreatGames,
        VelneNex
    }

    public brand selectedBrand;

    public string[] privacyPolicyLink;

    public GameObject dialog;
    public GameObject NoDialog;

    public Image bg;
    public Image okButton;
    public Image privacyButton;
    public Image noButton;

    public Sprite group1Dialog;
    public Sprite group2Dialog;
    public Sprite melrovikDialog;
    public Sprite theIxvoRioDialog;
    public Sprite gssDialog;


    public Sprite group1okButton;
    public Sprite group2okButton;
    public Sprite melrovikokButton;
    public Sprite IxvoRiookButton;
    public Sprite GssokButton;


    public Sprite group1privacyButton;
    public Sprite group2privacyButton;
    public Sprite melrovikprivacyButton;
    public Sprite ixvoRioprivacyButton;
    public Sprite GssprivacyButton;

    void Start()
    {
        DontDestroyOnLoad(this);

        // When the flag is 1, the dialog and the SDK initialization are both skipped for this
        // Start.
        if (PlayerPrefs.GetInt("Coming_From_OtherScene", 0) == 0)
        {
            // The dialog is active only while "showConsent" is still 0, meaning no Yes, No or
            // privacy-link tap has been stored yet.
            dialog.SetActive(showConsent());
            if (!showConsent())
            {
                // This replays an earlier answer. Analytics starts only for a stored 1, so any
                // other value, including a missing key, runs ads without consent.
                if (PlayerPrefs.GetInt("setConsent", 0) == 1)
                {
                    ConsoliAds.Instance.initialize(true);
                    Debug.Log("Consent Given as True");
                    GameAnalyticsSDK.GameAnalytics.Initialize();
                }
                else
                {
                    ConsoliAds.Instance.initialize(false);
                    Debug.Log("Consent Given as False");
                }
            }

            Debug.Log("Initailizing start called...");
        }

        // On an int-based enum, GetHashCode returns its value, so this passes the brand's index.
        // For example, Titan gives 2.
        IntailizeDialog(selectedBrand.GetHashCode());

        // Clearing the flag here means the next fresh Start runs the consent check again.
        if (PlayerPrefs.GetInt("Coming_From_OtherScene", 0) == 1)
        {
            PlayerPrefs.SetInt("Coming_From_OtherScene", 0);
        }
    }

    /// <summary>
    /// Every brand without its own branch falls back to the group 1 art.
    /// </summary>
    void IntailizeDialog(int id)
    {
        if (id == (int)brand.Gss)
        {
            bg.sprite = gssDialog;
            okButton.sprite = GssokButton;

            // Only this branch re-enables the No button, and no branch assigns it a sprite.
            noButton.gameObject.SetActive(true);
            privacyButton.sprite = GssprivacyButton;

            // Each image is resized to its sprite's pixel size, so every brand's art keeps its own
            // dimensions.
            bg.SetNativeSize();
            okButton.SetNativeSize();
            privacyButton.SetNativeSize();



        }
        else if (id == (int)brand.Melrovik)
        {
            bg.sprite = melrovikDialog;
            okButton.sprite = melrovikokButton;
            privacyButton.sprite = melrovikprivacyButton;

            bg.SetNativeSize();
            okButton.SetNativeSize();
            privacyButton.SetNativeSize();

        }
        else if (id == (int)brand.IxvoRio)
        {
            bg.sprite = theIxvoRioDialog;
            okButton.sprite = IxvoRiookButton;
            privacyButton.sprite = ixvoRioprivacyButton;

            bg.SetNativeSize();
            okButton.SetNativeSize();
            privacyButton.SetNativeSize();

        }
        else if (id == (int)brand.Titan || id == (int)brand.Wpl || id == (int)brand.Vital)
        {
            bg.sprite = group2Dialog;
            okButton.sprite = group2okButton;
            privacyButton.sprite = group2privacyButton;

            bg.SetNativeSize();
            okButton.SetNativeSize();
            privacyButton.SetNativeSize();
        }
        else
        {
            bg.sprite = group1Dialog;
            okButton.sprite = group1okButton;
            privacyButton.sprite = group1privacyButton;

            bg.SetNativeSize();
            okButton.SetNativeSize();
            privacyButton.SetNativeSize();
        }
    }

    public void openPrivacyPolicy()
    {
        // Opening the link counts as answering. On later launches the dialog stays hidden and
        // "setConsent" keeps its stored value, which is 0 if never set.
        PlayerPrefs.SetInt("showConsent", 1);
        // Indexes by the brand's enum value, so the array needs an entry for every brand up to
        // VelneNex, which is index 10.
        Application.OpenURL(privacyPolicyLink[selectedBrand.GetHashCode()]);
    }

    public void ShowConsentDialog()
    {
        dialog.SetActive(true);
    }

   public void Yes()
    {
        dialog.SetActive(false);
        NoDialog.SetActive(false);
        // Yes and No both mark the dialog as answered.
        PlayerPrefs.SetInt("showConsent", 1);
        PlayerPrefs.SetInt("setConsent", 1);
        Debug.Log("Consent: Yes pressed Consent Given " + PlayerPrefs.GetInt("setConsent", 0));
        ConsoliAds.Instance.initialize(true);
        GameAnalyticsSDK.GameAnalytics.Initialize();
        ConsoliGSSUtills.log("ConsentYES");
    }

    public void No()
    {
        dialog.SetActive(false);
        NoDialog.SetActive(true);
        // No stores a refusal but does not start the SDK. That happens in Decline, or in Start on
        // a later launch.
        PlayerPrefs.SetInt("showConsent", 1);
        PlayerPrefs.SetInt("setConsent", 0);
        Debug.Log("Consent: No pressed Consent Given " + PlayerPrefs.GetInt("setConsent", 0));
    }

    public void Decline()
    {
        dialog.SetActive(false);
        NoDialog.SetActive(false);
        // Decline leaves "showConsent" alone; when reached after No, it is already 1.
        PlayerPrefs.SetInt("setConsent", 0);
        Debug.Log("Consent: Decline pressed Consent Given " + PlayerPrefs.GetInt("setConsent", 0));
        ConsoliAds.Instance.initialize(false);
    }

    public static bool showConsent()
    {
        if (PlayerPrefs.GetInt("showConsent", 0) == 0)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Any nonzero stored value counts as consent, and a missing key reads as 0, giving false.
    /// </summary>
    public static bool getuserconsent()
    {
        if (PlayerPrefs.GetInt("setConsent", 0) == 0)
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    private void OnApplicationQuit()
    {
        // Clearing the flag on quit stops the next launch from being treated as a scene return,
        // which would skip the consent check.
        if (PlayerPrefs.GetInt("Coming_From_OtherScene", 0) == 1)
        {
            PlayerPrefs.SetInt("Coming_From_OtherScene", 0);
        }
    }
}
