/*
 * Runs a loading screen: three one-second steps of fake progress fill the bar, then scene 1 loads
 * asynchronously while the bar and percentage track it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.SceneManagement;

public class loding : MonoBehaviour
{
    public Image slider;
    public Text progressText;
    // Start is called before the first frame update
    void Start()
    {
        progressText.text = (Mathf.RoundToInt(0) + "%");
        StartCoroutine(Delay());
    }

    IEnumerator Delay()
    {
        // From an empty bar, three steps of 0.17 reach 0.51, shown as 51%, just before the real
        // load takes over from 0.5.
        for (int j = 0; j < 3; j++)
        {
            yield return new WaitForSeconds(1f);
            slider.fillAmount = slider.fillAmount + 0.17f;
            progressText.text = (Mathf.RoundToInt(slider.fillAmount*100) + "%");

        }
        LoadLevel(1);
    }

    void LoadLevel(int sceneIndex ) {
        StartCoroutine(LoadAsynchronouly(sceneIndex));
    }

    IEnumerator LoadAsynchronouly(int SceneIndex)
    {
           AsyncOperation operation =  SceneManager.LoadSceneAsync(SceneIndex);
            while (!operation.isDone) {
                // Maps load progress 0–1 onto the bar's second half: 0.9 gives 0.5 + 0.45 = 0.95,
                // or 95%.
                float progress = 0.5f + (operation.progress  * .5f);
                print(operation.progress);
                slider.fillAmount = progress;
                progressText.text = (Mathf.RoundToInt(progress * 100) + "%");

                yield return null;
            }
    }
}
