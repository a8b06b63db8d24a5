// Stand-in for iTween, the tweening library, which no registry serves here: only MoveTo. It glides
// the target's transform to the position over that many seconds of frames, on Update; a new MoveTo
// on the same object starts again from where it is.
using UnityEngine;

public class iTween : MonoBehaviour
{
    private Vector3 from;
    private Vector3 to;
    private float time;
    private float elapsed;

    public static void MoveTo(GameObject target, Vector3 position, float time)
    {
        iTween tween = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
        tween.from = target.transform.position;
        tween.to = position;
        tween.time = time;
        tween.elapsed = 0f;
        tween.enabled = true;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        transform.position = Vector3.Lerp(from, to, elapsed / time);
        if (elapsed >= time)
            enabled = false;
    }
}
