/*
 * Plain data holders: one describes a journal data source (a named, captioned DataView with its
 * filters and a change timestamp), the other a display column (name, caption, visibility); both
 * only store constructor arguments in public fields.
 */
using System;
using System.Data;

namespace BELLERIA.GUI.Win.Journal
{
    internal class Source_info
    {
        public string Name;
        public string Caption;
        public DataView DataSource;
        public IFDFilter Filter;
        /// <summary>
        /// 强制性Filter
        /// </summary>
        public IFDFilter MandatoryFilter;
        /// <summary>
        /// Starts at DateTime.MinValue, so any real timestamp compares later than an unset value.
        /// </summary>
        public DateTime MaxChanged = DateTime.MinValue;

        public Source_info(string name, string caption, DataView datasource, IFDFilter filter, IFDFilter mandatoryFilter)
        {
            this.Name = name;
            this.Caption = caption;
            this.DataSource = datasource;
            this.Filter = filter;
            this.MandatoryFilter = mandatoryFilter;
        }

        /// <summary>
        /// With this overload MandatoryFilter stays null, so readers of it must allow for null.
        /// </summary>
        public Source_info(string name, string caption, DataView datasource, IFDFilter filter)
        {
            this.Name = name;
            this.Caption = caption;
            this.DataSource = datasource;
            this.Filter = filter;
        }
    }

    internal class FDColumn_info
    {
        public string Name;
        public string Caption;
        public bool Visible;
        public FDColumn_info(string name, string caption, bool visible)
        {
            this.Name = name;
            this.Caption = caption;
            this.Visible = visible;
        }
    }
}
