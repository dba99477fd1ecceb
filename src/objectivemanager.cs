/*
 * Once any collider enters this trigger, draws an end panel with two textures and two buttons: one
 * quits the application, the other loads the scene named sprinter.
 */
using UnityEngine;

[System.Serializable]
public class objectivemanager : UnityEngine.MonoBehaviour
{
	public UnityEngine.GUISkin mySkin;
	public string currentLevel;
	public bool finished;
	public UnityEngine.Texture line;
	public UnityEngine.Texture line2;

	public objectivemanager() => this.currentLevel = string.Empty;

	public virtual void OnTriggerEnter() => this.finished = true;

	public virtual void OnGUI()
	{
		// Nothing shown resets finished, so the panel stays up after the first entry.
		if (!this.finished) return;
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(500, 250, 300, 150), this.line);
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(500, 75, 300, 200), this.line2);
		// Applied after the textures, so the skin styles only the label and buttons.
		UnityEngine.GUI.skin = this.mySkin;
		UnityEngine.GUI.Label(new UnityEngine.Rect(550, 320, 100, 200), string.Empty);
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(570, 425, 50, 100), "Hayır")) UnityEngine.Application.Quit();
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(670, 425, 50, 100), "Evet")) UnityEngine.Application.LoadLevel("sprinter");
	}

	public virtual void Main()
	{
	}
}
