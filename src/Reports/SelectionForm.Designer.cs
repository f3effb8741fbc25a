using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App;
using App.Controls;
using Branches;
using Localization;

namespace Reports
{
    [DesignerGenerated]
    public class SelectionForm : ThemedPanel
    {
        public SelectionForm()
        {
            base.MouseEnter += new EventHandler(OnMouseEnterFocus);
            checkBoxes = new ScalingCheckBox[1024];
            checkBoxCount = 0;
            InitializeComponent();
        }

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                bool disposing2;
                if (disposing)
                {
                    disposing2 = components != null;
                }
                else
                {
                    disposing2 = false;
                }
                if (disposing2)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [DebuggerStepThrough()]
        void InitializeComponent()
        {
            components = new Container();
        }

        public void AddCheckBox(string aF)
        {
            int i = checkBoxCount;
            checkBoxes[i] = new ScalingCheckBox();
            checkBoxes[i].SetEnabled(true);
            checkBoxes[i].SetScaleTextEnabled(false);
            checkBoxes[i].AutoSize = true;
            checkBoxes[i].Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            checkBoxes[i].Location = new Point(0, 0);
            checkBoxes[i].Margin = new Padding(2, 2, 2, 2);
            checkBoxes[i].Name = StringTable.CheckBoxNamePrefix() + (10000 + i).ToString().Substring(1);
            checkBoxes[i].SetParentOffset(0);
            checkBoxes[i].SetWidthOffset(0);
            checkBoxes[i].Size = new Size(180, 22);
            checkBoxes[i].TabIndex = checkBoxCount;
            checkBoxes[i].TabStop = false;
            checkBoxes[i].Text = aF;
            checkBoxes[i].UseVisualStyleBackColor = true;
            checkBoxes[i].Visible = true;
            DataStore.ProcessPending();
            Controls.Add(checkBoxes[i]);
            int num = (int)Math.Round(Math.Floor((double)i / 20.0) * 200.0 * (double)DataStore.RetryLimit / (double)DataStore.BatchSize) + 4;
            i -= 20 * (int)Math.Floor((double)i / 20.0);
            int num2 = (int)Math.Round((double)(25 * i) * (double)DataStore.RetryLimit / (double)DataStore.BatchSize) + 4;
            checkBoxes[checkBoxCount].Location = new Point(num, num2);
            checkBoxCount++;
        }

        public ScalingCheckBox CheckBoxAt(int aKp)
        {
            return checkBoxes[aKp];
        }

        public int CheckBoxCount()
        {
            return checkBoxCount;
        }

        void OnMouseEnterFocus(object sender, EventArgs e)
        {
            Focus();
        }

        public void SaveCheckedItems()
        {
            SchemaNode query = new SchemaNode();
            string str = StartupChecks.TempPath;
            int num = 0;
            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.SessionToken;
            query.Note = StringTable.CachedString220();
            query.Flagged = StartupChecks.ActiveStore.ConvertToSimplifiedChinese;
            query.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString220(), StringTable.KeyColumnName()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(str) + StringTable.CachedString216();
            query.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString220(), StringTable.CachedString305());
            DataTable dataTable = StartupChecks.ActiveStore.QueryTable(query);
            DateTime dateTime = StartupChecks.ActiveStore.ReadTimestamp();
            string text = Utilities.CreateToken();
            int num2 = checkBoxCount - 1;
            for (int i = 0; i <= num2; i++)
            {
                if (checkBoxes[i].Checked)
                {
                    if (num >= dataTable.Rows.Count)
                    {
                        dataTable.Rows.Add(dataTable.NewRow());
                        dataTable.Rows[num][StringTable.KeyColumnName()] = str;
                    }
                    dataTable.Rows[num][StringTable.ItemColumnName()] = checkBoxes[i].Text;
                    dataTable.Rows[num][StringTable.DateColumnName()] = dateTime;
                    dataTable.Rows[num][StringTable.UserColumnName()] = AppConfig.AuthToken;
                    dataTable.Rows[num][StringTable.TokenColumnName()] = text;
                    num++;
                }
            }
            int num3 = num;
            int num4 = dataTable.Rows.Count - 1;
            for (int j = num3; j <= num4; j++)
            {
                dataTable.Rows[j][StringTable.DeletedColumnName()] = true;
            }
            if (dataTable.Rows.Count == 0)
            {
                return;
            }
            StartupChecks.ActiveStore.BeginBatch();
            StartupChecks.ActiveStore.SaveTable(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString220(), dataTable);
            StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
        }

        IContainer components;
        ScalingCheckBox[] checkBoxes;
        int checkBoxCount;
    }
}
