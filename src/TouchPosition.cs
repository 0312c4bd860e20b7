/*
 * Lists nine touch regions: Top, Middle, Bottom, each with left and right variants.
 */
using UnityEngine;

public enum TouchPosition
{
	Top,
	Middle,
	Bottom,
	TopLeft,
	TopRight,
	MiddleLeft,
	MiddleRight,
	BottomLeft,
	BottomRight
}
