/*
 * Runs the loading screen: on start it records itself as the static Instance and, if tip objects
 * are assigned, picks a random tip to show; each frame it watches the cooldown image, and once its
 * fill reaches full it calls GameManager.SharedInstance.AfterLoading a single time.
 */
using UnityEngine;
using UnityEngine.UI;

public class loadingScript : MonoBehaviour
{
    public static loadingScript Instance;
    public Image cooldown;
    public GameObject[] TipsObjects;
    public int TipsNo;
    public bool callones;
	
    void Start()
    {
        
            Instance = this;
        
        if (TipsObjects.Length != 0)
        {
            // Random.Range with ints excludes the upper bound, so TipsNo is 0 to 4, one per case
            // in TipsShows; the switch indexes slots 0 to 4, so the array needs at least five
            // entries.
            TipsNo = Random.Range(0, 5);
            TipsShows();
        }
    }
    void Update()
    {
        if (cooldown.fillAmount == 1)
        {
            // callones latches after the first full frame, so AfterLoading runs once even though
            // the fill stays at 1.
            if (callones == false)
            {
                callones = true;
                GameManager.SharedInstance.AfterLoading();
            }
        }
    }

    void TipsShows()
    {
        switch (TipsNo)
        {
            case 0:
                TipsObjects[0].SetActive(true);
                TipsObjects[1].SetActive(false);
                TipsObjects[2].SetActive(false);
                TipsObjects[3].SetActive(false);
                TipsObjects[4].SetActive(false);

                break;
            case 1:
                TipsObjects[0].SetActive(false);
                TipsObjects[1].SetActive(true);
                TipsObjects[2].SetActive(false);
                TipsObjects[3].SetActive(false);
                TipsObjects[4].SetActive(false);
                break;
            case 2:
                TipsObjects[0].SetActive(false);
                TipsObjects[1].SetActive(false);
                TipsObjects[2].SetActive(true);
                TipsObjects[3].SetActive(false);
                TipsObjects[4].SetActive(false);
                break;
            case 3:
                TipsObjects[0].SetActive(false);
                TipsObjects[1].SetActive(false);
                TipsObjects[2].SetActive(false);
                TipsObjects[3].SetActive(true);
                TipsObjects[4].SetActive(false);
                break;
            case 4:
                TipsObjects[0].SetActive(false);
                TipsObjects[1].SetActive(false);
                TipsObjects[2].SetActive(false);
                TipsObjects[3].SetActive(false);
                TipsObjects[4].SetActive(true);
                break;
        }

    }
}
