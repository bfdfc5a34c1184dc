/*
 * Checks over SOAP that the configuration service serves files from the folder it reports. The
 * version answer is compared with version.xml read directly from that path, so the test must run
 * where that folder is reachable.
 */
using System.IO;
using Xunit;

namespace TWS_V3WebSvc.Tests
{
    // B3: the configuration files, over SOAP on the running site
    public class ConfigurationTests
    {
        private readonly CSoapClient _client = new CSoapClient("TWS_ConfigurationWebSvc", "http://telvirex.fr/");

        [Fact]
        public void ConfigurationFilesAreServedFromTheConfigFolder()
        {
            var path = _client.Call<string>("TWS_GetConfigPath");
            Assert.Equal(File.ReadAllText(Path.Combine(path, "version.xml")), _client.Call<string>("TWS_GetVersion"));
            Assert.Contains("<menu>", _client.Call<string>("TWS_GetAdminMenu"));
            Assert.Contains("<alert>", _client.Call<string>("TWS_GetAlerterContent", "xmlFile", "alert.xml"));
            // A missing file and a name that climbs out of the folder both come back as SOAP
            // faults.
            Assert.Throws<CSoapFault>(() => _client.Call<string>("TWS_GetAlerterContent", "xmlFile", "missing.xml"));
            Assert.Throws<CSoapFault>(() => _client.Call<string>("TWS_GetAlerterContent", "xmlFile", "../version.xml"));
        }
    }
}
