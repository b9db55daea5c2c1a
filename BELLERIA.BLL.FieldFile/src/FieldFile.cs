/*
 * Represents a file-valued document field whose bytes can be in one of three places, tracked by
 * the flags file_ondisk, file_inbd and file_loaded: a file on disk at file_path, the database
 * (fetched lazily through the document manager's LoadPartialField), or the in-memory array
 * filedata. Construction and Read record only the file name and mark the content as held in the
 * database; the bytes are fetched when GetBytes, Value, SaveFile or a serializer needs them. The
 * PartialData_ methods move bytes in fixed-size chunks and share known_size and
 * last_filedata_position as a cursor, so PartialData_Count or PartialData_SetSize must run before
 * chunks are read or appended. XML, JSON and Base64 methods turn content into in-memory bytes, and
 * Dispose deletes any temporary copy made by SaveFile2Temp.
 */
using System;
using System.IO;
using BELLERIA.BLL.Document.Events;
using System.Data;
using System.Data.Common;
using BELLERIA.BLL.Document;
using BELLERIA;
using System.Threading;

namespace BELLERIA.BLL.Fields
{
	public class FieldFile : FieldBase, BELLERIA.BLL.Document.IField
	{
		/// <summary>
		/// Both constructors read fvalue by position: [0] part name, [1] file name, [2] extension,
		/// [3] parent row (used only if it is an IRow); missing trailing entries leave empty
		/// strings or a null parent.
		/// </summary>
		public FieldFile(string fname, params object[] fvalue) : base(fname, fvalue)
		{
			 FieldFile_construct(fname, ref fvalue, false);
		}

		public FieldFile(string fname, object[] fvalue, bool serviceField) : base(fname, fvalue, serviceField)
		{
			 FieldFile_construct(fname, ref fvalue, serviceField);
		}

		/// <summary>
		/// Byte offset shared by PartialData_GetByte and the in-memory branch of
		/// PartialData_AddBytes; PartialData_Count and PartialData_SetSize reset it to 0.
		/// </summary>
		protected long last_filedata_position;

		public override bool AllwaysLoad
		{
			get
			{
				return false;
			}
		}

        /// <summary>
        /// The file name travels beside the bytes under Name plus this suffix, e.g. "Doc_FN" for a
        /// field named Doc, both as a database parameter and as a JSON property.
        /// </summary>
        private const string file_name_postfix = "_FN";

		private void FieldFile_construct(string fname, ref object[] fvalue, bool serviceField)
		{
			string PathPartName = string.Empty;
			if (fvalue.GetLength(0) > 0)
				PathPartName = fvalue[0].ToString();
			string FileName = string.Empty;
			if (fvalue.GetLength(0) > 1)
				FileName = fvalue[1].ToString();

			string FileExtention = string.Empty;
			if (fvalue.GetLength(0) > 2)
				FileExtention = fvalue[2].ToString();

			IRow parentRow = null;
			if (fvalue.GetLength(0) > 3)
			{
				if (fvalue[3] is IRow)
				{
					parentRow = fvalue[3] as IRow;
				}
			}

			Name = fname;

			// The Value setter acts on a string only when it names an existing file; any other
			// name is ignored here.
			Value = FileName;

			file_name = FileName;
			file_ext = FileExtention;
			partname = PathPartName;

			// Init runs last with an empty path, so the storage flags end up marking the content
			// as held in the database under FileName, or as absent with filedata dropped when
			// FileName is empty; it also takes the manager from the parent row.
			Init(string.Empty, FileName, FileExtention, parentRow);
		}
		#region members
		/// <summary>
		/// Path written by SaveFile2Temp and deleted by Dispose; CopyTo does not carry it over, so
		/// only the field that wrote the file removes it.
		/// </summary>
		private string owned_file_in_tmp = string.Empty;

		/// <summary>
		/// Taken from fvalue[0] and only handed on again when Copy rebuilds the field.
		/// </summary>
		private string partname = string.Empty;
		private IRow parentrow = null;
		private IDocumentManager manager = null;
		/// <summary>
		/// file_ondisk means the content is the file at file_path, file_inbd that it must be
		/// fetched through manager, file_loaded that filedata already holds it; GetBytes and
		/// FieldForXML test file_inbd before file_ondisk.
		/// </summary>
		private bool file_loaded = false;
		private bool file_ondisk = false;
		private bool file_inbd = false;
		private bool file_changed = false;
		private string file_path = string.Empty;
		private string file_name = string.Empty;
		private string file_ext = string.Empty;

		private byte[] filedata = null;

		private Guid parentRowID = Guid.Empty;
		private string tempDirectory = string.Empty;

		/// <summary>
		/// Cache for IsEmpty's database size query: once bdEmptyChecked is set, lastBDSize answers
		/// without asking the manager again; the Value setter resets both.
		/// </summary>
		protected bool bdEmptyChecked = false;
		protected long lastBDSize = 0;
		/// <summary>
		/// Total content size for chunked transfers, set by PartialData_Count or
		/// PartialData_SetSize; PartialData_AddBytes allocates a buffer of this size when filedata
		/// is null.
		/// </summary>
		protected long known_size = 0;
		private long last_length = 0;


		#endregion

		/// <summary>
		/// Setting FileName changes only the stored name, not the bytes or flags; this name is what
		/// goes to the database under Name + "_FN" and what SaveFile2Temp appends to the temp
		/// folder.
		/// </summary>
		public string FileName
		{
			get
			{
				return file_name;
			}
			set
			{
				file_name = value;
			}
		}

		public string FileExtention
		{
            get
			{
				return file_ext;
			}
            set
			{
                file_ext = value;
			}
		}

		/// <summary>
		/// Setting FilePath alone does not make the field disk-backed, since file_ondisk is left as
		/// it is.
		/// </summary>
		public string FilePath
		{
            get
			{
				return file_path;
			}
            set
			{
                file_path = value;
			}
		}

		/// <summary>
		/// Reports file_changed rather than the base changed_ flag; the content setters raise it
		/// and the database branch of SaveFile clears it.
		/// </summary>
		public override bool Changed
		{
			get
			{
				return file_changed;
			}
			set
			{
				file_changed = value;
			}
		}

		public override Type ViewType
		{
			get
			{
				return typeof(string);
			}
		}

		/// <summary>
		/// Shows the name, so displaying the field never loads the bytes.
		/// </summary>
		public override object ViewValue
		{
			get
			{
				return file_name;
			}
		}

		/// <summary>
		/// An existing FilePath wins: the name becomes the text after the last directory separator
		/// and the extension the text after the last dot, e.g. "C:\docs\report.v2.pdf" on Windows
		/// gives "report.v2.pdf" and "pdf". Otherwise a non-empty FileName marks the content as in
		/// the database and an empty one clears it. A null Parent keeps the current manager and
		/// parent row.
		/// </summary>
		private void Init(string FilePath, string FileName, string FileExtention, IRow Parent)
		{
			if (Parent != null)
			{
				IDocument doc = Parent.Document;
				manager = doc.Manager;
				parentrow = Parent;
			}

			file_ondisk = false;

			if (FilePath != string.Empty)
			{
				if (File.Exists(FilePath))
				{
					file_ondisk = true;
					file_loaded = false;
					file_path = FilePath;

					if (file_path.Contains(Path.DirectorySeparatorChar.ToString()))
						file_name = file_path.Substring(file_path.LastIndexOf(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar.ToString().Length);
					else
						file_name = file_path;

					FieldValue = file_name;

					if (file_name.Contains("."))
						file_ext = file_name.Substring(file_name.LastIndexOf(".") + 1);
					else
						file_ext = "";

					file_inbd = false;
				}
			}

			if (!file_ondisk)
			{
				if (FileName == string.Empty)
				{
					file_inbd = false;
					file_loaded = false;
					file_ondisk = false;
					file_path = string.Empty;
					filedata = null;
				}
				else
				{
					file_inbd = true;
					file_loaded = false;
					file_name = FileName;
					file_ext = FileExtention;
					file_ondisk = false;
					file_path = string.Empty;
				}
			}
		}

		/// <summary>
		/// Only the buffer is dropped and the flags stay, so database or disk content is fetched
		/// again by the next GetBytes; bytes that existed only in filedata are gone.
		/// </summary>
		public void FreeFile()
		{
			if (file_loaded)
			{
				// Free memory
				filedata = null;
				file_loaded = false;
			}
		}

		/// <summary>
		///		Сохраняет файл в tmp директорию на компьютере. 
		///		Как правило используется перед запуском процедуры, которая редактирует файл.
		/// </summary>
		public string SaveFile2Temp()
		{
			return SaveFile2Temp(true);
		}

        /// <summary>
        /// Writes the content to PathTemp\_card_&lt;DocumentID&gt;\FileName and returns that path,
        /// or null when the session has no temp directory, the folder cannot be created, the name
        /// resolves outside the folder, or SaveFile fails. manager must be set, which Init does
        /// only when a parent row is given.
        /// </summary>
        public string SaveFile2Temp(bool owerwrite)
		{
			string tempdir = manager.SessionInfo.PathTemp;

			if (string.IsNullOrWhiteSpace(tempdir))
			{
				return null;
			}

			if (!tempdir.EndsWith(Path.DirectorySeparatorChar.ToString()))
				tempdir += Path.DirectorySeparatorChar.ToString();

			try
			{
				Directory.CreateDirectory(tempdir + "_card_" + this.ParentRow.DocumentID.ToString());

				if (Directory.Exists(tempdir + "_card_" + this.ParentRow.DocumentID.ToString()))
				{
					tempdir = tempdir + "_card_" + this.ParentRow.DocumentID.ToString() + Path.DirectorySeparatorChar.ToString();
				}
			}
			catch
			{
				return null;
			}

			string basedir = tempdir;
			tempdir += FileName;

			try
			{
				// Keeps the target inside the card folder: with FileName "..\x.txt" the full
				// target lies in the temp root, does not start with the base, and null is
				// returned. The trailing separator stops a sibling folder whose name merely begins
				// with the card folder's name from matching.
				string fullBase = Path.GetFullPath(basedir);
				string fullTarget = Path.GetFullPath(tempdir);
				if (!fullBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
					fullBase += Path.DirectorySeparatorChar.ToString();
				if (!fullTarget.StartsWith(fullBase, StringComparison.Ordinal))
					return null;
			}
			catch
			{
				return null;
			}

			// An existing copy is returned unwritten when overwrite is off and is not recorded in
			// owned_file_in_tmp, so Dispose leaves it in place.
			if (File.Exists(tempdir) && !owerwrite)
				return tempdir;

			// A path that SaveFile did not write is not returned.
			if (!SaveFile(tempdir, owerwrite))
				return null;

			owned_file_in_tmp = tempdir;

			return tempdir;
		}

		/// <summary>
		///		Сохраняет по указанному пути.
		/// </summary>
		public bool SaveFile(string path)
		{
			return SaveFile(path, false);
		}

		/// <summary>
		///		Сохраняет по указанному пути.
		/// </summary>
		public bool SaveFile(string path, bool overwrite)
		{
			try
			{
				// 1. Проверяем существование файла
				if (File.Exists(path))
				{
					// 1.1 file exists
					if (!overwrite)
					{
						// 1.1.1 overwrite deny
						// Проверяем соответствие имен файла в памяти и на диске
						if (file_ondisk && path.ToLower() == file_path.ToLower())
							return true;

						return false;
					}
					else
					{
						// 1.1.2 overwrite allow
						if (!file_ondisk)
						{
							// 1.1.2.1 file in memory
							try
							{
								// Deleted first because PartialData_AddBytes appends at the end of
								// an existing file, so chunks loaded from the database would
								// otherwise follow the old content.
								File.Delete(path);
							}
							catch
							{
								return false;
							}
						}
						else
						{
							// 1.1.2.2 file on disk
							if (file_ondisk)
							{
								// 1.1.2.2.1 file on disk
								if (path.ToLower() != file_path.ToLower())
								{
									// 1.1.2.2.1.1 directory not equal
									try
									{
										File.Copy(file_path, path, true);
										// From here file_path points at the copy, so later reads,
										// chunking and saves use it rather than the source.
										file_path = path; // redirect to new file!!! :)
									}
									catch
									{
										return false;
									}

									return true;
								}
								else
								{
									// 1.1.2.2.1.2 directory equal
									if (file_inbd)
									{
										try
										{
											File.Delete(path);
										}
										catch
										{
											return false;
										}

										// With file_ondisk cleared, control skips step 2 and the
										// database branch rewrites the file just deleted.
										file_ondisk = false;
									}
									else
										return true; // when overwteite, file already directory equal
								}
							}
						}
					}
				}
						
				// You are here because path equals nor file_path or neigher file_name
				// In this case we need copy/write data somewhere

				// 2. File on disk
				if (file_ondisk)
				{
					// 2.1 directory not equal
					try
					{
						File.Copy(file_path, path, true);
						file_path = path; // redirect to new file!!! :)
					}
					catch
					{
						return false;
					}

					return true;
				}

				// 3. File in B/D?
				if (file_inbd)
				{
					// During the load the field looks like a disk file at path, so bytes passed to
					// PartialData_AddBytes are appended to that file instead of filedata; both
					// values are restored afterwards, leaving the content marked as in the
					// database.
					file_path = path;
					file_ondisk = true;
					file_changed = false; // Для того, чтобы IDocumentManager.UpdateRow() игнорировал поля  имена которых начинаются с нижнего подчеркивания.

					bool returnValue = manager.LoadPartialField(parentrow, this);

					file_ondisk = false;
					file_path = string.Empty;

					return returnValue;
				}

				// 4. File in memory
				if (filedata != null)
				{
					// With neither a disk file, database content nor a buffer, nothing is written
					// and false is returned.
					File.WriteAllBytes(path, filedata);
					return true;
				}

				return false;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Cached on first use; Guid.Empty marks the cache as unfilled, so parentrow must be set by
		/// then.
		/// </summary>
		private Guid ParentRowID
		{
			get
			{
				if (parentRowID.Equals(Guid.Empty))
				{
					parentRowID = parentrow.ID;
				}

				return parentRowID;
			}
		}

		/// <summary>
		/// A blank answer from the session is not cached and is asked for again on the next call.
		/// </summary>
		public string TempDirectory
		{
			get
			{
				if (string.IsNullOrWhiteSpace(tempDirectory))
				{
					tempDirectory = manager.SessionInfo.PathTemp;
				}

				return tempDirectory;
			}
		}

		/// <summary>
		///		Загрузить файл в память.
		/// </summary>
		private bool LoadFileToArray()
		{
			// Database content is fetched with file_ondisk cleared, so chunks arriving through
			// PartialData_AddBytes land in filedata; file_loaded is set whatever LoadPartialField
			// returns. Disk content is read whole and stays marked as on disk. False when there is
			// no source or anything throws.
			try
			{
				if (file_inbd)
				{
					file_ondisk = false;
					file_inbd = true;
					manager.LoadPartialField(parentrow, this);

					file_loaded = true;

					return true;
				}

				if (file_ondisk)
				{
					filedata = File.ReadAllBytes ( file_path );
					file_loaded = true;
					return true;
				}

				return false;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		///		Очистить и убрать старые связи.
		/// </summary>
		public bool Clear()
		{
			try
			{
				// An OnBeforeChange handler can veto the change (not raised while onLoad_ is set);
				// a veto with a reason is reported as an error through OnInformation and nothing
				// is cleared.
				FieldValueCancelArgs e = new FieldValueCancelArgs(null, this, null);
				if (!onLoad_)
					Rise_OnBeforeChange(this, e);
				if (e.Cancel)
				{
					if (!string.IsNullOrWhiteSpace(e.Reason))
					{
						Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.error));
					}
					return false;
				}
						
				file_ext = string.Empty;
				file_inbd = false;
				file_loaded = false;
				file_name = string.Empty;
				file_ondisk = false;
				file_path = string.Empty;
				filedata = null;
				if (!onLoad_)
					changed_ = true;
				if (!onLoad_)
					Rise_OnChange(this, new FieldArgs(null, this));
				return true;
			}
			catch
			{
				return false;
			}
		}

		public override object FieldValue
		{
			get
			{
				return Value;
			}
			set
			{
				Value = value;
			}
        }

        /// <summary>
		///		Значение поля - набор байт, представляющих файл.
		/// </summary>
		/// <remarks>Этот массив может быть большим.</remarks>
		public object Value
		{
			get
			{
				// Reading Value loads the full content through GetBytes, which can be large.
				return GetBytes();
			}
			set
			{
				// The size cache is reset before the veto check, so even a vetoed assignment
				// forces IsEmpty to ask the manager again.
				lastBDSize = 0;
				bdEmptyChecked = false;

				FieldValueCancelArgs e = new FieldValueCancelArgs(null, this, value);
				if (!onLoad_)
					Rise_OnBeforeChange(this, e);
				if (e.Cancel)
				{
					if (!string.IsNullOrWhiteSpace(e.Reason))
					{
						Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.error));
					}
					return;
				}

				// Only a string naming an existing file, which points the field at that file, and
				// a byte array, which becomes the in-memory content, change anything; null or any
				// other value is ignored, so Clear is the way to empty the field.
				if (value is string)
				{
					// if it file on disk
					if (File.Exists(value.ToString()))
					{
						Init(value.ToString(), string.Empty, string.Empty, this.parentrow);
						file_changed = true;
						if (!onLoad_)
							changed_ = true;
						if (!onLoad_)
							Rise_OnChange(this, new FieldArgs(null, this));
					}
				}
				else if (value is byte[])
				{
					// if it file in bytearray
					filedata = (byte[])value;
					file_loaded = true;
					file_inbd = false;
					file_ondisk = false;

					file_changed = true;
					if (!onLoad_)
						changed_ = true;
					if (!onLoad_)
						Rise_OnChange(this, new FieldArgs(null, this));
				}
			}
		}

        public override bool IsEmpty
        {
            get
            {
                // A buffer means not empty even at zero length. A disk-only file is empty when
                // missing or zero bytes, and a read error counts as not empty. Database content
                // with a known size is not empty; otherwise the manager's size query decides.
                if (filedata != null)
                    return false;

                if (!file_inbd && file_ondisk)
                {
                    try
                    {
                        if (File.Exists(file_path))
                        {
                            FileInfo fi = new FileInfo(file_path);
                            long l = fi.Length;

                            return (l == 0);
                        }
                    }
                    catch
                    {
                        return false;
                    }

                    return true;
                }

                // тут будет ошибка, если в реальности данные на диске
                if (file_inbd && known_size != 0)
                    return false;

                if (bdEmptyChecked)
                    return lastBDSize == 0;

                lastBDSize = parentRow_.Manager.PartialFieldSize(parentRow_, this);

                // -1 is taken as no answer: nothing is cached, lastBDSize returns to 0, and the
                // result is empty only when the field is neither on disk nor in the database.
                if (lastBDSize != -1)
                {
                    bdEmptyChecked = true;
                    return (lastBDSize == 0);
                }
                else
                {
                    lastBDSize = 0;
                    return (!file_ondisk && !file_inbd);
                }
            }
        }

        
        public override DataColumn[] Container
		{
			get
			{
				// Column 0 of the base container is retyped to a nullable byte array with DBNull
				// as default, and this is redone on every read of the property.
				DataColumn[] container = base.Container;

				container[0].DataType = typeof(byte[]);
				container[0].AllowDBNull = true;
				this.DefaultValue = DBNull.Value;
				this.MaxLength = 0;

				return container;
			}
		}

		public override bool Read(DataRowView drv)
		{
			// Only the name is read from column Name and the content is marked as in the database,
			// to be fetched on demand. onLoad_ is cleared before OnLoad fires; a missing column
			// returns false with state untouched.
			onLoad_ = true;
			if (drv.Row.Table.Columns.Contains(Name))
			{
				file_name = drv[Name].ToString();

				file_inbd = true;
				onLoad_ = false;
				Rise_OnLoad(this, new FieldArgs(null, this));
				return true;
			}
			else
			{
				onLoad_ = false;
				return false;
			}
		}

		public override void PrepareParameter(FDParameterCollection parameterCollection)
		{
            // The name is cut to its first 511 characters, and a blank one is sent as null.
            string toput = file_name;
            if (toput.Length > 511)
            {
                toput = toput.Substring(0, 511);
            }
			if (string.IsNullOrWhiteSpace(toput))
			{
                parameterCollection.Add(new FDParameter(Name + file_name_postfix, DbType.String, null, ParameterDirection.Input));
			}
			else
			{
                parameterCollection.Add(new FDParameter(Name + file_name_postfix, DbType.String, toput, ParameterDirection.Input));
			}
		}

		public override void FillParameters(FDParameterCollection parameterCollection)
		{
            string toput = file_name;
            if (toput.Length > 511)
            {
                toput = toput.Substring(0, 511);
            }

            // An existing parameter is updated in place and gets the cut name as is, blank
            // included; only a newly added parameter turns a blank name into null.
            FDParameter param = parameterCollection.Find(Name + file_name_postfix);
			if (param != null)
			{
                param.ParameterName = Name + file_name_postfix;
				param.DBType = DbType.String;
				param.ParameterDirection = ParameterDirection.Input;
				param.Value = toput;
			}
			else
			{
                if (string.IsNullOrWhiteSpace(toput))
				{
                    parameterCollection.Add(new FDParameter(Name + file_name_postfix, DbType.String, null, ParameterDirection.Input));
				}
				else
				{
                    parameterCollection.Add(new FDParameter(Name + file_name_postfix, DbType.String, toput, ParameterDirection.Input));
				}
			}
		}

		public override bool SpecialField
		{
			get { return true; }
		}

		public override string ShortTypeName
		{
			get { return "File"; }
		}

		public override FieldBase Copy()
		{
			// The constructor rebuilds a field in the database state, then CopyTo overwrites it
			// with this field's flags, path and buffer.
			object[] fvalue = {this.partname, this.FileName, this.FileExtention, this.parentrow};
			FieldFile fld = new FieldFile(Name, fvalue, ServiceField);

			this.CopyTo(fld);

			return fld;
		}

		public override void CopyTo(FieldBase field)
		{
			base.CopyTo (field);

			FieldFile fld = (FieldFile)field;

			fld.changed_ = this.changed_;
			fld.fieldValue_ = this.fieldValue_;
			fld.file_changed = this.file_changed;
			fld.file_ext = this.file_ext;
			fld.file_inbd = this.file_inbd;
			fld.file_loaded = this.file_loaded;
			fld.file_name = this.file_name;
			fld.file_ondisk = this.file_ondisk;
			fld.file_path = this.file_path;
			// Arrays are reference types, so original and copy share one buffer.
			fld.filedata = this.filedata;
			fld.filterMode_ = filterMode_;
			fld.known_size = known_size;
			// The copy's chunk cursor starts at 0 instead of mid-transfer.
			fld.last_filedata_position = 0;
			fld.last_length = this.last_length;
			fld.manager = this.manager;
			fld.Name_ = this.Name_;
			fld.parentrow = this.parentrow;
			fld.parentRow_ = this.parentRow_;
			fld.parentRowID = this.parentRowID;
			fld.partname = this.partname;
			fld.ReadOnly = this.ReadOnly;
			fld.tempDirectory = this.tempDirectory;
		}

        public byte[] GetBytes()
        {
			// Database content not yet loaded is fetched into filedata first; disk content is
			// reread from file_path on every call without caching; otherwise the buffer is
			// returned as is, possibly null.
			if (file_inbd && !file_loaded)
			{
				LoadFileToArray();
				return this.filedata;
			}
			else if (file_ondisk)
			{
				return File.ReadAllBytes ( file_path );
			}

			return this.filedata;
		}

        /// <inheritdoc/>
        public override string FieldForXML()
		{
			// Produces "{name:}" + name + "{ext:}" + extension + "{data:}" + Base64, e.g. "a.txt",
			// "txt" and bytes 1,2,3 give "{name:}a.txt{ext:}txt{data:}AQID". Disk content is
			// loaded first. Without bytes the result is empty and the name is not written either.
			if (file_inbd && !file_loaded || file_ondisk)
				LoadFileToArray();

			if (filedata != null && filedata.Length > 0)
				return "{name:}" + file_name + "{ext:}" + file_ext + "{data:}" + Convert.ToBase64String(filedata);
			else
				return string.Empty;
		}

        /// <inheritdoc/>
        public override void FieldFromXML(string value)
		{
			// Blank text drops the content but keeps the name and extension and does not mark the
			// field changed.
			if (string.IsNullOrWhiteSpace(value))
			{
				filedata = null;
				file_loaded = false;
				file_inbd = false;
				file_ondisk = false;
			}
			else
			{
				try
				{
					// Assumes the text starts with "{name:}" and skips its 7 characters unchecked;
					// 6 and 7 are the lengths of "{ext:}" and "{data:}". For
					// "{name:}a.txt{ext:}txt{data:}AQID", k is 12 and j is 21, giving "a.txt",
					// "txt" and "AQID".
					int k = value.IndexOf("{ext:}");
					int j = value.IndexOf("{data:}");

					file_name = value.Substring(7, k - 7);
					file_ext = value.Substring(k + 6, j - k - 6);

					value = value.Substring(j + 7);

					filedata = Convert.FromBase64String(value);
					file_loaded = true;
					file_inbd = false;
					file_ondisk = false;
					changed_ = true;
					file_changed = true;
				}
				catch
				{
					// A missing marker or bad Base64 lands here: the bytes are dropped, though
					// file_name and file_ext may already hold parsed values.
					filedata = null;
					file_loaded = false;
					file_inbd = false;
				}
			}
		}

        /// <inheritdoc/>
        public override Int64 PartialData_Count(Int64 Size)
		{
			// Counts Size-byte chunks, rounding up, and records the total in known_size for
			// PartialData_GetByte: 10 bytes with Size 4 give 2 full chunks plus a remainder, so 3.
			// Disk content takes precedence over filedata; absent or empty content gives 0, and
			// Size 0 throws DivideByZeroException.
			last_filedata_position = 0;
			if (file_ondisk)
			{
				FileInfo fi = new FileInfo(file_path);

				Int64 fs = fi.Length;
				known_size = fs;

				Int64 result = known_size / Size;
				if (known_size % Size > 0)
					result++;

				return result;
			}
			else if (filedata != null)
			{
				known_size = filedata.Length;

				if (filedata .Length != 0)
				{
					Int64 result = filedata.Length / Size;

					if (known_size % Size > 0)
						result++;

					return result;
				}
			}

			return 0;
		}

        /// <inheritdoc/>
        public override string PartialData_GetString(Int64 Part, Int64 Size)
		{
			return null;
		}

        /// <inheritdoc/>
        public override bool PartialData_SetSize(Int64 NewSize)
		{
			// Prepares a chunked write: known_size sizes the buffer PartialData_AddBytes allocates
			// when filedata is null, and the cursor restarts at 0.
			known_size = NewSize;
			last_filedata_position = 0;
			return true;
		}

        /// <inheritdoc/>
        public override Int64 PartialData_LastLength
		{
			get { return last_length; }
		}

        /// <inheritdoc/>
        public override Int64 PartialData_GetActualSize()
		{
			// Returns the current byte count of the disk file or buffer, or -1 when there is no
			// path, no buffer, or an error; errors are logged through manager as an IFDLogger.
			try
			{
				if (file_ondisk)
				{
					if (!string.IsNullOrWhiteSpace(file_path))
					{
						FileInfo fi = new FileInfo(file_path);

						return fi.Length;
					}
					else
						return -1;
				}
				else
				{
					if (filedata != null)
						return filedata.Length;
					else
						return -1;
				}
			}
			catch (Exception e)
			{
				if (manager != null)
					(manager as Common.IFDLogger).Error(e, Common.FDLoggerMessage.CreateLoggerMessage(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName, 
						System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message));
			}
			
			return -1;
		}

        /// <inheritdoc/>
        public override bool PartialData_AddBytes(byte[] partialdata)
		{
			// In disk mode each chunk is appended at the end of file_path, which is created if
			// absent; a file that cannot be opened is retried up to 10 more times, 10 ms apart.
			if (file_ondisk)
			{
                FileStream fs = null;
				if (!File.Exists(file_path))
				{
					fs = File.Create(file_path);
				}
				else
				{
					try
					{
						fs = File.OpenWrite(file_path);
					}
					catch
					{
						fs = null;
					}

					if (fs == null)
					{
						int tryLeft = 10;
						while (fs == null && tryLeft > 0)
						{
							try
							{
								fs = File.OpenWrite(file_path);
							}
							catch
							{
								fs = null;
								Thread.Sleep(10);
							}
							tryLeft--;
						}
					}
				}

                if (fs != null)
                {
                    fs.Position = fs.Length;
                    fs.Write(partialdata, 0, partialdata.Length);
                    fs.Flush();
                    fs.Close();
                }
            }
			else
			{
				// In memory, chunks fill a buffer of known_size bytes at the cursor: with
				// known_size 10, chunks of 4, 4 and 2 land at offsets 0, 4 and 8. A chunk longer
				// than the whole buffer, as when known_size is 0, replaces it and leaves the
				// cursor unmoved. Chunks together must fit in known_size, or CopyTo throws.
				if (filedata == null)
					filedata = new byte[known_size];

				if (partialdata.LongLength > filedata.LongLength)
				{
					filedata = new byte[partialdata.Length];
					partialdata.CopyTo(filedata, 0);
				}
				else
				{
					partialdata.CopyTo(filedata, last_filedata_position);
					last_filedata_position += partialdata.Length;
				}

				file_ondisk = false;
			}

			return true;
		}

        /// <inheritdoc/>
        public override byte[] PartialData_GetByte(Int64 Part, Int64 Size)
		{
			// Part is zero-based: the chunk starts at Part * Size and holds at most Size bytes up
			// to known_size, so with known_size 10 and Size 4, part 2 returns the last 2 bytes
			// from offset 8. known_size must be current, and last_length records the chunk length.
			if (file_ondisk)
			{
                if (Part == 0) last_filedata_position = 0;
                else last_filedata_position = Part * Size;
                Int64 needToRead = known_size - last_filedata_position;
				if (needToRead > Size)
					needToRead = Size;

				last_length = needToRead;

				FileStream fs = File.OpenRead(file_path);
				byte[] partdata = new byte[needToRead];

				fs.Position = last_filedata_position;
                fs.Read(partdata, 0, (int)needToRead);
				fs.Close();

				return partdata;
			}
			else
			{
				if (filedata != null)
				{
					if (filedata.Length != 0)
					{
							if (Part == 0) last_filedata_position = 0;
                            else last_filedata_position = Part * Size;

						Int64 needToRead = known_size - last_filedata_position;
							if (needToRead > Size)
								needToRead = Size;

						last_length = needToRead;

						byte[] partdata = new byte[needToRead];
						Array.Copy(filedata, last_filedata_position, partdata, 0, needToRead);

						return partdata;
					}
				}
			}

			return null;
		}

		//PartialType defines Partial Data capable fields cind (now field can suport full data method or dosc)
		public override PartialTypeEnum PartialType
		{
			get { return PartialTypeEnum.Byte; }
		}

		//SpecialType defines field cind (now only file and imgae are the special fields)
		public override SpecialTypeEnum SpecialType
		{
			get { return SpecialTypeEnum.BIGData; }
		}

		public override void Dispose()
		{
			partname = null;
			parentrow = null;
			manager = null;
			file_loaded = false;
			file_ondisk = false;
			file_inbd = false;
			file_changed = false;
			file_path = null;
			file_name = null;
			file_ext = null;
			filedata = null;

			// Removes the copy written by SaveFile2Temp; a failed delete is ignored.
			if (!string.IsNullOrWhiteSpace(owned_file_in_tmp))
			{
				try
				{
					File.Delete(owned_file_in_tmp);
				}
				catch
				{ }
			}

			base .Dispose ();
		}

        /// <inheritdoc/>
        public override bool FieldForJSON(BELLERIA.JSON.IFDJsonableElement parent, bool WithPartial)
        {
            // Written only with partial data, the way FieldFromJSON reads it back: the name under
            // Name + "_FN", the bytes under Name as Base64 (null when there is no data).
            if (parent != null && WithPartial)
            {
                // Content not yet in memory is loaded so the Base64 covers it; parent must be an
                // IFDJsonableConstructor.
                if (file_inbd && !file_loaded || file_ondisk)
                    LoadFileToArray();
                var constructor = parent as BELLERIA.JSON.IFDJsonableConstructor;
                constructor.AddProperty(this.Name + file_name_postfix, DbType.String, typeof(string), file_name);
                constructor.AddProperty(this.Name, DbType.String, typeof(string), filedata == null ? null : Convert.ToBase64String(filedata));
            }
            return true;
        }

        /// <inheritdoc/>
        public override bool FieldFromJSON(BELLERIA.JSON.IFDJsonableElement parent, bool WithPartial)
        {
            // A missing key leaves that part unchanged; a null name becomes empty, and a null data
            // value clears the content and marks it changed. Always returns true.
            if (parent != null && WithPartial)
            {
                if (parent.PropertiesDictionary.ContainsKey(this.Name + file_name_postfix))
                {
                    object ilf = parent.PropertiesDictionary[this.Name + file_name_postfix].Value;
                    if (ilf == null)
                        file_name = string.Empty;
                    else
                        file_name = ilf.ToString();
                }

                if (parent.PropertiesDictionary.ContainsKey(this.Name))
                {
                    if (parent.PropertiesDictionary[this.Name].Value != null)
                    {
                        filedata = Convert.FromBase64String(parent.PropertiesDictionary[this.Name].Value.ToString());
                        file_loaded = true;
                        file_inbd = false;
                        file_ondisk = false;
                        changed_ = true;
                        file_changed = true;
                    }
                    else
                    {
                        filedata = null;
                        file_loaded = false;
                        file_inbd = false;
                        file_ondisk = false;
                        changed_ = true;
                        file_changed = true;
                    }
                }
            }

            return true;
        }

        /// <inheritdoc/>
        public override bool FieldDataFromBase64(string base64)
        {
            bool returnValue = true;

            // Blank input clears the content, other input replaces it; both mark the field
            // changed. Invalid Base64 throws FormatException out of the method.
            if (!string.IsNullOrWhiteSpace(base64))
            {
                filedata = Convert.FromBase64String(base64);
                file_loaded = true;
                file_inbd = false;
                file_ondisk = false;
                changed_ = true;
                file_changed = true;
            }
            else
            {
                filedata = null;
                file_loaded = false;
                file_inbd = false;
                file_ondisk = false;
                changed_ = true;
                file_changed = true;
            }

            return returnValue;
        }

        /// <inheritdoc/>
        public override bool FieldAppendDataFromBase64(string base64)
        {
            bool returnValue = true;

            // Appends to the in-memory content, so filedata must already hold an array, e.g. from
            // FieldDataFromBase64: bytes 1,2,3 plus "BAU=" (bytes 4,5) give 1,2,3,4,5. Each call
            // builds a new combined array; blank input changes nothing.
            if (!string.IsNullOrWhiteSpace(base64))
            {
                byte[] base64toAddBytes = Convert.FromBase64String(base64);

                byte[] temp = new byte[filedata.Length + base64toAddBytes.Length];
                Buffer.BlockCopy(filedata, 0, temp, 0, filedata.Length);
                Buffer.BlockCopy(base64toAddBytes, 0, temp, filedata.Length, base64toAddBytes.Length);

                filedata = null;
                filedata = temp;

                file_loaded = true;
                file_inbd = false;
                file_ondisk = false;
                changed_ = true;
                file_changed = true;
            }

            return returnValue;
        }

        public override Type PrimaryStorageType
        {
            get => typeof(byte[]);
        }

    }
}
