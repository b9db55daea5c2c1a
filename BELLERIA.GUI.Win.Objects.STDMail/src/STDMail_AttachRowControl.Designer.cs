using System;
namespace BELLERIA.GUI.Win.Objects.STDMail
{
	partial class STDMail_AttachRowControl
	{

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.STDMailRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlTheName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlTheFile = new BELLERIA.GUI.Win.Fields.FieldControlFile(this.GUIObjectManager);
			this.STDMailRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// STDMailRowPanelMain
			// 
			this.STDMailRowPanelMain.AutoScroll = true;
			this.STDMailRowPanelMain.Controls.Add(this.fieldControlTheName);
			this.STDMailRowPanelMain.Controls.Add(this.fieldControlTheFile);
			this.STDMailRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.STDMailRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.STDMailRowPanelMain.Name = "STDMailRowPanelMain";
			this.STDMailRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.STDMailRowPanelMain.TabIndex = 0;
			this.STDMailRowPanelMain.Enter += new EventHandler(panelMain_Enter);
			// 
			// fieldControlTheName
			// 
			this.fieldControlTheName.AllowNull = true;
			this.fieldControlTheName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
			this.fieldControlTheName.IsFieldReadOnly = false;
			this.fieldControlTheName.Location = new System.Drawing.Point(20, 20);
			this.fieldControlTheName.Name = "fieldControlTheName";
			this.fieldControlTheName.Row = null;
			this.fieldControlTheName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTheName.TabIndex = 1;
			this.fieldControlTheName.Value = null;
			// 
			// fieldControlTheFile
			// 
			this.fieldControlTheFile.AllowNull = true;
			this.fieldControlTheFile.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KTQsNC50Ls=");
			this.fieldControlTheFile.IsFieldReadOnly = false;
			this.fieldControlTheFile.Location = new System.Drawing.Point(20, 70);
			this.fieldControlTheFile.Name = "fieldControlTheFile";
			this.fieldControlTheFile.Row = null;
			this.fieldControlTheFile.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTheFile.TabIndex = 1;
			this.fieldControlTheFile.Value = null;
			// 
			// STDMail_AttachRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.STDMailRowPanelMain);
			this.Name = "STDMail_AttachRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.STDMailRowPanelMain, 0);
			this.STDMailRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
