/*
 * Holds one piece of a formula: either literal code text or a cell reference that is local, inside
 * a report, or in another report. ToString renders the piece back as formula text. Copy clones all
 * fields, with Tag optional. Equals, GetHashCode and CompareTo all rely on the same seven code
 * fields, so two items with matching codes are equal even if their Type differs.
 */
using System;
using System.Collections.Generic;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.BLL.Document;

namespace IXRIFEN.GUI.Helper
{
    public class OneFormulaItem : IComparable
    {
        /// <summary>
        /// Builds formula text according to Type. Code gives the trimmed Code. A local reference
        /// gives braces around RowCode;HeaderCode, so RowCode 10 and HeaderCode 3 give {10;3}.
        /// Report references join the codes with semicolons, from report down to header.
        /// </summary>
        public override string ToString()
        {
            switch (Type)
            {
                case ofi_Type.code:
                    return Code.Trim();
                case ofi_Type.reference_local:
                    return "{" + RowCode + ";" + HeaderCode + "}";
                case ofi_Type.reference_report:
                    // Within a report, ReportCode is written only when it is not blank. A nonzero
                    // ReportShift adds a bracketed prefix, so shift 2 with codes R, P, T, 10, 3
                    // gives {[тп2];R;P;T;10;3}. With a blank ReportCode the shift is not written.
                    if (!string.IsNullOrWhiteSpace(ReportCode))
                    {
                        if (ReportShift == 0)
                            return "{" + ReportCode + ";" + PieceCode + ";" + TableCode + ";" + RowCode + ";" + HeaderCode + "}";
                        else
                            return "{[тп" + ReportShift.ToString() + "];" + ReportCode + ";" + PieceCode + ";" + TableCode + ";" + RowCode + ";" + HeaderCode + "}";
                    }
                    else
                        return "{" + PieceCode + ";" + TableCode + ";" + RowCode + ";" + HeaderCode + "}";
                // A reference to another report always writes ReportCode, even when it is blank,
                // and again adds the prefix when ReportShift is nonzero.
                case ofi_Type.reference_other_report:
                    if (ReportShift == 0)
                        return "{" + ReportCode + ";" + PieceCode + ";" + TableCode + ";" + RowCode + ";" + HeaderCode + "}";
                    else
                        return "{[тп" + ReportShift.ToString() + "];" + ReportCode + ";" + PieceCode + ";" + TableCode + ";" + RowCode + ";" + HeaderCode + "}";
            }
            // Reached only for a Type value outside the four enum members.
            return base.ToString();
        }

        public enum ofi_Type
        {
            reference_local,
            reference_report,
            reference_other_report,
            code
        }
        public ofi_Type Type = ofi_Type.code;
        public string Code = string.Empty;
        public string ShortAddressSummary = string.Empty;
        public string LongAddressSummary = string.Empty;
        public string ReportCode = string.Empty;
        public string PieceCode = string.Empty;
        public string TableCode = string.Empty;
        public string RowCode = string.Empty;
        public string HeaderCode = string.Empty;
        /// <summary>
        /// Zero means ToString writes no shift prefix.
        /// </summary>
        public int ReportShift = 0;

        /// <summary>
        /// Arbitrary payload. It takes no part in equality or hashing, and Copy shares the
        /// reference rather than cloning it.
        /// </summary>
        public object Tag = null;

        /// <summary>
        /// Copies with the Tag reference included.
        /// </summary>
        public OneFormulaItem Copy()
        {
            return Copy(true);
        }

        public OneFormulaItem Copy(bool with_tag)
        {
            OneFormulaItem result = new OneFormulaItem();
            result.Type = this.Type;
            result.Code = this.Code;
            result.ShortAddressSummary = this.ShortAddressSummary;
            result.LongAddressSummary = this.LongAddressSummary;
            result.ReportCode = this.ReportCode;
            result.PieceCode = this.PieceCode;
            result.TableCode = this.TableCode;
            result.RowCode = this.RowCode;
            result.HeaderCode = this.HeaderCode;
            result.ReportShift = this.ReportShift;
            // Without the tag, the copy's Tag stays null.
            if (with_tag)
                result.Tag = Tag;
            return result;
        }

        #region IDisposable Members

        /// <summary>
        /// Clears only Tag; no other field is reset.
        /// </summary>
        public void Dispose()
        {
            Tag = null;
        }

        #endregion

        /// <summary>
        /// Equality compares Code, HeaderCode, RowCode, PieceCode, TableCode, ReportCode and ReportShift only.
        /// Type, the summaries and Tag are ignored.
        /// </summary>
        public override bool Equals(object obj)
        {


            return CompareTo(obj) == 0;
        }

        /// <summary>
        /// Hashes the same seven fields that CompareTo compares, so items that are equal get equal
        /// hashes.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 893326516;
            hash = hash * -1521134295 + EqualityComparer<string>.Default.GetHashCode(ReportCode);
            hash = hash * -1521134295 + EqualityComparer<string>.Default.GetHashCode(PieceCode);
            hash = hash * -1521134295 + EqualityComparer<string>.Default.GetHashCode(TableCode);
            hash = hash * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Code);
            hash = hash * -1521134295 + EqualityComparer<string>.Default.GetHashCode(RowCode);
            hash = hash * -1521134295 + EqualityComparer<string>.Default.GetHashCode(HeaderCode);
            hash = hash * -1521134295 + ReportShift.GetHashCode();
            return hash;
        }

        #region IComparable Members

        /// <summary>
        /// Returns 0 only for another OneFormulaItem whose seven code fields match with ordinal
        /// string equality. Everything else returns -1, including null or another type, so the
        /// result reports equality rather than an order.
        /// </summary>
        public int CompareTo(object obj)
        {
          
            if (!(obj is OneFormulaItem))
            {
                return -1;
            }
            else
            {
                OneFormulaItem ofi = obj as OneFormulaItem;
                if (ofi.HeaderCode == this.HeaderCode &&
                  ofi.RowCode == this.RowCode &&
                  ofi.PieceCode == this.PieceCode &&
                  ofi.TableCode == this.TableCode &&
                  ofi.Code == this.Code &&
                  ofi.ReportCode == this.ReportCode &&
                  ofi.ReportShift == this.ReportShift)
                {
                    return 0;
                }
                else
                    return -1;
            }
        }

        #endregion
    }
}
