// Stands in for Unity's engine: a sprite; blank art with a name.
namespace UnityEngine;

public class Sprite : Object {
}
