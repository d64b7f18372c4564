/*
 * Turns taps into a beats-per-minute reading. Update runs a clock from the first tap and derives
 * the tempo, while Tap restarts the run when consecutive intervals drift apart. Ten matching taps
 * in a row, each with the same tempo as the one before, show the ok image.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameController : MonoBehaviour {

    public Text tempoText;
    public Text counterText;
    public GameObject okImage;

    float accuracy = 1.4f;

    int okCount;
    int tapCount;
    int tempo1;
    int tempo2;
    float timer1;
    float timer2;
    float timeBetweenTaps1;
    float timeBetweenTaps2;

    void Start() {

    }
    public void Tap() {
        tapCount++;
        timeBetweenTaps1 = timer1 - timer2;
        // The previous interval is zero on the first two taps and after a reset, so the check is
        // skipped then.
        if(timeBetweenTaps2 != 0) {
            print(timeBetweenTaps1/timeBetweenTaps2);
            // Either ratio above accuracy resets, e.g. intervals of 0.5 s and 0.8 s give 1.6.
            if(timeBetweenTaps1/timeBetweenTaps2 > accuracy || timeBetweenTaps2/ timeBetweenTaps1 > accuracy) {
                Reset();
            }
        }
        
        timeBetweenTaps2 = timeBetweenTaps1;
        
        timer2 = timer1;

        counterText.text = tapCount.ToString();

        if (tempo2 == tempo1) {
            okCount++;
        }
        else {
            okCount = 0;
        }

        tempo2 = tempo1;
    }

    public void Reset() {
        tapCount = 0;
        timer1 = 0;
        timer2 = 0;
        counterText.text = "0";
        tempoText.text = string.Empty;
        okCount = 0;
        timeBetweenTaps1 = timeBetweenTaps2 = 0f;
    }

    void Update() {
        if (Input.GetKeyDown(KeyCode.Escape))
            Application.Quit();

        // The clock only runs once a tap has been counted.
        if (tapCount != 0)
            timer1 += Time.deltaTime;

        if(tapCount > 2) {
            // timer2 holds the time of the latest tap, which spans tapCount-1 intervals. Four taps
            // over 1.5 s give 3 / 1.5 * 60 = 120.
            tempo1 = Mathf.RoundToInt((tapCount-1) / timer2 * 60);
            tempoText.text = tempo1.ToString();
        }

        if(okCount >= 10) {
            okImage.SetActive(true);
        }
        else {
            okImage.SetActive(false);
        }
    }

    void FixedUpdate() {

    }
}
