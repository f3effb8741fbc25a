/*
 * Turns account codes and short keys into display text, and exports three database query results
 * as framed text files. ResourceLookup loads an account through StartupChecks.AccountLookup and
 * returns one of two columns. MapKeyToValue and BuildPairTable share one key-to-label pairing, so
 * each key in column 1 of the pair table, apart from the CachedString249 row, is translated with
 * the same arguments as the label beside it. Each export opens a MySQL connection from the
 * App.Translator settings, runs one query, and writes every row as a block of encoded field lines
 * to a file named from AppConfig.LanguageCode. It then shows a message box. ResolveDefault and
 * GetPairTable both read AppConfig.LastFileName.
 */
namespace Branches
{
    /// <summary>
    /// The StandardModule attribute lets Visual Basic callers use these shared members without the
    /// class name; C# callers still reach them through ResourceLookup.
    /// </summary>
    [Microsoft.VisualBasic.CompilerServices.StandardModule()]
    sealed class ResourceLookup
    {
        
        /// <summary>
        /// The static initializer builds this once, before the class's static members are first
        /// used: lT() feeds App.DataTableLoader.BuildSchema, and
        /// StartupChecks.DataAccess.BuildSchemaTable turns that result into a DataTable. If either
        /// call throws, every later use of ResourceLookup, including ResolveValue and
        /// MapKeyToValue, fails with a TypeInitializationException.
        /// </summary>
        public static System.Data.DataTable CatalogTable = StartupChecks.DataAccess.BuildSchemaTable(global::App.DataTableLoader.BuildSchema(global::Localization.StringTable.lT()));
        /// <summary>
        /// It has no initializer, so it holds null until some code assigns it, and readers have to
        /// allow for that.
        /// </summary>
        public static System.Data.DataTable FallbackTable;


        /// <summary>
        /// Resolves with AppConfig.LastFileName as the mode, so the column that ResolveValue picks
        /// follows whatever that setting holds at the moment of the call.
        /// </summary>
        public static string ResolveDefault(string accountCode)
        {
            string functionReturnValue = default(string);
            string mode = global::App.AppConfig.LastFileName;
            functionReturnValue = ResolveValue(accountCode, mode);
            return functionReturnValue;
        }


        /// <summary>
        /// The result depends on the state left by calling StartupChecks.AccountLookup.Load with the
        /// account code. Calls from more than one thread at once could read another call's state.
        /// </summary>
        public static string ResolveValue(string accountCode, string mode)
        {
            // The result is built in two steps: Load fills AccountLookup for the code, then one of
            // two columns of the loaded row is read by GetString.
            string functionReturnValue = default(string);
            string value = null;

            StartupChecks.AccountLookup.Load(accountCode);
            // The early return keeps GetString from running when Load found no rows. Such a code
            // yields GetText4(), which is also the value MapKeyToValue returns for an unknown key,
            // so a caller cannot tell those two misses apart from the returned text alone.
            if (StartupChecks.AccountLookup.RowCount == 0)
            {
                functionReturnValue = global::Localization.StringTable.GetText4();
                return functionReturnValue;
            }
            // CompareString with false compares ordinally and case-sensitively, and treats a null
            // string as equal to an empty one. The lz() column is chosen only when mode exactly
            // matches CachedString290() or CachedString291() and that column's value differs from
            // GetText4(). For example, a mode equal to CachedString290() with the lz() column
            // holding GetText4() still falls through to lZ(). A mode that matches neither always
            // takes lZ().
            if (((Microsoft.VisualBasic.CompilerServices.Operators.CompareString(mode, global::Localization.StringTable.CachedString290(), false) == 0 || Microsoft.VisualBasic.CompilerServices.Operators.CompareString(mode, global::Localization.StringTable.CachedString291(), false) == 0)) && Microsoft.VisualBasic.CompilerServices.Operators.CompareString(StartupChecks.AccountLookup.GetString(global::Localization.StringTable.lz()), global::Localization.StringTable.GetText4(), false) != 0)
            {
                // GetString is called again for the same column rather than reusing the value just
                // compared; both calls read the row that Load left in AccountLookup.
                value = StartupChecks.AccountLookup.GetString(global::Localization.StringTable.lz());
            }
            else
            {
                // The fallback column is returned with no check on its value, so whatever
                // GetString gives for lZ() comes back as is, even when it equals GetText4().
                value = StartupChecks.AccountLookup.GetString(global::Localization.StringTable.lZ());
            }

            functionReturnValue = value;
            return functionReturnValue;
        }


        /// <summary>
        /// Translates one key to its label by calling App.Translator.Translate with Rr() and the
        /// label identifier paired with that key, in the given language. There are 19 cases. The
        /// pairing matches BuildPairTable, so passing the column-1 key of any pair-table row except
        /// the CachedString249 row makes the same Translate call that filled that row's column 0.
        /// </summary>
        public static string MapKeyToValue(string key, string language)
        {
            string functionReturnValue = default(string);

            // A null key becomes an empty string before matching, so null and empty keys behave
            // the same. The when clauses are tried top to bottom with ordinal string equality and
            // the first match wins, so if two StringTable methods returned the same text, only the
            // earlier case could be reached.
            switch (key ?? "")
            {
                // Each case pairs one key with one label identifier. For example, MI() selects
                // RS(), which is also the pair in row 0 of BuildPairTable. Changing a pair here
                // without changing both orders in BuildPairTable breaks the link between a table
                // key and its displayed label.
                case var k when k == global::Localization.StringTable.MI():
                    {
                        // Every case passes Rr() as the first argument to Translate, so only the
                        // second identifier differs from case to case, while the language comes
                        // from the caller.
                        functionReturnValue = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.RS(), language);
                        break;
                    }

                case var k when k == global::Localization.StringTable.Mi():
                    {
                        functionReturnValue = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.Rs(), language);
                        break;
                    }

                case var k when k == global::Localization.StringTable.ME():
                    {
                        functionReturnValue = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.RT(), language);
                        break;
                    }

                case var k when k == global::Localization.StringTable.Me():
                    {
                        functionReturnValue = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.Rt(), language);
                        break;
                    }

                case var k when k == global::Localization.StringTable.MJ():
                    {
                        functionReturnValue = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.RU(), language);
                        break;
                    }

                case var k when k == global::Localization.StringTable.Mj():
                    {
                        functionReturnValue = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.Ru(), language);
                        break;
                    }

                // Mf() maps to RV(). In BuildPairTable this pair sits at row 6 in the default
                // order and moves to row 19 when alternateOrder is true.
                case var k when k == global::Localization.StringTable.Mf():
                    {
                        functionReturnValue = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.RV(), language);
                        break;
                    }

                // The pair-table rows from RN() onward come after the CachedString249 row. That
                // row has no case of its own here, so passing CachedString249() as the key reaches
                // the default unless it equals one of the keys tested before.
                case var k when k == global::Localization.StringTable.RN():
                    {
                        functionReturnValue = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.Rv(), language);
                        break;
                    }

                case var k when k == global::Localization.StringTable.Rn():
                    {
                        functionReturnValue = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.RW(), language);
                        break;
                    }

                case var k when k == global::Localization.StringTable.RO():
                    {
                        functionReturnValue = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.Rw(), language);
                        break;
                    }

                case var k when k == global::Localization.StringTable.Ro():
                    {
                        functionReturnValue = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.RX(), language);
                        break;
                    }

                case var k when k == global::Localization.StringTable.Mg():
                    {
                        functionReturnValue = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.Rx(), language);
                        break;
                    }

                case var k when k == global::Localization.StringTable.RP():
                    {
                        functionReturnValue = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.RY(), language);
                        break;
                    }

                case var k when k == global::Localization.StringTable.Rp():
                    {
                        functionReturnValue = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.Ry(), language);
                        break;
                    }

                case var k when k == global::Localization.StringTable.RQ():
                    {
                        functionReturnValue = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.RZ(), language);
                        break;
                    }

                case var k when k == global::Localization.StringTable.Rq():
                    {
                        functionReturnValue = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.Rz(), language);
                        break;
                    }

                case var k when k == global::Localization.StringTable.RR():
                    {
                        functionReturnValue = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.rA(), language);
                        break;
                    }

                case var k when k == global::Localization.StringTable.Mh():
                    {
                        functionReturnValue = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.ra(), language);
                        break;
                    }

                // lr() is the last case and maps to rB(), which matches row 19 of the default pair
                // table and row 18 of the alternate one.
                case var k when k == global::Localization.StringTable.lr():
                    {
                        functionReturnValue = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.rB(), language);
                        break;
                    }

                default:
                    {
                        // An unmatched key returns GetText4() untranslated, without calling
                        // Translate.
                        functionReturnValue = global::Localization.StringTable.GetText4();
                        break;
                    }
            }

            return functionReturnValue;
        }


        public static string[,] GetPairTable()
        {
            string[,] functionReturnValue = null;

            // Builds the table in the default order with AppConfig.LastFileName as the language.
            // ResolveDefault passes the same setting as its mode, so one value serves both
            // purposes.
            functionReturnValue = BuildPairTable(global::App.AppConfig.LastFileName, false);
            return functionReturnValue;
        }


        /// <summary>
        /// Returns a new 20-by-2 array on each call. Column 0 holds labels from Translate with Rr()
        /// in the given language, and column 1 holds the untranslated key that MapKeyToValue
        /// accepts for that label. The contents of the rows are fixed; only their order depends on
        /// alternateOrder.
        /// </summary>
        public static string[,] BuildPairTable(string language, bool alternateOrder)
        {
            string[,] functionReturnValue = null;
            string[,] pairs = default(string[,]);

            // Twenty rows are allocated and both branches fill all 40 cells, so no element stays
            // null. Adding a key means raising this size and adding the row in both branches and
            // in MapKeyToValue.
            pairs = new string[20, 2];

            // In the default order the rows follow the same sequence as the cases in
            // MapKeyToValue, with the CachedString249 row inserted at index 7, between the Mf()
            // row and the RN() row.
            if (!alternateOrder)
            {
                pairs[0, 0] = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.RS(), language);
                pairs[1, 0] = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.Rs(), language);
                pairs[2, 0] = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.RT(), language);
                pairs[3, 0] = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.Rt(), language);
                pairs[4, 0] = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.RU(), language);
                pairs[5, 0] = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.Ru(), language);
                pairs[6, 0] = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.RV(), language);
                // This cell is not translated. CachedString249() fills both columns of row 7
                // directly, and it is the one row that MapKeyToValue has no case for.
                pairs[7, 0] = global::Localization.StringTable.CachedString249();
                pairs[8, 0] = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.Rv(), language);
                pairs[9, 0] = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.RW(), language);
                pairs[10, 0] = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.Rw(), language);
                pairs[11, 0] = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.RX(), language);
                pairs[12, 0] = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.Rx(), language);
                pairs[13, 0] = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.RY(), language);
                pairs[14, 0] = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.Ry(), language);
                pairs[15, 0] = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.RZ(), language);
                pairs[16, 0] = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.Rz(), language);
                pairs[17, 0] = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.rA(), language);
                pairs[18, 0] = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.ra(), language);
                pairs[19, 0] = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.rB(), language);

                // Column 1 repeats the keys in the same row order as column 0, so pairs[i, 0] and
                // pairs[i, 1] belong together for every i. Editing one column without the other
                // breaks that link.
                pairs[0, 1] = global::Localization.StringTable.MI();
                pairs[1, 1] = global::Localization.StringTable.Mi();
                pairs[2, 1] = global::Localization.StringTable.ME();
                pairs[3, 1] = global::Localization.StringTable.Me();
                pairs[4, 1] = global::Localization.StringTable.MJ();
                pairs[5, 1] = global::Localization.StringTable.Mj();
                pairs[6, 1] = global::Localization.StringTable.Mf();
                pairs[7, 1] = global::Localization.StringTable.CachedString249();
                pairs[8, 1] = global::Localization.StringTable.RN();
                pairs[9, 1] = global::Localization.StringTable.Rn();
                pairs[10, 1] = global::Localization.StringTable.RO();
                pairs[11, 1] = global::Localization.StringTable.Ro();
                pairs[12, 1] = global::Localization.StringTable.Mg();
                pairs[13, 1] = global::Localization.StringTable.RP();
                pairs[14, 1] = global::Localization.StringTable.Rp();
                pairs[15, 1] = global::Localization.StringTable.RQ();
                pairs[16, 1] = global::Localization.StringTable.Rq();
                pairs[17, 1] = global::Localization.StringTable.RR();
                pairs[18, 1] = global::Localization.StringTable.Mh();
                pairs[19, 1] = global::Localization.StringTable.lr();
            }
            else
            {
                // The alternate order keeps rows 0 to 5 in place and moves the CachedString249 row
                // up to index 6. The rows from RN() to lr() each move up one place, to indexes 7
                // to 18, and the Mf() row goes last at index 19. For example, RN() is at index 8
                // in the default order and at index 7 here.
                pairs[0, 0] = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.RS(), language);
                pairs[1, 0] = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.Rs(), language);
                pairs[2, 0] = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.RT(), language);
                pairs[3, 0] = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.Rt(), language);
                pairs[4, 0] = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.RU(), language);
                pairs[5, 0] = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.Ru(), language);
                pairs[6, 0] = global::Localization.StringTable.CachedString249();
                pairs[7, 0] = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.Rv(), language);
                pairs[8, 0] = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.RW(), language);
                pairs[9, 0] = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.Rw(), language);
                pairs[10, 0] = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.RX(), language);
                pairs[11, 0] = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.Rx(), language);
                pairs[12, 0] = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.RY(), language);
                pairs[13, 0] = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.Ry(), language);
                pairs[14, 0] = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.RZ(), language);
                pairs[15, 0] = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.Rz(), language);
                pairs[16, 0] = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.rA(), language);
                pairs[17, 0] = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.ra(), language);
                pairs[18, 0] = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.rB(), language);
                // The RV() label, at index 6 in the default order, is placed last; its Mf() key is
                // written at the same index 19 below, so the pair stays intact.
                pairs[19, 0] = global::App.Translator.Translate(global::Localization.StringTable.Rr(), global::Localization.StringTable.RV(), language);

                pairs[0, 1] = global::Localization.StringTable.MI();
                pairs[1, 1] = global::Localization.StringTable.Mi();
                pairs[2, 1] = global::Localization.StringTable.ME();
                pairs[3, 1] = global::Localization.StringTable.Me();
                pairs[4, 1] = global::Localization.StringTable.MJ();
                pairs[5, 1] = global::Localization.StringTable.Mj();
                pairs[6, 1] = global::Localization.StringTable.CachedString249();
                pairs[7, 1] = global::Localization.StringTable.RN();
                pairs[8, 1] = global::Localization.StringTable.Rn();
                pairs[9, 1] = global::Localization.StringTable.RO();
                pairs[10, 1] = global::Localization.StringTable.Ro();
                pairs[11, 1] = global::Localization.StringTable.Mg();
                pairs[12, 1] = global::Localization.StringTable.RP();
                pairs[13, 1] = global::Localization.StringTable.Rp();
                pairs[14, 1] = global::Localization.StringTable.RQ();
                pairs[15, 1] = global::Localization.StringTable.Rq();
                pairs[16, 1] = global::Localization.StringTable.RR();
                pairs[17, 1] = global::Localization.StringTable.Mh();
                pairs[18, 1] = global::Localization.StringTable.lr();
                pairs[19, 1] = global::Localization.StringTable.Mf();
            }

            functionReturnValue = pairs;

            return functionReturnValue;
        }
    }
    /// <summary>
    /// Exports one query's rows as a text file. Unlike the two ReportExporter methods, it builds
    /// the whole file content in memory and writes it with a single call.
    /// </summary>
    [Microsoft.VisualBasic.CompilerServices.StandardModule()]
    sealed class SettingsTextExporter
    {

        /// <summary>
        /// Everything runs on the calling thread: the database read, the file write and the modal
        /// message box. A caller on a UI thread therefore waits until the user dismisses the box.
        /// </summary>
        public static void ExportSettingsFile()
        {
            // พิมพ์รายงาน รายละเอียดสีที่ผสมแล้ว
            MySql.Data.MySqlClient.MySqlConnection connection = new MySql.Data.MySqlClient.MySqlConnection();
            // The builder takes the server, port, credentials, database and character set from
            // App.Translator. Both ReportExporter methods repeat the same setup, so a change to
            // how the connection is built has to be made in all three places.
            MySql.Data.MySqlClient.MySqlConnectionStringBuilder builder = new MySql.Data.MySqlClient.MySqlConnectionStringBuilder();
            MySql.Data.MySqlClient.MySqlCommand command = default(MySql.Data.MySqlClient.MySqlCommand);
            MySql.Data.MySqlClient.MySqlDataReader reader = default(MySql.Data.MySqlClient.MySqlDataReader);
            string text = null;
            System.IO.StreamWriter writer = default(System.IO.StreamWriter);

            // text starts as GetText4() and all output is appended to it, so the written content
            // begins with that value ahead of the qq() line.
            text = global::Localization.StringTable.GetText4();
            // สร้างรายงาน  

            string lineEnd = global::Localization.StringTable.GetText1();


            // *************************************************
            // สร้าง Connection
            // *************************************************
            builder.Clear();
            builder.Server = global::App.Translator.ServerHost;
            builder.Port = global::App.Translator.ServerPort;
            builder.UserID = global::App.Translator.UserName;
            builder.Password = global::App.Translator.UserPassword;
            builder.Database = global::App.Translator.DatabaseName;
            builder.CharacterSet = global::App.Translator.CharacterSet;

            // Compress
            builder.UseCompression = true;


            // Passing true to GetConnectionString keeps the password in the string, which Open
            // needs to log in. UseCompression, set above, compresses the traffic between client
            // and server.
            connection.ConnectionString = builder.GetConnectionString(true);
            try
            {
                connection.Open();
            }
            catch (System.Exception ex)
            {
                // If Open fails, the connection is disposed and the same exception is rethrown
                // with its stack intact. SetProjectError and ClearProjectError keep the Visual
                // Basic Err object in step while the handler runs. Nothing below then runs, so no
                // file is written and no message appears.
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                connection.Dispose();
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                throw;
            }

            // *********************************************
            // หาข้อมูลก่อน
            // *********************************************
            string sql = null;


            // The query text is the rb() piece, the App.Translator database name, then rC() and
            // rc(). The two report exports use the same rb() piece and database name with their
            // own suffixes.
            sql = global::Localization.StringTable.rb() + global::App.Translator.DatabaseName + global::Localization.StringTable.rC();
            sql = sql + global::Localization.StringTable.rc();

            command = new MySql.Data.MySqlClient.MySqlCommand();
            command.Connection = connection;
            command.CommandText = sql;
            // The reader stays open on the connection until the reader.Close call below. It reads
            // the rows once, forward only, in the order the query returns them.
            reader = command.ExecuteReader();

            // When the query returns no rows, no file is created and any existing file keeps its
            // content, but the completion message below is still shown.
            if (reader.HasRows)
            {
                // qq() and qR() open the content and qu() closes it after the last record, in the
                // same sequence all three exports use. Here each line ends with lineEnd from
                // GetText1() rather than with the platform line ending used by WriteLine in the
                // other two exports.
                text = text + global::Localization.StringTable.qq() + lineEnd;
                text = text + global::Localization.StringTable.qR() + lineEnd;

                // Each record is wrapped by rD and ro, and every field line ends with qs and lineEnd.
                // Any change to this framing must be made in all three exports.
                while (reader.Read())
                {
                    text = text + global::Localization.StringTable.rD() + lineEnd;

                    // Fields are read by column position, 0 to 21, so the query has to return at
                    // least 22 columns in this order; with fewer, GetValue throws. ToString on a
                    // database null gives an empty string, Trim strips outer whitespace, and
                    // EncodeValue escapes the value before qs() closes the line. For example, 3
                    // rows give 2 header lines, 3 × 24 record lines (22 fields plus rD and ro) and
                    // 1 footer line, 75 lines in all.
                    text = text + global::Localization.StringTable.rd() + EncodeValue(reader.GetValue(0).ToString().Trim(), false) + global::Localization.StringTable.qs() + lineEnd;
                    text = text + global::Localization.StringTable.rE() + EncodeValue(reader.GetValue(1).ToString().Trim(), false) + global::Localization.StringTable.qs() + lineEnd;
                    text = text + global::Localization.StringTable.re() + EncodeValue(reader.GetValue(2).ToString().Trim(), false) + global::Localization.StringTable.qs() + lineEnd;
                    text = text + global::Localization.StringTable.rF() + EncodeValue(reader.GetValue(3).ToString().Trim(), false) + global::Localization.StringTable.qs() + lineEnd;
                    text = text + global::Localization.StringTable.rf() + EncodeValue(reader.GetValue(4).ToString().Trim(), false) + global::Localization.StringTable.qs() + lineEnd;
                    text = text + global::Localization.StringTable.rG() + EncodeValue(reader.GetValue(5).ToString().Trim(), false) + global::Localization.StringTable.qs() + lineEnd;
                    text = text + global::Localization.StringTable.rg() + EncodeValue(reader.GetValue(6).ToString().Trim(), false) + global::Localization.StringTable.qs() + lineEnd;
                    text = text + global::Localization.StringTable.rH() + EncodeValue(reader.GetValue(7).ToString().Trim(), false) + global::Localization.StringTable.qs() + lineEnd;
                    text = text + global::Localization.StringTable.rh() + EncodeValue(reader.GetValue(8).ToString().Trim(), false) + global::Localization.StringTable.qs() + lineEnd;
                    text = text + global::Localization.StringTable.rI() + EncodeValue(reader.GetValue(9).ToString().Trim(), false) + global::Localization.StringTable.qs() + lineEnd;
                    text = text + global::Localization.StringTable.ri() + EncodeValue(reader.GetValue(10).ToString().Trim(), false) + global::Localization.StringTable.qs() + lineEnd;
                    text = text + global::Localization.StringTable.rJ() + EncodeValue(reader.GetValue(11).ToString().Trim(), false) + global::Localization.StringTable.qs() + lineEnd;
                    text = text + global::Localization.StringTable.rj() + EncodeValue(reader.GetValue(12).ToString().Trim(), false) + global::Localization.StringTable.qs() + lineEnd;
                    text = text + global::Localization.StringTable.rK() + EncodeValue(reader.GetValue(13).ToString().Trim(), false) + global::Localization.StringTable.qs() + lineEnd;
                    text = text + global::Localization.StringTable.rk() + EncodeValue(reader.GetValue(14).ToString().Trim(), false) + global::Localization.StringTable.qs() + lineEnd;
                    text = text + global::Localization.StringTable.rL() + EncodeValue(reader.GetValue(15).ToString().Trim(), false) + global::Localization.StringTable.qs() + lineEnd;
                    text = text + global::Localization.StringTable.rl() + EncodeValue(reader.GetValue(16).ToString().Trim(), false) + global::Localization.StringTable.qs() + lineEnd;
                    text = text + global::Localization.StringTable.rM() + EncodeValue(reader.GetValue(17).ToString().Trim(), false) + global::Localization.StringTable.qs() + lineEnd;
                    text = text + global::Localization.StringTable.rm() + EncodeValue(reader.GetValue(18).ToString().Trim(), false) + global::Localization.StringTable.qs() + lineEnd;
                    text = text + global::Localization.StringTable.rN() + EncodeValue(reader.GetValue(19).ToString().Trim(), false) + global::Localization.StringTable.qs() + lineEnd;
                    text = text + global::Localization.StringTable.rn() + EncodeValue(reader.GetValue(20).ToString().Trim(), false) + global::Localization.StringTable.qs() + lineEnd;
                    text = text + global::Localization.StringTable.rO() + EncodeValue(reader.GetValue(21).ToString().Trim(), false) + global::Localization.StringTable.qs() + lineEnd;
                    text = text + global::Localization.StringTable.ro() + lineEnd;
                }
                text = text + global::Localization.StringTable.qu() + lineEnd;

                // File.CreateText creates or overwrites the file named AppConfig.LanguageCode plus
                // rP(), relative to the current directory when that name is not rooted. It writes
                // UTF-8 without a byte order mark, and Close flushes the content and releases the
                // file.
                writer = System.IO.File.CreateText(global::App.AppConfig.LanguageCode + global::Localization.StringTable.rP());
                writer.Write(text);
                writer.Close();
            }

            // The reader is closed before the connection, because a MySQL connection cannot run
            // another command while a reader is open on it.
            reader.Close();
            connection.Close();
            // The message uses rp() as its text and rQ() as its caption. It appears after the
            // connection is closed, whether or not the query returned rows.
            System.Windows.Forms.MessageBox.Show(global::Localization.StringTable.rp(), global::Localization.StringTable.rQ(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);

        }
        /// <summary>
        /// Escapes one field in four steps. Three fixed replacements always run, in this order, and
        /// then one more chosen by reverse. Each Replace works on the output of the one before, so
        /// text inserted by an earlier step can be matched by a later one, and reordering the steps
        /// can change the result. Every call in this class passes false.
        /// </summary>
        static string EncodeValue(string value, bool reverse)
        {
            string functionReturnValue = null;
            value = value.Replace(global::Localization.StringTable.CachedString247(), global::Localization.StringTable.rq());
            value = value.Replace(global::Localization.StringTable.LoadString469(), global::Localization.StringTable.rR());
            value = value.Replace(global::Localization.StringTable.LoadString471(), global::Localization.StringTable.rr());

            // *******************************************************************
            // <BR> Carraige Return
            // *******************************************************************
            if (reverse)
            {
                // When reverse is true, CachedString216() is replaced by LoadString461(); when it
                // is false, LoadString462() is replaced by LoadString463(). Only one of the two
                // runs on each call.
                functionReturnValue = value.Replace(global::Localization.StringTable.CachedString216(), global::Localization.StringTable.LoadString461());
            }
            else
            {
                functionReturnValue = value.Replace(global::Localization.StringTable.LoadString462(), global::Localization.StringTable.LoadString463());
            }

            return functionReturnValue;

        }
    }
    /// <summary>
    /// Holds two exports that follow the same steps as SettingsTextExporter but stream each line to
    /// the file as it is read. It also holds a private copy of EncodeValue whose body matches the
    /// one in SettingsTextExporter, so a change to the escaping has to be made in both copies.
    /// </summary>
    [Microsoft.VisualBasic.CompilerServices.StandardModule()]
    sealed class ReportExporter
    {

        /// <summary>
        /// Writes the rows of the rS()/rs() query, 19 fields per record, to the file named
        /// AppConfig.LanguageCode plus rT().
        /// </summary>
        public static void ExportPrimaryReport()
        {
            // พิมพ์รายงาน ใบแกะตัวอย่าง

            MySql.Data.MySqlClient.MySqlConnection connection = new MySql.Data.MySqlClient.MySqlConnection();
            MySql.Data.MySqlClient.MySqlConnectionStringBuilder builder = new MySql.Data.MySqlClient.MySqlConnectionStringBuilder();
            MySql.Data.MySqlClient.MySqlCommand command = default(MySql.Data.MySqlClient.MySqlCommand);
            MySql.Data.MySqlClient.MySqlDataReader reader = default(MySql.Data.MySqlClient.MySqlDataReader);
            System.IO.StreamWriter writer = default(System.IO.StreamWriter);

            // *************************************************
            // สร้าง Connection
            // *************************************************
            builder.Clear();
            builder.Server = global::App.Translator.ServerHost;
            builder.Port = global::App.Translator.ServerPort;
            builder.UserID = global::App.Translator.UserName;
            builder.Password = global::App.Translator.UserPassword;
            builder.Database = global::App.Translator.DatabaseName;
            builder.CharacterSet = global::App.Translator.CharacterSet;

            // Compress
            builder.UseCompression = true;


            connection.ConnectionString = builder.GetConnectionString(true);
            try
            {
                connection.Open();
            }
            catch (System.Exception ex)
            {
                // Failure handling is the same as in the settings export: the connection is
                // disposed and the exception rethrown, so the method stops before any query runs.
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                connection.Dispose();
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                throw;
            }


            // *********************************************
            // หาข้อมูลก่อน
            // *********************************************
            string sql = null;
            // Only the suffix pieces rS() and rs() differ from the queries of the other two
            // exports.
            sql = global::Localization.StringTable.rb() + global::App.Translator.DatabaseName + global::Localization.StringTable.rS();
            sql = sql + global::Localization.StringTable.rs();

            command = new MySql.Data.MySqlClient.MySqlCommand();
            command.Connection = connection;
            command.CommandText = sql;
            reader = command.ExecuteReader();

            // The file is opened only when rows exist; otherwise any earlier file stays as it was.
            if (reader.HasRows)
            {
                // The file is opened for overwriting, since append is false. Encoding.UTF8 writes
                // a byte order mark at the start, unlike the File.CreateText output of the
                // settings export, and the buffer size is 1024. WriteLine ends each line with the
                // writer's NewLine, which defaults to the platform line ending.
                writer = new System.IO.StreamWriter(global::App.AppConfig.LanguageCode + global::Localization.StringTable.rT(), false, System.Text.Encoding.UTF8, 1024);

                writer.WriteLine(global::Localization.StringTable.qq());
                writer.WriteLine(global::Localization.StringTable.qR());
                while (reader.Read())
                {
                    writer.WriteLine(global::Localization.StringTable.rD());

                    // Columns 0 to 18 are read by position, so the query has to return at least 19
                    // columns. The labels rd(), ru(), rV(), rv(), rZ() and SA() to SC() also
                    // appear in ExportSecondaryReport, and rZ() and SA() to SC() sit at different
                    // column positions there. Each record takes 21 lines, so 2 rows give 2 + 42 +
                    // 1 = 45 lines.
                    writer.WriteLine(global::Localization.StringTable.rd() + EncodeValue(reader.GetValue(0).ToString().Trim(), false) + global::Localization.StringTable.qs());
                    writer.WriteLine(global::Localization.StringTable.rt() + EncodeValue(reader.GetValue(1).ToString().Trim(), false) + global::Localization.StringTable.qs());
                    writer.WriteLine(global::Localization.StringTable.rU() + EncodeValue(reader.GetValue(2).ToString().Trim(), false) + global::Localization.StringTable.qs());
                    writer.WriteLine(global::Localization.StringTable.ru() + EncodeValue(reader.GetValue(3).ToString().Trim(), false) + global::Localization.StringTable.qs());
                    writer.WriteLine(global::Localization.StringTable.rV() + EncodeValue(reader.GetValue(4).ToString().Trim(), false) + global::Localization.StringTable.qs());
                    writer.WriteLine(global::Localization.StringTable.rv() + EncodeValue(reader.GetValue(5).ToString().Trim(), false) + global::Localization.StringTable.qs());
                    writer.WriteLine(global::Localization.StringTable.rW() + EncodeValue(reader.GetValue(6).ToString().Trim(), false) + global::Localization.StringTable.qs());
                    writer.WriteLine(global::Localization.StringTable.rw() + EncodeValue(reader.GetValue(7).ToString().Trim(), false) + global::Localization.StringTable.qs());
                    writer.WriteLine(global::Localization.StringTable.rX() + EncodeValue(reader.GetValue(8).ToString().Trim(), false) + global::Localization.StringTable.qs());
                    writer.WriteLine(global::Localization.StringTable.rx() + EncodeValue(reader.GetValue(9).ToString().Trim(), false) + global::Localization.StringTable.qs());
                    writer.WriteLine(global::Localization.StringTable.rY() + EncodeValue(reader.GetValue(10).ToString().Trim(), false) + global::Localization.StringTable.qs());
                    writer.WriteLine(global::Localization.StringTable.ry() + EncodeValue(reader.GetValue(11).ToString().Trim(), false) + global::Localization.StringTable.qs());
                    writer.WriteLine(global::Localization.StringTable.rZ() + EncodeValue(reader.GetValue(12).ToString().Trim(), false) + global::Localization.StringTable.qs());
                    writer.WriteLine(global::Localization.StringTable.rz() + EncodeValue(reader.GetValue(13).ToString().Trim(), false) + global::Localization.StringTable.qs());
                    writer.WriteLine(global::Localization.StringTable.SA() + EncodeValue(reader.GetValue(14).ToString().Trim(), false) + global::Localization.StringTable.qs());
                    writer.WriteLine(global::Localization.StringTable.Sa() + EncodeValue(reader.GetValue(15).ToString().Trim(), false) + global::Localization.StringTable.qs());
                    writer.WriteLine(global::Localization.StringTable.SB() + EncodeValue(reader.GetValue(16).ToString().Trim(), false) + global::Localization.StringTable.qs());
                    writer.WriteLine(global::Localization.StringTable.Sb() + EncodeValue(reader.GetValue(17).ToString().Trim(), false) + global::Localization.StringTable.qs());
                    writer.WriteLine(global::Localization.StringTable.SC() + EncodeValue(reader.GetValue(18).ToString().Trim(), false) + global::Localization.StringTable.qs());
                    writer.WriteLine(global::Localization.StringTable.ro());
                }
                writer.WriteLine(global::Localization.StringTable.qu());

                // Closing flushes the last buffered lines, including the qu() footer, to the file.
                writer.Close();

            }

            reader.Close();
            connection.Close();
            // The completion message uses Sc() and SD(), and it appears even when no file was
            // written.
            System.Windows.Forms.MessageBox.Show(global::Localization.StringTable.Sc(), global::Localization.StringTable.SD(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Follows the same steps as ExportPrimaryReport, but with the Sd()/SE() query, a file
        /// named from Se(), and 15 fields per record.
        /// </summary>
        public static void ExportSecondaryReport()
        {

            // *************************************************
            // สร้าง Connection
            // *************************************************
            MySql.Data.MySqlClient.MySqlConnection connection = new MySql.Data.MySqlClient.MySqlConnection();
            MySql.Data.MySqlClient.MySqlConnectionStringBuilder builder = new MySql.Data.MySqlClient.MySqlConnectionStringBuilder();
            MySql.Data.MySqlClient.MySqlCommand command = default(MySql.Data.MySqlClient.MySqlCommand);
            MySql.Data.MySqlClient.MySqlDataReader reader = default(MySql.Data.MySqlClient.MySqlDataReader);
            System.IO.StreamWriter writer = default(System.IO.StreamWriter);

            // *************************************************
            // สร้าง Connection
            // *************************************************
            builder.Clear();
            builder.Server = global::App.Translator.ServerHost;
            builder.Port = global::App.Translator.ServerPort;
            builder.UserID = global::App.Translator.UserName;
            builder.Password = global::App.Translator.UserPassword;
            builder.Database = global::App.Translator.DatabaseName;
            builder.CharacterSet = global::App.Translator.CharacterSet;

            // Compress
            builder.UseCompression = true;


            connection.ConnectionString = builder.GetConnectionString(true);
            try
            {
                connection.Open();
            }
            catch (System.Exception ex)
            {
                // The connection is disposed and the error rethrown, as in the other two exports,
                // so nothing below runs after a failed Open.
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                connection.Dispose();
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                throw;
            }


            // *********************************************
            // หาข้อมูลก่อน
            // *********************************************
            string sql = null;


            // Only the suffix pieces Sd() and SE() set this query apart from the other two.
            sql = global::Localization.StringTable.rb() + global::App.Translator.DatabaseName + global::Localization.StringTable.Sd();
            sql = sql + global::Localization.StringTable.SE();


            command = new MySql.Data.MySqlClient.MySqlCommand();
            command.Connection = connection;
            command.CommandText = sql;
            reader = command.ExecuteReader();

            // When there are rows, a file is written. When there are none, any earlier file stays
            // untouched, though the message is still shown.
            if (reader.HasRows)
            {
                // *********************************************
                // Body                                                    
                // *********************************************

                writer = new System.IO.StreamWriter(global::App.AppConfig.LanguageCode + global::Localization.StringTable.Se(), false, System.Text.Encoding.UTF8, 1024);

                writer.WriteLine(global::Localization.StringTable.qq());
                writer.WriteLine(global::Localization.StringTable.qR());

                while (reader.Read())
                {
                    writer.WriteLine(global::Localization.StringTable.rD());

                    // Columns 0 to 14 are read by position, so each record takes 17 lines, and 4
                    // rows give 2 + 68 + 1 = 71 lines. The labels SF(), Sf(), SG(), Sg() and SH()
                    // are used only by this export.
                    writer.WriteLine(global::Localization.StringTable.rd() + EncodeValue(reader.GetValue(0).ToString().Trim(), false) + global::Localization.StringTable.qs());
                    writer.WriteLine(global::Localization.StringTable.SF() + EncodeValue(reader.GetValue(1).ToString().Trim(), false) + global::Localization.StringTable.qs());
                    writer.WriteLine(global::Localization.StringTable.Sf() + EncodeValue(reader.GetValue(2).ToString().Trim(), false) + global::Localization.StringTable.qs());
                    writer.WriteLine(global::Localization.StringTable.ru() + EncodeValue(reader.GetValue(3).ToString().Trim(), false) + global::Localization.StringTable.qs());
                    writer.WriteLine(global::Localization.StringTable.rV() + EncodeValue(reader.GetValue(4).ToString().Trim(), false) + global::Localization.StringTable.qs());
                    writer.WriteLine(global::Localization.StringTable.rv() + EncodeValue(reader.GetValue(5).ToString().Trim(), false) + global::Localization.StringTable.qs());
                    writer.WriteLine(global::Localization.StringTable.SG() + EncodeValue(reader.GetValue(6).ToString().Trim(), false) + global::Localization.StringTable.qs());
                    writer.WriteLine(global::Localization.StringTable.Sg() + EncodeValue(reader.GetValue(7).ToString().Trim(), false) + global::Localization.StringTable.qs());
                    writer.WriteLine(global::Localization.StringTable.SH() + EncodeValue(reader.GetValue(8).ToString().Trim(), false) + global::Localization.StringTable.qs());
                    writer.WriteLine(global::Localization.StringTable.rZ() + EncodeValue(reader.GetValue(9).ToString().Trim(), false) + global::Localization.StringTable.qs());
                    writer.WriteLine(global::Localization.StringTable.SA() + EncodeValue(reader.GetValue(10).ToString().Trim(), false) + global::Localization.StringTable.qs());
                    writer.WriteLine(global::Localization.StringTable.Sa() + EncodeValue(reader.GetValue(11).ToString().Trim(), false) + global::Localization.StringTable.qs());
                    writer.WriteLine(global::Localization.StringTable.SB() + EncodeValue(reader.GetValue(12).ToString().Trim(), false) + global::Localization.StringTable.qs());
                    writer.WriteLine(global::Localization.StringTable.Sb() + EncodeValue(reader.GetValue(13).ToString().Trim(), false) + global::Localization.StringTable.qs());
                    writer.WriteLine(global::Localization.StringTable.SC() + EncodeValue(reader.GetValue(14).ToString().Trim(), false) + global::Localization.StringTable.qs());
                    writer.WriteLine(global::Localization.StringTable.ro());
                }
                writer.WriteLine(global::Localization.StringTable.qu());

                // Flushes the buffered lines, including the qu() footer, and releases the file
                // before the reader and the connection are closed.
                writer.Close();

            }
            reader.Close();
            connection.Close();
            // Sh() and SI() supply the text and the caption. The box is modal, so the method
            // returns only after the user dismisses it.
            System.Windows.Forms.MessageBox.Show(global::Localization.StringTable.Sh(), global::Localization.StringTable.SI(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);
        }
        /// <summary>
        /// Has the same body as SettingsTextExporter.EncodeValue. Every call in this class passes
        /// false, so after the three fixed replacements only the LoadString462() replacement runs.
        /// </summary>
        private static string EncodeValue(string value, bool reverse)
        {
            string functionReturnValue = null;
            // These three replacements run in the same order as in the other copy. Keeping both
            // copies in step keeps the escaping the same in all three export files.
            value = value.Replace(global::Localization.StringTable.CachedString247(), global::Localization.StringTable.rq());
            value = value.Replace(global::Localization.StringTable.LoadString469(), global::Localization.StringTable.rR());
            value = value.Replace(global::Localization.StringTable.LoadString471(), global::Localization.StringTable.rr());

            // *******************************************************************
            // <BR> Carraige Return
            // *******************************************************************
            if (reverse)
            {
                functionReturnValue = value.Replace(global::Localization.StringTable.CachedString216(), global::Localization.StringTable.LoadString461());
            }
            else
            {
                functionReturnValue = value.Replace(global::Localization.StringTable.LoadString462(), global::Localization.StringTable.LoadString463());
            }

            return functionReturnValue;

        }



    }
}
