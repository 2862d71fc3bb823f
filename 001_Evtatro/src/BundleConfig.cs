/*
 * Registers two bundles: the slot machine scripts, served at ~/bundles/slotmachine in the listed
 * order with slot.js last, and the site stylesheet at ~/Content/css.
 */
using System.Web;
using System.Web.Optimization;

namespace Evtatro
{
    public class BundleConfig
    {
        public static void RegisterBundles(BundleCollection bundles)
        {
            bundles.Add(new ScriptBundle("~/bundles/slotmachine").Include(
                        "~/Scripts/Slotmachine/jquery.spritely.js",
                        "~/Scripts/Slotmachine/jquery.backgroundPosition.js",
                        "~/Scripts/jPlayer/jquery.jplayer.js",
                        "~/Scripts/Slotmachine/slot.js"));

            bundles.Add(new StyleBundle("~/Content/css").Include("~/Content/evtatro-style.css"));

        }
    }
}
