/*
 * Checks the demo scripts by building the scene, running frames through Engine.Frame with chosen
 * keys, then reading material values, light angles or which plate is active.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class JobTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test builds its own scene.
    /// </summary>
    Input_Demo demo = Program.Build_Scene();

    /// <summary>
    /// One digit per plate in order, 1 if active; "100" means only the first plate shows.
    /// </summary>
    string Shown() => string.Concat(demo.plates.Select(p => p.activeSelf ? 1 : 0));

    // A caustic layer's u and v after 1 s.
    static void Assert_Layer(Vector4 set, float u, float v, float amp, float freq)
    {
        // After 1 s the expected value is base plus amp times sin(freq times 1), checked to 5
        // decimal places.
        Assert.Equal(u + amp * Math.Sin(freq), set.x, 5);
        Assert.Equal(v + amp * Math.Sin(freq), set.y, 5);
    }

    [Fact]
    public void RayMarch_Tweaker_Swings_Between_Baseline_And_Peak()
    {
        // Three frames of 0.5 s give 1.5 s, hence sin(1.5).
        for (int f = 0; f < 3; f++) Engine.Frame(0.5f);
        Assert.Equal(1 + Math.Sin(1.5), demo.plates[0].GetComponent<Renderer>().material.GetFloat("_Tweaker"), 5);
    }

    [Fact]
    public void Caustics_Vary_Speed_And_Scale_And_Turn_The_Light()
    {
        // The arrow shows the caustics plate in this frame, so two frames add up to 1 s for it.
        Engine.Frame(0.5f, KeyCode.RightArrow);
        Engine.Frame(0.5f);
        Caustics c = demo.plates[1].GetComponent<Caustics>();
        Material mat = demo.plates[1].GetComponent<Renderer>().material;
        Assert_Layer(mat.GetVector("_Caustic_1_Speed"), c.u_Speed_1, c.v_Speed_1, c.vary_Speed_Amp_1, c.vary_Speed_Freq_1);
        Assert_Layer(mat.GetVector("_Caustic_2_Speed"), c.u_Speed_2, c.v_Speed_2, c.vary_Speed_Amp_2, c.vary_Speed_Freq_2);
        Assert_Layer(mat.GetVector("_Caustic_1_ST"), c.u_Scale_1, c.v_Scale_1, c.vary_Scale_Amp_1, c.vary_Scale_Freq_1);
        Assert_Layer(mat.GetVector("_Caustic_2_ST"), c.u_Scale_2, c.v_Scale_2, c.vary_Scale_Amp_2, c.vary_Scale_Freq_2);
        Assert.Equal(new Vector3(0, 1, 1), c.pivotPointLight.transform.eulerAngles);
    }

    [Fact]
    public void Normal_Floor_Turns_Its_Light()
    {
        Engine.Frame(0.5f, KeyCode.LeftArrow);
        Engine.Frame(0.5f);
        Assert.Equal(new Vector3(0, 1, 1), demo.plates[2].GetComponent<Normal_Floor>().pivotPointLight.transform.eulerAngles);
    }

    [Fact]
    public void Arrows_Switch_Plates_And_Wrap_Around()
    {
        Engine.Frame(0.5f);
        Assert.Equal("100", Shown());
        // Left from the first plate wraps to the last, giving "001".
        Engine.Frame(0.5f, KeyCode.LeftArrow);
        Assert.Equal("001", Shown());
        Engine.Frame(0.5f, KeyCode.RightArrow);
        Assert.Equal("100", Shown());
        Engine.Frame(0.5f, KeyCode.RightArrow);
        Assert.Equal("010", Shown());
    }

    [Fact]
    public void Escape_Asks_To_Quit()
    {
        Engine.Frame(0.5f, KeyCode.Escape);
        Assert.True(Application.quitAsked);
    }

    [Fact]
    public void Out_Of_Range_Plate_Hides_All()
    {
        // Index 3 is past the three plates, so none stays active.
        demo.SetActivePlate(3);
        Assert.Equal("000", Shown());
    }
}
