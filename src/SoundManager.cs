/*
 * Plays the four game sounds as one-shots through a single AudioSource on the same object, reached
 * through Instance.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
	private static SoundManager instance;
	public AudioClip buttonClick;
	public AudioClip explosion;
	public AudioClip death;
	public AudioClip bodyHit;
	private AudioSource source;

	public static SoundManager Instance
	{
		get
		{
			return instance;
		}
	}

	void Awake()
	{
		instance = this;
		// The object must already carry an AudioSource when Awake runs, or every play call fails.
		source = GetComponent<AudioSource> ();
	}

	public void onButtonClick()
	{
		source.PlayOneShot (buttonClick);
	}
	public void Explosions()
	{
		source.PlayOneShot (explosion);
	}
	public void Death()
	{
		source.PlayOneShot (death);
	}
	public void BodyHit()
	{
		source.PlayOneShot (bodyHit);
	}
}
