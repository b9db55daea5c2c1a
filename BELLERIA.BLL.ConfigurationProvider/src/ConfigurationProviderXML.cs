/*
 * Reads and writes a list of site descriptions kept in an XML settings file whose top element is
 * root with platform and version attributes and one SITE element per site. FileCheck validates a
 * file and records its version, RecordsLoad turns SITE attributes into SiteDescription objects,
 * and SaveSites rebuilds the whole document from AllSites and overwrites the file. When a site is
 * marked Crypted, each value goes through CryptoProvider with a key made from a fixed prefix plus
 * the attribute name, so loading and saving must use the same names. Busy is raised while loading
 * or saving, and the AllSites getter reloads from the stored file name whenever the list is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BELLERIA.Common;
using System.Xml;
using System.Reflection;
using System.IO;

namespace BELLERIA.BLL.ConfigurationProvider
{

	public class ConfigurationProviderXML : IConfigurationProvider, IEventable, IFDLibrary
	{

		#region Public

		public bool Busy { get => busy; set => busy = value; }

        #endregion

        #region Private fields

        /// <summary>
        /// Shared by loading, saving and the AllSites getter; an empty list makes the getter reload
        /// from fileName.
        /// </summary>
        List<ISiteDescription> allSites = new List<ISiteDescription>();
		bool fileChecked = false;
		bool busy = false;
		/// <summary>
		/// Names the loader maps to fixed properties; any other attribute on a SITE element is kept
		/// as an extra string attribute.
		/// </summary>
		List<string> std_attributes = null;
		string fileName = string.Empty;
		/// <summary>
		/// Reported by FileVersion; it stays "0.0" until FileCheck runs, which clears it first, so
		/// a failed check leaves it empty.
		/// </summary>
		string fileVersion = "0.0";

		protected long ERROR_FILE_NOT_FOUND_CODE = 1;
		#endregion

		#region Constructors

		/// <summary>
		/// Only stores the name; no file is read until RecordsLoad runs or AllSites is read with an
		/// empty list.
		/// </summary>
		public ConfigurationProviderXML(string fileName)
		{
			this.fileName = fileName;

			std_attributes = new List<string>();
			std_attributes.Add("SITE");
			std_attributes.Add("Crypted");
			std_attributes.Add("Name");
			std_attributes.Add("Server");
			std_attributes.Add("DB");
			std_attributes.Add("USER");
			std_attributes.Add("PASSWORD");
			std_attributes.Add("TIMEOUT");
			std_attributes.Add("PROVIDER");
			std_attributes.Add("INTEGRATED");
			std_attributes.Add("INTEGRATEDARM");
			std_attributes.Add("IMAGES");
			std_attributes.Add("LAYOUTS");
			std_attributes.Add("TEMP");

		}
		#endregion

		#region IConfigurationProvider Members

		public string FileName { get => fileName; }
		public string FileVersion { get => fileVersion; }

		public bool FileChecked
		{
			get { return fileChecked; }
		}

		public bool FileCheck(string FileName)
		{

			// Reset before any work so that every early exit or caught failure returns false with
			// an empty version.
			fileChecked = false;
			fileVersion = string.Empty;

			try
			{
				// A null or blank name loads nothing, so the method returns false.
				if (string.IsNullOrWhiteSpace(FileName))
				{ }
				else
				{
					XmlDocument xmlDoc = new XmlDocument();
					bool success = false;

					try
					{
						xmlDoc.Load(FileName);
						success = true;
					}
					catch (Exception ex)
					{
						System.Diagnostics.Debug.WriteLine(ex.Message);
					}

					// Fallback when Load fails: the text is read through a StreamReader using the
					// system default encoding and parsed as a string; an exception here reaches
					// the outer catch and the result is false.
					if (!success)
					{
						StreamReader sr = new StreamReader(FileName, Encoding.Default);
						var document = Encoding.UTF8.GetString(Encoding.Convert(sr.CurrentEncoding, Encoding.UTF8, sr.CurrentEncoding.GetBytes(sr.ReadToEnd())));
						xmlDoc.LoadXml(document);
					}

					foreach (XmlNode node in xmlDoc.ChildNodes)
					{
						// Only a top-level element named "root" whose platform is "BELLERIA" is
						// accepted. The first match supplies the version.
						if (node.Name == "root")
						{
							string plaform = XMLHelper.AttributeValue(node, "platform");
							if (plaform == "BELLERIA")
							{
								fileVersion = XMLHelper.AttributeValue(node, "version");
								fileChecked = true;
								break;
							}
						}
					}

				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Debug.WriteLine(ex.Message);
			}

			return fileChecked;
		}

		/// <summary>
		/// Replaces the in-memory list with one placeholder site named "[]" so that SaveSites,
		/// which writes nothing for an empty list, produces a valid file; the stored fileName field
		/// is not changed.
		/// </summary>
		public bool FileCreate(string fileName, string fileVersion)
		{
			bool success = false;

			AllSites = new List<ISiteDescription>();
			SiteDescription site = new SiteDescription();
			site.Name = "[]";
			allSites.Add(site);
			success = SaveSites(fileName, fileVersion);
			return success;
		}

		public bool RecordsLoad(string FileName)
		{
			bool success = false;

			// A missing file returns false without touching the list or Busy.
			if (!File.Exists(FileName))
			{
				return false;
			}

			// There is no catch, so parse and conversion errors reach the caller after finally
			// resets Busy, and the list may then hold only the sites read so far.
			try
			{
				this.fileName = FileName;
				Busy = true;

				CryptoProvider cp = new CryptoProvider();
				string kw = "YOUR_KEY_PREFIX";

				if (allSites == null)
				{
					allSites = new List<ISiteDescription>();
				}

				// Cleared before reading, so the list ends up holding only the sites from this
				// file.
				allSites.Clear();

				using (XmlReader reader = XmlReader.Create(FileName))
				{
					while (reader.Read())
					{
						if (reader.Name == "SITE")
						{
							SiteDescription sd = new SiteDescription();
							
							// A missing or blank Crypted attribute means plain values; otherwise
							// it must parse as a boolean, such as the "True" or "False" that
							// SaveSites writes, or Convert.ToBoolean throws.
							if (!string.IsNullOrWhiteSpace(reader.GetAttribute("Crypted"))) 
							{
								sd.Crypted = Convert.ToBoolean(reader["Crypted"].ToString());
							}
							else
							{
								sd.Crypted = false;
							}

							// The indexer returns null for an absent attribute, so each standard
							// attribute except Crypted must be present or ToString throws.
							sd.Name = reader["Name"].ToString();

							if (sd.Crypted)
							{
								// Each value is decrypted with the prefix plus its own attribute
								// name, for example kw + "PASSWORD" for PASSWORD, matching the key
								// SaveSites encrypts with.
								sd.ServerDB = cp.Decrypt(reader["Server"].ToString(), kw + "Server");
								sd.NameDB = cp.Decrypt(reader["DB".ToString()], kw + "DB");
								sd.NameProvider = cp.Decrypt(reader["PROVIDER"].ToString(), kw + "PROVIDER");
								sd.Time = cp.Decrypt(reader["TIMEOUT"].ToString(), kw + "TIMEOUT");
								sd.NTsecurity = Convert.ToBoolean(cp.Decrypt(reader["INTEGRATED"].ToString(), kw + "INTEGRATED"));
								sd.ARMsecurity = Convert.ToBoolean(cp.Decrypt(reader["INTEGRATEDARM"].ToString(), kw + "INTEGRATEDARM"));
								sd.SQLuser = cp.Decrypt(reader["USER"].ToString(), kw + "USER");
								sd.SQLpassword = cp.Decrypt(reader["PASSWORD"].ToString(), kw + "PASSWORD");
								sd.PathImage = cp.Decrypt(reader["IMAGES"].ToString(), kw + "IMAGES");
								sd.PathLayouts = cp.Decrypt(reader["LAYOUTS"].ToString(), kw + "LAYOUTS");
								sd.PathTemp = cp.Decrypt(reader["TEMP"].ToString(), kw + "TEMP");

								// After the standard values, every attribute is visited; names not
								// in std_attributes become string-typed extras keyed by name, each
								// decrypted with a key built from that name.
								for (int i = 0; i < reader.AttributeCount; i++)
								{
									reader.MoveToAttribute(i);
									if (!std_attributes.Contains(reader.Name))
									{
										ISiteDescriptionAttribute attribute = new SiteDescriptionAttribute(false, string.Empty, false, reader.Name, false, SiteDescriptionAttributeType.type_string, false);
										attribute.Value = cp.Decrypt(reader.Value, kw + reader.Name);
										sd.Attributes.Add(reader.Name, attribute);
									}
								}
							}
							else
							{
								sd.ServerDB = reader["Server"].ToString();
								sd.NameDB = reader["DB"].ToString();
								sd.NameProvider = reader["PROVIDER"].ToString();
								sd.Time = reader["TIMEOUT"].ToString();
								sd.NTsecurity = Convert.ToBoolean(reader["INTEGRATED"].ToString());
								sd.ARMsecurity = Convert.ToBoolean(reader["INTEGRATEDARM"].ToString());
								sd.SQLuser = reader["USER"].ToString();
								sd.SQLpassword = reader["PASSWORD"].ToString();
								sd.PathImage = reader["IMAGES"].ToString();
								sd.PathLayouts = reader["LAYOUTS"].ToString();
								sd.PathTemp = reader["TEMP"].ToString();

								for (int i = 0; i < reader.AttributeCount; i++)
								{
									reader.MoveToAttribute(i);
									if (!std_attributes.Contains(reader.Name))
									{
										ISiteDescriptionAttribute attribute = new SiteDescriptionAttribute(false, string.Empty, false, reader.Name, false, SiteDescriptionAttributeType.type_string, false);
										attribute.Value = reader.Value;
										sd.Attributes.Add(reader.Name, attribute);
									}
								}
							}

							allSites.Add(sd);

						}

					}

					reader.Close();
				}

				success = true;

			}
			finally
			{
				Busy = false;
			}
			return success;
		}

		public bool RecordsSave(string FileName, string fileVersion)
		{
			return SaveSites(FileName, fileVersion);
		}

		public List<ISiteDescription> AllSites
		{
			get
			{
				// Lazy reload: if fileName does not exist, RecordsLoad returns false and the empty
				// list is returned.
				if (allSites == null || allSites.Count == 0)
				{
					RecordsLoad(fileName);
				}
				return allSites;
			}
			set => allSites = value;
		}

		#endregion

		#region Private methods

		private bool SaveSites(string FileName, string fileVersion)
		{
			bool success = false;
			try
			{
				// Reading AllSites here can itself trigger a reload from fileName; if the list is
				// still empty, nothing is written and false is returned.
				if (AllSites.Count == 0)
				{
					success = false;
				}
				else
				{
					Busy = true;

					try
					{
						CryptoProvider cp = new CryptoProvider();
						string kw = "YOUR_KEY_PREFIX";
						XmlDocument xmlDoc = new XmlDocument();
						XmlNode root = xmlDoc.CreateNode(XmlNodeType.Element, "root", string.Empty);
						XMLHelper.AppendAttribute(ref root, "platform", "BELLERIA");
						XMLHelper.AppendAttribute(ref root, "version", fileVersion);

						// Each entry is cast to SiteDescription; any other ISiteDescription throws
						// InvalidCastException, which the outer catch turns into false.
						foreach (SiteDescription site in AllSites)
						{
							XmlNode siteNode = xmlDoc.CreateNode(XmlNodeType.Element, "SITE", string.Empty);
							XMLHelper.AppendAttribute(ref siteNode, "Name", site.Name);
							// Crypted is always written in plain text so the loader can decide
							// whether to decrypt before reading the other values.
							XMLHelper.AppendAttribute(ref siteNode, "Crypted", site.Crypted.ToString());

							if (site.Crypted)
							{
								XMLHelper.AppendAttribute(ref siteNode, "Server", cp.Encrypt(site.ServerDB, kw + "Server"));
								XMLHelper.AppendAttribute(ref siteNode, "DB", cp.Encrypt(site.NameDB, kw + "DB"));
								XMLHelper.AppendAttribute(ref siteNode, "USER", cp.Encrypt(site.SQLuser, kw + "USER"));
								XMLHelper.AppendAttribute(ref siteNode, "PASSWORD", cp.Encrypt(site.SQLpassword, kw + "PASSWORD"));
								XMLHelper.AppendAttribute(ref siteNode, "TIMEOUT", cp.Encrypt(site.Time, kw + "TIMEOUT"));
								XMLHelper.AppendAttribute(ref siteNode, "PROVIDER", cp.Encrypt(site.NameProvider, kw + "PROVIDER"));
								XMLHelper.AppendAttribute(ref siteNode, "INTEGRATED", cp.Encrypt(site.NTsecurity.ToString(), kw + "INTEGRATED"));
								XMLHelper.AppendAttribute(ref siteNode, "INTEGRATEDARM", cp.Encrypt(site.ARMsecurity.ToString(), kw + "INTEGRATEDARM"));
								XMLHelper.AppendAttribute(ref siteNode, "IMAGES", cp.Encrypt(site.PathImage, kw + "IMAGES"));
								XMLHelper.AppendAttribute(ref siteNode, "LAYOUTS", cp.Encrypt(site.PathLayouts, kw + "LAYOUTS"));
								XMLHelper.AppendAttribute(ref siteNode, "TEMP", cp.Encrypt(site.PathTemp, kw + "TEMP"));

								// Extras are appended after the standard attributes, each
								// encrypted with a key built from its own name, mirroring the
								// loader.
								if (site.Attributes != null)
								{
									foreach (ISiteDescriptionAttribute attr in site.Attributes.Values)
									{
										XMLHelper.AppendAttribute(ref siteNode, attr.Name, cp.Encrypt(attr.Value, kw + attr.Name));
									}
								}
							}
							else
							{
								XMLHelper.AppendAttribute(ref siteNode, "Server", site.ServerDB);
								XMLHelper.AppendAttribute(ref siteNode, "DB", site.NameDB);
								XMLHelper.AppendAttribute(ref siteNode, "USER", site.SQLuser);
								XMLHelper.AppendAttribute(ref siteNode, "PASSWORD", site.SQLpassword);
								XMLHelper.AppendAttribute(ref siteNode, "TIMEOUT", site.Time);
								XMLHelper.AppendAttribute(ref siteNode, "PROVIDER", site.NameProvider);
								XMLHelper.AppendAttribute(ref siteNode, "INTEGRATED", site.NTsecurity.ToString());
								XMLHelper.AppendAttribute(ref siteNode, "INTEGRATEDARM", site.ARMsecurity.ToString());
								XMLHelper.AppendAttribute(ref siteNode, "IMAGES", site.PathImage);
								XMLHelper.AppendAttribute(ref siteNode, "LAYOUTS", site.PathLayouts);
								XMLHelper.AppendAttribute(ref siteNode, "TEMP", site.PathTemp);

								if (site.Attributes != null)
								{
									foreach (ISiteDescriptionAttribute attr in site.Attributes.Values)
									{
										XMLHelper.AppendAttribute(ref siteNode, attr.Name, attr.Value);
									}
								}
							}

							root.AppendChild(siteNode);
						}

						xmlDoc.AppendChild(root);
						// The file is overwritten only after every SITE node has been built, so a
						// failure while building leaves the old file in place.
						xmlDoc.Save(FileName);

					}
					finally { Busy = false; }

					success = true;
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Debug.WriteLine(ex.Message);
				success = false;
			}
			return success;
		}

		#endregion

		#region FDLibrary

		/// <summary>
		/// Identifies this library by the GUID of its own assembly.
		/// </summary>
		Guid IFDLibrary.FDLibraryGUID => SystemUtils.GetAssemblyGUID(Assembly.GetExecutingAssembly());

		/// <summary>
		/// Checks the settings file named by key and returns its version; empty when the file is
		/// not a BELLERIA settings file.
		/// </summary>
		string IFDLibrary.FDLibraryCheck(string key) => FileCheck(key) ? FileVersion : string.Empty;

        #endregion

    }
}
