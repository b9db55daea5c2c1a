/*
 * Builds the names of XML settings files for a layout and finds them in a list of directories.
 * Each name is made from the layout type, base name, mode and language, with NONE written for a
 * blank mode or language, and a parallel ExtraProperties name is built the same way.
 * GetActualSettingsFilePath searches the directories in order for each name and falls back to the
 * first directory when nothing is found. It caches the results in fileName_ and
 * fileNameExtraProperties_, which the FileName, FileNameExtraProperties and FileNameMask getters
 * read or fill on demand. Changing BaseName or Language afterwards does not refresh the cached
 * values until that method runs again.
 */
using System;
using System.Collections.Generic;
using BELLERIA.BLL;
using System.IO;

namespace BELLERIA.BLL.Common
{
    public class LayoutHelper : ILayoutHelper
    {
        /// <summary>
        /// ToString writes each member's name as the first segment of the file names, so renaming a
        /// member changes which files are looked up.
        /// </summary>
        public enum LayoutTypeEnum
        {
            RowControl,
            Journal,
            Grid,
            Tree,
            RowReference,
            DocumentReference,
            JournalPiece,
            JournalFilterData,
        }

        protected LayoutTypeEnum layoutType_;
        protected string baseName_;
        /// <summary>
        /// mode_ and language_ become the third and fourth name segments, and a null or whitespace
        /// value is written as NONE.
        /// </summary>
        protected string mode_;
        protected string language_;
        /// <summary>
        /// These hold the results of the last GetActualSettingsFilePath call. The three
        /// constructors with arguments leave fileName_ and fileNameExtraProperties_ null until that
        /// call.
        /// </summary>
        protected string fileName_;
        protected string fileNameMask_;
        protected string fileNameExtraProperties_;
        /// <summary>
        /// Search directories in priority order: the first one holding a file wins, and the first
        /// entry is also the fallback location.
        /// </summary>
        protected List<string> paths_;

        /// <summary>
        /// Returns the live list, so entries added through it bypass the duplicate check in
        /// AddPath.
        /// </summary>
        public List<string> Paths
        {
            get
            {
                return paths_;
            }
        }

        public string Language
        {
            get
            {
                return language_;
            }
            set
            {
                language_ = value;
            }
        }

        /// <summary>
        /// Полное имя файла, к которому применен метод GetFileNameByPaths
        /// </summary>
        public string FileName
        {
            get
            {
                // A cached non-blank name is returned as is; otherwise the search runs and fills
                // the cache. With no paths or a blank base name the search yields an empty string,
                // so each read repeats the search.
                if (!string.IsNullOrWhiteSpace(fileName_)) return fileName_;
                else return GetActualSettingsFilePath();
            }
        }

        /// <summary>
        /// Полное имя файла свойств,
        /// основанного на "якорном" пути к файлу настроек.
        /// Файл свойств может и не существовать в физичеком смысле.
        /// </summary>
        public string FileNameExtraProperties
        {
            get
            {
                // Only a blank cached value triggers the search, which sets this field as a side
                // effect. The field stays empty when there are no paths or no base name.
                if (string.IsNullOrWhiteSpace(fileNameExtraProperties_)) GetActualSettingsFilePath();
                return fileNameExtraProperties_;
            }
        }

        /// <summary>
        /// Шаблон имени файла, по которому искался стандартный файл настроек.
        /// </summary>
        public string FileNameMask
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(fileNameMask_)) return fileNameMask_;
                else
                {
                    // The mask is written by GetSettingsFileName, which GetActualSettingsFilePath
                    // calls only when at least one path exists. With no paths the field keeps its
                    // earlier value, which is null if nothing ever set it.
                    GetActualSettingsFilePath();
                    return fileNameMask_;
                }
            }
        }

        protected LayoutTypeEnum LayoutType
        {
            get
            {
                return layoutType_;
            }
            set
            {
                layoutType_ = value;
            }
        }

        public string BaseName
        {
            get
            {
                return baseName_;
            }
            set
            {
                baseName_ = value;
            }
        }

        /// <summary>
        /// Skips a path that is already present, treating a trailing directory separator as
        /// insignificant: with "data" plus a separator stored, adding "data" is ignored, and the
        /// reverse as well. The comparison is ordinal and case-sensitive, and a new path goes to
        /// the end, so it has the lowest priority.
        /// </summary>
        public void AddPath(string path)
        {
            foreach (var item in paths_)
            {
                if (item == path) return;
                if (item.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    {
                        if (item == path + Path.DirectorySeparatorChar) return;
                    }
                }
                else
                {
                    if (path.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    {
                        if (path == item + Path.DirectorySeparatorChar) return;
                    }
                }
            }
            paths_.Add(path);
        }

        /// <summary>
        /// Этот метод подготавливает структуру этого класса для работы с файлами
        /// настроек и возвращает строку полного пути к стандартному файлу настроек.
        /// Если стандартный файл настроек не найден по этому пути, то возвращает строку полного пути
        /// к файлу настроек для создания пустого объекта. 
        /// </summary>
        /// <returns></returns>
        public string GetActualSettingsFilePath()
        {
            // fname and fpname stay empty when there are no paths or the base name is blank, and
            // those empty values are then cached below.
            string fname = string.Empty;
            string fpname = string.Empty;
            if (paths_.Count > 0)
            {
                string ffname = GetSettingsFileName();
                string fpfname = GetExtraSettingsFileName();
                if (!string.IsNullOrWhiteSpace(ffname))
                {
                    string mfname = string.Empty;
                    string mpfname = string.Empty;
                    // Directories are tried in list order. Ones that do not exist are skipped, and
                    // the loop stops at the first one containing the file. A separator is inserted
                    // only when the directory lacks a trailing one.
                    foreach (var item in paths_)
                    {
                        if (Directory.Exists(item))
                        {
                            if (item.EndsWith(Path.DirectorySeparatorChar.ToString()))
                            {
                                fname = item + ffname;
                                if (File.Exists(fname))
                                {
                                    if (string.IsNullOrWhiteSpace(mfname)) mfname = fname;
                                    break;
                                }
                            }
                            else
                            {
                                fname = item + Path.DirectorySeparatorChar + ffname;
                                if (File.Exists(fname))
                                {
                                    if (string.IsNullOrWhiteSpace(mfname)) mfname = fname;
                                    break;
                                }
                            }
                        }
                    }
                    // The ExtraProperties file is searched for separately, so it may be found in a
                    // different directory from the main file.
                    foreach (var item in paths_)
                    {
                        if (Directory.Exists(item))
                        {
                            if (item.EndsWith(Path.DirectorySeparatorChar.ToString()))
                            {
                                fpname = item + fpfname;
                                if (File.Exists(fpname))
                                {
                                    if (string.IsNullOrWhiteSpace(mpfname)) mpfname = fpname;
                                    break;
                                }
                            }
                            else
                            {
                                fpname = item + Path.DirectorySeparatorChar + fpfname;
                                if (File.Exists(fpname))
                                {
                                    if (string.IsNullOrWhiteSpace(mpfname)) mpfname = fpname;
                                    break;
                                }
                            }
                        }
                    }

                    // When no directory holds the file, the name is built under the first path
                    // whether or not that directory exists, which gives a location where a new
                    // settings file can be created.
                    if (string.IsNullOrWhiteSpace(mfname))
                    {
                        string fileNameMask__ = paths_[0];
                        if (fileNameMask__.EndsWith(Path.DirectorySeparatorChar.ToString()))
                        {
                            fname = fileNameMask__ + ffname;
                        }
                        else
                        {
                            fname = fileNameMask__ + Path.DirectorySeparatorChar + ffname;
                        }
                    }

                    if (string.IsNullOrWhiteSpace(mpfname))
                    {
                        string fileNameMask__ = paths_[0];
                        if (fileNameMask__.EndsWith(Path.DirectorySeparatorChar.ToString()))
                        {
                            fpname = fileNameMask__ + fpfname;
                        }
                        else
                        {
                            fpname = fileNameMask__ + Path.DirectorySeparatorChar + fpfname;
                        }
                    }

                }
            }
            // Both caches are overwritten on every call, including with empty strings.
            fileName_ = fname;
            fileNameExtraProperties_ = fpname;
            return fname;
        }

        /// <summary>
        /// Возвращает имя файла для размещения / поиска 
        /// методом GetSettingsFileName
        /// </summary>
        /// <returns></returns>
        public string GetSettingsFileName()
        {
            // Example: layout type Journal, base name Orders, a blank mode and language ru give
            // Journal.Orders.NONE.ru.xml and the mask Journal.Orders.*.*.xml. The mask has
            // wildcards for both mode and language, so it matches every mode and language variant
            // of the same layout and base name.
            string fName = string.Empty;
            // The mask is reset on every call, so a blank base name leaves it empty.
            fileNameMask_ = string.Empty;
            if (!string.IsNullOrWhiteSpace(baseName_))
            {
                fName = layoutType_.ToString();
                fileNameMask_ = fileNameMask_ + layoutType_.ToString();
                fName = fName + "." + baseName_;
                fileNameMask_ = fileNameMask_ + "." + baseName_;
                if (string.IsNullOrWhiteSpace(mode_))
                {
                    fName = fName + ".NONE";
                }
                else
                {
                    fName = fName + "." + mode_;
                }
                fileNameMask_ = fileNameMask_ + ".*";

                if (string.IsNullOrWhiteSpace(language_))
                {
                    fName = fName + ".NONE";
                }
                else
                {
                    fName = fName + "." + language_;
                }
                fileNameMask_ = fileNameMask_ + ".*.xml";


                fName = fName + ".xml";
            }
            return fName;
        }

        /// <summary>
        /// Uses the same scheme with ExtraProperties inserted after the base name, so the earlier
        /// example gives Journal.Orders.ExtraProperties.NONE.ru.xml. This method leaves the mask
        /// unchanged.
        /// </summary>
        public string GetExtraSettingsFileName()
        {
            string fName = string.Empty;
            if (!string.IsNullOrWhiteSpace(baseName_))
            {
                fName = layoutType_.ToString();
                fName = fName + "." + baseName_;
                fName = fName + ".ExtraProperties";
                if (string.IsNullOrWhiteSpace(mode_))
                {
                    fName = fName + ".NONE";
                }
                else
                {
                    fName = fName + "." + mode_;
                }
                if (string.IsNullOrWhiteSpace(language_))
                {
                    fName = fName + ".NONE";
                }
                else
                {
                    fName = fName + "." + language_;
                }
                fName = fName + ".xml";
            }
            return fName;
        }


        /// <summary>
        /// Copies the array into a new list, and a null or empty array leaves no search paths.
        /// Entries are copied without the duplicate check of AddPath.
        /// </summary>
        public LayoutHelper(LayoutTypeEnum layoutType, string baseName, string mode, string language, string[] paths)
        {
            layoutType_ = layoutType;
            baseName_ = baseName;
            mode_ = mode;

            paths_ = new List<string>();

            language_ = language;

            if (paths != null)
            {
                if (paths.Length > 0)
                {
                    paths_.AddRange(paths);
                }
            }
        }

        /// <summary>
        /// A null or whitespace path is ignored, which leaves the list empty.
        /// </summary>
        public LayoutHelper(LayoutTypeEnum layoutType, string baseName, string mode, string language, string path)
        {
            layoutType_ = layoutType;
            baseName_ = baseName;
            mode_ = mode;

            paths_ = new List<string>();

            language_ = language;

            if (!string.IsNullOrWhiteSpace(path))
            {
                paths_.Add(path);
            }
        }

        /// <summary>
        /// The elements are copied into a new list, so later changes to the caller's list do not
        /// affect this helper.
        /// </summary>
        public LayoutHelper(LayoutTypeEnum layoutType, string baseName, string mode, string language, List<string> paths)
        {
            layoutType_ = layoutType;
            baseName_ = baseName;
            mode_ = mode;

            language_ = language;

            paths_ = new List<string>();

            if (paths != null)
            {
                if (paths.Count > 0)
                {
                    paths_.AddRange(paths);
                }
            }
        }

        /// <summary>
        /// Starts with type RowControl and a blank base name, so every file name stays empty until
        /// BaseName is set and a path is added.
        /// </summary>
        public LayoutHelper()
        {
            layoutType_ = LayoutTypeEnum.RowControl;
            baseName_ = string.Empty;
            mode_ = string.Empty;
            fileName_ = string.Empty;
            paths_ = new List<string>();

            language_ = string.Empty;
        }

    }
}
