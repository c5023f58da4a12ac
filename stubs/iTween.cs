// A small working replacement of iTween: only what MainMenu and StoryHandler call. Each tween is a
// component that moves its value linearly over its time, on Time.deltaTime, then disables itself.
// The camera fade is one overlay object whose renderer's colour is black, its alpha the opacity.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    /// <summary>The camera-fade overlay, or null when there is none.</summary>
    public static GameObject cameraFade;
    float from, to, time, elapsed;
    Action<float> apply;

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        for (int i = 0; i < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    static void Tween(GameObject target, float from, Hashtable args, string value, Action<float> apply)
    {
        var t = target.AddComponent<iTween>();
        t.from = from;
        t.to = Convert.ToSingle(args[value]);
        t.time = Convert.ToSingle(args["time"]);
        t.apply = apply;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        var tr = target.transform;
        if (args["islocal"] is true)
            Tween(target, tr.localPosition.x, args, "x", x => tr.localPosition = new Vector3(x, tr.localPosition.y, tr.localPosition.z));
        else
            Tween(target, tr.position.x, args, "x", x => tr.position = new Vector3(x, tr.position.y, tr.position.z));
    }

    public static void CameraFadeAdd()
    {
        if (cameraFade) return;
        cameraFade = new GameObject("iTween Camera Fade");
        cameraFade.AddComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
    }

    public static void CameraFadeTo(Hashtable args) { Tween(cameraFade, Opacity, args, "amount", Fade); }

    public static void CameraFadeFrom(Hashtable args)
    {
        Fade(Convert.ToSingle(args["amount"]));
        Tween(cameraFade, Opacity, Hash("amount", 0, "time", args["time"]), "amount", Fade);
    }

    public static void CameraFadeDestroy()
    {
        Destroy(cameraFade);
        cameraFade = null;
    }

    /// <summary>The overlay's opacity, 0 when there is none.</summary>
    public static float Opacity => cameraFade ? cameraFade.GetComponent<Renderer>().material.color.a : 0;

    static void Fade(float alpha) { cameraFade.GetComponent<Renderer>().material.color = new Color(0, 0, 0, alpha); }

    void Update()
    {
        elapsed += Time.deltaTime;
        float k = time > 0 ? Math.Min(1, elapsed / time) : 1;
        apply(from + (to - from) * k);
        if (k >= 1) enabled = false;
    }
}
