/*
 * Counts a level timer down and shows it as minutes:seconds. The timer only runs while the
 * Player-tagged object's Level1Complete reports the level unfinished. Start must fetch that
 * component before FixedUpdate reads it. At zero it logs a analytics screen once and starts the ad
 * coroutine, then reopens the menu and freezes time.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class TimerReduce : MonoBehaviour
{

    public float timeLeft = 120f;
    public Text countdownText;

    public GameObject AdLoading;

    public bool firstTime;

    public GameObject	menu;
	private bool 		isShowing;
	
	public float		maximumCarDistance;

    private Level1Complete player;




    void Awake()
    {
       
    }

    // Use this for initialization
    void Start()
    {
      player = GameObject.FindGameObjectWithTag("Player").GetComponent<Level1Complete>();
      player.maximumDistance = maximumCarDistance;

        AdLoading.SetActive(false);

		firstTime = true;

        
    }

    void FixedUpdate()
    {

        if (!player.levelComplete)
        {
            timeLeft -= Time.deltaTime;
        }

        // Casting truncates before splitting, e.g. 75.6 becomes 75, shown as "1:15".
        string minutes = ((int)timeLeft / 60).ToString();
        string seconds = ((int)timeLeft % 60).ToString("00");

        countdownText.text = minutes + ":" + seconds;


        if (timeLeft <= 0f)
        {

            // Start sets this true, so the analytics log and ad attempt happen once per level.
            if (firstTime)
            {
                if (GoogleAnalyticsV3.instance)
                {
                    GoogleAnalyticsV3.instance.LogScreen("Level " + PlayerPrefs.GetInt("LevelNo") + " Time Finished");
                    Debug.Log("Level " + PlayerPrefs.GetInt("LevelNo") + " Time Finished");
                }

                StartCoroutine(AdLoadingWait());

                firstTime = false;
            }
            

			menu.SetActive(true);
			Time.timeScale = 0f;

            player.SoundManager(false);



		}



    }

    IEnumerator AdLoadingWait()
    {

        // The default of 0 means no flag skips the ad and leaves the overlay hidden.
        if (PlayerPrefs.GetInt("Interstitial Ready", 0) == 1)
        {
            AdLoading.SetActive(true);

            // Realtime waits are needed because timeScale is 0 here, so scaled waits would not
            // finish.
            yield return new WaitForSecondsRealtime(2.0f);

            AdmobAd.Instance().ShowInterstitialAd();

            Debug.Log("ShowAdd Refill *****************");

            yield return new WaitForSecondsRealtime(0.5f);

            AdLoading.SetActive(false);
        }
        
        

    }

}
