using UnityEngine;

public class Normal_Floor : MonoBehaviour
{
    public Material shaderMAT;

    [Tooltip("Pivot Point Light Degrees Per Second")]
    public float Pivotfreq_DPS = 1.0f;

    [Tooltip("Light turned about Y and Z")]
    public GameObject pivotPointLight;

    // Start is called before the first frame update
    void Start()
    {

        // Start replaces whatever material was assigned in the inspector with the renderer's own
        // instance.
        shaderMAT = GetComponent<Renderer>().material;


    }

    // Update is called once per frame
    void Update()
    {

        float Pivot_DegreesDelta = Pivotfreq_DPS * Time.deltaTime;
        // Spins the light by Pivotfreq_DPS degrees per second about both Y and Z, independent of
        // frame rate.
        pivotPointLight.transform.Rotate(new Vector3(0.0f, Pivot_DegreesDelta, Pivot_DegreesDelta));

    }
}
