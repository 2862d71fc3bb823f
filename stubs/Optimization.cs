// Stand-in for Microsoft.AspNet.Web.Optimization's System.Web.Optimization (no registry serves it): only the
// members the app calls. Bundles are not combined: Render writes one tag per file of the bundle that exists,
// as the real package does when bundling is off.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Hosting;

namespace System.Web.Optimization
{
    public class Bundle
    {
        public Bundle(string virtualPath) { Path = virtualPath; }
        public string Path { get; private set; }
        public List<string> Files = new List<string>();

        public Bundle Include(params string[] virtualPaths)
        {
            Files.AddRange(virtualPaths);
            return this;
        }
    }

    public class ScriptBundle : Bundle { public ScriptBundle(string virtualPath) : base(virtualPath) { } }

    public class StyleBundle : Bundle { public StyleBundle(string virtualPath) : base(virtualPath) { } }

    public class BundleCollection : List<Bundle> { }

    public static class BundleTable
    {
        public static readonly BundleCollection Bundles = new BundleCollection();

        internal static IHtmlString Render(string tag, string[] paths)
        {
            var files = BundleTable.Bundles.Where(b => paths.Contains(b.Path)).SelectMany(b => b.Files)
                .Where(f => File.Exists(HostingEnvironment.MapPath(f)));
            return new HtmlString(string.Concat(files.Select(f => string.Format(tag, VirtualPathUtility.ToAbsolute(f)) + "\n")));
        }
    }

    public static class Scripts
    {
        public static IHtmlString Render(params string[] paths)
        {
            return BundleTable.Render("<script src=\"{0}\"></script>", paths);
        }
    }

    public static class Styles
    {
        public static IHtmlString Render(params string[] paths)
        {
            return BundleTable.Render("<link href=\"{0}\" rel=\"stylesheet\"/>", paths);
        }
    }
}
