using System;
using System.Linq;
using UnityEngine;

// Does the engine's part: builds what the scene would hold, then runs one frame per line of input.
public static class Program
{
    public static Input_Demo Build_Scene()
    {
        // The switcher is added first, so a plate it shows starts and runs in that same frame.
        Input_Demo demo = new GameObject("Demo").AddComponent<Input_Demo>();
        GameObject rayMarch = Plate("RayMarch_Plate");
        rayMarch.AddComponent<Animate_RayMarch>();
        GameObject caustics = Plate("Caustics_Plate");
        caustics.AddComponent<Caustics>().pivotPointLight = new GameObject("Caustics_Light");
        GameObject floor = Plate("Normal_Floor_Plate");
        floor.AddComponent<Normal_Floor>().pivotPointLight = new GameObject("Floor_Light");
        demo.plates = new[] { rayMarch, caustics, floor };
        return demo;
    }

    static GameObject Plate(string name)
    {
        GameObject plate = new GameObject(name);
        plate.AddComponent<Renderer>();
        return plate;
    }

    static void Main()
    {
        GameObject[] plates = Build_Scene().plates;
        string line;
        // Each line is a frame of 0.1 s with the keys it names pressed.
        for (int frame = 1; !Application.quitAsked && (line = Console.ReadLine()) != null; frame++)
        {
            Engine.Frame(0.1f, Enum.GetValues<KeyCode>().Where(k => line.Split(' ').Contains(k.ToString())).ToArray());
            GameObject shown = plates.First(p => p.activeSelf);
            GameObject light = shown.GetComponent<Caustics>()?.pivotPointLight ?? shown.GetComponent<Normal_Floor>()?.pivotPointLight;
            Console.WriteLine($"{frame} {shown.name} {shown.GetComponent<Renderer>().material} {light?.transform.eulerAngles}");
        }
    }
}
