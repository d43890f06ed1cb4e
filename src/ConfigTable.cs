/*
 * Reads the whole table once, at construction, into a column-name-to-index map and an id-to-cells
 * map; each lookup then picks the row by id and the cell by the column's index.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

// A csv table in Resources: the first line names the columns, and the first column is the id.
public class ConfigTable
{
    private Dictionary<string, int> m_columns = new Dictionary<string, int>();
    private Dictionary<string, string[]> m_rows = new Dictionary<string, string[]>();

    public ConfigTable(string path)
    {
        // Trim drops the final newline, so no empty row is made, and each line's Trim removes a
        // trailing '\r'.
        string[] lines = Resources.Load<TextAsset>(path).text.Trim().Split('\n');
        string[] names = lines[0].Trim().Split(',');
        for (int i = 0; i < names.Length; i++)
        {
            m_columns[names[i]] = i;
        }
        for (int i = 1; i < lines.Length; i++)
        {
            // Cells are split on every comma, so a cell cannot itself hold one.
            string[] cells = lines[i].Trim().Split(',');
            // A repeated id keeps its last row.
            m_rows[cells[0]] = cells;
        }
    }

    public int Count
    {
        get { return m_rows.Count; }
    }

    public string getStringById(string id, string column)
    {
        // An unknown id or column throws KeyNotFoundException.
        return m_rows[id][m_columns[column]];
    }

    public int getIntById(string id, string column)
    {
        return int.Parse(getStringById(id, column));
    }

    public float getFloatById(string id, string column)
    {
        // The invariant culture makes "1.5" parse the same under any system locale.
        return float.Parse(getStringById(id, column), CultureInfo.InvariantCulture);
    }
}
