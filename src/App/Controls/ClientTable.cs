/*
 * Keeps a list of rows in a DataTable with two string columns and one bool column, whose column
 * names and string default come from StringTable. Callers append blank rows with AddRow and then
 * fill them by index through the setters. The getters return a fallback for an index past the end,
 * while the setters use the index as given.
 */
using System.Data;
using Microsoft.VisualBasic.CompilerServices;
using System;
using Localization;

namespace App.Controls
{
    public class ClientTable
    {
        private const string m_String_SerialID = "serialid";

        private const string m_String_Version = "version";

        private const string m_String_FileName = "filename";

        private const string m_String_IsMaster = "ismaster";

        private const string m_String_Client = "client";

        private DataTable m_objDataTable;

        public ClientTable()
        {
            m_objDataTable = new DataTable();
            // Each column gets a default, so a row added by AddRow with no values reads back as
            // StringTable.GetText4() or false rather than DBNull.
            m_objDataTable.Columns.Add(StringTable.CachedString297(), typeof(string));
            m_objDataTable.Columns[StringTable.CachedString297()].DefaultValue = StringTable.GetText4();
            m_objDataTable.Columns.Add(StringTable.CachedString298(), typeof(bool));
            m_objDataTable.Columns[StringTable.CachedString298()].DefaultValue = false;
            m_objDataTable.Columns.Add(StringTable.CachedString299(), typeof(string));
            m_objDataTable.Columns[StringTable.CachedString299()].DefaultValue = StringTable.GetText4();
        }

        public void AddRow()
        {
            // Adds a row holding only the column defaults. The new row's index is the count before
            // the call, so after the first AddRow index 0 is valid.
            m_objDataTable.Rows.Add();
        }

        public int GetRowCount()
        {
            int intReturnValue = m_objDataTable.Rows.Count;

            return intReturnValue;
        }

        public string GetFileName(int param_intIndex)
        {
            string strReturnValue;

            // Only an index at or past Count gets the fallback text. A negative index still goes
            // to Rows and the indexer throws there.
            if (param_intIndex >= m_objDataTable.Rows.Count)
                strReturnValue = StringTable.GetText4();
            else
                strReturnValue = m_objDataTable.Rows[param_intIndex][StringTable.CachedString299()].ToString();

            return strReturnValue;
        }

        public void SetFileName(int param_intIndex, string param_strValue)
        {
            // No range check here, so the index must be below GetRowCount(). With one row, index 1
            // throws.
            m_objDataTable.Rows[param_intIndex][StringTable.CachedString299()] = param_strValue;
        }

        public string GetSerialId(int param_intIndex)
        {
            string strReturnValue;

            if (param_intIndex >= m_objDataTable.Rows.Count)
                strReturnValue = StringTable.GetText4();
            else
                strReturnValue = m_objDataTable.Rows[param_intIndex][StringTable.CachedString297()].ToString();

            return strReturnValue;
        }

        public void SetSerialId(int param_intIndex, string param_strValue)
        {
            m_objDataTable.Rows[param_intIndex][StringTable.CachedString297()] = param_strValue;
        }

        public bool GetIsMaster(int param_intIndex)
        {
            bool blnReturnValue;

            // Past the end this returns false, the same value as the column default. A result of
            // false can therefore mean either a missing row or an unset flag.
            if (param_intIndex >= m_objDataTable.Rows.Count)
                blnReturnValue = false;
            else
                blnReturnValue = Conversions.ToBoolean(m_objDataTable.Rows[param_intIndex][StringTable.CachedString298()]);

            return blnReturnValue;
        }

        public void SetIsMaster(int param_intIndex, bool param_blnValue)
        {
            m_objDataTable.Rows[param_intIndex][StringTable.CachedString298()] = param_blnValue;
        }
    }
}
