/*
 * Shows a drop-down with a fixed list of fourteen entries and turns the chosen position into a
 * string for the caller. The constructor hooks the Load handler and builds the controls; building
 * them also wires the OK and Cancel click handlers through the designer setters. On load, the list
 * is filled and the first entry selected. The caller then checks the dialog result and calls
 * GetSelectedServerPath. That method maps by index alone, so the order of Items.Add calls in the
 * Load handler must stay in step with the switch cases.
 */
using System;
using System.Windows.Forms;

namespace Reports
{
    public partial class ServerTypeDialog
    {
        /// <summary>
        /// Creates the controls through the designer setters, which also attach the OK and Cancel
        /// click handlers. The combo box stays empty until the Load event fires, so
        /// GetSelectedServerPath called before the form is shown sees no selection.
        /// </summary>
        public ServerTypeDialog()
        {
            // この呼び出しは、Windows フォーム デザイナーで必要です。
            Load += new EventHandler(ServerTypeDialog_Load);
            this.InitializeComponent();

        }

        public string GetSelectedServerPath()
        {
            // The default from GetText4 is returned whenever the selected index has no case of its
            // own, including -1 when nothing is selected.
            string path = Localization.StringTable.GetText4();
            int index = GetComboBoxServerType().SelectedIndex;
            // Each case reads a literal from the string table for one combo position. For example,
            // with index 2 selected, path becomes GetLiteral1586, which is the third item added in
            // the Load handler.
            switch (index)
            {
                case 0:
                    {
                        path = Localization.StringTable.GetLiteral1459();
                        break;
                    }

                // Index 1 holds the untranslated CachedString249 entry added in the Load handler,
                // so it keeps the default from GetText4; index 8 below is handled the same way.
                case 1:
                    {
                        break;
                    }

                case 2:
                    {
                        path = Localization.StringTable.GetLiteral1586();
                        break;
                    }

                case 3:
                    {
                        path = Localization.StringTable.GetLiteral1587();
                        break;
                    }

                case 4:
                    {
                        path = Localization.StringTable.GetLiteral1588();
                        break;
                    }

                case 5:
                    {
                        path = Localization.StringTable.GetLiteral1589();
                        break;
                    }

                case 6:
                    {
                        path = Localization.StringTable.GetLiteral1590();
                        break;
                    }

                case 7:
                    {
                        path = Localization.StringTable.GetLiteral1591();
                        break;
                    }

                case 8:
                    {
                        break;
                    }

                case 9:
                    {
                        path = Localization.StringTable.GetLiteral1592();
                        break;
                    }

                case 10:
                    {
                        path = Localization.StringTable.GetLiteral1593();
                        break;
                    }

                case 11:
                    {
                        path = Localization.StringTable.GetLiteral1594();
                        break;
                    }

                case 12:
                    {
                        path = Localization.StringTable.GetLiteral1595();
                        break;
                    }

                case 13:
                    {
                        path = Localization.StringTable.GetLiteral1596();
                        break;
                    }
            }

            string result = path;
            return result;
        }

        private void ServerTypeDialog_Load(object sender, System.EventArgs e)
        {
            // Each translated entry uses the same key, made of this form's object path plus
            // GetLiteral5437, with its own literal and the last file name. Positions 1 and 8 are
            // added as plain CachedString249 entries. Inserting or moving an entry here shifts
            // every later index in GetSelectedServerPath.
            GetComboBoxServerType().Items.Add(App.Translator.Translate(App.Utilities.BuildObjectPath((object)this) + Localization.StringTable.GetLiteral5437(), Localization.StringTable.GetLiteral5438(), App.AppConfig.LastFileName));
            GetComboBoxServerType().Items.Add(Localization.StringTable.CachedString249());
            GetComboBoxServerType().Items.Add(App.Translator.Translate(App.Utilities.BuildObjectPath((object)this) + Localization.StringTable.GetLiteral5437(), Localization.StringTable.GetLiteral5439(), App.AppConfig.LastFileName));
            GetComboBoxServerType().Items.Add(App.Translator.Translate(App.Utilities.BuildObjectPath((object)this) + Localization.StringTable.GetLiteral5437(), Localization.StringTable.GetLiteral5440(), App.AppConfig.LastFileName));
            GetComboBoxServerType().Items.Add(App.Translator.Translate(App.Utilities.BuildObjectPath((object)this) + Localization.StringTable.GetLiteral5437(), Localization.StringTable.GetLiteral5441(), App.AppConfig.LastFileName));
            GetComboBoxServerType().Items.Add(App.Translator.Translate(App.Utilities.BuildObjectPath((object)this) + Localization.StringTable.GetLiteral5437(), Localization.StringTable.GetLiteral5442(), App.AppConfig.LastFileName));
            GetComboBoxServerType().Items.Add(App.Translator.Translate(App.Utilities.BuildObjectPath((object)this) + Localization.StringTable.GetLiteral5437(), Localization.StringTable.GetLiteral5443(), App.AppConfig.LastFileName));
            GetComboBoxServerType().Items.Add(App.Translator.Translate(App.Utilities.BuildObjectPath((object)this) + Localization.StringTable.GetLiteral5437(), Localization.StringTable.GetLiteral5444(), App.AppConfig.LastFileName));
            GetComboBoxServerType().Items.Add(Localization.StringTable.CachedString249());
            GetComboBoxServerType().Items.Add(App.Translator.Translate(App.Utilities.BuildObjectPath((object)this) + Localization.StringTable.GetLiteral5437(), Localization.StringTable.GetLiteral5445(), App.AppConfig.LastFileName));
            GetComboBoxServerType().Items.Add(App.Translator.Translate(App.Utilities.BuildObjectPath((object)this) + Localization.StringTable.GetLiteral5437(), Localization.StringTable.GetLiteral5446(), App.AppConfig.LastFileName));
            GetComboBoxServerType().Items.Add(App.Translator.Translate(App.Utilities.BuildObjectPath((object)this) + Localization.StringTable.GetLiteral5437(), Localization.StringTable.GetLiteral5447(), App.AppConfig.LastFileName));
            GetComboBoxServerType().Items.Add(App.Translator.Translate(App.Utilities.BuildObjectPath((object)this) + Localization.StringTable.GetLiteral5437(), Localization.StringTable.GetLiteral5448(), App.AppConfig.LastFileName));
            GetComboBoxServerType().Items.Add(App.Translator.Translate(App.Utilities.BuildObjectPath((object)this) + Localization.StringTable.GetLiteral5437(), Localization.StringTable.GetLiteral5449(), App.AppConfig.LastFileName));

            // Selecting index 0 means a dialog confirmed without any change still maps to
            // GetLiteral1459 rather than the default.
            GetComboBoxServerType().SelectedIndex = 0;
            GetComboBoxServerType().Focus();
        }

        private void ButtonOk_Click(object sender, System.EventArgs e)
        {
            // When the form is shown with ShowDialog, setting DialogResult closes it and
            // ShowDialog returns this value; the Cancel handler below works the same way with
            // Cancel.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void ButtonCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
    }
}
