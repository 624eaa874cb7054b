using Newtonsoft.Json;

/// <summary>
/// Debug text of an object's data, for logs.
/// </summary>
public static class ObjectOutput
{
    private static readonly JsonSerializerSettings settings = new JsonSerializerSettings
    {
        ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
        Error = (sender, args) => args.ErrorContext.Handled = true,
    };

    public static string Dump(object obj)
    {
        return JsonConvert.SerializeObject(obj, settings);
    }
}
