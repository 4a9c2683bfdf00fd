using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace Microsoft.VisualStudio.SharePoint.ProjectExtensions.Wizards
{
    /// <summary>
    /// This form will prompt the user for the site to deploy to and the document library of that
    /// site that holds the ribbon's assets
    /// </summary>
    internal partial class RibbonDeploymentForm : WizardBaseForm
    {
        private static readonly XNamespace soapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace listsNamespace = "http://schemas.microsoft.com/sharepoint/soap/";

        private RibbonSettings ribbonSettings;

        internal RibbonDeploymentForm()
        {
            InitializeComponent();
            Label_WizardFormDescription.Text = "Specify deployment properties";
        }

        /// <summary>
        /// The site URL starts from the deployment location the wizard seeded from the project.
        /// </summary>
        internal RibbonDeploymentForm(RibbonSettings ribbonSettings)
            : this()
        {
            this.ribbonSettings = ribbonSettings;
            textBoxSiteUrl.Text = Convert.ToString(ribbonSettings.DeploymentLocation);
        }

        private void RibbonDeploymentForm_Load(object sender, EventArgs e)
        {
            loadLibraries();
        }

        private void buttonLoadLibraries_Click(object sender, EventArgs e)
        {
            loadLibraries();
        }

        /// <summary>
        /// Libraries listed for another URL do not belong to the edited one.
        /// </summary>
        private void textBoxSiteUrl_TextChanged(object sender, EventArgs e)
        {
            listBoxLibraries.Items.Clear();
        }

        /// <summary>
        /// Lists the document libraries of the site; a site that cannot be asked leaves the list empty.
        /// </summary>
        private void loadLibraries()
        {
            listBoxLibraries.Items.Clear();
            Uri siteUrl;
            if (!tryGetSiteUrl(out siteUrl))
            {
                MessageBox.Show("\"" + textBoxSiteUrl.Text + "\" is not the http or https URL of a site");
                return;
            }
            try
            {
                listBoxLibraries.Items.AddRange(getDocumentLibraries(siteUrl).ToArray());
            }
            catch (Exception ex) when (ex is WebException || ex is XmlException)
            {
                MessageBox.Show("Could not read the document libraries of " + siteUrl + ": " + ex.Message);
            }
        }

        private bool tryGetSiteUrl(out Uri siteUrl)
        {
            return Uri.TryCreate(textBoxSiteUrl.Text.Trim(), UriKind.Absolute, out siteUrl)
                   && (siteUrl.Scheme == Uri.UriSchemeHttp || siteUrl.Scheme == Uri.UriSchemeHttps);
        }

        /// <summary>
        /// Asks the site's Lists web service (GetListCollection) for its lists and keeps the
        /// document libraries (server template 101).
        /// </summary>
        private static List<SiteLibraryInfo> getDocumentLibraries(Uri siteUrl)
        {
            var request = (HttpWebRequest)WebRequest.Create(siteUrl.ToString().TrimEnd('/') + "/_vti_bin/Lists.asmx");
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";
            request.Headers.Add("SOAPAction", "\"" + listsNamespace.NamespaceName + "GetListCollection\"");
            request.UseDefaultCredentials = true;
            using (var requestStream = request.GetRequestStream())
            {
                new XDocument(new XElement(soapNamespace + "Envelope",
                                  new XElement(soapNamespace + "Body",
                                      new XElement(listsNamespace + "GetListCollection")))).Save(requestStream);
            }
            using (var response = request.GetResponse())
            using (var responseStream = response.GetResponseStream())
            {
                return XDocument.Load(responseStream).Descendants(listsNamespace + "List")
                    .Where(list => (string)list.Attribute("ServerTemplate") == "101")
                    .Select(list => new SiteLibraryInfo
                    {
                        LibraryName = (string)list.Attribute("Title"),
                        LibraryVRoot = (string)list.Attribute("RootFolder")
                    })
                    .ToList();
            }
        }

        #region IWizardForm Members

        /// <summary>
        /// An absolute http or https site URL and a chosen library are required; the failing
        /// control gets focus. Settings are written only when both checks pass.
        /// </summary>
        public override bool ValidateInfo()
        {
            Uri siteUrl;
            if (!tryGetSiteUrl(out siteUrl))
            {
                MessageBox.Show("Please specify the http or https URL of the site");
                textBoxSiteUrl.Focus();
                return false;
            }
            var library = listBoxLibraries.SelectedItem as SiteLibraryInfo;
            if (library == null)
            {
                MessageBox.Show("Please select the document library for the ribbon's assets");
                listBoxLibraries.Focus();
                return false;
            }

            ribbonSettings.DeploymentLocation = siteUrl;
            ribbonSettings.AssetsDocumentLibrary = library.LibraryName;
            ribbonSettings.AssetsDocumentLibraryVRootName = library.LibraryVRootName;
            return true;
        }

        #endregion
    }
}
