using UnityEngine;

/// <summary>
/// Base of the game's managers: one instance per type. The first instance that wakes is kept and
/// a later copy removes itself; Instance finds the instance when nothing has woken yet.
/// </summary>
public class SingletonMonoBehaviour<T> : MonoBehaviour where T : MonoBehaviour
{
	protected static T instance;

	public static T Instance {
		get {
			if (instance == null) {
				instance = FindObjectOfType<T>();
				if (instance == null) Debug.LogError(typeof(T) + " is nothing");
			}
			return instance;
		}
	}

	protected virtual void Awake() {
		if (instance == null) {
			instance = this as T;
		} else if (instance != this) {
			Destroy(this);
		}
	}
}
