// Example: hosts ASP.NET in-process over this folder (its pages, web.config and bin/) and prints
// the HTML of the page named on the command line.
using System;
using System.IO;
using System.Web;
using System.Web.Hosting;

namespace WebControlsExample
{
    /// <summary>
    /// Runs in the ASP.NET application's domain and renders its pages.
    /// </summary>
    public class Host : MarshalByRefObject
    {
        /// <summary>
        /// Mono's System.Web lacks the WebParts types that the controls' attributes name: they
        /// resolve to the stand-ins compiled into this assembly (stubs/WebParts).
        /// </summary>
        public Host()
        {
            AppDomain.CurrentDomain.TypeResolve += (sender, e) => typeof(Host).Assembly.GetType(e.Name) == null ? null : typeof(Host).Assembly;
        }

        public string Render(string page)
        {
            StringWriter writer = new StringWriter();
            HttpRuntime.ProcessRequest(new SimpleWorkerRequest(page, "", writer));
            return writer.ToString();
        }
    }

    public static class Program
    {
        /// <summary>
        /// Renders a page of the ASP.NET application in folder, whose bin/ holds this assembly.
        /// </summary>
        public static string Render(string folder, string page)
        {
            Host host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", folder);
            return host.Render(page);
        }

        public static void Main(string[] args)
        {
            string folder = Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
            Console.Write(Render(folder, args.Length > 0 ? args[0] : "Default.aspx"));
        }
    }
}
