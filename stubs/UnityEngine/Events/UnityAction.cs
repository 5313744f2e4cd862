// Stands in for Unity's engine: the callbacks of its events.
namespace UnityEngine.Events;

public delegate void UnityAction();

public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
