/// <summary>
/// Selects one axis, X or Y, or both together.
/// </summary>
public enum Axis
{
	X,
	Y,
	XY
}
