/// <summary>
/// Empty public class: only a parameterless constructor, with no fields or methods.
/// </summary>
public class Func
{
    public Func()
    {
    }
}
