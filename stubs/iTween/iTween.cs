// Stand-in for the iTween plugin (a single-file tweening library, not available here): MoveTo moves the
// object to the position over the given time, in scaled time, at a steady pace.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { easeInExpo }

    private Vector3 from;
    private Vector3 to;
    private float duration;
    private float elapsed;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
            table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Vector3 position, float time)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.from = target.transform.position;
        tween.to = position;
        tween.duration = time;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        MoveTo(target, (Vector3)args["position"], args.ContainsKey("time") ? System.Convert.ToSingle(args["time"]) : 1f);
    }

    private void Update()
    {
        elapsed += Time.deltaTime;
        float t = duration > 0f ? Mathf.Clamp01(elapsed / duration) : 1f;
        transform.position = Vector3.Lerp(from, to, t);
        if (t >= 1f)
            Destroy(this);
    }
}
