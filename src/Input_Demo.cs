/*
 * Activates the plate at currentIDX and deactivates the rest, steps through the array with the
 * arrow keys, wrapping at either end, and quits on Escape.
 */
using UnityEngine;

public class Input_Demo : MonoBehaviour
{
    [Tooltip("Plates, one shown at a time")]
    public GameObject[] plates;

    [Tooltip("Plate shown at start")]
    public int currentIDX = 0;

    int lastIDX;

    // Start is called before the first frame update
    void Start()
    {
        SetActivePlate(currentIDX);
    }

    public void SetActivePlate(int idx)
    {
      for (int p = 0; p < plates.Length; p++)
      {
          if(p == idx) plates[p].SetActive(true);
          else plates[p].SetActive(false);
      }
    }



    // Update is called once per frame
    void Update()
    {

        if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            // The index is raised before the comparison, so pressing right on the last plate wraps
            // to index 0.
            if (++currentIDX > plates.Length-1) currentIDX = 0;
        }
        if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            if (--currentIDX < 0) currentIDX = plates.Length - 1;
        }

        // Plates are only switched when the index has changed since the previous frame.
        if (currentIDX != lastIDX)
        {
            SetActivePlate(currentIDX);  
        }

        lastIDX = currentIDX;

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }
}
