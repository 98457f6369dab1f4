// example: plays unity's part, building the scene and running a frame for each line typed
using UnityEngine;

public static class Scene
{
    /// <summary>
    /// Each input line is one frame and its space-separated words are the held buttons; the loop
    /// stops at end of input or once Engine.quit is set.
    /// </summary>
    public static void Main()
    {
        Build();
        string line;
        while (!Engine.quit && (line = System.Console.ReadLine()) != null)
        {
            Engine.Frame(line.Split(' '));
        }
    }

    public static void Build()
    {
        Engine.NewScene();
        // binky is made first so it sits at scene[0], where the tests look for it.
        var binky = new GameObject("binky");
        binky.AddComponent<Rigidbody>();
        binky.AddComponent<Animator>();
        binky.AddComponent<AudioSource>().clip = new AudioClip { name = "boink" };
        binky.AddComponent<BinkyBoink>();
        var trigger = binky.AddComponent<TriggerOnButton>();
        trigger.buttonName = "Fire1";
        trigger.triggerName = "wave";
        var camera = new GameObject("camera");
        camera.AddComponent<Camera>();
        camera.AddComponent<CameraToggle>();
        new GameObject("quit").AddComponent<PressEscToQuitBinkyGameOhNo>();
        var vase = new GameObject("vase");
        // Out of the scene list, the vase gets no frames or physics; Instantiate of it would point
        // launch.source at the copy's own AudioSource.
        Engine.scene.Remove(vase);
        vase.AddComponent<Rigidbody>();
        var launch = vase.AddComponent<Launch>();
        launch.source = vase.AddComponent<AudioSource>();
        launch.clips = new[] { new AudioClip { name = "clink" }, new AudioClip { name = "clonk" } };
        launch.power = 5;
        launch.randomness = 0.3f;
        var launcher = new GameObject("launcher");
        launcher.transform.position = new Vector3(0, 2, 0);
        launcher.AddComponent<VaseLauncher>().vase = vase;
    }
}
