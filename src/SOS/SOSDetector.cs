/*
 * Hidden touch gesture that switches the server environment at runtime. Update records each
 * release in the top quarter of the screen as L or R by screen half. When the last nine releases
 * spell the pattern, a text list of URLs is downloaded and the next one in rotation is chosen.
 * OnGUI shows a message for two seconds, and only when that message expires is the chosen URL
 * saved as an override in PlayerPrefs and the app context reset.
 */
using UnityEngine;
using System;
using System.Collections;
using Wellelor.Pelleria.Unity.Controller;

namespace SOS
{
    public class SOSDetector : MonoBehaviour
    {
        /// <summary>
        /// Captured once in Start; Update compares release positions against these values.
        /// </summary>
        int screenWidthInPixels;
        int screenHeightInPixels;
        string envNameToSet;
        string urlToSet;
        string fetchedUrlList;
        string message;
        DateTime messageStartTime;
        /// <summary>
        /// Nine taps: three left, three right, then three left, all in the top quarter of the
        /// screen.
        /// </summary>
        const string SOS_PATTERN = "LLLRRRLLL";
        public AppController appController;
        private string touchSequence = string.Empty;
        static int toggleIndex = 0;
        /// <summary>
        /// Milliseconds a message stays on screen before OnGUI clears it.
        /// </summary>
        long TIME_TO_SHOW_MESSAGE = 2000;

        void Start()
        {
            screenWidthInPixels = Screen.width;
            screenHeightInPixels = Screen.height;
        }

        void Update()
        {
            Vector3? mousePosition = null;
            if (Input.GetMouseButtonUp(0))
            {
                mousePosition = Input.mousePosition;
                if (mousePosition.HasValue)
                {
                    // Unity's mouse Y grows upward from the bottom edge, so this test selects the
                    // top quarter of the screen.
                    if (mousePosition.Value.y > screenHeightInPixels * 0.75f)
                    {
                        if (mousePosition.Value.x > screenWidthInPixels * 0.5f)
                            touchSequence += "R";
                        else
                            touchSequence += "L";

                        // Keeps only the last nine taps; for example "LLLRRRLLLR" becomes
                        // "LLRRRLLLR", so a stray tap before the pattern does not block it.
                        if (touchSequence.Length > 9)
                            touchSequence = touchSequence.Substring(1, 9);

                        if (touchSequence == SOS_PATTERN)
                        {
                            touchSequence = string.Empty;
                            ChangeToNextUrlInList();
                        }
                        return;
                    }
                }
                // A release outside the top quarter restarts the gesture.
                touchSequence = string.Empty;
            }
        }


        public void OnGUI()
        {
            if (message != null)
            {

                int fontSize = (int)(Screen.height * 0.03f);
                GUI.Label(new Rect(10, 10, Screen.width - 20, Screen.height * 0.5f), "<size=" + fontSize + ">" + message + "</size>");
                TimeSpan ts = DateTime.Now - messageStartTime;
                // Remaining display time; for example, 2000 minus 2150 ms elapsed gives -150,
                // which clears the message.
                long left = TIME_TO_SHOW_MESSAGE - (long)ts.TotalMilliseconds;
                if (left <= 0)
                {
                    message = null;
                    if (!string.IsNullOrEmpty(urlToSet))
                    {
                        // The chosen URL is applied only after its message has expired.
                        SetUrl();
                    }
                }
            }
        }

        void ChangeToNextUrlInList()
        {
            Debug.Log("fetching urls");
            GetUrls ("https://environments.example/sos/" + CurrentBundleVersion.package + "/sos.txt");
        }


        void GetUrls(string url)
        {
            Debug.Log(url);
            var www = new WWW(url);
            StartCoroutine(WaitForUrlRequest(www));

        }

        IEnumerator WaitForUrlRequest(WWW www)
        {
            // Yielding the WWW suspends the coroutine until the download finishes.
            yield return www;
            if (www.error == null)
            {
                Debug.Log("Got response from selected environment");
                Debug.Log("Got STUFF!: " + www.text);
                fetchedUrlList = www.text;
                DecideUrlAndSetEnvironment(fetchedUrlList);
            }
            else
            {
                message = "Error: " + www.error + " for " + www.url;
                messageStartTime = DateTime.Now;
            }
            www.Dispose();
        }

        private void DecideUrlAndSetEnvironment(string urlList)
        {
            // Splits on CRLF or LF and keeps empty entries.
            var urls = urlList.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            Debug.Log("We have this many urls to choose from: " + urls.Length);
            // toggleIndex is static, so the rotation continues across instances and wraps to 0
            // after the last entry. A trailing newline gives an empty last entry, and SetUrl skips
            // an empty URL. A list shorter than the last one wraps the index before it is used.
            toggleIndex %= urls.Length;
            urlToSet = urls[toggleIndex];
            toggleIndex++;
            // With three entries and an index of 2, urls[2] is chosen and the index wraps to 0.
            if (toggleIndex >= urls.Length)
                toggleIndex = 0;
            message = "Changing environment to: " + urlToSet;
            messageStartTime = DateTime.Now;
        }

        void SetUrl()
        {
            Debug.Log("Setting url " + urlToSet);
            // Stored under serverUrlOverride and written to disk before the context reset.
            PlayerPrefs.SetString("serverUrlOverride", urlToSet);
            PlayerPrefs.Save();
            appController.context.Reset(envNameToSet);
            // Cleared so that a later expiring message does not apply the URL again.
            urlToSet = null;
        }
    }
}
