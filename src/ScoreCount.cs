using UnityEngine;

[System.Serializable]
public class ScoreCount : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Static, so every instance shares one count; Awake clears it when a scene loads.
	/// </summary>
	[System.NonSerializedAttribute]
	public static int gscore;

	static ScoreCount() => global::ScoreCount.gscore = 0;

	public virtual void Awake() => global::ScoreCount.gscore = 0;

	public virtual void OnGUI() => UnityEngine.GUI.Label(new UnityEngine.Rect(1050, 10, 100, 200), "YOLCU SAYISI:" + global::ScoreCount.gscore);

	public virtual void Main()
	{
	}
}
