/// <summary>
/// Names single axes and each combination of X, Y and Z.
/// </summary>
public enum Direction
{
    X,
    Y,
    Z,
    XY,
    YZ,
    XZ,
    XYZ
}
