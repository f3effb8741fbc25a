/*
 * Five import routines each read one source table through App.DbfReader, step through it with
 * App.RowCursor, and build an in-memory DataTable whose columns come from a schema returned by
 * App.DataTableLoader.BuildSchema. Each source row becomes one target row: some fields are copied
 * under the same or a different column name, some are set to constants, and some are derived from
 * tests on the source values. Only after the whole source has been read is the target table inside
 * CachedString1203 on StartupChecks.DataSource suspended, cleared, refilled and resumed, so each
 * import replaces the target's contents rather than merging into them. Every routine stamps each
 * row's CachedString1062 and CachedString1063 columns with today's date and CachedString1166, and
 * copies CachedString1060 from the source unchanged.
 */
namespace Branches
{
    using Microsoft.VisualBasic.CompilerServices;
    using Microsoft.VisualBasic;
    using System.Data;
    
    
    /// <summary>
    /// StandardModule marks this sealed class as a Visual Basic module, so Visual Basic callers can
    /// use its static members without naming the class.
    /// </summary>
    [Microsoft.VisualBasic.CompilerServices.StandardModule()]
    internal sealed class ImportModule
    {
        /// <summary>
        /// Runs the five imports in a fixed order with no exception handling. If one import throws,
        /// the imports after it never run. Targets replaced by earlier imports keep their new
        /// contents. The five targets are CachedString845, 862, 864, 866 and 869.
        /// </summary>
        public static void ImportAll()
        {
            ImportTable1();
            ImportTable2();
            ImportTable3();
            ImportTable4();
            ImportTable5();
        }
        
        /// <summary>
        /// Imports source CachedString1190 into target CachedString845, using schema
        /// CachedString1188. The copying is a straight field mapping plus a flag-driven stamp.
        /// </summary>
        private static void ImportTable1()
        {
            App.DbfReader reader = new App.DbfReader();
            App.RowCursor cursor = new App.RowCursor(reader.ReadTable(Localization.StringTable.CachedString1190()));
            // The returned table starts with no rows. Every column name written below must exist
            // in its schema, because the DataRow string indexer throws ArgumentException for an
            // unknown column.
            System.Data.DataTable table = StartupChecks.DataAccess.BuildSchemaTable(global::App.DataTableLoader.BuildSchema(Localization.StringTable.CachedString1188()));
            // If the source is empty, IsEof is true at once. The loop then adds nothing, but the
            // target is still cleared and left empty afterwards.
            cursor.MoveFirst();
            while (!cursor.IsEof())
            {
                // A new DataRow holds DBNull or the column's DefaultValue in any column this loop
                // does not assign, for example the two stamp columns on unflagged rows.
                System.Data.DataRow row = table.NewRow();
                row[Localization.StringTable.CachedString847()] = cursor.GetString(Localization.StringTable.CachedString1191());
                row[Localization.StringTable.CachedString848()] = cursor.GetString(Localization.StringTable.CachedString1192());
                row[Localization.StringTable.CachedString856()] = cursor.GetString(Localization.StringTable.CachedString856());
                row[Localization.StringTable.CachedString1193()] = cursor.GetString(Localization.StringTable.CachedString1193());
                // Source field CachedString1194 feeds two target columns, CachedString849 here and
                // CachedString850 a few lines below.
                row[Localization.StringTable.CachedString849()] = cursor.GetString(Localization.StringTable.CachedString1194());
                row[Localization.StringTable.CachedString369()] = cursor.GetString(Localization.StringTable.CachedString369());
                // Every row imported here gets the constant 1 in this column, whatever the source
                // holds.
                row[Localization.StringTable.CachedString1195()] = 1;
                row[Localization.StringTable.CachedString850()] = cursor.GetString(Localization.StringTable.CachedString1194());
                row[Localization.StringTable.CachedString853()] = cursor.GetString(Localization.StringTable.CachedString853());
                row[Localization.StringTable.CachedString851()] = cursor.GetString(Localization.StringTable.CachedString1196());
                row[Localization.StringTable.CachedString852()] = cursor.GetString(Localization.StringTable.CachedString1197());
                // This column is filled from GetText4 rather than from the source row.
                row[Localization.StringTable.CachedString1198()] = Localization.StringTable.GetText4();
                row[Localization.StringTable.CachedString1199()] = cursor.GetString(Localization.StringTable.CachedString1199());
                row[Localization.StringTable.CachedString854()] = cursor.GetString(Localization.StringTable.CachedString854());
                row[Localization.StringTable.CachedString1076()] = cursor.GetBoolean(Localization.StringTable.CachedString1200());
                // The flag is read back from the row just written rather than from the cursor, so
                // the test sees the value as it was stored in the column.
                bool flagged = Conversions.ToBoolean(row[Localization.StringTable.CachedString1076()]);
                if (flagged)
                {
                    // Only flagged rows get this date and CachedString1166 stamp. Unflagged rows
                    // leave both columns at their defaults.
                    row[Localization.StringTable.CachedString1201()] = Microsoft.VisualBasic.DateAndTime.Today;
                    row[Localization.StringTable.CachedString1202()] = Localization.StringTable.CachedString1166();
                }
                // The CachedString1062 and CachedString1063 stamp is written on every row, flagged
                // or not.
                row[Localization.StringTable.CachedString1062()] = Microsoft.VisualBasic.DateAndTime.Today;
                row[Localization.StringTable.CachedString1063()] = Localization.StringTable.CachedString1166();
                row[Localization.StringTable.CachedString1060()] = cursor.GetString(Localization.StringTable.CachedString1060());
                table.Rows.Add(row);
                // Advancing after adding is what ends the loop. Without MoveNext, IsEof would
                // never become true.
                cursor.MoveNext();
            }
            // Suspend, clear, insert, resume: clearing before the insert makes the import a full
            // replacement, and a second run yields the same rows rather than duplicates. Any
            // exception while reading the source is raised before this point, so the target is not
            // touched. ResumeTable runs only after InsertRows returns.
            StartupChecks.DataAccess.SuspendTable(StartupChecks.DataSource, Localization.StringTable.CachedString1203(), Localization.StringTable.CachedString845());
            StartupChecks.DataAccess.ClearTable(StartupChecks.DataSource, Localization.StringTable.CachedString1203(), Localization.StringTable.CachedString845());
            StartupChecks.DataAccess.InsertRows(StartupChecks.DataSource, Localization.StringTable.CachedString1203(), Localization.StringTable.CachedString845(), table);
            StartupChecks.DataAccess.ResumeTable(StartupChecks.DataSource, Localization.StringTable.CachedString1203(), Localization.StringTable.CachedString845());
        }
        
        /// <summary>
        /// Imports source CachedString1204 into target CachedString862 using schema
        /// CachedString212. It adds a numeric recoding and a prefix test that chooses a pair of
        /// fixed values for columns CachedString867 and CachedString214.
        /// </summary>
        private static void ImportTable2()
        {
            App.DbfReader reader = new App.DbfReader();
            App.RowCursor cursor = new App.RowCursor(reader.ReadTable(Localization.StringTable.CachedString1204()));
            System.Data.DataTable table = StartupChecks.DataAccess.BuildSchemaTable(global::App.DataTableLoader.BuildSchema(Localization.StringTable.CachedString212()));
            cursor.MoveFirst();
            while (!cursor.IsEof())
            {
                System.Data.DataRow row = table.NewRow();
                row[Localization.StringTable.CachedString849()] = cursor.GetString(Localization.StringTable.CachedString1194());
                row[Localization.StringTable.CachedString1205()] = cursor.GetString(Localization.StringTable.CachedString1206());
                row[Localization.StringTable.CachedString1207()] = cursor.GetString(Localization.StringTable.CachedString1208());
                row[Localization.StringTable.CachedString1209()] = cursor.GetString(Localization.StringTable.CachedString1210());
                row[Localization.StringTable.CachedString1211()] = cursor.GetString(Localization.StringTable.CachedString1212());
                row[Localization.StringTable.CachedString1213()] = cursor.GetString(Localization.StringTable.CachedString1214());
                // Several target columns here and below are filled from GetText4 instead of from
                // source fields. Only the columns read through the cursor carry source data.
                row[Localization.StringTable.CachedString1215()] = Localization.StringTable.GetText4();
                row[Localization.StringTable.CachedString1216()] = cursor.GetString(Localization.StringTable.CachedString1217());
                row[Localization.StringTable.CachedString1218()] = Localization.StringTable.GetText4();
                row[Localization.StringTable.CachedString1219()] = cursor.GetString(Localization.StringTable.CachedString1220());
                row[Localization.StringTable.CachedString1221()] = Localization.StringTable.GetText4();
                row[Localization.StringTable.CachedString1222()] = Localization.StringTable.GetText4();
                // CachedString1223 takes the source integer as it is, while the next step recodes
                // a different integer field.
                row[Localization.StringTable.CachedString1223()] = cursor.GetInt32(Localization.StringTable.CachedString1224());
                // Collapses source CachedString1225 to two codes: any nonzero value, such as 5 or
                // -1, becomes 3, and 0 becomes 0.
                if (cursor.GetInt32(Localization.StringTable.CachedString1225()) != 0)
                {
                    row[Localization.StringTable.CachedString1226()] = 3;
                }
                else
                {
                    row[Localization.StringTable.CachedString1226()] = 0;
                }
                row[Localization.StringTable.CachedString1227()] = cursor.GetString(Localization.StringTable.CachedString1228());
                // Fixed 0 for every row, like the constant 1 in ImportTable1.
                row[Localization.StringTable.CachedString1229()] = 0;
                row[Localization.StringTable.CachedString222()] = Localization.StringTable.GetText4();
                row[Localization.StringTable.CachedString223()] = Localization.StringTable.GetText4();
                row[Localization.StringTable.CachedString224()] = Localization.StringTable.GetText4();
                row[Localization.StringTable.CachedString213()] = Localization.StringTable.GetText4();
                bool prefixMatches;
                // The length test keeps Substring(0, 4) from throwing on short values. Because it
                // is strictly greater than 4, a value of exactly four characters never matches,
                // even if it equals CachedString1230. A five-character value whose first four
                // characters match gives true.
                if ((cursor.GetString(Localization.StringTable.CachedString1194()).Length > 4))
                {
                    // CompareString with false as the last argument does a binary comparison, so
                    // the prefix must match in case exactly.
                    prefixMatches = (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(cursor.GetString(Localization.StringTable.CachedString1194()).Substring(0, 4), Localization.StringTable.CachedString1230(), false) == 0);
                }
                else
                {
                    prefixMatches = false;
                }
                bool usePrefix = prefixMatches;
                // A matching prefix gives CachedString236 and CachedString1231. Anything else
                // gives CachedString881 and CachedString1232. ImportTable4 assigns these same two
                // pairs to the same two columns.
                if (usePrefix)
                {
                    row[Localization.StringTable.CachedString867()] = Localization.StringTable.CachedString236();
                    row[Localization.StringTable.CachedString214()] = Localization.StringTable.CachedString1231();
                }
                else
                {
                    row[Localization.StringTable.CachedString867()] = Localization.StringTable.CachedString881();
                    row[Localization.StringTable.CachedString214()] = Localization.StringTable.CachedString1232();
                }
                // Every row gets today's date and CachedString1166, as in the other imports.
                row[Localization.StringTable.CachedString1062()] = Microsoft.VisualBasic.DateAndTime.Today;
                row[Localization.StringTable.CachedString1063()] = Localization.StringTable.CachedString1166();
                row[Localization.StringTable.CachedString1060()] = cursor.GetString(Localization.StringTable.CachedString1060());
                table.Rows.Add(row);
                cursor.MoveNext();
            }
            // Replaces target CachedString862 with the rows built above, in the same suspend,
            // clear, insert, resume order as ImportTable1.
            StartupChecks.DataAccess.SuspendTable(StartupChecks.DataSource, Localization.StringTable.CachedString1203(), Localization.StringTable.CachedString862());
            StartupChecks.DataAccess.ClearTable(StartupChecks.DataSource, Localization.StringTable.CachedString1203(), Localization.StringTable.CachedString862());
            StartupChecks.DataAccess.InsertRows(StartupChecks.DataSource, Localization.StringTable.CachedString1203(), Localization.StringTable.CachedString862(), table);
            StartupChecks.DataAccess.ResumeTable(StartupChecks.DataSource, Localization.StringTable.CachedString1203(), Localization.StringTable.CachedString862());
        }
        
        /// <summary>
        /// Imports source CachedString1233 into target CachedString864 using schema
        /// CachedString1234. The mapping is close to ImportTable1, but CachedString849 is copied
        /// from a source field of the same name, and CachedString850 depends on a numeric field.
        /// </summary>
        private static void ImportTable3()
        {
            App.DbfReader reader = new App.DbfReader();
            App.RowCursor cursor = new App.RowCursor(reader.ReadTable(Localization.StringTable.CachedString1233()));
            System.Data.DataTable table = StartupChecks.DataAccess.BuildSchemaTable(global::App.DataTableLoader.BuildSchema(Localization.StringTable.CachedString1234()));
            cursor.MoveFirst();
            while (!cursor.IsEof())
            {
                System.Data.DataRow row = table.NewRow();
                row[Localization.StringTable.CachedString847()] = cursor.GetString(Localization.StringTable.CachedString1191());
                row[Localization.StringTable.CachedString848()] = cursor.GetString(Localization.StringTable.CachedString1192());
                row[Localization.StringTable.CachedString856()] = cursor.GetString(Localization.StringTable.CachedString856());
                row[Localization.StringTable.CachedString849()] = cursor.GetString(Localization.StringTable.CachedString849());
                row[Localization.StringTable.CachedString369()] = cursor.GetString(Localization.StringTable.CachedString369());
                // A nonzero CachedString1235 copies CachedString849 into CachedString850 as well.
                // Zero puts GetText4 there instead.
                if (cursor.GetInt32(Localization.StringTable.CachedString1235()) != 0)
                {
                    row[Localization.StringTable.CachedString850()] = cursor.GetString(Localization.StringTable.CachedString849());
                    // In both branches CachedString1236 ends up equal to the source number: 7
                    // gives 7, and 0 gives 0. The branch only changes what goes into
                    // CachedString850.
                    row[Localization.StringTable.CachedString1236()] = cursor.GetInt32(Localization.StringTable.CachedString1235());
                }
                else
                {
                    row[Localization.StringTable.CachedString850()] = Localization.StringTable.GetText4();
                    row[Localization.StringTable.CachedString1236()] = 0;
                }
                row[Localization.StringTable.CachedString1237()] = Localization.StringTable.GetText4();
                row[Localization.StringTable.CachedString1238()] = cursor.GetString(Localization.StringTable.CachedString1238());
                row[Localization.StringTable.CachedString1239()] = cursor.GetString(Localization.StringTable.CachedString1240());
                row[Localization.StringTable.CachedString1199()] = cursor.GetString(Localization.StringTable.CachedString1199());
                row[Localization.StringTable.CachedString854()] = cursor.GetString(Localization.StringTable.CachedString854());
                // The same flag handling as ImportTable1: the boolean is stored, read back, and
                // gates the CachedString1201/1202 stamp.
                row[Localization.StringTable.CachedString1076()] = cursor.GetBoolean(Localization.StringTable.CachedString1200());
                bool flagged = Conversions.ToBoolean(row[Localization.StringTable.CachedString1076()]);
                if (flagged)
                {
                    row[Localization.StringTable.CachedString1201()] = Microsoft.VisualBasic.DateAndTime.Today;
                    row[Localization.StringTable.CachedString1202()] = Localization.StringTable.CachedString1166();
                }
                // Stamped on every row regardless of the flag.
                row[Localization.StringTable.CachedString1062()] = Microsoft.VisualBasic.DateAndTime.Today;
                row[Localization.StringTable.CachedString1063()] = Localization.StringTable.CachedString1166();
                row[Localization.StringTable.CachedString1060()] = cursor.GetString(Localization.StringTable.CachedString1060());
                table.Rows.Add(row);
                cursor.MoveNext();
            }
            // Replaces target CachedString864 with the built rows.
            StartupChecks.DataAccess.SuspendTable(StartupChecks.DataSource, Localization.StringTable.CachedString1203(), Localization.StringTable.CachedString864());
            StartupChecks.DataAccess.ClearTable(StartupChecks.DataSource, Localization.StringTable.CachedString1203(), Localization.StringTable.CachedString864());
            StartupChecks.DataAccess.InsertRows(StartupChecks.DataSource, Localization.StringTable.CachedString1203(), Localization.StringTable.CachedString864(), table);
            StartupChecks.DataAccess.ResumeTable(StartupChecks.DataSource, Localization.StringTable.CachedString1203(), Localization.StringTable.CachedString864());
        }
        
        /// <summary>
        /// Imports source CachedString1241 into target CachedString866 using schema
        /// CachedString1054. It sorts rows into three cases: CachedString849 or CachedString1254
        /// equals CachedString1242, one of them equals CachedString1244, or neither. The case
        /// decides several code columns, and CachedString1242 is tested first, so it wins when both
        /// appear.
        /// </summary>
        private static void ImportTable4()
        {
            App.DbfReader reader = new App.DbfReader();
            App.RowCursor cursor = new App.RowCursor(reader.ReadTable(Localization.StringTable.CachedString1241()));
            System.Data.DataTable table = StartupChecks.DataAccess.BuildSchemaTable(global::App.DataTableLoader.BuildSchema(Localization.StringTable.CachedString1054()));
            cursor.MoveFirst();
            while (!cursor.IsEof())
            {
                System.Data.DataRow row = table.NewRow();
                // Remaps CachedString849: CachedString1242 becomes CachedString1243,
                // CachedString1244 becomes CachedString1245, and any other value is copied. Later
                // tests read the original value through the cursor, not this remapped column.
                if ((Microsoft.VisualBasic.CompilerServices.Operators.CompareString(cursor.GetString(Localization.StringTable.CachedString849()), Localization.StringTable.CachedString1242(), false) == 0))
                {
                    row[Localization.StringTable.CachedString849()] = Localization.StringTable.CachedString1243();
                }
                else
                {
                    if ((Microsoft.VisualBasic.CompilerServices.Operators.CompareString(cursor.GetString(Localization.StringTable.CachedString849()), Localization.StringTable.CachedString1244(), false) == 0))
                    {
                        row[Localization.StringTable.CachedString849()] = Localization.StringTable.CachedString1245();
                    }
                    else
                    {
                        row[Localization.StringTable.CachedString849()] = cursor.GetString(Localization.StringTable.CachedString849());
                    }
                }
                row[Localization.StringTable.CachedString1246()] = cursor.GetString(Localization.StringTable.CachedString1246());
                row[Localization.StringTable.CachedString1247()] = cursor.GetString(Localization.StringTable.CachedString1247());
                // A nonzero CachedString1248 sets CachedString1249 to CachedString306, blanks
                // CachedString369 with GetText4 and forces CachedString1250 to 0. Zero takes the
                // else branch, which derives all three differently.
                if (cursor.GetInt32(Localization.StringTable.CachedString1248()) != 0)
                {
                    row[Localization.StringTable.CachedString1249()] = Localization.StringTable.CachedString306();
                    row[Localization.StringTable.CachedString369()] = Localization.StringTable.GetText4();
                    row[Localization.StringTable.CachedString1250()] = 0;
                }
                else
                {
                    row[Localization.StringTable.CachedString1249()] = Localization.StringTable.CachedString311();
                    row[Localization.StringTable.CachedString369()] = Localization.StringTable.LoadString460();
                    bool allBlank;
                    // allBlank is true only when CachedString1251, CachedString1252 and
                    // CachedString1253 are all empty after Trim. The nesting stops at the first
                    // non-blank field.
                    if (cursor.GetString(Localization.StringTable.CachedString1251()).Trim().Length == 0)
                    {
                        if (cursor.GetString(Localization.StringTable.CachedString1252()).Trim().Length == 0)
                        {
                            allBlank = cursor.GetString(Localization.StringTable.CachedString1253()).Trim().Length == 0;
                        }
                        else
                        {
                            allBlank = false;
                        }
                    }
                    else
                    {
                        allBlank = false;
                    }
                    // All three fields blank gives 0, any content gives 1. For example, "  ", ""
                    // and "x" make allBlank false and store 1.
                    if (allBlank)
                    {
                        row[Localization.StringTable.CachedString1250()] = 0;
                    }
                    else
                    {
                        row[Localization.StringTable.CachedString1250()] = 1;
                    }
                }
                // A blank or whitespace-only CachedString1254 is replaced by GetText4. Any other
                // value is stored untrimmed.
                if ((cursor.GetString(Localization.StringTable.CachedString1254()).Trim().Length == 0))
                {
                    row[Localization.StringTable.CachedString1254()] = Localization.StringTable.GetText4();
                }
                else
                {
                    row[Localization.StringTable.CachedString1254()] = cursor.GetString(Localization.StringTable.CachedString1254());
                }
                bool firstMatch;
                // The if/else computes an OR: true when source CachedString849 equals
                // CachedString1242, or when the raw, untrimmed source CachedString1254 does.
                if ((Microsoft.VisualBasic.CompilerServices.Operators.CompareString(cursor.GetString(Localization.StringTable.CachedString849()), Localization.StringTable.CachedString1242(), false) != 0))
                {
                    firstMatch = (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(cursor.GetString(Localization.StringTable.CachedString1254()), Localization.StringTable.CachedString1242(), false) == 0);
                }
                else
                {
                    firstMatch = true;
                }
                // First case: CachedString1255 becomes CachedString1256.
                if (firstMatch)
                {
                    row[Localization.StringTable.CachedString1255()] = Localization.StringTable.CachedString1256();
                }
                else
                {
                    bool secondMatch;
                    // The same OR test for CachedString1244. It is reached only when neither field
                    // equals CachedString1242.
                    if ((Microsoft.VisualBasic.CompilerServices.Operators.CompareString(cursor.GetString(Localization.StringTable.CachedString849()), Localization.StringTable.CachedString1244(), false) != 0))
                    {
                        secondMatch = (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(cursor.GetString(Localization.StringTable.CachedString1254()), Localization.StringTable.CachedString1244(), false) == 0);
                    }
                    else
                    {
                        secondMatch = true;
                    }
                    if (secondMatch)
                    {
                        // Second case: CachedString1255 becomes CachedString1257.
                        row[Localization.StringTable.CachedString1255()] = Localization.StringTable.CachedString1257();
                    }
                    else
                    {
                        // Neither case: source CachedString1255 is remapped, with CachedString1258
                        // to 1259, 1260 to 1261 and 1262 to 1263. Any other value is copied
                        // unchanged.
                        if ((Microsoft.VisualBasic.CompilerServices.Operators.CompareString(cursor.GetString(Localization.StringTable.CachedString1255()), Localization.StringTable.CachedString1258(), false) == 0))
                        {
                            row[Localization.StringTable.CachedString1255()] = Localization.StringTable.CachedString1259();
                        }
                        else
                        {
                            if ((Microsoft.VisualBasic.CompilerServices.Operators.CompareString(cursor.GetString(Localization.StringTable.CachedString1255()), Localization.StringTable.CachedString1260(), false) == 0))
                            {
                                row[Localization.StringTable.CachedString1255()] = Localization.StringTable.CachedString1261();
                            }
                            else
                            {
                                if ((Microsoft.VisualBasic.CompilerServices.Operators.CompareString(cursor.GetString(Localization.StringTable.CachedString1255()), Localization.StringTable.CachedString1262(), false) == 0))
                                {
                                    row[Localization.StringTable.CachedString1255()] = Localization.StringTable.CachedString1263();
                                }
                                else
                                {
                                    row[Localization.StringTable.CachedString1255()] = cursor.GetString(Localization.StringTable.CachedString1255());
                                }
                            }
                        }
                    }
                }
                bool typeMatch;
                // Tests the source CachedString1255 from the cursor, not the value just written to
                // the row. A row forced to CachedString1256 above counts here only if its source
                // value is also in the list.
                if ((((((Microsoft.VisualBasic.CompilerServices.Operators.CompareString(cursor.GetString(Localization.StringTable.CachedString1255()), Localization.StringTable.CachedString1264(), false) != 0) 
                            && (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(cursor.GetString(Localization.StringTable.CachedString1255()), Localization.StringTable.CachedString1265(), false) != 0)) 
                            && (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(cursor.GetString(Localization.StringTable.CachedString1255()), Localization.StringTable.CachedString1256(), false) != 0)) 
                            && (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(cursor.GetString(Localization.StringTable.CachedString1255()), Localization.StringTable.CachedString1257(), false) != 0)) 
                            && (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(cursor.GetString(Localization.StringTable.CachedString1255()), Localization.StringTable.CachedString1266(), false) != 0)) 
                            && (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(cursor.GetString(Localization.StringTable.CachedString1255()), Localization.StringTable.CachedString1267(), false) != 0))
                {
                    // typeMatch is true when source CachedString1255 equals any of
                    // CachedString1264, 1265, 1256, 1257, 1266, 1267 or 1258. The first six are
                    // ruled out by the if and the seventh by this comparison.
                    typeMatch = (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(cursor.GetString(Localization.StringTable.CachedString1255()), Localization.StringTable.CachedString1258(), false) == 0);
                }
                else
                {
                    typeMatch = true;
                }
                // The seven-value test becomes a 1/0 code in CachedString1075.
                if (typeMatch)
                {
                    row[Localization.StringTable.CachedString1075()] = 1;
                }
                else
                {
                    row[Localization.StringTable.CachedString1075()] = 0;
                }
                // Any nonzero CachedString1268 becomes 1, zero becomes 0.
                if ((cursor.GetInt32(Localization.StringTable.CachedString1268()) != 0))
                {
                    row[Localization.StringTable.CachedString1269()] = 1;
                }
                else
                {
                    row[Localization.StringTable.CachedString1269()] = 0;
                }
                // CachedString1271 is 1 only when source CachedString849 exactly equals
                // CachedString1270.
                if ((Microsoft.VisualBasic.CompilerServices.Operators.CompareString(cursor.GetString(Localization.StringTable.CachedString849()), Localization.StringTable.CachedString1270(), false) == 0))
                {
                    row[Localization.StringTable.CachedString1271()] = 1;
                }
                else
                {
                    row[Localization.StringTable.CachedString1271()] = 0;
                }
                bool firstMatchAgain;
                // This is the same test as firstMatch above, evaluated again, so the two always
                // select the same case for a given row.
                if ((Microsoft.VisualBasic.CompilerServices.Operators.CompareString(cursor.GetString(Localization.StringTable.CachedString849()), Localization.StringTable.CachedString1242(), false) != 0))
                {
                    firstMatchAgain = (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(cursor.GetString(Localization.StringTable.CachedString1254()), Localization.StringTable.CachedString1242(), false) == 0);
                }
                else
                {
                    firstMatchAgain = true;
                }
                bool useFirstAgain = firstMatchAgain;
                // First case: 1272 is 1, CachedString1273 through 1277 all get CachedString1243,
                // and the 867/214 pair is CachedString881 and CachedString1232.
                if (useFirstAgain)
                {
                    row[Localization.StringTable.CachedString1272()] = 1;
                    row[Localization.StringTable.CachedString1273()] = Localization.StringTable.CachedString1243();
                    row[Localization.StringTable.CachedString1274()] = Localization.StringTable.CachedString1243();
                    row[Localization.StringTable.CachedString1275()] = Localization.StringTable.CachedString1243();
                    row[Localization.StringTable.CachedString1276()] = Localization.StringTable.CachedString1243();
                    row[Localization.StringTable.CachedString1277()] = Localization.StringTable.CachedString1243();
                    row[Localization.StringTable.CachedString867()] = Localization.StringTable.CachedString881();
                    row[Localization.StringTable.CachedString214()] = Localization.StringTable.CachedString1232();
                }
                else
                {
                    bool secondMatchAgain;
                    if ((Microsoft.VisualBasic.CompilerServices.Operators.CompareString(cursor.GetString(Localization.StringTable.CachedString849()), Localization.StringTable.CachedString1244(), false) != 0))
                    {
                        secondMatchAgain = (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(cursor.GetString(Localization.StringTable.CachedString1254()), Localization.StringTable.CachedString1244(), false) == 0);
                    }
                    else
                    {
                        secondMatchAgain = true;
                    }
                    // Second case: 1272 is 1, the five columns get CachedString1245, and the pair
                    // is CachedString236 and CachedString1231, the same pairing ImportTable2 uses
                    // for its prefix match.
                    if (secondMatchAgain)
                    {
                        row[Localization.StringTable.CachedString1272()] = 1;
                        row[Localization.StringTable.CachedString1273()] = Localization.StringTable.CachedString1245();
                        row[Localization.StringTable.CachedString1274()] = Localization.StringTable.CachedString1245();
                        row[Localization.StringTable.CachedString1275()] = Localization.StringTable.CachedString1245();
                        row[Localization.StringTable.CachedString1276()] = Localization.StringTable.CachedString1245();
                        row[Localization.StringTable.CachedString1277()] = Localization.StringTable.CachedString1245();
                        row[Localization.StringTable.CachedString867()] = Localization.StringTable.CachedString236();
                        row[Localization.StringTable.CachedString214()] = Localization.StringTable.CachedString1231();
                    }
                    else
                    {
                        // Neither case: a blank CachedString1254 gives code 1, with
                        // CachedString1273 and 1274 both taken from CachedString849. A non-blank
                        // one gives code 2, with 1273 from CachedString1254 and 1274 from
                        // CachedString849. Reading CachedString849 from the cursor matches the
                        // remapped column here, because the remap only changed the two case
                        // values.
                        if ((cursor.GetString(Localization.StringTable.CachedString1254()).Trim().Length == 0))
                        {
                            row[Localization.StringTable.CachedString1272()] = 1;
                            row[Localization.StringTable.CachedString1273()] = cursor.GetString(Localization.StringTable.CachedString849());
                            row[Localization.StringTable.CachedString1274()] = cursor.GetString(Localization.StringTable.CachedString849());
                        }
                        else
                        {
                            row[Localization.StringTable.CachedString1272()] = 2;
                            row[Localization.StringTable.CachedString1273()] = cursor.GetString(Localization.StringTable.CachedString1254());
                            row[Localization.StringTable.CachedString1274()] = cursor.GetString(Localization.StringTable.CachedString849());
                        }
                        // The other three columns always take CachedString849 in this branch.
                        // CachedString867 gets GetText4 and CachedString214 gets CachedString1278,
                        // a value neither of the other cases uses.
                        row[Localization.StringTable.CachedString1275()] = cursor.GetString(Localization.StringTable.CachedString849());
                        row[Localization.StringTable.CachedString1276()] = cursor.GetString(Localization.StringTable.CachedString849());
                        row[Localization.StringTable.CachedString1277()] = cursor.GetString(Localization.StringTable.CachedString849());
                        row[Localization.StringTable.CachedString867()] = Localization.StringTable.GetText4();
                        row[Localization.StringTable.CachedString214()] = Localization.StringTable.CachedString1278();
                    }
                }
                row[Localization.StringTable.CachedString1062()] = Microsoft.VisualBasic.DateAndTime.Today;
                row[Localization.StringTable.CachedString1063()] = Localization.StringTable.CachedString1166();
                row[Localization.StringTable.CachedString1060()] = cursor.GetString(Localization.StringTable.CachedString1060());
                table.Rows.Add(row);
                cursor.MoveNext();
            }
            // Replaces target CachedString866 with the built rows.
            StartupChecks.DataAccess.SuspendTable(StartupChecks.DataSource, Localization.StringTable.CachedString1203(), Localization.StringTable.CachedString866());
            StartupChecks.DataAccess.ClearTable(StartupChecks.DataSource, Localization.StringTable.CachedString1203(), Localization.StringTable.CachedString866());
            StartupChecks.DataAccess.InsertRows(StartupChecks.DataSource, Localization.StringTable.CachedString1203(), Localization.StringTable.CachedString866(), table);
            StartupChecks.DataAccess.ResumeTable(StartupChecks.DataSource, Localization.StringTable.CachedString1203(), Localization.StringTable.CachedString866());
        }
        
        /// <summary>
        /// Imports source CachedString1279 into target CachedString869 using schema
        /// CachedString1180. It splits the fixed-width text in field CachedString856 into three
        /// integer columns and also keeps the whole text.
        /// </summary>
        private static void ImportTable5()
        {
            App.DbfReader reader = new App.DbfReader();
            App.RowCursor cursor = new App.RowCursor(reader.ReadTable(Localization.StringTable.CachedString1279()));
            System.Data.DataTable table = StartupChecks.DataAccess.BuildSchemaTable(global::App.DataTableLoader.BuildSchema(Localization.StringTable.CachedString1180()));
            cursor.MoveFirst();
            while (!cursor.IsEof())
            {
                System.Data.DataRow row = table.NewRow();
                // Splits CachedString856 by position: characters 0–3, 4–5 and 6–7. For example,
                // "12345678" gives 1234, 56 and 78. A value shorter than eight characters makes
                // Substring throw ArgumentOutOfRangeException, and a non-numeric piece makes
                // Conversions.ToInteger throw InvalidCastException. Either error stops the import
                // before the target is cleared.
                row[Localization.StringTable.CachedString1280()] = Conversions.ToInteger(cursor.GetString(Localization.StringTable.CachedString856()).Substring(0, 4));
                row[Localization.StringTable.CachedString1281()] = Conversions.ToInteger(cursor.GetString(Localization.StringTable.CachedString856()).Substring(4, 2));
                row[Localization.StringTable.CachedString1282()] = Conversions.ToInteger(cursor.GetString(Localization.StringTable.CachedString856()).Substring(6, 2));
                row[Localization.StringTable.CachedString847()] = cursor.GetString(Localization.StringTable.CachedString1191());
                row[Localization.StringTable.CachedString848()] = cursor.GetString(Localization.StringTable.CachedString1192());
                // The unsplit text is kept alongside the three integer parts.
                row[Localization.StringTable.CachedString856()] = cursor.GetString(Localization.StringTable.CachedString856());
                row[Localization.StringTable.CachedString1076()] = cursor.GetBoolean(Localization.StringTable.CachedString1200());
                // The flag is read back from the row, as in ImportTable1 and ImportTable3, and
                // gates the same date and CachedString1166 stamp.
                if (Conversions.ToBoolean(row[Localization.StringTable.CachedString1076()]))
                {
                    row[Localization.StringTable.CachedString1201()] = Microsoft.VisualBasic.DateAndTime.Today;
                    row[Localization.StringTable.CachedString1202()] = Localization.StringTable.CachedString1166();
                }
                // Unlike ImportTable2 and ImportTable4, CachedString214 is copied straight from
                // the source's own field of that name.
                row[Localization.StringTable.CachedString214()] = cursor.GetString(Localization.StringTable.CachedString214());
                row[Localization.StringTable.CachedString1062()] = Microsoft.VisualBasic.DateAndTime.Today;
                row[Localization.StringTable.CachedString1063()] = Localization.StringTable.CachedString1166();
                row[Localization.StringTable.CachedString1060()] = cursor.GetString(Localization.StringTable.CachedString1060());
                table.Rows.Add(row);
                cursor.MoveNext();
            }
            // Replaces target CachedString869 with the built rows. This is the last step of
            // ImportAll.
            StartupChecks.DataAccess.SuspendTable(StartupChecks.DataSource, Localization.StringTable.CachedString1203(), Localization.StringTable.CachedString869());
            StartupChecks.DataAccess.ClearTable(StartupChecks.DataSource, Localization.StringTable.CachedString1203(), Localization.StringTable.CachedString869());
            StartupChecks.DataAccess.InsertRows(StartupChecks.DataSource, Localization.StringTable.CachedString1203(), Localization.StringTable.CachedString869(), table);
            StartupChecks.DataAccess.ResumeTable(StartupChecks.DataSource, Localization.StringTable.CachedString1203(), Localization.StringTable.CachedString869());
        }
    }
}
