/*
 * Runs a carousel of saucer previews that starts at the index saved under "UFOchosen". Right and
 * Left switch off the current preview and switch on its neighbour. ConfirmUFO or NoAds save the
 * index and pass it to SwapMesh, which gives the model that saucer's mesh and material.
 */
using UnityEngine;

public class ShowUFOtopview : MonoBehaviour
{

 
    public GameObject[] UFOtopView;
    int UFOnum = 0;
    int num = 0;
    int AmountOfUFO;
    public SwapMesh swapUFO;
    // Use this for initialization
    void Start()
    {
        UFOnum = PlayerPrefs.GetInt("UFOchosen", UFOnum);
        // The saved index is used directly, so it must lie within UFOtopView.
        UFOtopView[UFOnum].SetActive(true);
        num = UFOnum;
        AmountOfUFO = UFOtopView.Length;
        
    }

    public void Right()
    {

        // Stops at the last entry without wrapping, so with 4 previews num stays at 3.
        if (num != AmountOfUFO - 1)
        {
            UFOtopView[num].SetActive(false);
            num += 1;
            UFOtopView[num].SetActive(true);
        }
    }

    public void Left()
    {
        if (num != 0)
        {
            UFOtopView[num].SetActive(false);
            num -= 1;
            UFOtopView[num].SetActive(true);
        }
    }


    public void ConfirmUFO()
    {
        PlayerPrefs.SetInt("UFOchosen", num);
        swapUFO.ShowCurrentUFO(num);
    }

    public void NoAds()
    {
        // Resets the choice to the first saucer, in the carousel, the saved setting and on the model.
        UFOtopView[num].SetActive(false);
        num = 0;
        UFOtopView[num].SetActive(true);
        PlayerPrefs.SetInt("UFOchosen", num);
        swapUFO.ShowCurrentUFO(num);
    }
}
