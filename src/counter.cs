/*
 * Any trigger contact removes this object and adds one to the shared score that ScoreCount
 * displays.
 */
using UnityEngine;

[System.Serializable]
public class counter : UnityEngine.MonoBehaviour
{
	public counter()
	{
	}

	public virtual void OnTriggerEnter(UnityEngine.Collider info)
	{
		UnityEngine.Object.Destroy((UnityEngine.Object) this.gameObject);
		global::ScoreCount.gscore++;
	}

	public virtual void Main()
	{
	}
}
