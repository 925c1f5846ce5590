/// <summary>
/// Empty class.
/// </summary>
public class Enums {
}
