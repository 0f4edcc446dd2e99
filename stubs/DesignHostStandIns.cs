// The designer host's part that Mono lacks: serves the DesignBinding stand-ins to Type.GetType,
// and resolves the active project's assemblies that AppDomain.Load hands back.
using System.IO;
using System.Reflection;

namespace System.Windows.Forms.Design
{
    public static class DesignHostStandIns
    {
        public static void Install(string activeProjectFolder)
        {
            AppDomain.CurrentDomain.TypeResolve += delegate(object sender, ResolveEventArgs e)
            {
                return e.Name.StartsWith("System.Windows.Forms.Design.DesignBinding") ? typeof(DesignBinding).Assembly : null;
            };
            AppDomain.CurrentDomain.AssemblyResolve += delegate(object sender, ResolveEventArgs e)
            {
                foreach (string extension in new[] { ".EXE", ".dll" })
                {
                    string path = Path.Combine(activeProjectFolder, new AssemblyName(e.Name).Name + extension);
                    if (File.Exists(path))
                        return Assembly.LoadFrom(path);
                }
                return null;
            };
        }
    }
}
