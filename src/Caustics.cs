/*
 * Each frame, spins a light object at a fixed rate and drives two caustic texture layers on this
 * object's material, making their scroll speeds and scales swing around inspector base values with
 * sine waves. The material is fetched once in Start, and Update relies on it and on
 * pivotPointLight being assigned.
 */
using UnityEngine;

public class Caustics : MonoBehaviour
{
    Material shaderMAT;

    [Tooltip("Pivot Point Light Degrees Per Second")]
    public float Pivotfreq_DPS = 1.0f;

    [Tooltip("Light turned about Y and Z")]
    public GameObject pivotPointLight;

    [Tooltip("Base u/v speed and scale of layers 1 and 2")]
    public float u_Speed_1 = 0.1f, v_Speed_1 = 0.05f, u_Speed_2 = -0.05f, v_Speed_2 = 0.08f;
    public float u_Scale_1 = 1.0f, v_Scale_1 = 0.8f, u_Scale_2 = 1.5f, v_Scale_2 = 1.2f;

    [Tooltip("Amplitude and frequency of their variation")]
    public float vary_Speed_Amp_1 = 0.05f, vary_Speed_Freq_1 = 0.5f, vary_Speed_Amp_2 = 0.03f, vary_Speed_Freq_2 = 0.7f;
    public float vary_Scale_Amp_1 = 0.2f, vary_Scale_Freq_1 = 0.3f, vary_Scale_Amp_2 = 0.1f, vary_Scale_Freq_2 = 0.4f;

    float time_ACC;

    // Start is called before the first frame update
    void Start()
    {

        shaderMAT = GetComponent<Renderer>().material;

    }

    // Update is called once per frame
    void Update()
    {
        // Scaling by frame time keeps the turn rate at Pivotfreq_DPS degrees per second at any
        // frame rate, and the same angle is applied about both Y and Z.
        float Pivot_DegreesDelta = Pivotfreq_DPS * Time.deltaTime;
        pivotPointLight.transform.Rotate(new Vector3(0.0f, Pivot_DegreesDelta, Pivot_DegreesDelta));


        //Vary SPEED over time dependant on vaying Amplitude and vEqn frequency between control knobs
        time_ACC += Time.deltaTime;


        // A layer's one offset is added to both its u and v speeds, so they rise and fall
        // together; with the defaults at the sine's peak, layer 1 moves at 0.15 in u and 0.10 in
        // v.
        float velCombined_A1 = vary_Speed_Amp_1 * Mathf.Sin(vary_Speed_Freq_1 * time_ACC);
        float velCombined_A2 = vary_Speed_Amp_2 * Mathf.Sin(vary_Speed_Freq_2 * time_ACC);

        float vel_A1 = velCombined_A1 + u_Speed_1;
        float vel_B1 = velCombined_A1 + v_Speed_1;
        float vel_A2 = velCombined_A2 + u_Speed_2;
        float vel_B2 = velCombined_A2 + v_Speed_2;

        shaderMAT.SetVector("_Caustic_1_Speed", new Vector4(vel_A1, vel_B1, 0.0f, 0.0f));
        shaderMAT.SetVector("_Caustic_2_Speed", new Vector4(vel_A2, vel_B2, 0.0f, 0.0f));

        //Vary SCALE over time dependant on vaying Amplitude and vEqn frequency between control knobs
        float sclCombined_A1 = vary_Scale_Amp_1 * Mathf.Sin(vary_Scale_Freq_1 * time_ACC);
        float sclCombined_A2 = vary_Scale_Amp_2 * Mathf.Sin(vary_Scale_Freq_2 * time_ACC);

        // With the defaults, layer 1's u scale swings between 0.8 and 1.2 and its v scale between
        // 0.6 and 1.0.
        float scl_A1 = sclCombined_A1 + u_Scale_1;
        float scl_B1 = sclCombined_A1 + v_Scale_1;
        float scl_A2 = sclCombined_A2 + u_Scale_2;
        float scl_B2 = sclCombined_A2 + v_Scale_2;

        shaderMAT.SetVector("_Caustic_1_ST", new Vector4(scl_A1, scl_B1, 0.0f, 0.0f));
        shaderMAT.SetVector("_Caustic_2_ST", new Vector4(scl_A2, scl_B2, 0.0f, 0.0f));

    }
}
