/*
 * Reads embedded manifest resources either as streams or as whole strings, from a given assembly,
 * the executing one or the calling one. The string variants open the stream, read it to the end
 * with a default StreamReader, and dispose both.
 */
using System.IO;
using System.Reflection;


namespace ZendaNex
{
public static class AssemblyResources
{
    public static Stream GetStream(Assembly assembly, string name)
    {
        return assembly.GetManifestResourceStream(name);
    }

    public static Stream GetExecutingStream(string name)
    {
        return GetStream(Assembly.GetExecutingAssembly(), name);
    }

    public static Stream GetCallingStream(string name)
    {
        return GetStream(Assembly.GetCallingAssembly(), name);
    }

    /// <summary>
    /// If no resource has this name, GetManifestResourceStream returns null and the StreamReader
    /// constructor throws.
    /// </summary>
    public static string GetString(Assembly assembly, string name)
    {
        using (Stream stream = AssemblyResources.GetStream(assembly, name))
        {
            using (StreamReader reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }
    }

    public static string GetExecutingString(string name)
    {
        return GetString(Assembly.GetExecutingAssembly(), name);
    }

    public static string GetCallingString(string name)
    {
        return GetString(Assembly.GetCallingAssembly(), name);
    }
}
}
