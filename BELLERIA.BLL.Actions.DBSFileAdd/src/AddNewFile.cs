/*
 * Reads version data from the file chosen in a file field and stores it on the parent workplace
 * record. The major, minor, build and revision numbers come from the product version string first.
 * If that gives no major number, they come from the file-version parts, then from the
 * product-version parts. A workplace GUID may also be embedded in that string. The record is
 * written only when a non-zero major version was found.
 */
using BELLERIA.BLL.Actions.Base;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.FDDataBaseConfig;
using System.Diagnostics;
using System.IO;

namespace BELLERIA.BLL.Actions.DBSFileAdd
{
    ///<summary>При перезагрузке - загружаем файл</summary>
    public class AddNewFile : BLLFieldAction
    {
        /// <summary>
        /// Действие при перезагрузке - загружаем файл
        /// </summary>
        public override void RunAction()
        {
            // The field's parent row is the workplace record that receives the parsed values.
            FDDBCWorkPlaces dbc = (FDDBCWorkPlaces)field_.ParentRow;
            BELLERIA.BLL.Fields.FieldFile fieldFile = (FieldFile)field_;
            if (!string.IsNullOrWhiteSpace(fieldFile.FilePath))
            {
                try
                {
                    // A path to a missing file changes nothing.
                    if (!File.Exists(fieldFile.FilePath)) return;
                    FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(fieldFile.FilePath);
                    int majorVersion = 0;
                    int minorVersion = 0;
                    int build = 0;
                    int revision = 0;
                    System.Guid aWPID = System.Guid.Empty;
                    if (majorVersion == 0)
                    {
                        string[] sVersions = fileVersionInfo.ProductVersion.Split('.');
                        if (sVersions.Length > 2)
                        {
                            int.TryParse(sVersions[0], out majorVersion);
                            int.TryParse(sVersions[1], out minorVersion);
                            int.TryParse(sVersions[2], out build);
                        }
                        // A numeric fourth part becomes the revision; otherwise it is tried as a
                        // workplace GUID.
                        if (sVersions.Length > 3)
                        {
                            // тут может быть номер АРМа по умолчанию, либо номер версии
                            if (!int.TryParse(sVersions[3], out revision))
                                System.Guid.TryParse(sVersions[3], out aWPID);
                        }
                        // A fifth part is only ever read as a GUID, and it overrides one taken
                        // from the fourth part.
                        if (sVersions.Length > 4)
                        {
                            // тут может быть номер АРМа по умолчанию, если был номер версии
                            System.Guid.TryParse(sVersions[4], out aWPID);
                        }
                    }
                    if (majorVersion == 0)
                    {
                        // инфо о версии программы
                        majorVersion = fileVersionInfo.FileMajorPart;
                        minorVersion = fileVersionInfo.FileMinorPart;
                        build = fileVersionInfo.FileBuildPart;
                        revision = fileVersionInfo.FilePrivatePart;
                    }
                    // The revision keeps the file private part set in the step above.
                    if (majorVersion == 0)
                    {
                        // инфо о версии программы
                        majorVersion = fileVersionInfo.ProductMajorPart;
                        minorVersion = fileVersionInfo.ProductMinorPart;
                        build = fileVersionInfo.ProductBuildPart;
                    }
                    // With major still 0, the record is left unchanged.
                    if (majorVersion > 0)
                    {
                        // номер АРМа не может измениться, если мы получили не пустой GUID
                        if (!aWPID.Equals(System.Guid.Empty))
                        {
                            // A GUID different from one already stored rejects the file: the field
                            // is cleared and the version numbers are not written.
                            if (!dbc.AWPID.Equals(System.Guid.Empty)
                                && dbc.AWPID != aWPID)
                            {
                                fieldFile.Clear();
                                return;
                            }
                            dbc.AWPID = aWPID;
                        }
                        dbc.MajorVersion = majorVersion;
                        dbc.MinorVersion = minorVersion;
                        dbc.BuildNumber = build;
                        dbc.Revision = revision;
                    }

                }
                catch
                {
                }
            }
        }
    }
}
