/*
 * Gathers the report's comment rows into note text per grid cell, stored in two indexes: one keyed
 * Piece:Table:Header:Row and one keyed by table, then Header:Row. Init appends each comment's
 * formatted text to both entries, so several comments on one cell become one string in row order.
 * GetCellNote and GetCellColor read the two indexes and return String.Empty, not null, for a cell
 * without notes. CleanResources, which Dispose also runs, nulls both indexes until Init runs
 * again.
 */
using System;
using System.Collections.Generic;
using BELLERIA.BLL.Objects.RALDEVIK;

namespace IXRIFEN.BLL.GridHelpers
{
    public class GridNotes : IDisposable
    {
        private Dictionary<string, string> full_path_notes = new Dictionary<string, string>();
        /// <summary>
        /// Because the piece is left out of these keys, notes from different pieces on the same
        /// table, header and row are joined into one string here.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> tables_notes = new Dictionary<string, Dictionary<string, string>>();

        /// <summary>
        /// Set to true at the end of Init; nothing here resets it.
        /// </summary>
        public bool Inited = false;

        public void Dispose()
        {
            CleanResources();
        }

        public virtual void CleanResources()
        {
            if (full_path_notes != null)
            {
                full_path_notes.Clear();
                full_path_notes = null;
            }
            if (tables_notes != null)
            {
                tables_notes.Clear();
                tables_notes = null;
            }
        }

        public Dictionary<string, String> FullPathNotes
        {
            get
            {
                return full_path_notes;
            }
        }
        public Dictionary<string, Dictionary<string, String>> TableNotes
        {
            get
            {
                return tables_notes;
            }
        }

        public Dictionary<string, String> GetTableNotes(string TableCode)
        {
            if (tables_notes.ContainsKey(TableCode))
            {
                return tables_notes[TableCode];
            }
            return null;
        }

        public String GetCellNote(String Piece, String Table, String Header, String Row)
        {
            if (full_path_notes.ContainsKey(Piece + ":" + Table + ":" + Header + ":" + Row))
            {
                return full_path_notes[Piece + ":" + Table + ":" + Header + ":" + Row];
            }
            return String.Empty;
        }

        /// <summary>
        /// Returns the joined note text for the table, header and row across all pieces.
        /// </summary>
        public String GetCellColor(String Table, String Header, String Row)
        {
            if (tables_notes.ContainsKey(Table))
            {
                if (tables_notes[Table].ContainsKey(Header + ":" + Row))
                    return tables_notes[Table][Header + ":" + Row];

            }
            return String.Empty;
        }

        public void Init(Document report)
        {

            full_path_notes = new Dictionary<string, string>();
            tables_notes = new Dictionary<string, Dictionary<string, string>>();

            foreach (RALDEVIK_COMMENTS comment in report.RALDEVIK_COMMENTSCollection.UnfilteredRows)
            {

                // A comment whose codes are all blank or whitespace belongs to no cell and is
                // skipped. A comment with only some codes blank is still indexed, with those codes
                // as given.
                if (
                    String.IsNullOrWhiteSpace(comment.PieceCode) &&
                    String.IsNullOrWhiteSpace(comment.TableCode) &&
                    String.IsNullOrWhiteSpace(comment.RowCode) &&
                    String.IsNullOrWhiteSpace(comment.HeaderCode)
                    )
                { }
                else
                {

                    // Existing text is appended to, never replaced, so two comments on one cell
                    // yield both blocks one after the other.
                    if (full_path_notes.ContainsKey(comment.PieceCode + ":" + comment.TableCode + ":" + comment.HeaderCode + ":" + comment.RowCode))
                        full_path_notes[comment.PieceCode + ":" + comment.TableCode + ":" + comment.HeaderCode + ":" + comment.RowCode] =
                            full_path_notes[comment.PieceCode + ":" + comment.TableCode + ":" + comment.HeaderCode + ":" + comment.RowCode] + getNoteText(comment);
                    else
                        full_path_notes.Add(
                            comment.PieceCode + ":" + comment.TableCode + ":" + comment.HeaderCode + ":" + comment.RowCode,
                            getNoteText(comment));

                    if (!tables_notes.ContainsKey(comment.TableCode))
                    {
                        tables_notes.Add(comment.TableCode, new Dictionary<string, string>());
                    }
                    if (!tables_notes[comment.TableCode].ContainsKey(comment.HeaderCode + ":" + comment.RowCode))
                        tables_notes[comment.TableCode].Add(
                            comment.HeaderCode + ":" + comment.RowCode, getNoteText(comment));
                    else
                        tables_notes[comment.TableCode][comment.HeaderCode + ":" + comment.RowCode] = tables_notes[comment.TableCode][comment.HeaderCode + ":" + comment.RowCode] + getNoteText(comment);

                }

            }

            Inited = true;
        }

        private String getNoteText(RALDEVIK_COMMENTS comment)
        {
            // Builds one block per comment: the creation time in its default ToString format, " :
            // ", the creator's Summary, a line break, the comment text, and a closing line break
            // that separates it from the next appended block.
            String result = comment.CreatedDT.ToString();
            result += " : " + comment.FIELD_CreatedBY.Summary;
            result += Environment.NewLine;
            result += comment.TheComment;
            result += Environment.NewLine;

            return result;
        }
    }
}
