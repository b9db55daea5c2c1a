/*
 * Compares a running workplace's four-part version with the version stored in its FDDBCWorkPlaces
 * row. When the stored version is newer, it saves that row's install file to a temporary path and
 * launches it. CheckUpdate does the lookup and comparison and returns the DataView it queried,
 * which both public methods dispose after use. ExecuteUpdate reuses the view's first row to load
 * the full row through the document manager. When the current user is not an administrator, the
 * launch asks for elevation through the shell.
 */
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDDataBaseConfig;
using System;
using System.Data;
using System.Diagnostics;
using System.Runtime.Versioning;
using System.Security.Principal;
using System.Windows.Forms;


namespace BELLERIA.GUI.Win.Common.WPUtils
{
    public static class WPUpdater
    {
        /// <summary>
        /// Returns true only when an update is needed, the install file was saved and its process
        /// started. It does not wait for the installer to finish.
        /// </summary>
        public static bool ExecuteUpdate(Guid WPID, IDocumentManager manager, int VersionMajor, int VersionMinor, int VersionBuild, int VersionRevision)
        {
            bool success = false;
            DataView dv = null;
            bool IsNeedUpdate2 = CheckUpdate(WPID, manager, VersionMajor, VersionMinor, VersionBuild, VersionRevision, out dv);
            if (IsNeedUpdate2)
            {
                string fpath = string.Empty;
                // Only the first matching row is used when several share the ID.
                IRowInfo rowInfo = PropertiesHelper.RowInfoFromRowView(dv[0]);
                FDDBCWorkPlaces row = (FDDBCWorkPlaces)manager.GetRow(rowInfo.ID, rowInfo.TypeName);

                // An empty path means nothing could be saved, and the result stays false.
                fpath = row.FIELD_InstallFile.SaveFile2Temp(true);
                if (!String.IsNullOrWhiteSpace(fpath))
                {
                    success = UpdateWP(fpath);
                }
            }
            if (dv != null)
            {
                dv.Dispose();
                dv = null;
            }

            return success;

        }

        /// <summary>
        /// Runs the same check as ExecuteUpdate without launching anything.
        /// </summary>
        public static bool IsNeedUpdate(Guid WPID, IDocumentManager manager, int VersionMajor, int VersionMinor, int VersionBuild, int VersionRevision)
        {
            DataView dv = null;
            bool IsNeedUpdate2 = CheckUpdate(WPID, manager, VersionMajor, VersionMinor, VersionBuild, VersionRevision, out dv);
            if (dv != null)
            {
                dv.Dispose();
                dv = null;
            }
            return IsNeedUpdate2;

        }

        private static bool CheckUpdate(Guid WPID, IDocumentManager manager, int VersionMajor, int VersionMinor, int VersionBuild, int VersionRevision, out DataView dv)
        {
            bool success = false;
            dv = manager.RowDefView(nameof(FDDBCWorkPlaces), FilterHelper.CreateSimpleFilter(nameof(FDDBCWorkPlaces.AWPID), FDFilter_operand.equal, WPID));
            if ((dv != null) && (dv.Count > 0))
            {
                if ((int)dv[0]["MajorVersion"] > VersionMajor)
                {
                    success = true;
                }
                else if (((int)dv[0]["MajorVersion"] == VersionMajor) && ((int)dv[0]["MinorVersion"] > VersionMinor))
                {
                    success = true;
                }
                else if (((int)dv[0]["MajorVersion"] == VersionMajor) && ((int)dv[0]["MinorVersion"] == VersionMinor) && ((int)dv[0]["BuildNumber"] > VersionBuild))
                {
                    success = true;
                }
                else if (((int)dv[0]["MajorVersion"] == VersionMajor) && ((int)dv[0]["MinorVersion"] == VersionMinor) && ((int)dv[0]["BuildNumber"] == VersionBuild) && ((int)dv[0]["Revision"] > VersionRevision))
                {
                    success = true;
                }
            }
            return success;
        }

        /// <summary>
        /// Success means the process was started. Any launch error, such as a declined elevation
        /// prompt, is caught and returns false.
        /// </summary>
        private static bool UpdateWP(string file)
        {
            bool success = false;
            if (!String.IsNullOrWhiteSpace(file))
            {
                try
                {
                    if (IsAdministrator())
                    {
                        // The current user already holds the role, so the file is started without
                        // the runas verb.
                        Process.Start(file);

                    }
                    else
                    {
                        ProcessStartInfo processInfo = new ProcessStartInfo(file);
                        processInfo.UseShellExecute = true;
                        processInfo.Verb = "runas"; // This indicates that the process should be elevated.
                        Process.Start(processInfo);
                    }
                    success = true;
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex.Message);
                    success = false;
                }


            }
            return success;
        }

        /// <summary>
        /// Checks role membership of the current token, so a non-elevated token reports false and
        /// UpdateWP asks for elevation.
        /// </summary>
        public static bool IsAdministrator()
        {
            var identity = WindowsIdentity.GetCurrent();
            var principal = new WindowsPrincipal(identity);
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }
    }
}
