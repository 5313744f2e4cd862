// Stands in for Unity's engine: a sound; blank, with a name.
namespace UnityEngine;

public class AudioClip : Object {
}
