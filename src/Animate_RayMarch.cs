using UnityEngine;

public class Animate_RayMarch : MonoBehaviour
{
    Material shaderMAT;

    [Tooltip("Frequency of the tweak")]
    public float frequency = 1.0f;

    [Tooltip("Lowest and highest value of the tweak")]
    public float baseline = 0.0f;
    public float peak = 2.0f;

    float time_ACC;
    float tweaker;

    // Start is called before the first frame update
    void Start()
    {

        // Reading .material gives this renderer its own material instance, so the tweak does not
        // touch other objects sharing it.
        shaderMAT = GetComponent<Renderer>().material;

    }

    // Update is called once per frame
    void Update()
    {

        time_ACC += Time.deltaTime;

        // Oscillates between baseline and peak around their midpoint; with baseline 0 and peak 2
        // the value swings from 0 to 2 around 1.
        tweaker = baseline + 0.5f * (peak - baseline) + 0.5f * (peak - baseline) * Mathf.Sin(frequency * time_ACC);
        shaderMAT.SetFloat("_Tweaker", tweaker);
    }

}
