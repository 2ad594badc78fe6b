/*
 * Plays one randomly chosen clip on the attached Animation, with a jump sound, when asked to
 * animate. Stop halts playback and coroutines and hides the prefab, and StartGame shows it again
 * and restarts its sprite loop.
 */
using UnityEngine;

public class Four4PrefabController : MonoBehaviour
{

    public AnimationClip[] animations;
    public Animation anim;
    public bool IsAnimate { get { return anim.isPlaying; } }

    public GameObject prefab;

    void Start()
    {
        anim = GetComponent<Animation> ();
    }

    public musicsource musSource;

    public void Animate()
    {
        // A jump is refused while the prefab is dying, while a clip is still playing, or while its
        // collider is off, so the sound and clip never overlap.
        if (!prefab.GetComponent<GameFourAnimatePrefabScript>().isDeath && !anim.isPlaying && prefab.GetComponent<BoxCollider2D>().enabled)
        {
            musSource.Jump();
            anim.Play(animations[Random.Range(0, animations.Length)].name);
        }
    }

    public void Stop()
    {
        if (anim.isPlaying)
        {
            anim.Stop();
        }
        StopAllCoroutines();
        prefab.SetActive(false);
    }

    public void StartGame()
    {
        prefab.SetActive(true);
        prefab.GetComponent<GameFourAnimatePrefabScript>().StartAnimate();
    }

    // Update is called once per frame
    void Update()
    {

    }

}
