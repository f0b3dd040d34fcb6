using UnityEngine;
using UnityEngine.UI;

public static class ResolutionerExtensionMethods {
	/// <summary>
	/// Insets every side by margin, so width and height each shrink by twice the margin.
	/// </summary>
	public static Rect AddMargin(this Rect inputRect, float margin) {
		return new Rect(inputRect.x + margin, inputRect.y + margin,
        inputRect.width - (2 * margin), inputRect.height - (2 * margin));
	}

	public static Rect SquareInsideRect(this Rect inputRect) {
		// Trims half the extra width from each side. A 100x60 rect gives an offset of 20 and a
		// 60x60 square; a taller rect is trimmed at the top and bottom instead.
		float shorterSide = (inputRect.width - inputRect.height) * 0.5f;
		if (shorterSide < 0)
			return new Rect(inputRect.x, inputRect.y - shorterSide, inputRect.width, inputRect.height + (2 * shorterSide));
		return new Rect(inputRect.x + shorterSide, inputRect.y,
        inputRect.width - (2 * shorterSide), inputRect.height);
	}
}
