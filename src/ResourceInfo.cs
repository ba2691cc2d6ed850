/// <summary>
/// ResourceInfo declares nothing except Resource, an empty nested class.
/// </summary>
public class ResourceInfo
{
    public class Resource
    {
    }
}
