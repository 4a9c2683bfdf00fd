// Stand-in for a SharePoint server, which these machines lack: one site, served on loopback only, whose Lists web
// service answers GetListCollection with the lists it holds. Any other request is answered 404.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace SharePointSite
{
    public class Site
    {
        private static readonly XNamespace soapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace listsNamespace = "http://schemas.microsoft.com/sharepoint/soap/";

        private readonly Uri siteUrl;
        private readonly List<string[]> lists;
        private readonly HttpListener listener = new HttpListener();

        /// <param name="lists">each "title|server template|root folder"</param>
        public Site(Uri siteUrl, IEnumerable<string> lists)
        {
            if (!siteUrl.IsLoopback)
            {
                throw new ArgumentException("The site stand-in serves loopback addresses only: " + siteUrl);
            }
            this.siteUrl = siteUrl;
            this.lists = lists.Select(list => list.Split('|')).ToList();
        }

        public void Start()
        {
            listener.Prefixes.Add(siteUrl.GetLeftPart(UriPartial.Authority) + "/");
            listener.Start();
            new Thread(serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void serve()
        {
            try
            {
                while (true)
                {
                    answer(listener.GetContext());
                }
            }
            catch (Exception ex) when (ex is HttpListenerException || ex is ObjectDisposedException)
            {
                // The listener was stopped.
            }
        }

        private void answer(HttpListenerContext context)
        {
            using (var response = context.Response)
            {
                // Only GetListCollection is answered, while SharePoint's Lists.asmx also serves
                // other operations such as GetList and GetListItems.
                if (!isListCollectionRequest(context.Request))
                {
                    response.StatusCode = 404;
                    return;
                }
                response.ContentType = "text/xml; charset=utf-8";
                // Each List element carries only Title, ServerTemplate and RootFolder, far fewer
                // attributes than SharePoint returns.
                new XDocument(
                    new XElement(soapNamespace + "Envelope",
                        new XAttribute(XNamespace.Xmlns + "soap", soapNamespace),
                        new XElement(soapNamespace + "Body",
                            new XElement(listsNamespace + "GetListCollectionResponse",
                                new XElement(listsNamespace + "GetListCollectionResult",
                                    new XElement(listsNamespace + "Lists",
                                        lists.Select(list => new XElement(listsNamespace + "List",
                                            new XAttribute("Title", list[0]),
                                            new XAttribute("ServerTemplate", list[1]),
                                            new XAttribute("RootFolder", list[2]))))))))).Save(response.OutputStream);
            }
        }

        private bool isListCollectionRequest(HttpListenerRequest request)
        {
            var servicePath = siteUrl.AbsolutePath.TrimEnd('/') + "/_vti_bin/Lists.asmx";
            if (request.HttpMethod != "POST" || !string.Equals(request.Url.AbsolutePath, servicePath, StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            try
            {
                return XDocument.Load(request.InputStream).Descendants(listsNamespace + "GetListCollection").Any();
            }
            catch (XmlException)
            {
                return false;
            }
        }
    }

    public static class Program
    {
        /// <summary>
        /// SharePointSite.exe site-url ["title|server template|root folder" ...]
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: SharePointSite.exe <site url> [\"<title>|<server template>|<root folder>\" ...]");
                return 2;
            }
            new Site(new Uri(args[0]), args.Skip(1)).Start();
            Console.WriteLine("Serving the site {0} with {1} lists; stop with Ctrl+C", args[0], args.Length - 1);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
