// Small working replacement of the iTween tweening library, which no registry serves, written
// from its callers in src/: MoveTo and MoveBy, driven each frame as a component on the object.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    Vector3 from, to;
    float time, delay, elapsed;
    bool easeInOutExpo, pingPong;

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
            hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Vector3 at = target.transform.position;
        Launch(target, args, new Vector3(Get(args, "x", at.x), Get(args, "y", at.y), Get(args, "z", at.z)));
    }

    public static void MoveBy(GameObject target, Hashtable args)
    {
        Launch(target, args, target.transform.position + new Vector3(Get(args, "x", 0), Get(args, "y", 0), Get(args, "z", 0)));
    }

    static float Get(Hashtable args, string key, float otherwise) =>
        args.ContainsKey(key) ? System.Convert.ToSingle(args[key]) : otherwise;

    static void Launch(GameObject target, Hashtable args, Vector3 to)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.from = target.transform.position;
        tween.to = to;
        tween.time = Get(args, "time", 1);
        tween.delay = Get(args, "delay", 0);
        // Only the exact string easeInOutExpo eases; any other easeType, or none, moves linearly,
        // whereas iTween offers many curves and defaults to easeOutExpo.
        tween.easeInOutExpo = "easeInOutExpo".Equals(args["easeType"]);
        tween.pingPong = "pingPong".Equals(args["loopType"]);
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float t = (elapsed - delay) / time;
        if (t < 0)
            return;
        if (pingPong)
        {
            t %= 2;
            if (t > 1)
                t = 2 - t;
        }
        else if (t >= 1)
        {
            t = 1;
            Destroy(this);
        }
        if (easeInOutExpo)
            t = t <= 0 ? 0 : t >= 1 ? 1 : t < 0.5f ? System.MathF.Pow(2, 20 * t - 10) / 2 : 1 - System.MathF.Pow(2, 10 - 20 * t) / 2;
        transform.position = from + (to - from) * t;
    }
}
