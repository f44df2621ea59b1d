/*
 * Grants Modify access on a folder or file to two groups: the current domain's Domain Users and
 * the local machine's builtin Users. Each public method first tries the domain group, whose SID
 * comes from the domain's objectSid read through Active Directory. Any failure there is logged and
 * skipped, and the builtin Users rule is then added anyway. The private helpers read the object's
 * ACL, add one rule and write the whole ACL back.
 */
using System;
using System.DirectoryServices.ActiveDirectory;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;
using IGSS.Update.Core;

namespace LORLETIX.Update.Core
{
    public static class Security
    {
        public static void AddUserFolderAccess( string directory )
        {
            try
            {
                // The domain Users SID needs the domain SID as its base, and GetDomainSid throws
                // when no domain can be reached, so the catch lets stand-alone machines go on to
                // the builtin rule.
                SecurityIdentifier sid = new SecurityIdentifier(WellKnownSidType.AccountDomainUsersSid,GetDomainSid());
                AddUserFolderAccess(directory, sid , FileSystemRights.Modify, AccessControlType.Allow);
            }
            catch ( Exception e )
            {
                Log.GetLogger().WriteLogFile( -1, e.Message );
            }

            // This runs outside the try, so a failure here reaches the caller; the builtin Users
            // SID needs no domain SID, hence null.
            SecurityIdentifier sidUsers = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
            AddUserFolderAccess(directory, sidUsers, FileSystemRights.Modify, AccessControlType.Allow);
        }

        public static void AddUserFileAccess( string file )
        {
            try
            {
                SecurityIdentifier sid = new SecurityIdentifier( WellKnownSidType.AccountDomainUsersSid, GetDomainSid() );
                AddUserFileAccess( file, sid, FileSystemRights.Modify, AccessControlType.Allow );
            }
            catch ( Exception e )
            {
                Log.GetLogger().WriteLogFile( -1, e.Message );
            }
            // As in the folder case, errors from this builtin rule are not caught here.
            SecurityIdentifier sidUsers = new SecurityIdentifier( WellKnownSidType.BuiltinUsersSid, null );
            AddUserFileAccess( file, sidUsers, FileSystemRights.Modify, AccessControlType.Allow );
        }


        /// <summary>
        /// Reads the binary objectSid of the domain's root directory entry and parses it from
        /// offset 0; the using block disposes the entry.
        /// </summary>
        private static SecurityIdentifier GetDomainSid()
        {
            SecurityIdentifier domainSid = null;
            Domain domain = Domain.GetCurrentDomain();
            using ( System.DirectoryServices.DirectoryEntry directoryEntry = domain.GetDirectoryEntry() )
            {
                byte[] rawSid = ( byte[] )directoryEntry.Properties["objectSid"].Value;
                domainSid = new SecurityIdentifier( rawSid, 0 );
            }

            return domainSid;
        }
        /// <summary>
        /// The account name is resolved as an NTAccount when the rule is built.
        /// </summary>
        private static void AddUserFolderAccess(string directory, string account, FileSystemRights rights, AccessControlType controlType)
        {
            DirectoryInfo dInfo = new DirectoryInfo(directory);
            DirectorySecurity dSecurity = dInfo.GetAccessControl();
            // With no inheritance flags, the rule covers this folder only, not its files or
            // subfolders; AddAccessRule merges it into a matching existing rule rather than adding
            // a duplicate.
            dSecurity.AddAccessRule(new FileSystemAccessRule(account, rights, controlType));
            dInfo.SetAccessControl(dSecurity);
        }

        private static void AddUserFileAccess( string File, string account, FileSystemRights rights, AccessControlType controlType )
        {
            FileInfo fInfo = new FileInfo( File );
            FileSecurity fSecurity = fInfo.GetAccessControl();
            fSecurity.AddAccessRule( new FileSystemAccessRule( account, rights, controlType ) );
            fInfo.SetAccessControl( fSecurity );
        }

        private static void AddUserFolderAccess( string directory, IdentityReference identity, FileSystemRights rights, AccessControlType controlType )
        {
            DirectoryInfo dInfo = new DirectoryInfo( directory );
            DirectorySecurity dSecurity = dInfo.GetAccessControl();
            // Same steps as the string overload, but the SID is used directly with no name lookup.
            dSecurity.AddAccessRule( new FileSystemAccessRule( identity, rights, controlType ) );
            dInfo.SetAccessControl( dSecurity );
        }

        private static void AddUserFileAccess( string file, IdentityReference identity, FileSystemRights rights, AccessControlType controlType )
        {
            FileInfo fInfo = new FileInfo( file );
            FileSecurity fSecurity = fInfo.GetAccessControl();
            fSecurity.AddAccessRule( new FileSystemAccessRule( identity, rights, controlType ) );
            fInfo.SetAccessControl( fSecurity );
        }
    }

}
