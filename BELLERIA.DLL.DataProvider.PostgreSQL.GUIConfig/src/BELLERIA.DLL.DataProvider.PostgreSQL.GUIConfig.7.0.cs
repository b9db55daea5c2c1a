/*
 * Defines a Windows Forms control that edits connection settings on an ISiteDescription (server,
 * database name, schema, user, password, timeout and port), plus the attribute class it uses for
 * the schema and port entries. Init copies a description into the text boxes, IsOk copies the
 * boxes back and checks them, and Fill runs IsOk and then copies the result into a second
 * description. All three share the siteDescription_ field, so Init, or the setter, must run before
 * IsOk or Fill. Schema and port are kept in the description's Attributes dictionary rather than as
 * ordinary properties.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;

using BELLERIA.BLL.ConfigurationProvider;

namespace BELLERIA.DLL.DataProvider.PostgreSQL.GUIConfig
{
	/// <summary>
	/// Edits a site description through text boxes: Init loads it, IsOk writes the boxes back into
	/// it and validates, and Fill copies the result into another description.
	/// </summary>
	public class GUIConfig : System.Windows.Forms.UserControl, ISiteDescriptionEditor
	{	
		/// <summary>
		/// Key of the schema entry in Attributes, used by Init, IsOk and Fill.
		/// </summary>
		protected const string ATTRIBUTE_SCHEMA_NAME = "PGSchema";
		/// <summary>
		/// Key of the port entry in Attributes. Its value is kept as text, exactly as typed in
		/// textBoxPort.
		/// </summary>
		protected const string ATTRIBUTE_PROT = "Port";
		internal System.Windows.Forms.Label Label16;
		internal System.Windows.Forms.Label Label21;
		internal System.Windows.Forms.Label Label22;
		internal System.Windows.Forms.Label Label23;
		internal System.Windows.Forms.Label Label24;
		internal System.Windows.Forms.TextBox TextBoxBaseName;
		internal System.Windows.Forms.TextBox TextBoxPassword;
		internal System.Windows.Forms.TextBox TextBoxTimeout;
		internal System.Windows.Forms.TextBox TextBoxDBServer;
		internal System.Windows.Forms.TextBox TextBoxUser;
		/// <summary>
		/// The description being edited, shared by every method below. It stays null until Init or
		/// the property setter assigns it.
		/// </summary>
		protected ISiteDescription siteDescription_ = null;
		private System.ComponentModel.IContainer components = null;
		internal System.Windows.Forms.Label labelSchema;
		internal System.Windows.Forms.TextBox textBoxSchema;
		internal System.Windows.Forms.TextBox textBoxPort;
		internal System.Windows.Forms.Label label1;
		
		//UserControl overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			// The null check matters because components is only disposed when something has
			// assigned it.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// The boxes start empty and siteDescription_ is still null, so IsOk or Fill called now
		/// would throw.
		/// </summary>
		public GUIConfig() : base()
		{	
			//This call is required by the Windows.Forms Form Designer.
			InitializeComponent();
		}
		
		/// <summary>
		/// Ќеобходим дл€ поддержки конструктора Ч не измен€йте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			this.Label16 = new System.Windows.Forms.Label();
			this.Label21 = new System.Windows.Forms.Label();
			this.Label22 = new System.Windows.Forms.Label();
			this.Label23 = new System.Windows.Forms.Label();
			this.Label24 = new System.Windows.Forms.Label();
			this.TextBoxBaseName = new System.Windows.Forms.TextBox();
			this.TextBoxPassword = new System.Windows.Forms.TextBox();
			this.TextBoxTimeout = new System.Windows.Forms.TextBox();
			this.TextBoxDBServer = new System.Windows.Forms.TextBox();
			this.TextBoxUser = new System.Windows.Forms.TextBox();
			this.labelSchema = new System.Windows.Forms.Label();
			this.textBoxSchema = new System.Windows.Forms.TextBox();
			this.textBoxPort = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();

			// 
			// Label16
			// 
			this.Label16.AutoSize = true;
			this.Label16.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.Label16.Location = new System.Drawing.Point(3, 3);
			this.Label16.Name = "Label16";
			this.Label16.Size = new System.Drawing.Size(88, 13);
			this.Label16.TabIndex = 7;
			this.Label16.Text = "Database server:";
			// 
			// Label21
			// 
			this.Label21.AutoSize = true;
			this.Label21.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.Label21.Location = new System.Drawing.Point(3, 107);
			this.Label21.Name = "Label21";
			this.Label21.Size = new System.Drawing.Size(56, 13);
			this.Label21.TabIndex = 19;
			this.Label21.Text = "Password:";
			// 
			// Label22
			// 
			this.Label22.AutoSize = true;
			this.Label22.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.Label22.Location = new System.Drawing.Point(3, 133);
			this.Label22.Name = "Label22";
			this.Label22.Size = new System.Drawing.Size(48, 13);
			this.Label22.TabIndex = 13;
			this.Label22.Text = "Timeout:";
			// 
			// Label23
			// 
			this.Label23.AutoSize = true;
			this.Label23.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.Label23.Location = new System.Drawing.Point(3, 81);
			this.Label23.Name = "Label23";
			this.Label23.Size = new System.Drawing.Size(79, 13);
			this.Label23.TabIndex = 17;
			this.Label23.Text = "Database user:";
			// 
			// Label24
			// 
			this.Label24.AutoSize = true;
			this.Label24.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.Label24.Location = new System.Drawing.Point(3, 29);
			this.Label24.Name = "Label24";
			this.Label24.Size = new System.Drawing.Size(85, 13);
			this.Label24.TabIndex = 9;
			this.Label24.Text = "Database name:";
			// 
			// TextBoxBaseName
			// 
			this.TextBoxBaseName.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.TextBoxBaseName.Location = new System.Drawing.Point(141, 26);
			this.TextBoxBaseName.Name = "TextBoxBaseName";
			this.TextBoxBaseName.Size = new System.Drawing.Size(376, 20);
			this.TextBoxBaseName.TabIndex = 10;
			
			// 
			// TextBoxPassword
			// 
			this.TextBoxPassword.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.TextBoxPassword.Location = new System.Drawing.Point(141, 104);
			this.TextBoxPassword.Name = "TextBoxPassword";
			this.TextBoxPassword.Size = new System.Drawing.Size(376, 20);
			this.TextBoxPassword.TabIndex = 20;
			this.TextBoxPassword.PasswordChar = '#';
			// 
			// TextBoxTimeout
			// 
			this.TextBoxTimeout.AcceptsReturn = true;
			this.TextBoxTimeout.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.TextBoxTimeout.Location = new System.Drawing.Point(141, 130);
			this.TextBoxTimeout.Name = "TextBoxTimeout";
			this.TextBoxTimeout.Size = new System.Drawing.Size(376, 20);
			this.TextBoxTimeout.TabIndex = 14;
			// 
			// TextBoxDBServer
			// 
			this.TextBoxDBServer.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.TextBoxDBServer.Location = new System.Drawing.Point(141, 0);
			this.TextBoxDBServer.Name = "TextBoxDBServer";
			this.TextBoxDBServer.Size = new System.Drawing.Size(376, 20);
			this.TextBoxDBServer.TabIndex = 8;
			// 
			// TextBoxUser
			// 
			this.TextBoxUser.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.TextBoxUser.Location = new System.Drawing.Point(141, 78);
			this.TextBoxUser.Name = "TextBoxUser";
			this.TextBoxUser.Size = new System.Drawing.Size(376, 20);
			this.TextBoxUser.TabIndex = 18;
			// 
			// labelSchema
			// 
			this.labelSchema.AutoSize = true;
			this.labelSchema.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelSchema.Location = new System.Drawing.Point(3, 55);
			this.labelSchema.Name = "labelSchema";
			this.labelSchema.Size = new System.Drawing.Size(96, 13);
			this.labelSchema.TabIndex = 17;
			this.labelSchema.Text = "Database schema:";
			// 
			// textBoxSchema
			// 
			this.textBoxSchema.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.textBoxSchema.Location = new System.Drawing.Point(141, 52);
			this.textBoxSchema.Name = "textBoxSchema";
			this.textBoxSchema.Size = new System.Drawing.Size(376, 20);
			this.textBoxSchema.TabIndex = 18;
			// 
			// textBoxPort
			// 
			this.textBoxPort.AcceptsReturn = true;
			this.textBoxPort.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.textBoxPort.Location = new System.Drawing.Point(141, 156);
			this.textBoxPort.Name = "textBoxPort";
			this.textBoxPort.Size = new System.Drawing.Size(376, 20);
			this.textBoxPort.TabIndex = 14;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label1.Location = new System.Drawing.Point(3, 159);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(29, 13);
			this.label1.TabIndex = 13;
			this.label1.Text = "Port:";
			//
			// GUIConfig
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

			this.Controls.Add(this.Label16);
			this.Controls.Add(this.textBoxSchema);
			this.Controls.Add(this.TextBoxUser);
			this.Controls.Add(this.Label21);
			this.Controls.Add(this.TextBoxDBServer);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.Label22);
			this.Controls.Add(this.labelSchema);
			this.Controls.Add(this.textBoxPort);
			this.Controls.Add(this.TextBoxTimeout);
			this.Controls.Add(this.Label23);
			this.Controls.Add(this.TextBoxPassword);
			this.Controls.Add(this.Label24);
			this.Controls.Add(this.TextBoxBaseName);		
			
			this.Name = "GUIConfig";
			this.Size = new System.Drawing.Size(526, 183);
			this.ResumeLayout(false);
			this.PerformLayout();
			
		}
		
    /// <summary>
    /// The setter replaces the shared description without refreshing the boxes and without adding
    /// the schema or port attributes, unlike Init.
    /// </summary>
    public BELLERIA.BLL.ConfigurationProvider.ISiteDescription ISiteDescription
		{
			get { return siteDescription_; }
			set { siteDescription_ = value; }
		}
		
		/// <summary>
		/// Writes every box into siteDescription_ before checking anything, so the description
		/// changes even when this returns false. Init or the ISiteDescription setter must run
		/// first, since siteDescription_ is dereferenced without a null check.
		/// </summary>
		public bool IsOk()
		{
			siteDescription_.ServerDB = TextBoxDBServer.Text;
			siteDescription_.NameDB = TextBoxBaseName.Text;
			siteDescription_.Time = TextBoxTimeout.Text;
			// Both flags are set to false on every call, because no box on this control controls
			// them.
			siteDescription_.NTsecurity = false;
			siteDescription_.ARMsecurity = false;
			siteDescription_.SQLuser = TextBoxUser.Text;
			siteDescription_.SQLpassword = TextBoxPassword.Text;
			// The port is written only if the attribute already exists. Init adds it, but a
			// description assigned through the setter may lack it.
			if (siteDescription_.Attributes.ContainsKey(ATTRIBUTE_PROT))
			{
				siteDescription_.Attributes[ATTRIBUTE_PROT].Value = textBoxPort.Text;
			}

			// The schema attribute is created here because the check below reads it.
			if (!siteDescription_.Attributes.ContainsKey(ATTRIBUTE_SCHEMA_NAME))
			{
				// Built the same way as in Init: a mandatory string attribute with an empty
				// default.
				siteDescription_.Attributes.Add(ATTRIBUTE_SCHEMA_NAME,
					new SiteDescriptionAttribute(false, "", true, ATTRIBUTE_SCHEMA_NAME, false,
					SiteDescriptionAttributeType.type_string, false));	
			}
			// A newly created attribute has a null Value, so this assignment is what gives the
			// validation below a value to read.
			siteDescription_.Attributes[ATTRIBUTE_SCHEMA_NAME].Value = textBoxSchema.Text;
			
			// Server, database name, user and schema must not be blank. Password, timeout and port
			// are never checked.
			if ((!String.IsNullOrWhiteSpace(siteDescription_.ServerDB)) && 
        (!String.IsNullOrWhiteSpace(siteDescription_.NameDB)) &&
				(!String.IsNullOrWhiteSpace(siteDescription_.SQLuser)) &&
				(!String.IsNullOrWhiteSpace(siteDescription_.Attributes[ATTRIBUTE_SCHEMA_NAME].Value)))
				return true;
			else
				return false;
		}
		
		/// <summary>
		/// Always returns true. It also forces NTsecurity and ARMsecurity to false on the passed
		/// description.
		/// </summary>
		public bool Init(ISiteDescription siteDescription)
		{
			// Stores the caller's object itself, so later IsOk and Fill calls write into the same
			// instance that was passed here.
			siteDescription_ = siteDescription;
			
			TextBoxDBServer.Text = siteDescription.ServerDB;
			TextBoxBaseName.Text = siteDescription.NameDB;
			TextBoxTimeout.Text = siteDescription.Time;
			siteDescription.NTsecurity = false;
			siteDescription.ARMsecurity = false;
			TextBoxUser.Text = siteDescription.SQLuser;
			TextBoxPassword.Text = siteDescription.SQLpassword;

			// Both attributes are added if missing so the two reads at the end find them. A new
			// attribute has a null Value, so its box starts empty, and the "5432" port default
			// only goes into Default.
			if (!siteDescription.Attributes.ContainsKey(ATTRIBUTE_SCHEMA_NAME))
			{
				siteDescription.Attributes.Add(ATTRIBUTE_SCHEMA_NAME,
					new SiteDescriptionAttribute(false, "", true, ATTRIBUTE_SCHEMA_NAME, false,
					SiteDescriptionAttributeType.type_string, false));	
			}
			// Unlike the schema attribute, the port attribute is created as not mandatory and with
			// an integer value type.
			if (!siteDescription.Attributes.ContainsKey(ATTRIBUTE_PROT))
			{
				siteDescription.Attributes.Add(ATTRIBUTE_PROT,
					new SiteDescriptionAttribute(false, "5432", false, ATTRIBUTE_PROT, false,
					SiteDescriptionAttributeType.type_integer, false));
			}

			textBoxSchema.Text = siteDescription.Attributes[ATTRIBUTE_SCHEMA_NAME].Value;
			textBoxPort.Text = siteDescription.Attributes[ATTRIBUTE_PROT].Value;
			return true;
		}
		
		public void Fill(ISiteDescription siteDescription)
		{
			// Called only to move the box values into siteDescription_. Its result is ignored, so
			// invalid input is copied as well.
			IsOk();

			// siteDescription_ now holds the current box values, because IsOk has just copied them
			// in.
			siteDescription.ServerDB = siteDescription_.ServerDB;
			siteDescription.NameDB = siteDescription_.NameDB;
			siteDescription.Time = siteDescription_.Time;
			siteDescription.NTsecurity = siteDescription_.NTsecurity;
			siteDescription.ARMsecurity = siteDescription_.ARMsecurity;
			siteDescription.SQLuser = siteDescription_.SQLuser;
      siteDescription.SQLpassword = siteDescription_.SQLpassword;

			// Port is copied to the target when the source has it.
			if (siteDescription_.Attributes.ContainsKey(ATTRIBUTE_PROT))
			{
				// When the target has no port entry, the source's attribute object itself is
				// added, so the two descriptions share it, as with the schema below.
				if (siteDescription.Attributes.ContainsKey(ATTRIBUTE_PROT))
					siteDescription.Attributes[ATTRIBUTE_PROT].Value = siteDescription_.Attributes[ATTRIBUTE_PROT].Value;
				else
					siteDescription.Attributes.Add(ATTRIBUTE_PROT, siteDescription_.Attributes[ATTRIBUTE_PROT]);
			}
			// The source always has a schema entry at this point, because IsOk adds it when
			// missing, so both branches can read it without a check.
			if (siteDescription.Attributes.ContainsKey(ATTRIBUTE_SCHEMA_NAME))
			{
				siteDescription.Attributes[ATTRIBUTE_SCHEMA_NAME].Value = siteDescription_.Attributes[ATTRIBUTE_SCHEMA_NAME].Value;	
			}
			else
			{
				// Adds the same attribute object, so both descriptions share it and later changes
				// to its Value show in both.
				siteDescription.Attributes.Add(ATTRIBUTE_SCHEMA_NAME, siteDescription_.Attributes[ATTRIBUTE_SCHEMA_NAME]);
			}
		}
	}
	/// <summary>
	/// A plain holder for one named setting in a description's Attributes. The two constructors
	/// differ only in how PasswordStyle is set.
	/// </summary>
	public class SiteDescriptionAttribute : ISiteDescriptionAttribute
	{
		public string Default { get; set; }

    public bool Mandatory { get; set; }

    public string Name { get; set; }

    public bool Nullable { get; set; }
	
    public string Value { get; set; }
	
    public SiteDescriptionAttributeType ValueType { get; set; }

    public bool System { get; set; }
	
    public bool ReadOnly { get; set; }
	
    public bool PasswordStyle { get; set; }

    /// <summary>
    /// This overload sets PasswordStyle to false. Default is only stored and never copied into
    /// Value, so Value stays null until a caller assigns it.
    /// </summary>
    public SiteDescriptionAttribute(bool system, string default_value, bool mandatory, string name, bool nullable, SiteDescriptionAttributeType valueType, bool readOnly)
		{
			// Value starts null and is not set from default_value.
			this.Value = null;
			this.Default = default_value;
			this.Mandatory = mandatory;
			this.Name = name;
			this.Nullable = nullable;
			this.ValueType = valueType;
			this.System = system;
			this.ReadOnly = readOnly;
			this.PasswordStyle = false;			
		}

    /// <summary>
    /// Same as the seven-argument overload, except that PasswordStyle comes from the caller.
    /// </summary>
    public SiteDescriptionAttribute(bool system, string default_value, bool mandatory, string name, bool nullable, SiteDescriptionAttributeType valueType, bool readOnly, bool passwordStyle)
		{
			this.Value = null;
			this.Default = default_value;
			this.Mandatory = mandatory;
			this.Name = name;
			this.Nullable = nullable;
			this.ValueType = valueType;
			this.System = system;
			this.ReadOnly = readOnly;
			this.PasswordStyle = passwordStyle;			
		}
	}
}
