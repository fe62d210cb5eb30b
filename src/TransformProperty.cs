/// <summary>
/// Picks which transform property to act on: position, rotation or scale.
/// </summary>
public enum TransformProperty
{
	POSITION,
	ROTATION,
	SCALE
}
