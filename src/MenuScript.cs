/*
 * Handlers for the menu buttons. Play loads the ToHome scene and Exit quits, while the link
 * buttons pass fixed store, developer and privacy addresses to Application.OpenURL. ShareTo starts
 * ShareScreenshot as a coroutine, which waits for the end of the frame and then, outside the
 * editor, sends a plain-text share intent through Unity's Android Java bridge. isProcessing is
 * true while that coroutine runs and false once it finishes.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuScript : MonoBehaviour
{
    bool isProcessing;
    public void Play()
    {
        SceneManager.LoadScene("ToHome");
    }

    public void ExCarDrive()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.extremecardrive");
    }

    public void ExFlyCar()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.exjetcardrive");
    }

    public void GoToTown()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gtdriver");
    }

    public void GoToTown4()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gtt4");
    }

    public void DriveToTown()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.dtt");
    }


    public void MoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
    }

    public void Rate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gtt5");
    }

    public void PP()
    {
        Application.OpenURL("https://privacy.example/policy");
    }

    public void ShareTo()
    {
        // A method returning IEnumerator only runs step by step when it is passed to
        // StartCoroutine, and calling ShareScreenshot directly would not run its body.
        StartCoroutine(ShareScreenshot());
    }

    public IEnumerator ShareScreenshot()
    {

        isProcessing = true;


        // Delays the share until the current frame has finished rendering.
        yield return new WaitForEndOfFrame();

        // The AndroidJavaClass and AndroidJavaObject calls need an Android player, so this block
        // is skipped in the editor and the coroutine only toggles isProcessing there.
        if (!Application.isEditor)
        {
            AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
            AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
            // Builds an ACTION_SEND text intent holding the store link and a subject, then starts
            // it from Unity's current activity.
            // The intents these calls return and every wrapper are disposed to free their Java
            // references.
            intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND")).Dispose();
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"),
                "https://play.google.com/store/apps/details?id=com.example.gtt5").Dispose();
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"),
                "Go To Town 5").Dispose();
            intentObject.Call<AndroidJavaObject>("setType", "text/plain").Dispose();
            AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
            // Hands the intent to Android, which chooses an app to handle it, so intentObject is
            // disposed only after this call returns.
            currentActivity.Call("startActivity", intentObject);
            currentActivity.Dispose();
            unity.Dispose();
            intentObject.Dispose();
            intentClass.Dispose();
        }

        isProcessing = false;
    }

    public void Exit()
    {
        // Application.Quit has no effect inside the editor.
        Application.Quit();
    }
}
