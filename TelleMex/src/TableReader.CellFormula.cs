/*
 * Reads a cell's formula from the active sheet of excelApp, falling back to the first cell of its
 * merged area when the cell gives none, and starts column reading from the active cell when the
 * button is clicked.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Windows.Forms;

namespace TelleMex
{
    public partial class TableReader : Form
    {
        /**********************************************************************/
        private string GetCellFormula( int X, int Y )
        {
            string formula = null;

            // Cells is indexed row first, so Y is the row and X the column; if the value can't be
            // cast to string, the catch converts it instead.
            try
            {
                formula
                    = ( string )( excelApp.ActiveSheet.Cells[ Y, X ] as Range )
                    .Formula;
            }
            catch
            {
                object cellFormula
                    = ( excelApp.ActiveSheet.Cells[ Y, X ] as Range )
                    .Formula;

                if ( cellFormula != null )
                    formula = cellFormula.ToString( );
            }

            // A null result from a merged area of more than one cell is retried on the area's
            // first cell, read the same two ways.
            if ( formula == null )
            {
                if (
                    ( excelApp.ActiveSheet.Cells[ Y, X ] as Range )
                        .MergeArea.Count > 1
                )
                {
                    try
                    {
                        formula
                            = ( ( excelApp.ActiveSheet.Cells[ Y, X ] as Range )
                            .MergeArea[ 1 ] as Range )
                            .Formula.ToString( );
                    }
                    catch
                    {
                        object cellFormula
                            = ( ( excelApp.ActiveSheet.Cells[ Y, X ] as Range )
                                .MergeArea[ 1 ] as Range )
                                .Formula;

                        if ( cellFormula != null )
                            formula = cellFormula.ToString( );
                    }
                }
            }

            // Stays null when neither the cell nor its merge area gave a formula.
            return formula;
        }

        /**********************************************************************/
        private void buttonExcelGraphs_Click( object sender, EventArgs e )
        {
            ReadColumns( excelApp.ActiveCell );
        } // End of private void buttonExcelGraphs_Click...
    }
}
