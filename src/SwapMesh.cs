/*
 * Makes initialObject look like one swapObject entry by copying that entry's mesh and material
 * onto it. ShowCurrentUFO applies a given index, and addSwapObject advances the saved "UFOchosen"
 * index before applying it. The first FixedUpdate applies the index saved earlier.
 */
using UnityEngine;

public class SwapMesh : MonoBehaviour {

    public GameObject initialObject;
    public GameObject[] swapObject;

    Mesh initialMesh;
    Mesh swapMesh;

    Material initialMaterial;
    Material swapMaterial;

    private bool savedChoiceApplied;

    public void ShowCurrentUFO(int swapNUMBER)
    {
        initialMesh = initialObject.GetComponent<MeshFilter>().mesh;
        swapMesh = swapObject[swapNUMBER].GetComponent<MeshFilter>().mesh;

        initialMaterial = initialObject.GetComponent<MeshRenderer>().material;
        swapMaterial = swapObject[swapNUMBER].GetComponent<MeshRenderer>().material;

        initialObject.GetComponent<MeshFilter>().mesh = swapMesh;
        initialObject.GetComponent<MeshRenderer>().material = swapMaterial;
        
    }

    int swapNum;
    public void addSwapObject()
    {
        swapNum = PlayerPrefs.GetInt("UFOchosen", swapNum);

        // Steps to the next saucer while one remains, then picks at random. With 5 entries, index
        // 2 becomes 3, and index 4 becomes any of 0 to 4.
        if (swapNum < swapObject.Length - 1)
        {
            swapNum += 1;
        }
        else
        {
            swapNum = Random.Range(0, swapObject.Length);
        }
        PlayerPrefs.SetInt("UFOchosen", swapNum);
        initialMesh = initialObject.GetComponent<MeshFilter>().mesh;
        swapMesh = swapObject[swapNum].GetComponent<MeshFilter>().mesh;

        initialMaterial = initialObject.GetComponent<MeshRenderer>().material;
        swapMaterial = swapObject[swapNum].GetComponent<MeshRenderer>().material;

        initialObject.GetComponent<MeshFilter>().mesh = swapMesh;
        initialObject.GetComponent<MeshRenderer>().material = swapMaterial;
    }


    private void FixedUpdate()
    {
        if (!savedChoiceApplied)
        {
            swapNum = PlayerPrefs.GetInt("UFOchosen", swapNum);

            // An out-of-range saved index leaves the original mesh, and the flag is still set, so
            // this runs once.
            if (swapNum < swapObject.Length)
            {
                ShowCurrentUFO(swapNum);
            }
            savedChoiceApplied = true;
        }
    }

}
