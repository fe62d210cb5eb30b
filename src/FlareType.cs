/// <summary>
/// Marks a flare as negative or positive.
/// </summary>
public enum FlareType
{ 
    Negative, 
    Positive 
}
