/*
 * Plays a given clip once on this object's AudioSource.
 */
using UnityEngine;

[RequireComponent (typeof (AudioSource))]
public class PlaySound : MonoBehaviour {
	public AudioSource mySource;
	public void playAudio (AudioClip x) {
		// Fetched on every call, which replaces any value assigned in the inspector.
		mySource = GetComponent<AudioSource> ();
		mySource.PlayOneShot (x);
	}
}
