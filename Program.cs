// The start: builds the scene that the scripts expect and runs a frame for each line read.
using System.Globalization;
using UnityEngine;
using UnityEngine.XR;

public static class Program
{
    /// <summary>
    /// Each input line is one frame. After the frame, every object in the scene prints its world
    /// position, world rotation and local scale, with hidden added when its renderer is switched
    /// off. The loop ends when input runs out.
    /// </summary>
    public static void Main()
    {
        NewScene();
        for (string line; (line = Console.ReadLine()) != null;)
        {
            Frame(line);
            foreach (var o in Engine.scene)
                Console.WriteLine($"{o.name} {o.transform.position} {o.transform.rotation} {o.transform.localScale}"
                    + (o.GetComponent<Renderer>()?.enabled == false ? " hidden" : ""));
        }
    }

    public static void NewScene()
    {
        Engine.scene.Clear();
        (InputTracking.headPosition, InputTracking.headRotation, InputTracking.disablePositionalTracking) = (default, Quaternion.identity, false);
        var rig = new GameObject("MainCameraParent");
        rig.AddComponent<Freezing>();
        rig.AddComponent<CameraReset>();
        rig.AddComponent<CameraFlipper>();
        var camera = new GameObject("Main Camera");
        // Rig and camera both sit at the origin with no turn here, so the camera's local pose
        // equals its world pose.
        camera.transform.SetParent(rig.transform);
        var glass = Place("GlassMirror", 0, 0, 2, 1);
        var mirror = Place("Mirror", 0, 0, 4, 1).AddComponent<VRmirror>();
        mirror.cam = camera;
        mirror.GlassMirror = glass;
        var stimuli = Place("Stimulus", 0, 0, 12, 1).AddComponent<GenerateStimuli>();
        stimuli.rend = stimuli.gameObject.GetComponent<MeshRenderer>();
        stimuli.red_one = Place("red_one", -1, 0, 4, 0.2f);
        stimuli.blue_one = Place("blue_one", 1, 0, 6, 0.3f);
        stimuli.blue_two = Place("blue_two", 0, 1, 8, 0.4f);
    }

    static GameObject Place(string name, float x, float y, float z, float scale)
    {
        var o = new GameObject(name);
        o.AddComponent<MeshRenderer>();
        o.transform.position = new Vector3(x, y, z);
        o.transform.localScale = new Vector3(scale, scale, scale);
        return o;
    }

    public static void Frame(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var keys = new List<KeyCode>();
        // A head line gives a position, then Euler angles in degrees for x, y and z, and presses
        // no keys. It needs at least six numbers, or indexing n throws.
        if (words.FirstOrDefault() == "head")
        {
            var n = words.Skip(1).Select(w => float.Parse(w, CultureInfo.InvariantCulture)).ToArray();
            InputTracking.headPosition = new Vector3(n[0], n[1], n[2]);
            InputTracking.headRotation = Quaternion.Euler(n[3], n[4], n[5]);
        }
        else foreach (var word in words)
        {
            // Words must match a KeyCode name exactly, case included; unknown ones are reported
            // and skipped.
            var key = Array.IndexOf(Enum.GetNames<KeyCode>(), word);
            if (key < 0) Console.WriteLine($"{word} is no key");
            else keys.Add(Enum.GetValues<KeyCode>()[key]);
        }
        // The head pose is copied onto the camera before the engine frame, so every script's Start
        // and Update see this frame's pose. Position is copied only while positional tracking is
        // on.
        var camera = GameObject.Find("Main Camera").transform;
        camera.localRotation = InputTracking.headRotation;
        if (!InputTracking.disablePositionalTracking) camera.localPosition = InputTracking.headPosition;
        Engine.Frame(0.5f, keys);
    }
}
