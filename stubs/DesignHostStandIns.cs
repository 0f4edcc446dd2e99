// The designer host's part that Mono lacks: a design surface whose root form reports its design
// site name as .NET's does, the designer's stand-ins in this folder served to Type.GetType, and
// the active project's assemblies that AppDomain.Load hands back resolved from its folder.
using System.ComponentModel.Design;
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
                Assembly standIns = typeof(DesignBinding).Assembly;
                return standIns.GetType(e.Name.Split(',')[0]) != null ? standIns : null;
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

        /// <summary>
        /// A loaded design surface whose root form is sited as rootName, with the
        /// DesignerActionUIService that a designer host offers (Mono's: its Refresh is not
        /// implemented).
        /// </summary>
        public static DesignSurface CreateSurface(string rootName)
        {
            DesignSurface surface = new DesignSurface();
            surface.BeginLoad(typeof(DesignRootForm));
            IDesignerHost host = (IDesignerHost)surface.GetService(typeof(IDesignerHost));
            host.RootComponent.Site.Name = rootName;
            host.AddService(typeof(DesignerActionUIService), Activator.CreateInstance(typeof(DesignerActionUIService), true));
            return surface;
        }

        /// <summary>
        /// Mono's Form.ToString leaves out the design site name that .NET's Component.ToString
        /// puts first.
        /// </summary>
        public class DesignRootForm : Form
        {
            public override string ToString()
            {
                return Site == null ? base.ToString() : Site.Name + " [" + GetType().FullName + "], Text: " + Text;
            }
        }
    }
}
