/*
 * Tracks which culture a control last applied to its data and its interface, so localization
 * reruns only when needed. Localize does nothing until CurrentApplicationCulture is set; it then
 * calls the overridable doLocalize and records the new culture for each part it localized.
 */
using System;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;

using BELLERIA.GUI.Common;
using BELLERIA.Common;

namespace BELLERIA.GUI.Win.Common
{
	public class LocalizableBase : IControlLocalizable
	{
		private CultureInfo currentApplicationCulture_ = null;
		private CultureInfo currentDataBaseCulture_ = null;
		public CultureInfo currentInterfaceCulture_ = null;

		private FDComponentResourceManager interfaceResource_ = null;

		public LocalizableBase()
		{
		}

		public System.Globalization.CultureInfo CurrentApplicationCulture
		{
			get { return currentApplicationCulture_; }
			set { currentApplicationCulture_=value; }
		}

		public System.Globalization.CultureInfo CurrentDataBaseCulture
		{
			get { return currentDataBaseCulture_; }
		}

		public System.Globalization.CultureInfo CurrentInterfaceCulture
		{
			get { return currentInterfaceCulture_; }
		}

		public FDComponentResourceManager InterfaceResource
		{
			get { return interfaceResource_; }
			set { interfaceResource_ = value; }
		}

		public ComponentResourceManager InterfaceResourceSet
		{
			set
			{
				// A null value leaves the existing InterfaceResource unchanged rather than
				// clearing it.
				if (value!=null)
					interfaceResource_ =
						new FDComponentResourceManager(value);
			}
		}

		public virtual void Localize(LocalizeParameters localizeParameters)
		{
			if (currentApplicationCulture_!=null)
			{
				// Runs when forced, or when a requested part's stored culture differs. Both stored
				// cultures start null, so the first call with LocalizeInterface set runs
				// doLocalize.
				if (localizeParameters.Forcibly ||
					(!localizeParameters.CurrentCulture.Equals(
					currentDataBaseCulture_) &&
					localizeParameters.LocalizeDataBase) ||
					(!localizeParameters.CurrentCulture.Equals(
					currentInterfaceCulture_) &&
					localizeParameters.LocalizeInterface))
				{
					doLocalize(localizeParameters);
					// Cultures are recorded only after doLocalize returns, so if it throws they
					// stay unchanged and a later call tries again.
					if (localizeParameters.LocalizeDataBase)
					{
						currentDataBaseCulture_ = localizeParameters.CurrentCulture;
					}
					if (localizeParameters.LocalizeInterface)
					{
						currentInterfaceCulture_ = localizeParameters.CurrentCulture;
					}
				}
			}
		}

		/// <summary>
		/// Empty by default; subclasses do the actual localization here.
		/// </summary>
		protected virtual void doLocalize(LocalizeParameters localizeParameters)
		{
		}
	}
}
