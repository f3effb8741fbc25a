using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MySql.Data.MySqlClient;

namespace Reports
{
    /// <summary>
    /// Report definition whose header value is read from the database, with a fallback text when
    /// the read keeps failing.
    /// </summary>
    public class RetryingScalarQueryFirst : Branches.MySqlDatabase
    {
        public RetryingScalarQueryFirst()
        {
        }

        /// <summary>
        /// Builds a new instance carrying this one's settings; each value is read from this
        /// instance and handed to the matching member on the copy.
        /// </summary>
        internal override App.Controls.ImportBase OpenCopy()
        {
            App.Controls.ImportBase copy = new Reports.RetryingScalarQueryFirst();
            copy.ServerHost = this.ServerHost;
            copy.ServerPort = this.ServerPort;
            copy.UserName = this.UserName;
            copy.UserPassword = this.UserPassword;
            copy.Language = this.Language;
            copy.ConvertToSimplifiedChinese = this.ConvertToSimplifiedChinese;
            // Called only after all settings are copied, so the copy is finished before it is
            // returned.
            copy.Connect(false);
            return copy;
        }

        [SpecialName]
        internal override string Label()
        {
            string text = Localization.StringTable.FirstQueryLabel();
            return text;
        }

        [SpecialName]
        internal override string Caption()
        {
            string text = Localization.StringTable.FirstQueryCaption();
            return text;
        }

        /// <summary>
        /// With useDefault the caption-like default text is returned and no database call is made.
        /// </summary>
        [SpecialName]
        internal override string ServerVersion(bool useDefault = false)
        {
            string header;
            if (useDefault)
            {
                header = Localization.StringTable.FirstQueryHeader();
            }
            else
            {
                MySqlCommand command = new MySqlCommand();
                string value = Localization.StringTable.GetText4();
                // Counts failed reads; the loop ends on the first success, or once more than step
                // failures have happened.
                int attempts = 0;
                string query = Localization.StringTable.HeaderQuery();
                while (true)
                {
                    try
                    {
                        command.CommandText = query;
                        command.CommandTimeout = commandTimeout;
                        command.Connection = Connection;
                        // A null scalar result throws here and is handled like any other failed
                        // read, so it also counts as an attempt.
                        value = command.ExecuteScalar().ToString();
                        break;
                    }
                    catch (Exception ex)
                    {
                        // Sets and later clears the Visual Basic error state so it does not
                        // outlive this handler.
                        ProjectData.SetProjectError(ex);
                        attempts++;
                        // With step at 2, reads are made up to three times before falling back to
                        // the default text.
                        if (attempts > step)
                        {
                            value = Localization.StringTable.GetText4();
                            ProjectData.ClearProjectError();
                            break;
                        }
                        else if (this.Connect(true) != 0)
                        {
                            value = Localization.StringTable.GetText4();
                            ProjectData.ClearProjectError();
                            break;
                        }

                        ProjectData.ClearProjectError();
                    }
                }

                header = value;
            }

            return header;
        }
    }
}
