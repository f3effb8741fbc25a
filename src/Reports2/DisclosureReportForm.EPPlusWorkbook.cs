using System;
using Microsoft.VisualBasic;
using App;
using App.Controls;
using Branches;
using Localization;

namespace Reports2 {
    public partial class DisclosureReportForm : FileDropControl {
            public bool BuildWorkbook(object o, ProgressDialog p = null, System.ComponentModel.BackgroundWorker q = null) {
                ReportRequest r = (ReportRequest)o;
                string s = null;
                OfficeOpenXml.ExcelPackage t = null;
                OfficeOpenXml.ExcelWorkbook u = null;
                OfficeOpenXml.ExcelWorksheet v = null;
                bool w = false;
                string x = StringTable.GetText4();
                int[] y = { 6, 6, 6 };
                string[,] z = new string[11, 122];
                string aa = StringTable.GetText4();
                int ab = 0;
                if (!RunReport(o, p, q))
                {
                    ReportBuilder.SaveReport();
                    return false;
                }
                else if (Renderer.Count() == 0)
                {
                    ReportBuilder.SaveReport();
                    return false;
                }

                Renderer.MoveFirst();
                while (!Renderer.IsEof())
                {
                    if (StringTable.GroupedCategoryCodes().IndexOf(Renderer.GetString(StringTable.CategoryCodeColumn())) >= 0 & x.IndexOf(Renderer.GetString(StringTable.CategoryCodeColumn())) < 0)
                    {
                        x += Renderer.GetString(StringTable.CategoryCodeColumn());
                    }

                    Renderer.MoveNext();
                }

                if (x.Length > 2)
                    w = true;

                if (q is object)
                {
                    if (q.CancellationPending)
                    {
                        ReportBuilder.SaveReport();
                        return false;
                    }

                    q.ReportProgress(50);
                }

                for (int i = 0, loopTo = 10; i <= loopTo; i++)
                {
                    for (int j = 0, loopTo1 = 121; j <= loopTo1; j++)
                        z[i, j] = StringTable.GetText4();
                }

                switch (r.Mode ?? "")
                {
                    case var case1 when case1 == StringTable.CachedString291():
                        {
                            s = Utilities.SaveBytesToFile(AppResources.GetBytes52(), StringTable.LoadString609(), null);
                            break;
                        }

                    case var case2 when case2 == StringTable.CachedString290():
                        {
                            s = Utilities.SaveBytesToFile(AppResources.GetBytes53(), StringTable.LoadString609(), null);
                            break;
                        }

                    default:
                        {
                            s = Utilities.SaveBytesToFile(AppResources.GetBytes51(), StringTable.LoadString609(), null);
                            break;
                        }
                }

                t = new OfficeOpenXml.ExcelPackage(new System.IO.FileInfo(s));
                u = t.Workbook;
                for (int i = 0; i <= 2; i++)
                {
                    switch (i)
                    {
                        case 0:
                            {
                                v = u.Worksheets[StringTable.FirstSheetName()];
                                break;
                            }

                        case 1:
                            {
                                v = u.Worksheets[StringTable.SecondSheetName()];
                                break;
                            }

                        case 2:
                            {
                                v = u.Worksheets[StringTable.ThirdSheetName()];
                                break;
                            }
                    }

                    v.Cells[StringTable.CachedString877()].Value = AppHelpers.GetFirstNonEmptyValueOf(r.Mode);
                    if (IncludeDetails)
                    {
                        switch (i)
                        {
                            case 0:
                                {
                                    v.Cells[StringTable.TitleCell()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.DetailedTitle1(), r.Mode) + StringTable.LoadString443() + GetPanelBranchList().GetSelectionText() + StringTable.LoadString444();
                                    break;
                                }

                            case 1:
                                {
                                    v.Cells[StringTable.TitleCell()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.DetailedTitle2(), r.Mode) + StringTable.LoadString443() + GetPanelBranchList().GetSelectionText() + StringTable.LoadString444();
                                    break;
                                }

                            case 2:
                                {
                                    v.Cells[StringTable.TitleCell()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.DetailedTitle3(), r.Mode) + StringTable.LoadString443() + GetPanelBranchList().GetSelectionText() + StringTable.LoadString444();
                                    break;
                                }
                        }
                    }
                    else
                    {
                        switch (i)
                        {
                            case 0:
                                {
                                    v.Cells[StringTable.TitleCell()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.SummaryTitle1(), r.Mode);
                                    break;
                                }

                            case 1:
                                {
                                    v.Cells[StringTable.TitleCell()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.SummaryTitle2(), r.Mode);
                                    break;
                                }

                            case 2:
                                {
                                    v.Cells[StringTable.TitleCell()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.SummaryTitle3(), r.Mode);
                                    break;
                                }
                        }
                    }

                    string newline;
                    newline = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.PrintDateText(), r.Mode);
                    newline = newline.Replace(StringTable.PrintDatePlaceholder(), DateHelper.FormatDate(DateAndTime.Today, StringTable.CachedString254(), false));
                    v.Cells[StringTable.PrintDateCell()].Value = newline;
                    newline = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.PeriodText(), r.Mode);
                    newline = newline.Replace(StringTable.PeriodPlaceholder(), DateHelper.FormatDate(DateHelper.ParseDate(r.StartValue).AddDays(-1), true));
                    v.Cells[StringTable.PeriodCell()].Value = newline;
                    for (int j = 0, loopTo2 = r.Count - 1; j <= loopTo2; j++)
                    {
                        if (i == 0)
                        {
                            newline = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.ColumnHeaderText(), r.Mode);
                            newline = newline.Replace(StringTable.ColumnDatePlaceholder(), DateHelper.FormatDate(r.GetSecondSlot(j), true));
                        }
                        else
                        {
                            newline = DateHelper.FormatDate(r.GetFirstSlot(j), true).Substring(0, 2);
                            newline += StringTable.CachedString249();
                            newline += DateHelper.FormatDate(r.GetSecondSlot(j), true);
                        }

                        v.Cells[ExcelCells.ToCellAddress(4, j + 4)].Value = newline;
                    }

                    newline = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.ColumnHeaderText(), r.Mode);
                    newline = newline.Replace(StringTable.ColumnDatePlaceholder(), DateHelper.FormatDate(r.EndValue, true));
                    v.Cells[StringTable.ClosingHeaderCell()].Value = newline;
                    v.Cells[StringTable.OpeningFormatCell()].Value = AppConfig.ReportFormat;
                    for (int j = 0, loopTo3 = r.Count - 1; j <= loopTo3; j++)
                        v.Cells[ExcelCells.ToCellAddress(5, j + 4)].Value = AppConfig.ReportFormat;
                    v.Cells[StringTable.ClosingFormatCell()].Value = AppConfig.ReportFormat;
                }

                var au = ResourceLookup.BuildPairTable(((ReportRequest)o).Mode, true);
                int av = (int)Math.Round(au.Length / 2.0) - 1;
                for (int ak = 0; ak <= av; ak++)
                {
                    int ax, ay;
                    int i = ResolveCategoryLevel(au[ak, 1]);
                    switch (i)
                    {
                        case 0:
                            {
                                v = u.Worksheets[StringTable.FirstSheetName()];
                                break;
                            }

                        case 1:
                            {
                                v = u.Worksheets[StringTable.SecondSheetName()];
                                break;
                            }

                        case 2:
                            {
                                v = u.Worksheets[StringTable.ThirdSheetName()];
                                break;
                            }
                    }

                    Renderer.UseIndex(StringTable.CategoryIndexName());
                    Renderer.Seek(au[ak, 1]);
                    int aw = ResolveCategoryFlag(au[ak, 1]);
                    if (!Renderer.IsEof() || (au[ak, 1] == StringTable.CategoryCode12() && z[3, 0].Length != 0) || (au[ak, 1] == StringTable.CategoryCode07() && z[10, 0].Length != 0))
                    {
                        ax = Renderer.Position();
                        Renderer.UseIndex(StringTable.AccountIndexName());
                        Renderer.SetPosition(ax);
                        bool az = false;
                        while ((!Renderer.IsEof() && (Renderer.GetString(StringTable.CategoryCodeColumn()) ?? "") == (au[ak, 1] ?? "")) || (!az && ((au[ak, 1] == StringTable.CategoryCode12() && z[3, 0].Length != 0) || (au[ak, 1] == StringTable.CategoryCode07() && z[10, 0].Length != 0))))
                        {
                            ay = 0;
                            if (!Renderer.IsEof())
                                ay = (Renderer.GetString(StringTable.CategoryCodeColumn()) ?? "") == (au[ak, 1] ?? "") ? 1 : 0;
                            if (ay == 1)
                            {
                                bool ca = true;

                                if (Renderer.GetDecimal(StringTable.OpeningAmountColumn()) != 0)
                                    ca = false;
                                for (int j = 0, loopTo4 = r.Count - 1; j <= loopTo4; j++)
                                {
                                    if (Renderer.GetDecimal(StringTable.PeriodAmountColumnPrefix() + (1000 + j).ToString().Substring(1)) != 0)
                                        ca = false;
                                }

                                if (ca)
                                {
                                    Renderer.MoveNext();
                                    continue;
                                }
                            }

                            if (!az)
                            {
                                v.Cells[StringTable.CachedString238() + (y[i] + 1).ToString()].Value = au[ak, 0];
                                v.Cells[StringTable.CachedString238() + (y[i] + 1).ToString()].Style.Font.Bold = true;
                                y[i] = y[i] + 2;
                                ab = y[i];
                                az = true;
                            }

                            if (ab == y[i])
                            {
                                if (au[ak, 1] == StringTable.CategoryCode12() && z[4, 0].Length != 0)
                                {
                                    v.Cells[StringTable.DescriptionColumn() + y[i]].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.SectionCaption1(), r.Mode);
                                    WriteSheetRow(v, ref r, ref z, 4, y[i], OfficeOpenXml.Style.ExcelBorderStyle.None, OfficeOpenXml.Style.ExcelBorderStyle.None);
                                    y[i] = y[i] + 1;
                                }
                            }

                            if (ay == 1)
                            {
                                v.Cells[StringTable.DescriptionColumn() + y[i]].Value = Utilities.SelectTextOrFallback(Renderer.GetString(StringTable.AccountNameColumn()), Renderer.GetString(StringTable.AccountNameAltColumn()), r.Mode);
                                v.Cells[StringTable.CachedString306() + y[i]].Value = aw * (Renderer.GetDecimal(StringTable.OpeningAmountColumn()));
                                decimal tot = Renderer.GetDecimal(StringTable.OpeningAmountColumn());
                                for (int j = 0, loopTo5 = r.Count - 1; j <= loopTo5; j++)
                                {
                                    if (i == 0)
                                    {
                                        v.Cells[ExcelCells.ToCellAddress(y[i], j + 4)].Value = aw * (tot + Renderer.GetDecimal(StringTable.PeriodAmountColumnPrefix() + (1000 + j).ToString().Substring(1)));
                                    }
                                    else
                                    {
                                        v.Cells[ExcelCells.ToCellAddress(y[i], j + 4)].Value = aw * Renderer.GetDecimal(StringTable.PeriodAmountColumnPrefix() + (1000 + j).ToString().Substring(1));
                                    }

                                    tot += Renderer.GetDecimal(StringTable.PeriodAmountColumnPrefix() + (1000 + j).ToString().Substring(1));
                                }

                                switch (ReportBuilder.ClassifyAccount(Renderer.GetString(StringTable.CachedString849())))
                                {
                                    case LedgerBuilder.AccountCategory.Primary:
                                        {
                                            if (r.GetFirstSlot(0) == DateHelper.AddDays(r.Caption, 1))
                                            {
                                                v.Cells[StringTable.ClosingColumn() + y[i]].Formula = StringTable.ClosingFormulaA() + y[i];
                                            }
                                            else
                                            {
                                                v.Cells[StringTable.ClosingColumn() + y[i]].Formula = StringTable.ClosingFormulaB() + y[i];
                                            }

                                            break;
                                        }

                                    case LedgerBuilder.AccountCategory.Secondary:
                                        {
                                            v.Cells[StringTable.ClosingColumn() + y[i]].Formula = StringTable.FormulaPrefix() + ExcelCells.ToCellAddress(y[i], r.Count + 3);
                                            break;
                                        }

                                    default:
                                        {
                                            if (i == 0)
                                            {
                                                v.Cells[StringTable.ClosingColumn() + y[i]].Value = aw* tot;
                                            }
                                            else
                                            {
                                                v.Cells[StringTable.ClosingColumn() + y[i]].Formula = StringTable.SumFormulaStart() + y[i] + StringTable.SumFormulaMiddle() + y[i] + StringTable.FormulaEnd();
                                            }

                                            break;
                                        }
                                }

                                Renderer.MoveNext();
                                y[i] = y[i] + 1;
                            }
                        }

                        if (au[ak, 1] == StringTable.CategoryCode07() && z[10, 0].Length != 0)
                        {
                            v.Cells[StringTable.DescriptionColumn() + y[i]].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.SectionCaption5(), r.Mode);
                            v.Cells[StringTable.CachedString306() + y[i]].Value = 0;
                            for (int j = 0, loopTo6 = r.Count - 1; j <= loopTo6; j++)
                                v.Cells[ExcelCells.ToCellAddress(y[i], j + 4)].Formula = StringTable.FormulaPrefix() + ExcelCells.ToCellAddress(y[i], j + 3) + StringTable.CachedString275() + ExcelCells.ToCellAddress(y[i] + 1, j + 3);
                            v.Cells[StringTable.ClosingColumn() + y[i]].Value = 0;
                            y[i] = y[i] + 1;
                            v.Cells[StringTable.DescriptionColumn() + y[i]].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.SectionCaption6(), r.Mode);
                            WriteSheetRow(v, ref r, ref z, 10, y[i], OfficeOpenXml.Style.ExcelBorderStyle.None, OfficeOpenXml.Style.ExcelBorderStyle.None);
                            y[i] = y[i] + 1;
                        }

                        if (ab != 0)
                        {
                            v.Cells[StringTable.CachedString306() + y[i]].Formula = StringTable.SumFormulaStart() + ab + StringTable.SumFormulaSeparator() + (y[i] - 1) + StringTable.FormulaEnd();
                            for (int j = 0, loopTo7 = r.Count - 1; j <= loopTo7; j++)
                                v.Cells[ExcelCells.ToCellAddress(y[i], j + 4)].Formula = StringTable.ColumnSumStart() + ExcelCells.ToCellAddress(ab, j + 4) + StringTable.CachedString237() + ExcelCells.ToCellAddress(y[i] - 1, j + 4) + StringTable.FormulaEnd();
                            v.Cells[StringTable.ClosingColumn() + y[i]].Formula = StringTable.ClosingSumStart() + ab + StringTable.RangeSeparator() + (y[i] - 1) + StringTable.FormulaEnd();
                            ExcelCells.ApplyBorders(v, StringTable.CachedString306() + ab + StringTable.RangeSeparator() + (y[i] - 1), OfficeOpenXml.Style.ExcelBorderStyle.Thin, true, true, true, true, true, false);
                            if (IsReservedName(au[ak, 1], w))
                            {
                                ExcelCells.ApplyBorders(v, StringTable.CachedString306() + y[i] + StringTable.RangeSeparator() + y[i], OfficeOpenXml.Style.ExcelBorderStyle.Thin, true, true, true, true, true, false);
                            }

                            y[i] = y[i] + 1;
                            aa += StringTable.CachedString280() + au[ak, 1] + StringTable.CachedString280();
                            switch (au[ak, 1] ?? "")
                            {
                                case var @case when @case == StringTable.CategoryCode01():
                                    {
                                        AppendRowValues(ref r, StringTable.CachedString275(), StringTable.GetText4(), ref z, 0, y[i] - 1);
                                        break;
                                    }

                                case var case1 when case1 == StringTable.CategoryCode02():
                                    {
                                        AppendRowValues(ref r, StringTable.CachedString275(), StringTable.GetText4(), ref z, 0, y[i] - 1);
                                        break;
                                    }

                                case var case2 when case2 == StringTable.CategoryCode03():
                                    {
                                        AppendRowValues(ref r, StringTable.CachedString275(), StringTable.GetText4(), ref z, 1, y[i] - 1);
                                        break;
                                    }

                                case var case3 when case3 == StringTable.CategoryCode04():
                                    {
                                        AppendRowValues(ref r, StringTable.CachedString249(), StringTable.GetText4(), ref z, 1, y[i] - 1);
                                        break;
                                    }

                                case var case4 when case4 == StringTable.CategoryCode05():
                                    {
                                        AppendRowValues(ref r, StringTable.CachedString249(), StringTable.GetText4(), ref z, 0, y[i] - 1);
                                        break;
                                    }

                                case var case5 when case5 == StringTable.CategoryCode06():
                                    {
                                        AppendRowValues(ref r, StringTable.CachedString275(), StringTable.GetText4(), ref z, 2, y[i] - 1);
                                        break;
                                    }

                                case var case6 when case6 == StringTable.CategoryCode07():
                                    {
                                        AppendRowValues(ref r, StringTable.CachedString275(), StringTable.GetText4(), ref z, 2, y[i] - 1);
                                        break;
                                    }

                                case var case7 when case7 == StringTable.CategoryCode08():
                                    {
                                        AppendRowValues(ref r, StringTable.CachedString275(), StringTable.GetText4(), ref z, 5, y[i] - 1);
                                        break;
                                    }

                                case var case8 when case8 == StringTable.CategoryCode09():
                                    {
                                        AppendRowValues(ref r, StringTable.CachedString275(), StringTable.GetText4(), ref z, 3, y[i] - 1);
                                        break;
                                    }

                                case var case9 when case9 == StringTable.CategoryCode10():
                                    {
                                        AppendRowValues(ref r, StringTable.CachedString275(), StringTable.GetText4(), ref z, 3, y[i] - 1);
                                        break;
                                    }

                                case var case10 when case10 == StringTable.CategoryCode11():
                                    {
                                        AppendRowValues(ref r, StringTable.CachedString275(), StringTable.GetText4(), ref z, 3, y[i] - 1);
                                        break;
                                    }

                                case var case11 when case11 == StringTable.CategoryCode12():
                                    {
                                        AppendRowValues(ref r, StringTable.CachedString249(), StringTable.GetText4(), ref z, 5, y[i] - 1);
                                        break;
                                    }

                                case var case12 when case12 == StringTable.CategoryCode13():
                                    {
                                        AppendRowValues(ref r, StringTable.CachedString275(), StringTable.GetText4(), ref z, 6, y[i] - 1);
                                        AppendRowValues(ref r, StringTable.CachedString275(), StringTable.GetText4(), ref z, 8, y[i] - 1);
                                        break;
                                    }

                                case var case13 when case13 == StringTable.CategoryCode14():
                                    {
                                        if (w)
                                            AppendRowValues(ref r, StringTable.CachedString275(), StringTable.GetText4(), ref z, 7, y[i] - 1);
                                        else
                                            AppendRowValues(ref r, StringTable.CachedString249(), StringTable.GetText4(), ref z, 8, y[i] - 1);
                                        break;
                                    }

                                case var case14 when case14 == StringTable.CategoryCode15():
                                    {
                                        if (w)
                                            AppendRowValues(ref r, StringTable.CachedString275(), StringTable.GetText4(), ref z, 7, y[i] - 1);
                                        else
                                            AppendRowValues(ref r, StringTable.CachedString249(), StringTable.GetText4(), ref z, 8, y[i] - 1);
                                        break;
                                    }

                                case var case15 when case15 == StringTable.CategoryCode16():
                                    {
                                        if (w)
                                            AppendRowValues(ref r, StringTable.CachedString275(), StringTable.GetText4(), ref z, 7, y[i] - 1);
                                        else
                                            AppendRowValues(ref r, StringTable.CachedString249(), StringTable.GetText4(), ref z, 8, y[i] - 1);
                                        break;
                                    }

                                case var case16 when case16 == StringTable.CategoryCode17():
                                    {
                                        AppendRowValues(ref r, StringTable.CachedString249(), StringTable.GetText4(), ref z, 9, y[i] - 1);
                                        break;
                                    }

                                case var case17 when case17 == StringTable.CategoryCode18():
                                    {
                                        AppendRowValues(ref r, StringTable.CachedString249(), StringTable.GetText4(), ref z, 9, y[i] - 1);
                                        break;
                                    }

                                case var case18 when case18 == StringTable.CategoryCode19():
                                    {
                                        AppendRowValues(ref r, StringTable.CachedString249(), StringTable.GetText4(), ref z, 9, y[i] - 1);
                                        break;
                                    }
                            }

                            ab = 0;
                        }
                    }

                    switch (au[ak, 1] ?? "")
                    {
                        case var case19 when case19 == StringTable.CategoryCode01():
                            {
                                break;
                            }

                        case var case20 when case20 == StringTable.CategoryCode02():
                            {
                                break;
                            }

                        case var case21 when case21 == StringTable.CategoryCode03():
                            {
                                break;
                            }

                        case var case22 when case22 == StringTable.CategoryCode04():
                            {
                                if (aa.IndexOf(StringTable.SectionMarker01()) >= 0 | aa.IndexOf(StringTable.SectionMarker02()) >= 0)
                                {
                                    aa += StringTable.SectionMarker03();
                                    v.Cells[StringTable.CachedString238() + y[i].ToString()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.SectionCaption2(), r.Mode);
                                    v.Cells[StringTable.CachedString238() + y[i].ToString()].Style.Font.Bold = true;
                                    WriteSheetRow(v, ref r, ref z, 1, y[i], OfficeOpenXml.Style.ExcelBorderStyle.Thin, OfficeOpenXml.Style.ExcelBorderStyle.None);
                                    y[i] = y[i] + 1;
                                    AppendRowValues(ref r, StringTable.CachedString275(), StringTable.GetText4(), ref z, 0, y[i] - 1);
                                }

                                break;
                            }

                        case var case23 when case23 == StringTable.CategoryCode05():
                            {
                                if (aa.IndexOf(StringTable.SectionMarker04()) >= 0 | aa.IndexOf(StringTable.SectionMarker05()) >= 0 | aa.IndexOf(StringTable.SectionMarker03()) >= 0 | aa.IndexOf(StringTable.SectionMarker06()) >= 0)
                                {
                                    aa += StringTable.SectionMarker07();
                                    WriteSheetRow(v, ref r, ref z, 0, y[i], OfficeOpenXml.Style.ExcelBorderStyle.Thin, OfficeOpenXml.Style.ExcelBorderStyle.Double);
                                    y[i] = y[i] + 1;
                                }

                                break;
                            }

                        case var case24 when case24 == StringTable.CategoryCode06():
                            {
                                break;
                            }

                        case var case25 when case25 == StringTable.CategoryCode07():
                            {
                                if (aa.IndexOf(StringTable.SectionMarker08()) >= 0 | aa.IndexOf(StringTable.SectionMarker09()) >= 0)
                                {
                                    aa += StringTable.SectionMarker10();
                                    WriteSheetRow(v, ref r, ref z, 2, y[i], OfficeOpenXml.Style.ExcelBorderStyle.Thin, OfficeOpenXml.Style.ExcelBorderStyle.Double);
                                    y[i] = y[i] + 1;
                                }

                                break;
                            }

                        case var case26 when case26 == StringTable.CategoryCode08():
                            {
                                break;
                            }

                        case var case27 when case27 == StringTable.CategoryCode09():
                            {
                                break;
                            }

                        case var case28 when case28 == StringTable.CategoryCode10():
                            {
                                break;
                            }

                        case var case29 when case29 == StringTable.CategoryCode11():
                            {
                                if (aa.IndexOf(StringTable.SectionMarker11()) >= 0 | aa.IndexOf(StringTable.SectionMarker12()) >= 0 | aa.IndexOf(StringTable.SectionMarker13()) >= 0)
                                {
                                    aa += StringTable.SectionMarker14();
                                    v.Cells[StringTable.CachedString238() + y[i].ToString()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.SectionCaption1(), r.Mode);
                                    v.Cells[StringTable.CachedString238() + y[i].ToString()].Style.Font.Bold = true;
                                    WriteSheetRow(v, ref r, ref z, 3, y[i], OfficeOpenXml.Style.ExcelBorderStyle.Thin, OfficeOpenXml.Style.ExcelBorderStyle.Double);
                                    y[i] = y[i] + 1;
                                    AppendRowValues(ref r, StringTable.CachedString275(), StringTable.RowNote1(), ref z, 4, y[i] - 1);
                                }

                                break;
                            }

                        case var case30 when case30 == StringTable.CategoryCode12():
                            {
                                if (aa.IndexOf(StringTable.SectionMarker15()) >= 0 | aa.IndexOf(StringTable.SectionMarker16()) >= 0)
                                {
                                    aa += StringTable.SectionMarker17();
                                    v.Cells[StringTable.CachedString238() + y[i].ToString()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.SectionCaption3(), r.Mode);
                                    v.Cells[StringTable.CachedString238() + y[i].ToString()].Style.Font.Bold = true;
                                    WriteSheetRow(v, ref r, ref z, 5, y[i], OfficeOpenXml.Style.ExcelBorderStyle.Thin, OfficeOpenXml.Style.ExcelBorderStyle.None);
                                    y[i] = y[i] + 1;
                                    AppendRowValues(ref r, StringTable.CachedString275(), StringTable.GetText4(), ref z, 6, y[i] - 1);
                                    AppendRowValues(ref r, StringTable.CachedString275(), StringTable.GetText4(), ref z, 8, y[i] - 1);
                                }

                                break;
                            }

                        case var case31 when case31 == StringTable.CategoryCode13():
                            {
                                if (aa.IndexOf(StringTable.SectionMarker17()) >= 0 & aa.IndexOf(StringTable.SectionMarker18()) >= 0)
                                {
                                    aa += StringTable.SectionMarker19();
                                    WriteSheetRow(v, ref r, ref z, 6, y[i], OfficeOpenXml.Style.ExcelBorderStyle.Thin, OfficeOpenXml.Style.ExcelBorderStyle.None);
                                    y[i] = y[i] + 1;
                                }

                                break;
                            }

                        case var case32 when case32 == StringTable.CategoryCode14():
                            {
                                break;
                            }

                        case var case33 when case33 == StringTable.CategoryCode15():
                            {
                                break;
                            }

                        case var case34 when case34 == StringTable.CategoryCode16():
                            {
                                if (w)
                                {
                                    WriteSheetRow(v, ref r, ref z, 7, y[i], OfficeOpenXml.Style.ExcelBorderStyle.Thin, OfficeOpenXml.Style.ExcelBorderStyle.None);
                                    y[i] = y[i] + 1;
                                    AppendRowValues(ref r, StringTable.CachedString249(), StringTable.GetText4(), ref z, 8, y[i] - 1);
                                }

                                if (aa.IndexOf(StringTable.SectionMarker17()) >= 0 | aa.IndexOf(StringTable.SectionMarker19()) >= 0)
                                {
                                    if (aa.IndexOf(StringTable.SectionMarker20()) >= 0 | aa.IndexOf(StringTable.SectionMarker21()) >= 0 | aa.IndexOf(StringTable.SectionMarker22()) >= 0)
                                    {
                                        aa += StringTable.SectionMarker23();
                                        v.Cells[StringTable.CachedString238() + y[i].ToString()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.SectionCaption4(), r.Mode);
                                        v.Cells[StringTable.CachedString238() + y[i].ToString()].Style.Font.Bold = true;
                                        WriteSheetRow(v, ref r, ref z, 8, y[i], OfficeOpenXml.Style.ExcelBorderStyle.Thin, OfficeOpenXml.Style.ExcelBorderStyle.None);
                                        y[i] = y[i] + 1;
                                        AppendRowValues(ref r, StringTable.CachedString275(), StringTable.GetText4(), ref z, 9, y[i] - 1);
                                    }
                                }

                                break;
                            }

                        case var case35 when case35 == StringTable.CategoryCode17():
                            {
                                break;
                            }

                        case var case36 when case36 == StringTable.CategoryCode18():
                            {
                                break;
                            }

                        case var case37 when case37 == StringTable.CategoryCode19():
                            {
                                if ((aa.IndexOf(StringTable.SectionMarker17()) >= 0 | aa.IndexOf(StringTable.SectionMarker19()) >= 0 | aa.IndexOf(StringTable.SectionMarker23()) >= 0) & (aa.IndexOf(StringTable.SectionMarker24()) >= 0 | aa.IndexOf(StringTable.SectionMarker25()) >= 0 | aa.IndexOf(StringTable.SectionMarker26()) >= 0))
                                {
                                    aa += StringTable.SectionMarker27();
                                    WriteSheetRow(v, ref r, ref z, 9, y[i], OfficeOpenXml.Style.ExcelBorderStyle.Thin, OfficeOpenXml.Style.ExcelBorderStyle.None);
                                    y[i] = y[i] + 1;
                                }

                                if (aa.IndexOf(StringTable.SectionMarker17()) >= 0 | aa.IndexOf(StringTable.SectionMarker19()) >= 0 | aa.IndexOf(StringTable.SectionMarker23()) >= 0 | aa.IndexOf(StringTable.SectionMarker27()) >= 0)
                                {
                                    ExcelCells.ApplyBorders(v, StringTable.CachedString306() + (y[i] - 1) + StringTable.RangeSeparator() + (y[i] - 1), OfficeOpenXml.Style.ExcelBorderStyle.Double, false, true, false, false, false, false);
                                    AppendRowValues(ref r, StringTable.CachedString275(), StringTable.RowNote2(), ref z, 10, y[i] - 1);
                                    v.Row(y[i] - 1).Height = 24.3d;
                                }

                                break;
                            }
                    }

                    if (q is object)
                    {
                        if (q.CancellationPending)
                        {
                            ReportBuilder.SaveReport();
                            return false;
                        }

                        q.ReportProgress(50 + (int)Math.Round(40.0d * (ak / (double)(int)Math.Round(au.Length / 2.0))));
                    }
                }

                for (int i = 0, loopTo8 = 2; i <= loopTo8; i++)
                {
                    switch (i)
                    {
                        case 0:
                            {
                                v = u.Worksheets[StringTable.FirstSheetName()];
                                break;
                            }

                        case 1:
                            {
                                v = u.Worksheets[StringTable.SecondSheetName()];
                                break;
                            }

                        case 2:
                            {
                                v = u.Worksheets[StringTable.ThirdSheetName()];
                                break;
                            }
                    }

                    int loopTo9 = r.Count;
                    for (int j = loopTo9; j <= 119; j++)
                        v.Column(j + 4).Hidden = true;
                }

                for (int i = 0, loopTo10 = 2; i <= loopTo10; i++)
                {
                    if (y[i] == 6)
                    {
                        switch (i)
                        {
                            case 0:
                                {
                                    u.Worksheets.Delete(StringTable.FirstSheetName());
                                    break;
                                }

                            case 1:
                                {
                                    u.Worksheets.Delete(StringTable.SecondSheetName());
                                    break;
                                }

                            case 2:
                                {
                                    u.Worksheets.Delete(StringTable.ThirdSheetName());
                                    break;
                                }
                        }
                    }
                }

                u.Worksheets[1].Select();
                t.Save();
                if (r.Profile == ProgressDialog.TaskKind.None)
                {
                    System.Diagnostics.Process.Start(s);
                    AppHelpers.LogEvent(s);
                }
                else if (r.Profile == ProgressDialog.TaskKind.Idle)
                {
                    var dz = new ProgressDialog.ExcelSession();
                    Microsoft.Office.Interop.Excel.Application ea = dz.ExcelApp;
                    var eb = ea.Workbooks.Open(s, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                    eb.Activate();
                    eb.PrintOut(System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                    eb.Close(System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                    System.IO.File.Delete(s);
                    dz.Close2();
                }

                ReportBuilder.SaveReport();
                if (q is object) q.ReportProgress(100);
                return true;
            }
    }
}
