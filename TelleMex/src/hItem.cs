/*
 * Defines a tree node with parent and child links, two untyped payloads and counters for depth,
 * leaves and merged cells, plus an empty TableReader form part.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TelleMex
{
    internal class hItem
    {
        public Guid ID = Guid.NewGuid();
        public string Name = string.Empty;
        public List<hItem> Childs = new List<hItem>();
        public bool done = false;
        public object Data = null;
        public object RealData = null;
        public int Depth = 0;
        public int LeafCount = 0;
        /// <summary>
        /// Both merge counts start at 1, so a new node spans one row and one column.
        /// </summary>
        public int MergeRowsCount = 1;
        public int MergeColumnsCount = 1;
        public hItem Parent = null;

        /// <summary>
        /// Converting a node to text yields only its Name.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }
    }

    public partial class TableReader : Form
    {
    }
}
