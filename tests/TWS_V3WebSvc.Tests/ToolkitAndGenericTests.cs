/*
 * Drives the telephony toolkit and generic web services over SOAP, with one AdminFixture shared by
 * the class for the admin client, domain, company, users and direct database access. The toolkit
 * test creates users and a second domain through the admin service, then checks the integer codes
 * of call, monitor, state and trace operations. The directory test saves contacts through the
 * database and reads back the counters a sync or import records. The last two check the fixed
 * answers the service-control and licence operations give here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TWS_Constants;
using TWS_Database;
using Xunit;

namespace TWS_V3WebSvc.Tests
{
    // B9 (telephony toolkit), B10 (directory synchronisation), B11 (Windows services control), B12 (licences)
    public class ToolkitAndGenericTests : IClassFixture<AdminFixture>
    {
        private readonly AdminFixture _fixture;
        /// <summary>
        /// The two services use different SOAP namespaces, passed as the second argument.
        /// </summary>
        private readonly CSoapClient _toolkit = new CSoapClient("TWS_Toolkit", "http://www.telvirex.fr");
        private readonly CSoapClient _generic = new CSoapClient("TWS_GenericWebSvc", "http://www.telvirex.com/");

        public ToolkitAndGenericTests(AdminFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void AUserCallsFromItsOwnDeviceAndTheDomainsStatesAreListed()
        {
            // 8201 and 8202 go to Caller, 8301 to Other, as the -2 below confirms.
            var user = _fixture.CreateUser("Caller", null, "8201", "8202");
            _fixture.CreateUser("Other", null, "8301");
            var token = AdminFixture.Token(user);
            // 0 for a device of the token's user, -2 for another user's device, -1 for an unknown
            // token.
            Assert.Equal(0, _toolkit.Call<int>("TWS_MakeCall", "tokenGuid", token, "szDevice", "8202", "szTo", "0612"));
            Assert.Equal(-2, _toolkit.Call<int>("TWS_MakeCall", "tokenGuid", token, "szDevice", "8301", "szTo", "0612"));
            Assert.Equal(-1, _toolkit.Call<int>("TWS_MakeCall", "tokenGuid", "unknown", "szDevice", "8202", "szTo", "0612"));
            Assert.Equal(0, _toolkit.Call<int>("TWS_MakeCallByDefaultDevice", "tokenGuid", token, "szTo", "0612"));
            Assert.Equal(0, _toolkit.Call<int>("TWS_WebStartMonitor", "tokenGuid", token, "szApp", "TWS-RUL", "szDevice", "8201"));

            // The range is inclusive at both ends: 8202 and 8301 come back while 8201 lies below
            // it; the fixture domain's devices show only under VTI, so CSTA gives nothing.
            Assert.Empty(_toolkit.Call<CDeviceInfos[]>("TWS_GetDevicesState", "domainGuid", _fixture.Domain.Guid, "protocol", EProtocol.CSTA, "firstNumber", "8202", "lastNumber", "8301"));
            var devices = _toolkit.Call<CDeviceInfos[]>("TWS_GetDevicesState", "domainGuid", _fixture.Domain.Guid, "protocol", EProtocol.VTI, "firstNumber", "8202", "lastNumber", "8301");
            Assert.Equal(new[] { "8202", "8301" }, devices.Select(d => d.Number));

            // A fresh domain with no PBX link, so CSTA operations on it have no provider yet.
            var domain = _fixture.Admin.Call<V3.CDomain>("TWS_CreateDomain", "domain", new V3.CDomain { Name = AdminFixture.Unique("csta"), Company = _fixture.Company },
                "dialingPlanInternalLength", 4, "dialingPlanLocalCountryPrefix", "33", "dialingPlanExternalPrefix", "0", "dialingPlanInternationalPrefix", "00");
            // -10 comes back while the domain has no CSTA link.
            Assert.Equal(-10, _toolkit.Call<int>("TWS_StartSysLog", "domainGuid", domain.Guid, "protocol", "CSTA", "Ip", "10.3.0.1"));
            var link = _fixture.Admin.Call<V3.CPbxLinkCsta>("TWS_CreatePbxLinkCsta", "PbxLinkCsta", new V3.CPbxLinkCsta { Name = "csta", Ip = "10.3.0.2", Domain = domain });
            // Once one CSTA link exists it is the single CSTA provider; VTI stays empty.
            Assert.Equal(link.Guid, _toolkit.Call<CProviderInfos[]>("TWS_GetProvidersState", "domainGuid", domain.Guid, "protocol", EProtocol.CSTA).Single().Guid);
            Assert.Empty(_toolkit.Call<CProviderInfos[]>("TWS_GetProvidersState", "domainGuid", domain.Guid, "protocol", EProtocol.VTI));
            // Array elements are evaluated in order, so syslog start and stop and trace start and
            // stop run in sequence on the CSTA link; the VTI stop gets -10 as no VTI link exists.
            Assert.Equal(new[] { 0, 0, 0, 0, -10 }, new[]
            {
                _toolkit.Call<int>("TWS_StartSysLog", "domainGuid", domain.Guid, "protocol", "CSTA", "Ip", "10.3.0.1"),
                _toolkit.Call<int>("TWS_StopSysLog", "domainGuid", domain.Guid, "protocol", "CSTA"),
                _toolkit.Call<int>("TWS_StartPduTrace", "domainGuid", domain.Guid, "protocol", "CSTA", "device", "8201"),
                _toolkit.Call<int>("TWS_StopPduTrace", "domainGuid", domain.Guid, "protocol", "CSTA"),
                _toolkit.Call<int>("TWS_StopPduTrace", "domainGuid", domain.Guid, "protocol", "VTI")
            });
        }

        [Fact]
        public void ASynchronisedDirectoryIsReportedWithItsContacts()
        {
            // Returns the new directory's GUID as a string.
            var directory = _fixture.Admin.Call<string>("TWS_CreateDirectoryConnector", "directoryConnector", new V3.CDirectoryConnector { Name = AdminFixture.Unique("ldap"), Domain = _fixture.Domain });
            // A null number still creates a phone entry, with a null value.
            Func<string, CContact> contact = number => new CContact
            {
                Lastname = "Contact", DomainGuid = _fixture.Domain.Guid, DirectoryInfos = new CDirectoryInfos { DirectoryGuid = directory },
                Phones = new List<CContactInfo> { new CContactInfo { Type = EContactInfoType.EMAIL_PHONE, Key = "work", Value = number } }
            };
            AdminFixture.Database.Save(contact("0101"));
            AdminFixture.Database.Save(contact(null));
            // Afterwards: 2 contacts total, both created, none updated, and the null-number one
            // counted as without number.
            Assert.Equal(0, _generic.Call<int>("TWS_UpdateDirectoryContent", "directoryGuid", directory));
            var infos = _generic.Call<CInfosDetails[]>("TWS_GetInfosDirectoryUpdating").Single(i => i.Guid == directory);
            Assert.Equal(new[] { 2, 2, 0, 1 }, new[] { infos.ContactsTotal, infos.ContactsCreated, infos.ContactsUpdated, infos.ContactsWithoutNumber });

            AdminFixture.Database.Save(contact("0103"));
            // The import over the same directory sees 3 contacts: only the new one is created, the
            // two already known count as updated.
            Assert.Equal(0, _generic.Call<int>("TWS_ImportUser", "importUserGuid", directory));
            infos = _generic.Call<CInfosDetails[]>("TWS_GetInfosImportUsersUdating").Single(i => i.Guid == directory);
            Assert.Equal(new[] { 3, 1, 2 }, new[] { infos.ContactsTotal, infos.ContactsCreated, infos.ContactsUpdated });

            var unknown = Guid.NewGuid().ToString();
            // An unknown GUID still returns 0; the failure shows only as StatusError in its
            // progress entry.
            Assert.Equal(0, _generic.Call<int>("TWS_UpdateDirectoryContent", "directoryGuid", unknown));
            Assert.Equal(EDirectoryUpdateStatus.StatusError, _generic.Call<CInfosDetails[]>("TWS_GetInfosDirectoryUpdating").Single(i => i.Guid == unknown).Status);
        }

        [Fact]
        public void WindowsServicesControlEndsInItsOwnAnswersUnderMono()
        {
            // Here status listing gives null and start and stop both return -10.
            Assert.Null(_generic.Call<CService[]>("TWS_GetServicesStatus"));
            Assert.Equal(-10, _generic.Call<int>("TWS_StartService", "service", new CService { ServiceName = "TWS4$Server", Status = System.ServiceProcess.ServiceControllerStatus.Stopped }));
            Assert.Equal(-10, _generic.Call<int>("TWS_StopService", "service", new CService { ServiceName = "TWS4$Server", Status = System.ServiceProcess.ServiceControllerStatus.Stopped }));
            var name = AdminFixture.Unique("installer");
            // The name ends up as DefaultValue of the ImpersonateUserName parameter.
            Assert.Equal(0, _generic.Call<int>("TWS_SetValidUser", "username", name, "password", "secret"));
            Assert.Contains(AdminFixture.Database.Queryable<CParameter>(), p => p.Name == "ImpersonateUserName" && p.DefaultValue == name);
        }

        [Fact]
        public void TheLicenceServerStandInRefuses()
        {
            // Connectivity test 0, no free audio or video channel licences, no dongle identity.
            Assert.Equal(0, _generic.Call<int>("TWS_RemotingTest"));
            Assert.Equal(0, _generic.Call<int>("TWS_GetFreeAudioChannelLicences"));
            Assert.Equal(0, _generic.Call<int>("TWS_GetFreeVideoChannelLicences"));
            Assert.Null(_generic.Call<string>("TWS_GetDongleIdent"));
            // PostFile returns the raw response text, here -1 for the uploaded licence.
            Assert.Equal("-1", _generic.PostFile("TWS_UploadLicenceFile", "licence"));
        }
    }
}
