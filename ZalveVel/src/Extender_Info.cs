/*
 * Describes a pluggable workplace extender by assembly file and class name, and creates it lazily
 * on the first read of Extender. Manager, GUIManager, FormHost, MenuStripMain and IconsSummary
 * should be set before that read, because they are passed to Init.
 */
using BELLERIA.Common;
using BELLERIA.GUI.Win;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalveVel
{
	public class Extender_Info
	{
		protected IWorkPlaceCustomExtender extender;

		public Guid ID { get; set; }

		public BELLERIA.BLL.IDocumentManager Manager { get; set; }

		public IFormsHost FormHost { get; set; }

		public IGUIManager GUIManager { get; set; }

		public IWorkPlaceCustomExtender Extender
		{
			get
			{
				if (extender == null)
				{
					string assemblyFile = AssemblyName;
					// Adds .dll when it is missing, so both "Tools" and " Tools.dll " become
					// "Tools.dll".
					if (!assemblyFile.Trim().EndsWith(".dll"))
						assemblyFile = assemblyFile.Trim() + ".dll";
					else assemblyFile = assemblyFile.Trim();
					Object instance = SystemUtils.GetAssembly(assemblyFile, ClassName);
					// If loading fails or the object is not an extender, the field stays null and
					// the next read tries again.
					if (instance != null && (instance is IWorkPlaceCustomExtender))
					{
						(instance as IWorkPlaceCustomExtender).Init(Manager, GUIManager,FormHost, MenuStripMain, IconsSummary);
						extender = instance as IWorkPlaceCustomExtender;
					}
				}
				return extender;
			}
			set	
			{
				extender = value;
			}
		}

		public String AssemblyName { get; set; }

		public String ClassName { get; set; }

		public Dictionary<string, System.Drawing.Icon> IconsSummary { get; set; }

		public MenuStrip MenuStripMain { get; set; }

	}
}
