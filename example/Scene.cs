// Plays the Unity engine's part: lays out the scene, calls every script's Start and Update,
// moves the bodies under gravity and holds Space.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds one GameObject per script, pairing each script with the component it drives, then runs
/// fixed-step frames over them.
/// </summary>
public class Scene
{
    /// <summary>
    /// Frame length in seconds: each Frame moves velocity and position by this much, so 50 frames
    /// make one simulated second.
    /// </summary>
    public const float step = 0.02f;

    /// <summary>
    /// Kept in creation order, so Call runs the sliders' scripts first and the label scripts last.
    /// </summary>
    List<GameObject> objects = new List<GameObject>();

    public Slider distance, height, speed;
    public Camera cam;
    public Rigidbody2D ball, monkey;
    public LineRenderer lazer;
    public TextMeshProUGUI distanceText, heightText, speedText;

    /// <summary>
    /// The arguments are slider positions. The static Input set is cleared so that Space held by an
    /// earlier scene does not fire this one at once.
    /// </summary>
    public Scene(float d, float h, float s)
    {
        Input.held.Clear();
        distance = Add<Slider>(typeof(DistanceSlider));
        height = Add<Slider>(typeof(HeightSlider));
        speed = Add<Slider>(typeof(SpeedSlider));
        // Set after every Add but before Call("Start"), so each script's Start already sees these
        // values.
        distance.value = d;
        height.value = h;
        speed.value = s;
        cam = Add<Camera>(typeof(CameraMoving));
        ball = Add<Rigidbody2D>(typeof(ShotCannon));
        monkey = Add<Rigidbody2D>(typeof(MonkeyMove));
        lazer = Add<LineRenderer>(typeof(LazerDrawer));
        distanceText = Add<TextMeshProUGUI>(typeof(DistanceText));
        heightText = Add<TextMeshProUGUI>(typeof(HeightText));
        speedText = Add<TextMeshProUGUI>(typeof(SpeedText));
        Call("Start");
    }

    /// <summary>
    /// The script is added before T on a shared GameObject, so both have the same Transform. Only
    /// the T component is returned.
    /// </summary>
    T Add<T>(Type script) where T : Component
    {
        var gameObject = new GameObject();
        objects.Add(gameObject);
        gameObject.AddComponent(script);
        return (T)gameObject.AddComponent(typeof(T));
    }

    void Call(string method)
    {
        foreach (var script in objects.SelectMany(o => o.components.OfType<MonoBehaviour>()))
        {
            // Each script must declare a non-public instance method with this name, because the
            // binding flags leave out public methods.
            script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(script, null);
        }
    }

    /// <summary>
    /// Scripts update before physics, so Update sees the state left by the previous frame. The
    /// velocity changes first and the position then uses the new velocity. For example, from rest
    /// with gravityScale 1, vy becomes -0.1962 and y drops by 0.003924.
    /// </summary>
    public void Frame()
    {
        Call("Update");
        // Only objects carrying a Rigidbody2D move, so here only the ball and the monkey. A body
        // with gravityScale 0 keeps its velocity.
        foreach (var rb in objects.Select(o => o.GetComponent<Rigidbody2D>()).Where(rb => rb != null))
        {
            rb.velocity = new Vector2(rb.velocity.x, rb.velocity.y - 9.81f * rb.gravityScale * step);
            var p = rb.transform.position;
            rb.transform.position = new Vector3(p.x + rb.velocity.x * step, p.y + rb.velocity.y * step, p.z);
        }
    }

    public static void Main(string[] args)
    {
        // Needs at least three numbers in invariant-culture form.
        var v = args.Select(a => float.Parse(a, CultureInfo.InvariantCulture)).ToArray();
        var scene = new Scene(v[0], v[1], v[2]);
        // 300 frames make six seconds. Space is held from frame 51 (1.02 s) onward, and a line is
        // printed every 25 frames, which is every half second.
        for (int frame = 1; frame <= 300; frame++)
        {
            if (frame > 50)
            {
                Input.held.Add(KeyCode.Space);
            }
            scene.Frame();
            if (frame % 25 == 0)
            {
                Console.WriteLine("{0:0.0}s {1} | {2} | {3} | ball {4} target {5} line {6}-{7} camera {8} size {9:0.00}",
                    frame * step, scene.distanceText.text, scene.heightText.text, scene.speedText.text,
                    scene.ball.transform.position, scene.monkey.transform.position,
                    scene.lazer.GetPosition(0), scene.lazer.GetPosition(1), scene.cam.transform.position, scene.cam.orthographicSize);
            }
        }
    }
}
