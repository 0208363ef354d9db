using SyvoMex.Model.Versionning;

namespace SyvoMex.Network.Web
{
    /// <summary>
    /// Execution des requêtes pour récupérer les infos de version de soft
    /// </summary>
    /// 
    public class WebRequestSoftInfo
    {
        const string DEFAULT_SERVICE_URL = "https://versions-service.example";
        /// <summary>
        /// Address of the version service; a setting, so it can point at another server.
        /// </summary>
        public string StrTargetUrl { get; set; } = DEFAULT_SERVICE_URL;

        public WebRequestSoftInfo()
        {

        }

        private string getJsonInfos()
        {
            WebRequestComm request = new WebRequestComm(StrTargetUrl);
            return request.SendRequest();
        }

        public SoftwareVersionsInfos getInformations()
        {
            string strJson = getJsonInfos();

            // An empty result covers both a failed request and an empty body.
            if (string.IsNullOrEmpty(strJson))
            {
                return null;
            }

            // If parsing fails, the object is still returned, with softwareInfos left null.
            SoftwareVersionsInfos infosList = new SoftwareVersionsInfos();
            infosList.fromJson(strJson);

            return infosList;
        }
    }
}
