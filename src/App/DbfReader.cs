/*
 * Loads a fixed-width binary table file, with an optional separate memo file, into a DataTable
 * that has one column per field and one row per record not flagged 0x2A. ReadTable resets per-call
 * state, opens the file and then runs ReadHeader, ReadFieldDescriptors, BuildColumns and
 * ReadRecords in that order. Each of these steps takes its bytes through ReadBytes, which keeps a
 * single read position over a buffered window of the file. Field metadata lives in parallel
 * 1024-slot arrays indexed by field number and shared by every step. Text bytes go through
 * DecodeText, which maps byte pairs above 0x7F through a code-page lookup table built once in the
 * constructor from an embedded resource.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace App
{
    public class DbfReader
    {
        // Field
        private DataTable codePageTable;
        /// <summary>
        /// Sorted view over codePageTable by its key column; DataView.Find in DecodeText searches
        /// on the sort key, so the lookup depends on the constructor setting this sort.
        /// </summary>
        private DataView codePageView;
        /// <summary>
        /// Chunk size for file reads; the buffer starts at twice this so that one chunk can still
        /// be appended after a compaction.
        /// </summary>
        private int bufferSize;
        /// <summary>
        /// Taken from FileInfo before the stream opens; ReadBytes compares it with bytesRead to
        /// size the last chunk and to detect the end of the file.
        /// </summary>
        private long fileLength;
        private FileStream fileStream;
        private BinaryReader reader;
        private long bytesRead;
        /// <summary>
        /// Holds file bytes; the unread ones lie from bufferStart (inclusive) to bufferEnd
        /// (exclusive), and ReadBytes hands them out in order.
        /// </summary>
        private byte[] buffer;
        private int bufferStart;
        private int bufferEnd;
        /// <summary>
        /// Whole memo file, kept in memory, and its block size; a block size of 0 makes ReadMemo
        /// return no text.
        /// </summary>
        private byte[] memoData;
        private int memoBlockSize;
        private DataTable table;
        /// <summary>
        /// Only the first fieldCount slots of the arrays below are filled; slot i describes column
        /// i of table and field i of every record.
        /// </summary>
        private int fieldCount;
        private string[] fieldNames;
        private string[] fieldTypes;
        private int[] fieldLengths;
        private int[] fieldDecimals;
        private int[] fieldOffsets;
        /// <summary>
        /// Values from the 32-byte header; recordLength includes the flag byte at offset 0 of each
        /// record.
        /// </summary>
        private int recordCount;
        private int headerLength;
        private int recordLength;

        /// <summary>
        /// Builds the code-page lookup once per instance by reading the resource as 4-byte entries:
        /// the first two bytes become a key of two hex pairs and the last two a big-endian
        /// character code. For example, entry bytes b0 b1 00 E9 give the key ToHex(b0)+ToHex(b1)
        /// and the character U+00E9.
        /// </summary>
        public DbfReader()
        {
            this.codePageTable = new DataTable();
            this.bufferSize = 0x4000;
            // Evaluates to 2 * 0x4000 = 32768 bytes.
            this.buffer = new byte[((1L * this.bufferSize) * 2L) - 1L + 1L];
            // Fixed capacity of 1024 fields; ReadFieldDescriptors throws when a file declares
            // more.
            this.fieldNames = new string[0x400];
            this.fieldTypes = new string[0x400];
            this.fieldLengths = new int[0x400];
            this.fieldDecimals = new int[0x400];
            this.fieldOffsets = new int[0x400];
            DataColumn column = new DataColumn();
            byte[] codePageData = App.Controls.AppResources.GetBytes13();
            column = new DataColumn();
            column.Caption = Localization.StringTable.CachedString321();
            column.ColumnName = Localization.StringTable.CachedString321();
            column.DataType = typeof(string);
            column.DefaultValue = Localization.StringTable.GetText4();
            this.codePageTable.Columns.Add(column);
            column = new DataColumn();
            column.Caption = Localization.StringTable.CachedString322();
            column.ColumnName = Localization.StringTable.CachedString322();
            column.DataType = typeof(string);
            column.DefaultValue = Localization.StringTable.GetText4();
            this.codePageTable.Columns.Add(column);
            this.codePageTable.CaseSensitive = true;
            int index = 0;
            // Each step reads index+1 to index+3, so a resource whose length is not a multiple of
            // 4 throws IndexOutOfRangeException at the last partial entry.
            while (index <= codePageData.GetUpperBound(0))
            {
                this.codePageTable.Rows.Add(new object[0]);
                int rowIndex = this.codePageTable.Rows.Count - 1;
                this.codePageTable.Rows[rowIndex][Localization.StringTable.CachedString321()] = this.ToHex(codePageData[index]) + this.ToHex(codePageData[index + 1]);
                this.codePageTable.Rows[rowIndex][Localization.StringTable.CachedString322()] = Strings.ChrW((0x100 * codePageData[index + 2]) + codePageData[index + 3]);
                index += 4;
            }
            this.codePageView = new DataView(this.codePageTable);
            this.codePageView.Sort = Localization.StringTable.CachedString321();
        }

        /// <summary>
        /// Rebuilds table from scratch with one column per field in descriptor order, so AddRecord
        /// can write cells by the same index. Column names are the field names in lower case, and
        /// two fields that become equal after lower-casing make Columns.Add throw
        /// DuplicateNameException. A type that matches none of the five branches still gets a
        /// column, with DataColumn's default string type and no default value, and AddRecord leaves
        /// its cells unset.
        /// </summary>
        private void BuildColumns()
        {
            DataColumn column = new DataColumn();
            this.table = new DataTable();
            this.table.CaseSensitive = true;
            int lastField = this.fieldCount - 1;
            for (int i = 0; i <= lastField; i++)
            {
                column = new DataColumn();
                column.Caption = this.fieldNames[i].ToLower();
                column.ColumnName = this.fieldNames[i].ToLower();
                string fieldType = this.fieldTypes[i];
                // Type codes are compared ordinally and case-sensitively, because textCompare is
                // false.
                if (Operators.CompareString(fieldType, Localization.StringTable.CachedString306(), false) == 0)
                {
                    column.DataType = typeof(string);
                    column.DefaultValue = Localization.StringTable.GetText4();
                }
                else if (Operators.CompareString(fieldType, Localization.StringTable.CachedString323(), false) == 0)
                {
                    column.DataType = typeof(string);
                    column.DefaultValue = Localization.StringTable.CachedString251();
                }
                else if (Operators.CompareString(fieldType, Localization.StringTable.CachedString308(), false) == 0)
                {
                    column.DataType = typeof(bool);
                    column.DefaultValue = 0;
                }
                else if (Operators.CompareString(fieldType, Localization.StringTable.CachedString309(), false) == 0)
                {
                    column.DataType = typeof(string);
                    column.DefaultValue = Localization.StringTable.GetText4();
                }
                else if (Operators.CompareString(fieldType, Localization.StringTable.CachedString310(), false) == 0)
                {
                    column.DataType = typeof(decimal);
                    column.DefaultValue = 0;
                }
                this.table.Columns.Add(column);
            }
        }

        /// <summary>
        /// Splits the byte into a high and a low nibble (0-15) and picks one character of the
        /// string-table alphabet for each, so that string needs at least 16 characters; 0xB7 picks
        /// characters 11 and 7.
        /// </summary>
        private string ToHex(byte value)
        {
            string str = Localization.StringTable.CachedString324();
            int high = value / 0x10;
            int low = value % 0x10;
            return (str.Substring(high, 1) + str.Substring(low, 1));
        }

        public DataTable ReadTable(string path)
        {
            return this.ReadTable(path, Localization.StringTable.GetText4(), true);
        }

        public DataTable ReadTable(string path, bool exclusive)
        {
            return this.ReadTable(path, Localization.StringTable.GetText4(), exclusive);
        }

        public DataTable ReadTable(string path, string memoPath)
        {
            return this.ReadTable(path, memoPath, true);
        }

        /// <summary>
        /// Resets the read position, the buffer window, the memo block size and all 1024 field
        /// slots, so one instance can load several files in turn. It then runs the header,
        /// descriptor, column and record steps in that order, because the descriptor step needs
        /// headerLength and record decoding needs the field offsets. The returned DataTable is the
        /// instance's field and is replaced by the next call.
        /// </summary>
        public DataTable ReadTable(string path, string memoPath, bool exclusive)
        {
            FileInfo info = new FileInfo(path);
            this.bytesRead = 0L;
            this.bufferStart = 0;
            this.bufferEnd = 0;
            this.memoBlockSize = 0;
            this.fieldCount = 0;
            int index = 0;
            do
            {
                this.fieldNames[index] = Localization.StringTable.GetText4();
                this.fieldTypes[index] = Localization.StringTable.GetText4();
                this.fieldLengths[index] = 0;
                this.fieldDecimals[index] = 0;
                this.fieldOffsets[index] = 0;
                index++;
            }
            while (index <= 0x3ff);
            this.fileLength = info.Length;
            // With exclusive false, FileShare.ReadWrite lets other handles keep the file open for
            // reading and writing while this read runs.
            if (exclusive)
            {
                this.fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.None);
            }
            else
            {
                this.fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            }
            this.reader = new BinaryReader(this.fileStream);
            // A memo path that trims to nothing leaves memoBlockSize at 0, so memo cells read as
            // no text. A memo file shorter than 8 bytes throws before its block size is taken from
            // bytes 6-7, read big-endian; for example, 02 00 gives 512.
            if (memoPath.Trim().Length > 0)
            {
                this.memoData = File.ReadAllBytes(memoPath);
                if (this.memoData.Length < 8)
                {
                    throw new InvalidDataException();
                }
                this.memoBlockSize = (this.memoData[6] * 0x100) + this.memoData[7];
            }
            this.ReadHeader();
            this.ReadFieldDescriptors();
            this.BuildColumns();
            this.ReadRecords();
            this.reader.Close();
            this.fileStream.Close();
            this.reader = null;
            this.fileStream = null;
            return this.table;
        }

        /// <summary>
        /// Throws InvalidDataException unless the range offset..offset+length lies inside data.
        /// Comparing length with data.Length - offset avoids overflowing offset + length, and a
        /// zero length at offset data.Length passes.
        /// </summary>
        private void CheckBounds(byte[] data, int offset, int length)
        {
            if ((offset < 0) || (length < 0) || (offset > data.Length) || (length > (data.Length - offset)))
            {
                throw new InvalidDataException();
            }
        }

        /// <summary>
        /// The loop walks every byte but the last. LF, CR and other bytes below 0x20 map to
        /// string-table text, and bytes 0x20-0x7F pass through Strings.Chr. A byte above 0x7F is
        /// taken together with its successor as a pair, looked up in codePageView by its four hex
        /// digits, and replaced by that table's character or by fallback text. Because a pair
        /// consumes two bytes, the final byte is handled after the loop, and only if no pair took
        /// it.
        /// </summary>
        private string DecodeText(byte[] data, int offset, int length)
        {
            this.CheckBounds(data, offset, length);
            int index = 0;
            string str = Localization.StringTable.GetText4();
            // Stopping at length - 2 keeps the pair read at index + 1 inside the range that
            // CheckBounds verified.
            while (index <= (length - 2))
            {
                if (data[offset + index] == 10)
                {
                    str = str + Localization.StringTable.CachedString325();
                }
                else if (data[offset + index] == 13)
                {
                    str = str + Localization.StringTable.CachedString326();
                }
                else if (data[offset + index] < 0x20)
                {
                    str = str + Localization.StringTable.CachedString217();
                }
                else if ((data[offset + index] >= 0x20) && (data[offset + index] <= 0x7f))
                {
                    str = str + Conversions.ToString(Strings.Chr(data[offset + index]));
                }
                else if (data[offset + index] > 0x7f)
                {
                    int found = this.codePageView.Find(this.ToHex(data[offset + index]) + this.ToHex(data[(offset + index) + 1]));
                    if (found >= 0)
                    {
                        str = str + this.codePageView[found].Row[Localization.StringTable.CachedString322()].ToString();
                    }
                    else
                    {
                        str = str + Localization.StringTable.CachedString327();
                    }
                    index++;
                }
                index++;
            }
            // Example: length 3 with bytes 41 81 42 gives 'A' and then one pair lookup, ending at
            // index 3, so there is no tail. Length 2 with 41 81 ends at index 1, and the lone 81
            // goes through Strings.Chr instead of the table. Length 0 returns the initial text.
            if (index == (length - 1))
            {
                // Strings.Chr converts values above 0x7F using the current ANSI code page.
                str = str + Conversions.ToString(Strings.Chr(data[offset + index]));
            }
            return str;
        }

        /// <summary>
        /// A record whose flag byte is 0x2A is skipped and adds no row. Otherwise the method
        /// appends an empty row and fills cell i from field i using fieldOffsets and fieldLengths.
        /// A field that runs past recordLength makes DecodeText or CheckBounds throw
        /// InvalidDataException.
        /// </summary>
        private void AddRecord(byte[] record)
        {
            if (record[0] != 0x2a)
            {
                this.table.Rows.Add(new object[0]);
                int rowIndex = this.table.Rows.Count - 1;
                int lastField = this.fieldCount - 1;
                for (int i = 0; i <= lastField; i++)
                {
                    string fieldType = this.fieldTypes[i];
                    if (Operators.CompareString(fieldType, Localization.StringTable.CachedString306(), false) == 0)
                    {
                        // This type is trimmed; the next type keeps its surrounding spaces.
                        this.table.Rows[rowIndex][i] = this.DecodeText(record, this.fieldOffsets[i], this.fieldLengths[i]).Trim();
                        continue;
                    }
                    if (Operators.CompareString(fieldType, Localization.StringTable.CachedString323(), false) == 0)
                    {
                        this.table.Rows[rowIndex][i] = this.DecodeText(record, this.fieldOffsets[i], this.fieldLengths[i]);
                        continue;
                    }
                    if (Operators.CompareString(fieldType, Localization.StringTable.CachedString308(), false) == 0)
                    {
                        this.CheckBounds(record, this.fieldOffsets[i], 1);
                        // Only the first byte counts: the cell is 1 when that character matches
                        // CachedString311 exactly, and 0 otherwise.
                        if (Operators.CompareString(Conversions.ToString(Strings.Chr(record[this.fieldOffsets[i]])), Localization.StringTable.CachedString311(), false) == 0)
                        {
                            this.table.Rows[rowIndex][i] = 1;
                        }
                        else
                        {
                            this.table.Rows[rowIndex][i] = 0;
                        }
                        continue;
                    }
                    if (Operators.CompareString(fieldType, Localization.StringTable.CachedString309(), false) == 0)
                    {
                        this.CheckBounds(record, this.fieldOffsets[i], 4);
                        // The memo block number is four bytes, little-endian, so 05 00 00 00 gives
                        // block 5. Block 0 means no memo and leaves the cell at its column
                        // default.
                        int block = ((((record[this.fieldOffsets[i] + 3] * 0x100) * 0x100) * 0x100) + ((record[this.fieldOffsets[i] + 2] * 0x100) * 0x100)) + (record[this.fieldOffsets[i] + 1] * 0x100) + record[this.fieldOffsets[i]];
                        if (block != 0)
                        {
                            this.table.Rows[rowIndex][i] = this.ReadMemo(block).Trim();
                        }
                        continue;
                    }
                    if (Operators.CompareString(fieldType, Localization.StringTable.CachedString310(), false) == 0)
                    {
                        decimal d = 0.0M;
                        // NumberStyles.Number accepts a sign, a decimal point and thousands
                        // separators, but no exponent.
                        if (decimal.TryParse(this.DecodeText(record, this.fieldOffsets[i], this.fieldLengths[i]).Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out d))
                        {
                            this.table.Rows[rowIndex][i] = d;
                        }
                        else
                        {
                            // Unparseable or blank numbers are stored as 0, so a blank cannot be
                            // told apart from zero. Parsing uses the invariant culture.
                            this.table.Rows[rowIndex][i] = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Consumes the rest of the header (headerLength - 32 bytes), so the next ReadBytes starts
        /// at the first record. Descriptors are 32 bytes each, and scanning stops at the first lead
        /// byte of 0x20 or below, or when fewer than 8 bytes remain. Each descriptor needs 18
        /// bytes: the name from bytes 0-9 with zero bytes dropped, the type character at 11, the
        /// length at 16 and the decimal count at 17.
        /// </summary>
        private void ReadFieldDescriptors()
        {
            byte[] descriptors = this.ReadBytes(this.headerLength - 0x20);
            this.fieldCount = 0;
            int lastIndex = descriptors.Length - 8;
            int index = 0;
            while (index <= lastIndex)
            {
                if (descriptors[index] <= 0x20)
                {
                    return;
                }
                // Throws when a descriptor is cut short or when a 1025th field would overflow the
                // arrays.
                if (((index + 0x12) > descriptors.Length) || (this.fieldCount >= this.fieldNames.Length))
                {
                    throw new InvalidDataException();
                }
                int offset = 0;
                do
                {
                    if (descriptors[index + offset] != 0)
                    {
                        // index is always a multiple of 32 here, so Math.Round(index / 32.0)
                        // equals fieldCount, the slot being filled.
                        this.fieldNames[(int) Math.Round((double) (((double) index) / 32.0))] = this.fieldNames[(int) Math.Round((double) (((double) index) / 32.0))] + Conversions.ToString(Strings.Chr(descriptors[index + offset]));
                    }
                    offset++;
                }
                while (offset <= 9);
                this.fieldTypes[(int) Math.Round((double) (((double) index) / 32.0))] = Conversions.ToString(Strings.Chr(descriptors[index + 11]));
                // Field offset inside the record, summed from the preceding field lengths; it must
                // include the deletion-flag byte at offset 0.
                this.fieldOffsets[(int) Math.Round((double) (((double) index) / 32.0))] = (this.fieldCount == 0) ? 1 : (this.fieldOffsets[this.fieldCount - 1] + this.fieldLengths[this.fieldCount - 1]);
                // Length and decimals are single bytes, 0-255. Example: lengths 10 and 5 give
                // offsets 1 and 11, and a third field would start at 16.
                this.fieldLengths[(int) Math.Round((double) (((double) index) / 32.0))] = descriptors[index + 0x10];
                this.fieldDecimals[(int) Math.Round((double) (((double) index) / 32.0))] = descriptors[index + 0x11];
                this.fieldCount++;
                index += 0x20;
            }
        }

        /// <summary>
        /// Reads the first 32 bytes and takes three values, all little-endian: the record count
        /// from bytes 4-7, the header length from bytes 8-9 and the record length from bytes 10-11.
        /// For example, C1 00 at bytes 8-9 gives a 193-byte header, which is these 32 bytes plus
        /// the descriptors and trailing bytes.
        /// </summary>
        private void ReadHeader()
        {
            byte[] header = this.ReadBytes(0x20);
            this.recordCount = (((header[7] * 0x100) * 0x100) * 0x100) + ((header[6] * 0x100) * 0x100) + (header[5] * 0x100) + header[4];
            this.headerLength = (header[9] * 0x100) + header[8];
            this.recordLength = (header[11] * 0x100) + header[10];
            // A header shorter than 32 bytes would make ReadFieldDescriptors ask for a negative
            // byte count. A record length of 0 is rejected only when there are records to read.
            if ((this.headerLength < 0x20) || ((this.recordCount > 0) && (this.recordLength < 1)))
            {
                throw new InvalidDataException();
            }
        }

        /// <summary>
        /// Locates the block at memoBlockSize * block in memoData, reads a big-endian text length
        /// from bytes 4-7 of the block, and decodes that many bytes starting at byte 8. Example:
        /// block size 512 and block 3 give a start of 1536, the length at 1540-1543 and the text
        /// from 1544. A length that runs past the end of the file is caught by CheckBounds in
        /// DecodeText.
        /// </summary>
        private string ReadMemo(int block)
        {
            // With no memo file loaded, memo cells get GetText4's text instead.
            if (this.memoBlockSize == 0)
            {
                return Localization.StringTable.GetText4();
            }
            long start = ((long) this.memoBlockSize) * block;
            if ((block < 0) || ((start + 8L) > this.memoData.Length))
            {
                throw new InvalidDataException();
            }
            int length = (((this.memoData[(this.memoBlockSize * block) + 4] * 0x100) * 0x100) * 0x100) + ((this.memoData[(this.memoBlockSize * block) + 5] * 0x100) * 0x100) + (this.memoData[(this.memoBlockSize * block) + 6] * 0x100) + this.memoData[(this.memoBlockSize * block) + 7];
            return this.DecodeText(this.memoData, (this.memoBlockSize * block) + 8, length);
        }

        /// <summary>
        /// Reads recordCount records of recordLength bytes each, in sequence, and a file shorter
        /// than that ends in EndOfStreamException from ReadBytes. The loop does not run when
        /// recordCount is 0 or below.
        /// </summary>
        private void ReadRecords()
        {
            int lastRecord = this.recordCount - 1;
            for (int i = 0; i <= lastRecord; i++)
            {
                byte[] record = this.ReadBytes(this.recordLength);
                this.AddRecord(record);
            }
        }

        /// <summary>
        /// Appends data after bufferEnd. When that would reach twice bufferSize, the unread bytes
        /// first move to the start of the buffer, and if that still leaves too little room the
        /// buffer grows to fit. Example: with start 30000 and end 32000, appending 16384 gives
        /// 48384, which is at least 32768. So 2000 bytes move to the front, end becomes 2000, and
        /// the data lands at 2000-18383.
        /// </summary>
        private void AppendToBuffer(byte[] data)
        {
            if ((this.bufferEnd + data.Length) >= (this.bufferSize * 2))
            {
                // Evaluates to bufferEnd - bufferStart, the number of unread bytes.
                int count = ((this.bufferEnd - this.bufferStart) - 1) - 0 + 1;
                for (int i = 0; i < count; i++)
                {
                    this.buffer[0 + i] = this.buffer[this.bufferStart + 0 + i];
                }
                this.bufferEnd -= this.bufferStart;
                this.bufferStart = 0;
            }
            if ((this.bufferEnd + data.Length) > this.buffer.Length)
            {
                // After compaction this growth is reached only when a single ReadBytes request is
                // larger than 16384 bytes.
                Array.Resize(ref this.buffer, this.bufferEnd + data.Length);
            }
            int lastIndex = data.GetUpperBound(0) - 0;
            for (int j = 0; j <= lastIndex; j++)
            {
                this.buffer[(this.bufferEnd + 0) + j] = data[0 + j];
            }
            this.bufferEnd += data.GetUpperBound(0) + 1;
        }

        /// <summary>
        /// Returns the next count bytes of the file and advances bufferStart past them. It pulls
        /// chunks of up to bufferSize bytes, sized against fileLength - bytesRead, until enough
        /// unread bytes are buffered. At the known end of the file, or on an empty read, it throws
        /// EndOfStreamException instead of returning short data.
        /// </summary>
        private byte[] ReadBytes(int count)
        {
            byte[] result = new byte[count];
            while ((this.bufferEnd - this.bufferStart) < count)
            {
                int chunkSize;
                if ((this.fileLength - this.bytesRead) < this.bufferSize)
                {
                    chunkSize = (int) (this.fileLength - this.bytesRead);
                }
                else
                {
                    chunkSize = this.bufferSize;
                }
                if (chunkSize <= 0)
                {
                    throw new EndOfStreamException();
                }
                byte[] chunk = this.reader.ReadBytes(chunkSize);
                if (chunk.Length == 0)
                {
                    throw new EndOfStreamException();
                }
                this.bytesRead += chunk.Length;
                this.AppendToBuffer(chunk);
            }
            int lastIndex = count - 1;
            for (int i = 0; i <= lastIndex; i++)
            {
                result[0 + i] = this.buffer[this.bufferStart + 0 + i];
            }
            this.bufferStart += count;
            return result;
        }

        /// <summary>
        /// Returns the name, type, length, decimals and offset of a field from the last ReadTable.
        /// Indices from fieldCount to 1023 give reset slots, and any other index throws
        /// IndexOutOfRangeException.
        /// </summary>
        public object[] GetFieldInfo(int index)
        {
            return new object[] { this.fieldNames[index], this.fieldTypes[index], this.fieldLengths[index], this.fieldDecimals[index], this.fieldOffsets[index] };
        }
    }
}
