using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class ResolutionerAspect {
	public int xRatio = 16;
	public int yRatio = 9;
	public Color color = Color.yellow;


	public ResolutionerAspect(int xRatio, int yRatio, Color color) {
		this.xRatio = xRatio;
		this.yRatio = yRatio;
		this.color = color;
	}
	
	/// <summary>
	/// With the defaults this gives "16:9"; inverseName swaps the order to "9:16".
	/// </summary>
	public string aspectName { get { return xRatio + ":" + yRatio; } }
	public string inverseName { get { return yRatio + ":" + xRatio; } }
	/// <summary>
	/// The float cast avoids integer division, so 16:9 gives about 1.778 instead of 1.
	/// </summary>
	public float ratio { get { return (float)xRatio / yRatio; } }
}
