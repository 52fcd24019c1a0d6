/*
 * Floating heart that drifts upward and can be tapped for a reward: a tap runs selected, hides the
 * image, plays the particles and removes the object a second later. Untapped hearts are destroyed
 * after six seconds.
 */
using UnityEngine;

public class HeartItem : MonoBehaviour
{
    public ParticleSystem particle;
    public System.Action selected;
    
    public void OnClickHeart()
    {
        if (selected != null)
        {
            selected();
        }

        GetComponent<UnityEngine.UI.Image>().enabled = false;
        particle.Play();
        Destroy(gameObject, 1f);
    }

    void Start()
    {
        // Replaces any scale set before Start, so each heart grows from a tenth of full size over
        // five seconds.
        transform.localScale = Vector3.one * 0.1f;
        iTween.ScaleTo(this.gameObject, iTween.Hash(
            "x", 1,
            "y", 1,
            "z", 1,
            "islocal", true,
            "easetype", iTween.EaseType.easeOutCirc,
            "time", 5
        ));
        iTween.MoveTo(this.gameObject, iTween.Hash(
            "y", 1200,
            "x", Random.Range(-500, 500),
            "islocal", true,
            "easetype", iTween.EaseType.easeInCirc,
            "time", 5
        ));

        Destroy(gameObject, 6f);
    }
}
