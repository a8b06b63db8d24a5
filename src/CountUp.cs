/*
 * Times play in seconds each frame until StopTimer is called, then on the next Update adds that
 * time to a total saved in PlayerPrefs and reports it. SubmitScore saves the new total and sends
 * it as a float score to the leaderboard through KTGameCenter. It then sends progress for four
 * achievements: each threshold already reached is sent as 100 and completed, and each one not yet
 * reached gets a truncated percentage of its threshold. The once flag limits Update to a single
 * submission.
 */
using UnityEngine;
using UnityEngine.UI;

public class CountUp : MonoBehaviour

{
    [TextArea]public string LeaderBoardID;
    [TextArea]public string RookieId;
    [TextArea]public string EnthusiastId;
    [TextArea]public string LoverId;
    [TextArea]public string AddictId;

    /// <summary>
    /// Thresholds are in seconds, so 10 minutes is 600. The else-if chain in SubmitScore assumes
    /// they rise from rookie to addict.
    /// </summary>
    public float rookieTime = 10.0f * 60.0f;
    public float enthusiastTime = 30.0f * 60.0f;

    public float loverTime = 90.0f * 60.0f;
    
    public float addictTime = 300.0f * 60.0f;
    
    public bool stopTimerOnLevelComplete;
    public  float countUp;

    private float previousScore;

    private float finalScore;
    private bool once = true;
    void Start()
    {
        stopTimerOnLevelComplete = false;
       
        // GetFloat returns 0 when the key is absent, so the first run starts the total from zero.
        previousScore = PlayerPrefs.GetFloat("finalScore");
        Debug.Log(" Previous Score Value :  "+previousScore);
    }


    // Update is called once per frame

    void Update()
    {
        if (!stopTimerOnLevelComplete)
        {
            // Time.deltaTime is scaled, so time while timeScale is 0 is not counted.
            countUp += Time.deltaTime;
        }else if (stopTimerOnLevelComplete)
        {
            Debug.Log("Submit Score function called");
            // Update keeps running after the timer stops, so without this flag the score would be
            // submitted every frame.
            if (once)
            {
                SubmitScore();
                once = false;
            }
        }
    }

    public  void SubmitScore()
    {
        // The total carries over between sessions: each session's time is added to the saved
        // value.
        finalScore = previousScore + countUp;
        Debug.Log("Final Score:  " + finalScore);
        PlayerPrefs.SetFloat("finalScore", finalScore);

        KTGameCenter.SharedCenter().SubmitFloatScore(finalScore, 0, LeaderBoardID);
        Debug.Log("---Submit Score value after--- "+finalScore);

        // trophies 

            if (finalScore < rookieTime)
            {
                // Progress is a percent truncated to int. For example, a total of 450 s gives 75
                // for rookie (450/600), 25 for enthusiast, 8 for lover (8.33) and 2 for addict
                // (2.5).
                KTGameCenter.SharedCenter().SubmitAchievement((int)((finalScore / rookieTime) * 100), RookieId, false);
                KTGameCenter.SharedCenter().SubmitAchievement((int)((finalScore / enthusiastTime )* 100),EnthusiastId, false);
                KTGameCenter.SharedCenter().SubmitAchievement((int)((finalScore / loverTime) * 100),LoverId, false);
                KTGameCenter.SharedCenter().SubmitAchievement((int)((finalScore / addictTime )* 100),AddictId, false);
            }
            else if (finalScore >= rookieTime && finalScore < enthusiastTime)
            {
                KTGameCenter.SharedCenter().SubmitAchievement(100, RookieId, true);
                KTGameCenter.SharedCenter().SubmitAchievement((int)((finalScore / enthusiastTime )* 100), EnthusiastId, false);
                KTGameCenter.SharedCenter().SubmitAchievement((int)((finalScore / loverTime) * 100), LoverId, false);
                KTGameCenter.SharedCenter().SubmitAchievement((int)((finalScore / addictTime )* 100), AddictId, false);
            }
            else if (finalScore >= enthusiastTime && finalScore < loverTime)
            {
                KTGameCenter.SharedCenter().SubmitAchievement(100, RookieId, true);
                KTGameCenter.SharedCenter().SubmitAchievement(100, EnthusiastId, true);
                KTGameCenter.SharedCenter().SubmitAchievement((int)((finalScore / loverTime) * 100), LoverId, false);
                KTGameCenter.SharedCenter().SubmitAchievement((int)((finalScore / addictTime )* 100), AddictId, false);
            }
            else if (finalScore >= loverTime && finalScore < addictTime)
            {
                KTGameCenter.SharedCenter().SubmitAchievement(100, RookieId, true);
                KTGameCenter.SharedCenter().SubmitAchievement(100, EnthusiastId, true);
                KTGameCenter.SharedCenter().SubmitAchievement(100, LoverId, true);
                KTGameCenter.SharedCenter().SubmitAchievement((int)((finalScore / addictTime) * 100), AddictId, false);
            }
            else if (finalScore >= addictTime)
            {
                KTGameCenter.SharedCenter().SubmitAchievement(100, RookieId, true);
                KTGameCenter.SharedCenter().SubmitAchievement(100, EnthusiastId, true);
                KTGameCenter.SharedCenter().SubmitAchievement(100, LoverId, true);
                KTGameCenter.SharedCenter().SubmitAchievement(100, AddictId, true);
            }
    }

    /// <summary>
    /// This only sets the flag; the score is submitted on the following Update.
    /// </summary>
    public void StopTimer()
    {
        if (!stopTimerOnLevelComplete)
            stopTimerOnLevelComplete = true;
    }
}
