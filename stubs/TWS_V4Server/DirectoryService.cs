// Stand-in for the TWS V4 server's directory service (see Program.cs). Synchronising a directory with its outside
// server (LDAP, Exchange...) can't be done here: this stand-in records, for the directory, a sync result computed
// from the contacts the database holds for it.
using System;
using System.Linq;
using System.ServiceModel;
using TWS_Constants;
using TWS_Context;
using TWS_Database;

namespace TWS_V4Server
{
    [ServiceContract(Name = "IDirectoryService")]
    public interface IDirectoryService
    {
        [OperationContract] CResult TWS_SyncDirectory(string guidDirectory);
        [OperationContract] CSyncResult[] TWS_GetSyncsResults();
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public class CDirectoryService : IDirectoryService
    {
        /// <summary>
        /// Records the directory's sync result: its contacts, those created since the last sync (all of them the first
        /// time), the others updated, those without a phone number; an error result for an unknown directory
        /// </summary>
        public CResult TWS_SyncDirectory(string guidDirectory)
        {
            var result = new CSyncResult { Guid = guidDirectory, Status = EDirectoryUpdateStatus.DirectoryUpdateStatus_Successful };
            if (!CContext.Database.Queryable<CDirectory>().Any(d => d.Guid == guidDirectory))
            {
                result.Status = EDirectoryUpdateStatus.StatusError;
                result.ErrorMessage = "TWS Directory : unknown directory " + guidDirectory;
            }
            else
            {
                var contacts = CContext.Database.Queryable<CContact>().Where(c => c.DirectoryInfos != null && c.DirectoryInfos.DirectoryGuid == guidDirectory).ToList();
                var previous = CContext.Database.Queryable<CSyncResult>().Where(s => s.Guid == guidDirectory).Select(s => s.ContactsTotal).FirstOrDefault();
                result.ContactsTotal = contacts.Count;
                result.ContactsCreated = Math.Max(0, contacts.Count - previous);
                result.ContactsUpdated = contacts.Count - result.ContactsCreated;
                result.ContactsWithoutNumber = contacts.Count(c => c.Phones == null || !c.Phones.Any(p => p.Type == EContactInfoType.EMAIL_PHONE && !string.IsNullOrEmpty(p.Value)));
            }
            CContext.Database.Save(result);
            return result.Status == EDirectoryUpdateStatus.StatusError ? new CResult(result.ErrorMessage) : new CResult();
        }

        public CSyncResult[] TWS_GetSyncsResults()
        {
            return CContext.Database.Queryable<CSyncResult>().ToArray();
        }
    }
}
