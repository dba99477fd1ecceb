/*
 * Destroys its own object timeOut seconds after Awake, first moving children to the scene root if
 * detachChildren is set.
 */
using UnityEngine;

[System.Serializable]
public class TimedObjectDestructor : UnityEngine.MonoBehaviour
{
	public float timeOut;
	public bool detachChildren;

	public TimedObjectDestructor() => this.timeOut = 1;

	public virtual void Awake() => this.Invoke("DestroyNow", this.timeOut);

	public virtual void DestroyNow()
	{
		if (this.detachChildren) this.transform.DetachChildren();
		UnityEngine.Object.DestroyObject((UnityEngine.Object) this.gameObject);
	}

	public virtual void Main()
	{
	}
}
