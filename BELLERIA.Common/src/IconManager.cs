/*
 * Exposes the assembly's embedded pictures as System.Drawing images for buttons, menus and
 * dialogs, plus one helper that turns an image into an icon. Every property reads its resource on
 * each get and wraps the read in a catch-all, so a missing or unreadable resource gives null
 * instead of an exception. Resources stored as icons are converted with Icon.ToBitmap, while those
 * already stored as images are returned directly. No state is cached or shared between calls, so
 * the properties can be read in any order.
 */
using System.Drawing;

namespace BELLERIA.Common
{
    public static partial class IconManager
    {
        /// <summary>
        /// The NewStar resource is an Icon, so ToBitmap makes a new Bitmap on every read. Callers
        /// that fetch this property repeatedly get separate bitmaps, and each one is theirs to
        /// dispose. Returns null if the resource cannot be loaded or converted.
        /// </summary>
        public static Image NewStar_Image
        { 
            get
            {
                try { return Properties.Resources.NewStar.ToBitmap(); } catch { return null; }
            }
        }
        public static Image Edit_Image
        { 
            get
            {
                // Edit is returned without ToBitmap, so the resource is already an Image. The same
                // null-on-failure rule applies, so callers must check for null before drawing it
                // or assigning it to a control.
                try { return Properties.Resources.Edit; } catch { return null; }
            }
        }
        public static Image View_Image
        { 
            get
            {
                try { return Properties.Resources.View; } catch { return null; }
            }
        }
        public static Image Add_Image
        { 
            get
            {
                try { return Properties.Resources.Add; } catch { return null; }
            }
        }
        public static Image Delete_Image
        { 
            get
            {
                try { return Properties.Resources.Delete; } catch { return null; }
            }
        }
        public static Image Refresh_Image
        { 
            get 
            {
                try { return Properties.Resources.Refresh; } catch { return null; }
            }
        }
        public static Image Copy_Image
        {
            get
            {
                try { return Properties.Resources.Copy; } catch { return null; }
            }
        }
        public static Image Paste_Image
        {
            get
            {
                try { return Properties.Resources.Paste; } catch { return null; }
            }
        }
        public static Image Close_Image
        {
            get
            {
                // Close, like most entries below, is an icon resource converted to a Bitmap at
                // read time. The bitmap's size follows the icon as loaded from the resources, not
                // any size the caller needs.
                try { return Properties.Resources.Close.ToBitmap(); } catch { return null; }
            }
        }
		public static Image Config_Image
		{
			get
			{
				try { return  Properties.Resources.Config.ToBitmap(); } catch { return null; }
			}
		}
		public static Image Keys_Image
		{
			get
			{
				try { return  Properties.Resources.Keys.ToBitmap(); } catch { return null; }
			}
		}
		public static Image Options_Image
		{
			get
			{
				try { return  Properties.Resources.Options.ToBitmap(); } catch { return null; }
			}
		}
		public static Image Settings_Image
		{
			get
			{
				try { return  Properties.Resources.Settings.ToBitmap(); } catch { return null; }
			}
		}
		public static Image Xml_Image
		{
			get
			{
				try { return  Properties.Resources.Xml.ToBitmap(); } catch { return null; }
			}
		}
		public static Image Report_Image
		{
			get
			{
				try { return  Properties.Resources.Report.ToBitmap(); } catch { return null; }
			}
		}
        public static Image ReportWord_Image
        {
            get
            {
                try { return Properties.Resources.ReportWord.ToBitmap(); } catch { return null; }
            }
        }
        public static Image ReportExcel_Image
        {
            get
            {
                try { return Properties.Resources.ReportExcel.ToBitmap(); } catch { return null; }
            }
        }
        public static Image OK_Image
		{
			get
			{
				try { return  Properties.Resources.OK.ToBitmap(); } catch { return null; }
			}
		}
		public static Image Save_Image
		{
			get
			{
				try { return  Properties.Resources.Save.ToBitmap(); } catch { return null; }
			}
		}
        public static Image SaveAndClose_Image
        {
            get
            {
                // The property name and the resource name differ here: SaveAndClose_Image reads
                // the SaveAndCloseButton resource. A search by resource name will not find this
                // property under its own name.
                try { return Properties.Resources.SaveAndCloseButton.ToBitmap(); } catch { return null; }
            }
        }
        public static Image Apply_Image
        {
            get
            {
                try { return Properties.Resources.Apply.ToBitmap(); } catch { return null; }
            }
        }
        public static Image Search_Image
		{
			get
			{
				try { return Properties.Resources.Search.ToBitmap(); } catch { return null; }
			}
		}
		public static Image RightArrowLong_Blue
		{
			get
			{
				try { return Properties.Resources.RightArrowLong_Blue.ToBitmap(); } catch { return null; }
			}
		}
		public static Image LeftArrowLong_Blue
		{
			get
			{
				try { return Properties.Resources.LeftArrowLong_Blue.ToBitmap(); } catch { return null; }
			}
		}
		public static Image Search_Left_Blue
		{
			get
			{
				try { return Properties.Resources.Search_Left_Blue.ToBitmap(); } catch { return null; }
			}
		}
		public static Image Search_Right_Blue
		{
			get
			{
				try { return Properties.Resources.Search_Right_Blue.ToBitmap(); } catch { return null; }
			}
		}
		public static Image Filter
		{
			get
			{
				// Filter and Filter_Cancel return their resources directly, with no conversion.
				// The neighbouring search and arrow entries go through ToBitmap instead.
				try { return Properties.Resources.Filter; } catch { return null; }
			}
		}
		public static Image Filter_Cancel
		{
			get
			{
				try { return Properties.Resources.Filter_Cancel; } catch { return null; }
			}
		}
		public static Image Journal_MandatoryFilter
		{
			get
			{
				try { return Properties.Resources.Journal_MandatoryFilter.ToBitmap(); } catch { return null; }
			}
		}
		/// <summary>
		/// OK reads the same OK resource and converts it the same way as OK_Image. The two
		/// properties give equal pictures, but each read produces a separate Bitmap object.
		/// </summary>
		public static Image OK
		{
			get
			{
				try { return Properties.Resources.OK.ToBitmap(); } catch { return null; }
			}
		}
		public static Image AddJournal_Image
		{
			get
			{
				try { return Properties.Resources.AddJournal.ToBitmap(); } catch { return null; }
			}
		}
		public static Image DefaultValue_Image
		{
			get
			{
				try { return Properties.Resources.DefaultValue.ToBitmap(); } catch { return null; }
			}
		}
		public static Image FD_Image
		{
			get
			{
				try { return Properties.Resources.FD.ToBitmap(); } catch { return null; }
			}
		}
		public static Image FD1_Image
		{
			get
			{
				try { return Properties.Resources.FD1.ToBitmap(); } catch { return null; }
			}
		}
		/// <summary>
		/// Journal is typed Icon and returns the icon resource without conversion, so it suits
		/// places that need an Icon, such as a form's icon. Like the others, it returns null on any
		/// failure.
		/// </summary>
		public static Icon Journal
		{
			get
			{
				try { return Properties.Resources.Journal; } catch { return null; }
			}
		}
		public static Image Script_Image
		{
			get
			{
					// Script_Image is backed by the BatFile resource. The names differ, so look
					// under BatFile when replacing this picture.
					try{ return Properties.Resources.BatFile.ToBitmap(); }
					catch { return null; }
			}
		}
		public static Image DynamicFilterScriptBuilder_Image
		{
			get
			{
				try { return Properties.Resources.DynamicFilterScriptBuilder.ToBitmap(); } catch { return null; }
			}
		}
		public static Image DefaultValueScriptBuilder_Image
		{
			get
			{
				try { return Properties.Resources.DefaultValueScriptBuilder.ToBitmap(); } catch { return null; }
			}
		}
		public static Image FDApplication_Image
		{
			get
			{
				try { return Properties.Resources.FDApplication.ToBitmap(); } catch { return null; }
			}
		}
		public static Image Tools_Image
		{
			get
			{
				try { return Properties.Resources.Tools.ToBitmap(); } catch { return null; }
			}
		}
        public static Image CreatePack
        {
            get
            {
                try { return Properties.Resources.CreatePack.ToBitmap(); } catch { return null; }
            }
        }
		public static Image FormDesign
		{
			get
			{
				try { return Properties.Resources.FormDesign.ToBitmap(); } catch { return null; }
			}
		}
		public static Image FormDesignLoad
		{
			get
			{
				try { return Properties.Resources.FormDesignLoad.ToBitmap(); } catch { return null; }
			}
		}
		public static Image ActionModeBuilder
		{
			get
			{
				try { return Properties.Resources.ActionModeBuilder.ToBitmap(); } catch { return null; }
			}
		}
		public static Image AddApplication
		{
			get
			{
				try { return Properties.Resources.AddApplication.ToBitmap(); } catch { return null; }
			}
		}
		public static Image RoleAWPSync
		{
			get
			{
				try { return Properties.Resources.RoleAWPSync.ToBitmap(); } catch { return null; }
			}
		}
		public static Image AddReference_Image
		{
			get
			{
				try { return Properties.Resources.AddReference.ToBitmap(); } catch { return null; }
			}
		}
		public static Image RefreshButton_Image
		{
			get
			{
				try { return Properties.Resources.RefreshButton.ToBitmap(); } catch { return null; }
			}
		}
		public static Image StatusConfirm
		{
			get
			{
				try { return Properties.Resources.StatusConfirm.ToBitmap(); } catch { return null; }
			}
		}
		public static Image StatusReject
		{
			get
			{
				try { return Properties.Resources.StatusReject.ToBitmap(); } catch { return null; }
			}
		}

		/// <summary>
		/// Converts an image to an Icon by treating it as a Bitmap and passing it to
		/// IconHelper.IconFromBitmap. Any exception is swallowed and gives null, including an
		/// InvalidCastException when the image is not a Bitmap (for example a Metafile). The result
		/// must be null-checked.
		/// </summary>
		public static Icon ImageToIcon(Image image)
        {
            try
            {
                // The cast is an explicit downcast, not a conversion, so only images that really
                // are Bitmaps get through. Every ToBitmap result from the properties above
                // qualifies.
                return IconHelper.IconFromBitmap((Bitmap)image);
            }
            catch { return null; }  
        }


    }
}
