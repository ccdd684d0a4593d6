/*
 * Exports the visible columns of a DataGridView, in on-screen order and with their displayed text,
 * to a file picked in a save dialog, as either semicolon-separated lines or one SpreadsheetML
 * worksheet.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Windows.Forms;

namespace ExprAn.WorkingClass
{
    /// <summary>
    /// Writes a grid to a file that the user picks, in the format of Settings.ExportFormat:
    /// "als Ascii" semicolon-separated text, else an Excel XML spreadsheet.
    /// </summary>
    public class Excel
    {
        public void Export2Excel(DataGridView grid, bool header, bool selectedOnly)
        {
            // Any other ExportFormat value selects the XML workbook.
            bool ascii = Properties.Settings.Default.ExportFormat == "als Ascii";
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = ascii ? "Text (*.csv)|*.csv" : "Excel (*.xml)|*.xml";
            // Cancelling the dialog exports nothing.
            if (dialog.ShowDialog() != DialogResult.OK)
                return;

            // DisplayIndex gives the order the user sees, which can differ from the column
            // collection after columns are moved.
            List<DataGridViewColumn> columns = grid.Columns.Cast<DataGridViewColumn>()
                .Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            List<string[]> lines = new List<string[]>();
            if (header)
                lines.Add(columns.Select(c => c.HeaderText).ToArray());
            foreach (DataGridViewRow row in grid.Rows)
                if (!selectedOnly || row.Selected)
                    lines.Add(columns.Select(c => Convert.ToString(row.Cells[c.Index].FormattedValue)).ToArray());

            StringBuilder text = new StringBuilder();
            if (ascii)
            {
                foreach (string[] line in lines)
                    text.AppendLine(string.Join(";", line.Select(v => v.Replace("\r", "").Replace("\n", " "))));
            }
            else
            {
                text.AppendLine("<?xml version=\"1.0\"?>");
                text.AppendLine("<?mso-application progid=\"Excel.Sheet\"?>");
                text.AppendLine("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">");
                text.AppendLine("<Worksheet ss:Name=\"Export\"><Table>");
                foreach (string[] line in lines)
                    text.AppendLine("<Row>" + string.Concat(line.Select(v => "<Cell><Data ss:Type=\"String\">" + SecurityElement.Escape(v) + "</Data></Cell>")) + "</Row>");
                text.AppendLine("</Table></Worksheet></Workbook>");
            }
            // Encoding.UTF8 writes a byte order mark ahead of the text.
            File.WriteAllText(dialog.FileName, text.ToString(), Encoding.UTF8);
        }
    }
}
