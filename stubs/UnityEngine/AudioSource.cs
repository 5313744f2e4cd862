// Stands in for Unity's engine: a speaker, which here prints what it plays.
using System;

namespace UnityEngine;

public class AudioSource : Behaviour {
	public void PlayOneShot(AudioClip clip) => Console.WriteLine("Sound: " + clip.name);
}
