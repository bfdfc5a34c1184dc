/*
 * Switches the calling thread to another Windows account and back. The parameterless
 * ImpersonateValidUser reads a user name, domain and encrypted password from the application
 * parameters, falling back to defaults. The three-argument form decrypts the password with the
 * ImpersonateKey app setting, logs on through LogonUser, duplicates the token and impersonates
 * with the copy. The resulting context and identity are kept in thread-static fields, so
 * UndoImpersonation must run on the same thread that impersonated. SetValidUser stores the account
 * at install time under the same parameter names the parameterless overload reads.
 */
using System;
using System.Configuration;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Principal;
using TWS_Context;
using TWS_Logger;

namespace TWS_V3WebSvc
{
    public static class CImpersonate
    {
        /// <summary>
        /// Logon type passed to LogonUser; an interactive logon yields a token that DuplicateToken
        /// then copies for impersonation.
        /// </summary>
        public const int LOGON32_LOGON_INTERACTIVE = 2;
        public const int LOGON32_PROVIDER_DEFAULT = 0;

        /// <summary>
        /// Per-thread, so concurrent requests each keep their own context; set by
        /// ImpersonateValidUser and read by UndoImpersonation on the same thread.
        /// </summary>
        [ThreadStatic]
        public static WindowsImpersonationContext impersonationContext;
        /// <summary>
        /// Identity built from the duplicated token, kept so UndoImpersonation can dispose it after
        /// reverting.
        /// </summary>
        [ThreadStatic]
        private static WindowsIdentity impersonationIdentity;

        /// <summary>
        /// Win32 logon; returns nonzero on success and writes the new token handle into phToken,
        /// which the caller must close.
        /// </summary>
        [DllImport("advapi32.dll", CharSet = CharSet.Auto)]
        public static extern int LogonUser(
            string lpszUserName,
            string lpszDomain,
            string lpszPassword,
            int dwLogonType,
            int dwLogonProvider,
            ref IntPtr phToken);

        /// <summary>
        /// Copies a token at the given impersonation level; a nonzero result means success and
        /// hNewToken holds a handle to close.
        /// </summary>
        [DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int DuplicateToken(
            IntPtr hToken,
            int impersonationLevel,
            ref IntPtr hNewToken);

        /// <summary>
        /// Releases the token handles opened by LogonUser and DuplicateToken.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool CloseHandle(IntPtr hObject);

        // a appeler pour avoir les droits d'administration ex : dans le scheduler.
        // retourne true si la connexion a réussit et false sinon. 
        public static bool ImpersonateValidUser()
        {
            // Any failure while reading the parameters or logging on is logged and reported as
            // false rather than thrown.
            try
            {
                var userName = CContext.Controllers.Parameters.GetValue("ImpersonateUserName", "Administrator");
                var domain = CContext.Controllers.Parameters.GetValue("ImpersonateDomain", Dns.GetHostName());
                // The stored value is expected in encrypted form, because the overload below
                // decrypts it before logging on.
                var password = CContext.Controllers.Parameters.GetValue("ImpersonatePassword", "<default-password>");
                return ImpersonateValidUser(userName, domain, password);
            }
            catch (Exception ex)
            {
                CLogger.Error(ex);
                return false;
            }
        }

        //specifique a chaque installation, la politique de securite a definir en fonction du client, on peut le recuperer via SetValidUser(username,pswd) une fois la connexion reussit
        public static bool ImpersonateValidUser(string userName, string domain, string password)
        {
            IntPtr token = IntPtr.Zero;
            IntPtr tokenDuplicate = IntPtr.Zero;
            try
            {
                WindowsIdentity tempWindowsIdentity;

                //Impersonate to any valid user as template
                string pass = CHelps.Uncrypt(password, ConfigurationManager.AppSettings["ImpersonateKey"]);
                // LogonUser receives the decrypted password; a zero return means the logon failed,
                // and false is returned without impersonating.
                if (LogonUser(userName, domain, pass, LOGON32_LOGON_INTERACTIVE,
                        LOGON32_PROVIDER_DEFAULT, ref token) != 0)
                {
                    // Level 2 requests an impersonation-level copy; the WindowsIdentity is then
                    // built from this duplicate rather than from the logon token.
                    if (DuplicateToken(token, 2, ref tokenDuplicate) != 0)
                    {
                        tempWindowsIdentity = new WindowsIdentity(tokenDuplicate);
                        // Impersonate switches the current thread's identity; the context it
                        // returns is what UndoImpersonation later reverts.
                        impersonationContext = tempWindowsIdentity.Impersonate();
                        impersonationIdentity = tempWindowsIdentity;
                        if (impersonationContext != null)
                        {
                            return true;
                        }
                        return false;
                    }
                    return false;
                }
                return false;
            }
            catch (Exception ex)
            {
                CLogger.Error(ex);
                return false;
            }
            finally
            {
                // Both raw handles are closed on every path, success included, so a successful
                // call leaves only the context and identity fields holding the account.
                if (token != IntPtr.Zero)
                {
                    CloseHandle(token);
                }
                if (tokenDuplicate != IntPtr.Zero)
                {
                    CloseHandle(tokenDuplicate);
                }
            }
        }

        //rend les droits de l'utilisateur initial
        public static void UndoImpersonation()
        {
            try
            {
                // Reverts the thread to the identity it had before ImpersonateValidUser, then
                // releases the impersonated identity; any exception, including when nothing was
                // impersonated on this thread, is logged and swallowed.
                impersonationContext.Undo();
                impersonationIdentity.Dispose();
            }
            catch (Exception ex)
            {
                CLogger.Error(ex);
            }
        }

        /// <summary>
        /// utilisé lors de l'installation pour memoriser un utilisateur ayant tous les droits
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        public static void SetValidUser(string userName, string password)
        {
            try
            {
                // Stores the account with no domain, so the three-argument overload substitutes
                // the local host name.
                SetValidUser(userName, null, password);
            }
            catch (Exception ex)
            {
                CLogger.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// utilisé lors de l'installation pour memoriser un utilisateur ayant tous les droits
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        public static void SetValidUser(string userName, string domain, string password)
        {
            try
            {
                // Written under the same keys the parameterless ImpersonateValidUser reads; errors
                // are logged and rethrown so the installation step sees the failure.
                CContext.Controllers.Parameters.SetValueForInstall("ImpersonateUserName", userName);
                // A null, empty or whitespace domain is replaced by the local machine name, so a
                // later logon targets a local account.
                CContext.Controllers.Parameters.SetValueForInstall("ImpersonateDomain", string.IsNullOrWhiteSpace(domain) ? Dns.GetHostName() : domain);
                // Stored as given; ImpersonateValidUser decrypts it with the ImpersonateKey
                // setting when reading it back.
                CContext.Controllers.Parameters.SetValueForInstall("ImpersonatePassword", password);
            }
            catch (Exception ex)
            {
                CLogger.Error(ex);
                throw;
            }
        }
    }
}
