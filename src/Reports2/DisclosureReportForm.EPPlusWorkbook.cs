using System;
using Microsoft.VisualBasic;
using App;
using App.Controls;
using Branches;
using Localization;

namespace Reports2 {
    public partial class DisclosureReportForm : FileDropControl {
            public bool BuildWorkbook(object o, ProgressDialog p = null, System.ComponentModel.BackgroundWorker q = null) {
                ReportRequest request = (ReportRequest)o;
                string filePath = null;
                OfficeOpenXml.ExcelPackage package = null;
                OfficeOpenXml.ExcelWorkbook workbook = null;
                OfficeOpenXml.ExcelWorksheet sheet = null;
                bool hasGroupedCodes = false;
                string groupedCodes = StringTable.GetText4();
                int[] nextRow = { 6, 6, 6 };
                string[,] formulas = new string[11, 122];
                string writtenMarkers = StringTable.GetText4();
                int firstAccountRow = 0;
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
                    if (StringTable.GroupedCategoryCodes().IndexOf(Renderer.GetString(StringTable.CategoryCodeColumn())) >= 0 & groupedCodes.IndexOf(Renderer.GetString(StringTable.CategoryCodeColumn())) < 0)
                    {
                        groupedCodes += Renderer.GetString(StringTable.CategoryCodeColumn());
                    }

                    Renderer.MoveNext();
                }

                if (groupedCodes.Length > 2)
                    hasGroupedCodes = true;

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
                        formulas[i, j] = StringTable.GetText4();
                }

                switch (request.Mode ?? "")
                {
                    case var case1 when case1 == StringTable.CachedString291():
                        {
                            filePath = Utilities.SaveBytesToFile(AppResources.GetBytes52(), StringTable.LoadString609(), null);
                            break;
                        }

                    case var case2 when case2 == StringTable.CachedString290():
                        {
                            filePath = Utilities.SaveBytesToFile(AppResources.GetBytes53(), StringTable.LoadString609(), null);
                            break;
                        }

                    default:
                        {
                            filePath = Utilities.SaveBytesToFile(AppResources.GetBytes51(), StringTable.LoadString609(), null);
                            break;
                        }
                }

                package = new OfficeOpenXml.ExcelPackage(new System.IO.FileInfo(filePath));
                workbook = package.Workbook;
                for (int i = 0; i <= 2; i++)
                {
                    switch (i)
                    {
                        case 0:
                            {
                                sheet = workbook.Worksheets[StringTable.FirstSheetName()];
                                break;
                            }

                        case 1:
                            {
                                sheet = workbook.Worksheets[StringTable.SecondSheetName()];
                                break;
                            }

                        case 2:
                            {
                                sheet = workbook.Worksheets[StringTable.ThirdSheetName()];
                                break;
                            }
                    }

                    sheet.Cells[StringTable.CachedString877()].Value = AppHelpers.GetFirstNonEmptyValueOf(request.Mode);
                    if (IncludeDetails)
                    {
                        switch (i)
                        {
                            case 0:
                                {
                                    sheet.Cells[StringTable.TitleCell()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.DetailedTitle1(), request.Mode) + StringTable.LoadString443() + GetPanelBranchList().GetSelectionText() + StringTable.LoadString444();
                                    break;
                                }

                            case 1:
                                {
                                    sheet.Cells[StringTable.TitleCell()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.DetailedTitle2(), request.Mode) + StringTable.LoadString443() + GetPanelBranchList().GetSelectionText() + StringTable.LoadString444();
                                    break;
                                }

                            case 2:
                                {
                                    sheet.Cells[StringTable.TitleCell()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.DetailedTitle3(), request.Mode) + StringTable.LoadString443() + GetPanelBranchList().GetSelectionText() + StringTable.LoadString444();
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
                                    sheet.Cells[StringTable.TitleCell()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.SummaryTitle1(), request.Mode);
                                    break;
                                }

                            case 1:
                                {
                                    sheet.Cells[StringTable.TitleCell()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.SummaryTitle2(), request.Mode);
                                    break;
                                }

                            case 2:
                                {
                                    sheet.Cells[StringTable.TitleCell()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.SummaryTitle3(), request.Mode);
                                    break;
                                }
                        }
                    }

                    string newline;
                    newline = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.PrintDateText(), request.Mode);
                    newline = newline.Replace(StringTable.PrintDatePlaceholder(), DateHelper.FormatDate(DateAndTime.Today, StringTable.CachedString254(), false));
                    sheet.Cells[StringTable.PrintDateCell()].Value = newline;
                    newline = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.PeriodText(), request.Mode);
                    newline = newline.Replace(StringTable.PeriodPlaceholder(), DateHelper.FormatDate(DateHelper.ParseDate(request.StartValue).AddDays(-1), true));
                    sheet.Cells[StringTable.PeriodCell()].Value = newline;
                    for (int j = 0, loopTo2 = request.Count - 1; j <= loopTo2; j++)
                    {
                        if (i == 0)
                        {
                            newline = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.ColumnHeaderText(), request.Mode);
                            newline = newline.Replace(StringTable.ColumnDatePlaceholder(), DateHelper.FormatDate(request.GetSecondSlot(j), true));
                        }
                        else
                        {
                            newline = DateHelper.FormatDate(request.GetFirstSlot(j), true).Substring(0, 2);
                            newline += StringTable.CachedString249();
                            newline += DateHelper.FormatDate(request.GetSecondSlot(j), true);
                        }

                        sheet.Cells[ExcelCells.ToCellAddress(4, j + 4)].Value = newline;
                    }

                    newline = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.ColumnHeaderText(), request.Mode);
                    newline = newline.Replace(StringTable.ColumnDatePlaceholder(), DateHelper.FormatDate(request.EndValue, true));
                    sheet.Cells[StringTable.ClosingHeaderCell()].Value = newline;
                    sheet.Cells[StringTable.OpeningFormatCell()].Value = AppConfig.ReportFormat;
                    for (int j = 0, loopTo3 = request.Count - 1; j <= loopTo3; j++)
                        sheet.Cells[ExcelCells.ToCellAddress(5, j + 4)].Value = AppConfig.ReportFormat;
                    sheet.Cells[StringTable.ClosingFormatCell()].Value = AppConfig.ReportFormat;
                }

                var categories = ResourceLookup.BuildPairTable(((ReportRequest)o).Mode, true);
                int lastCategory = (int)Math.Round(categories.Length / 2.0) - 1;
                for (int category = 0; category <= lastCategory; category++)
                {
                    int position, inCategory;
                    int i = ResolveCategoryLevel(categories[category, 1]);
                    switch (i)
                    {
                        case 0:
                            {
                                sheet = workbook.Worksheets[StringTable.FirstSheetName()];
                                break;
                            }

                        case 1:
                            {
                                sheet = workbook.Worksheets[StringTable.SecondSheetName()];
                                break;
                            }

                        case 2:
                            {
                                sheet = workbook.Worksheets[StringTable.ThirdSheetName()];
                                break;
                            }
                    }

                    Renderer.UseIndex(StringTable.CategoryIndexName());
                    Renderer.Seek(categories[category, 1]);
                    int sign = ResolveCategoryFlag(categories[category, 1]);
                    if (!Renderer.IsEof() || (categories[category, 1] == StringTable.CategoryCode12() && formulas[3, 0].Length != 0) || (categories[category, 1] == StringTable.CategoryCode07() && formulas[10, 0].Length != 0))
                    {
                        position = Renderer.Position();
                        Renderer.UseIndex(StringTable.AccountIndexName());
                        Renderer.SetPosition(position);
                        bool headingWritten = false;
                        while ((!Renderer.IsEof() && (Renderer.GetString(StringTable.CategoryCodeColumn()) ?? "") == (categories[category, 1] ?? "")) || (!headingWritten && ((categories[category, 1] == StringTable.CategoryCode12() && formulas[3, 0].Length != 0) || (categories[category, 1] == StringTable.CategoryCode07() && formulas[10, 0].Length != 0))))
                        {
                            inCategory = 0;
                            if (!Renderer.IsEof())
                                inCategory = (Renderer.GetString(StringTable.CategoryCodeColumn()) ?? "") == (categories[category, 1] ?? "") ? 1 : 0;
                            if (inCategory == 1)
                            {
                                bool allZero = true;

                                if (Renderer.GetDecimal(StringTable.OpeningAmountColumn()) != 0)
                                    allZero = false;
                                for (int j = 0, loopTo4 = request.Count - 1; j <= loopTo4; j++)
                                {
                                    if (Renderer.GetDecimal(StringTable.PeriodAmountColumnPrefix() + (1000 + j).ToString().Substring(1)) != 0)
                                        allZero = false;
                                }

                                if (allZero)
                                {
                                    Renderer.MoveNext();
                                    continue;
                                }
                            }

                            if (!headingWritten)
                            {
                                sheet.Cells[StringTable.CachedString238() + (nextRow[i] + 1).ToString()].Value = categories[category, 0];
                                sheet.Cells[StringTable.CachedString238() + (nextRow[i] + 1).ToString()].Style.Font.Bold = true;
                                nextRow[i] = nextRow[i] + 2;
                                firstAccountRow = nextRow[i];
                                headingWritten = true;
                            }

                            if (firstAccountRow == nextRow[i])
                            {
                                if (categories[category, 1] == StringTable.CategoryCode12() && formulas[4, 0].Length != 0)
                                {
                                    sheet.Cells[StringTable.DescriptionColumn() + nextRow[i]].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.SectionCaption1(), request.Mode);
                                    WriteSheetRow(sheet, ref request, ref formulas, 4, nextRow[i], OfficeOpenXml.Style.ExcelBorderStyle.None, OfficeOpenXml.Style.ExcelBorderStyle.None);
                                    nextRow[i] = nextRow[i] + 1;
                                }
                            }

                            if (inCategory == 1)
                            {
                                sheet.Cells[StringTable.DescriptionColumn() + nextRow[i]].Value = Utilities.SelectTextOrFallback(Renderer.GetString(StringTable.AccountNameColumn()), Renderer.GetString(StringTable.AccountNameAltColumn()), request.Mode);
                                sheet.Cells[StringTable.CachedString306() + nextRow[i]].Value = sign * (Renderer.GetDecimal(StringTable.OpeningAmountColumn()));
                                decimal tot = Renderer.GetDecimal(StringTable.OpeningAmountColumn());
                                for (int j = 0, loopTo5 = request.Count - 1; j <= loopTo5; j++)
                                {
                                    if (i == 0)
                                    {
                                        sheet.Cells[ExcelCells.ToCellAddress(nextRow[i], j + 4)].Value = sign * (tot + Renderer.GetDecimal(StringTable.PeriodAmountColumnPrefix() + (1000 + j).ToString().Substring(1)));
                                    }
                                    else
                                    {
                                        sheet.Cells[ExcelCells.ToCellAddress(nextRow[i], j + 4)].Value = sign * Renderer.GetDecimal(StringTable.PeriodAmountColumnPrefix() + (1000 + j).ToString().Substring(1));
                                    }

                                    tot += Renderer.GetDecimal(StringTable.PeriodAmountColumnPrefix() + (1000 + j).ToString().Substring(1));
                                }

                                switch (ReportBuilder.ClassifyAccount(Renderer.GetString(StringTable.CachedString849())))
                                {
                                    case LedgerBuilder.AccountCategory.Primary:
                                        {
                                            if (request.GetFirstSlot(0) == DateHelper.AddDays(request.Caption, 1))
                                            {
                                                sheet.Cells[StringTable.ClosingColumn() + nextRow[i]].Formula = StringTable.ClosingFormulaA() + nextRow[i];
                                            }
                                            else
                                            {
                                                sheet.Cells[StringTable.ClosingColumn() + nextRow[i]].Formula = StringTable.ClosingFormulaB() + nextRow[i];
                                            }

                                            break;
                                        }

                                    case LedgerBuilder.AccountCategory.Secondary:
                                        {
                                            sheet.Cells[StringTable.ClosingColumn() + nextRow[i]].Formula = StringTable.FormulaPrefix() + ExcelCells.ToCellAddress(nextRow[i], request.Count + 3);
                                            break;
                                        }

                                    default:
                                        {
                                            if (i == 0)
                                            {
                                                sheet.Cells[StringTable.ClosingColumn() + nextRow[i]].Value = sign* tot;
                                            }
                                            else
                                            {
                                                sheet.Cells[StringTable.ClosingColumn() + nextRow[i]].Formula = StringTable.SumFormulaStart() + nextRow[i] + StringTable.SumFormulaMiddle() + nextRow[i] + StringTable.FormulaEnd();
                                            }

                                            break;
                                        }
                                }

                                Renderer.MoveNext();
                                nextRow[i] = nextRow[i] + 1;
                            }
                        }

                        if (categories[category, 1] == StringTable.CategoryCode07() && formulas[10, 0].Length != 0)
                        {
                            sheet.Cells[StringTable.DescriptionColumn() + nextRow[i]].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.SectionCaption5(), request.Mode);
                            sheet.Cells[StringTable.CachedString306() + nextRow[i]].Value = 0;
                            for (int j = 0, loopTo6 = request.Count - 1; j <= loopTo6; j++)
                                sheet.Cells[ExcelCells.ToCellAddress(nextRow[i], j + 4)].Formula = StringTable.FormulaPrefix() + ExcelCells.ToCellAddress(nextRow[i], j + 3) + StringTable.CachedString275() + ExcelCells.ToCellAddress(nextRow[i] + 1, j + 3);
                            sheet.Cells[StringTable.ClosingColumn() + nextRow[i]].Value = 0;
                            nextRow[i] = nextRow[i] + 1;
                            sheet.Cells[StringTable.DescriptionColumn() + nextRow[i]].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.SectionCaption6(), request.Mode);
                            WriteSheetRow(sheet, ref request, ref formulas, 10, nextRow[i], OfficeOpenXml.Style.ExcelBorderStyle.None, OfficeOpenXml.Style.ExcelBorderStyle.None);
                            nextRow[i] = nextRow[i] + 1;
                        }

                        if (firstAccountRow != 0)
                        {
                            sheet.Cells[StringTable.CachedString306() + nextRow[i]].Formula = StringTable.SumFormulaStart() + firstAccountRow + StringTable.SumFormulaSeparator() + (nextRow[i] - 1) + StringTable.FormulaEnd();
                            for (int j = 0, loopTo7 = request.Count - 1; j <= loopTo7; j++)
                                sheet.Cells[ExcelCells.ToCellAddress(nextRow[i], j + 4)].Formula = StringTable.ColumnSumStart() + ExcelCells.ToCellAddress(firstAccountRow, j + 4) + StringTable.CachedString237() + ExcelCells.ToCellAddress(nextRow[i] - 1, j + 4) + StringTable.FormulaEnd();
                            sheet.Cells[StringTable.ClosingColumn() + nextRow[i]].Formula = StringTable.ClosingSumStart() + firstAccountRow + StringTable.RangeSeparator() + (nextRow[i] - 1) + StringTable.FormulaEnd();
                            ExcelCells.ApplyBorders(sheet, StringTable.CachedString306() + firstAccountRow + StringTable.RangeSeparator() + (nextRow[i] - 1), OfficeOpenXml.Style.ExcelBorderStyle.Thin, true, true, true, true, true, false);
                            if (IsReservedName(categories[category, 1], hasGroupedCodes))
                            {
                                ExcelCells.ApplyBorders(sheet, StringTable.CachedString306() + nextRow[i] + StringTable.RangeSeparator() + nextRow[i], OfficeOpenXml.Style.ExcelBorderStyle.Thin, true, true, true, true, true, false);
                            }

                            nextRow[i] = nextRow[i] + 1;
                            writtenMarkers += StringTable.CachedString280() + categories[category, 1] + StringTable.CachedString280();
                            switch (categories[category, 1] ?? "")
                            {
                                case var @case when @case == StringTable.CategoryCode01():
                                    {
                                        AppendRowValues(ref request, StringTable.CachedString275(), StringTable.GetText4(), ref formulas, 0, nextRow[i] - 1);
                                        break;
                                    }

                                case var case1 when case1 == StringTable.CategoryCode02():
                                    {
                                        AppendRowValues(ref request, StringTable.CachedString275(), StringTable.GetText4(), ref formulas, 0, nextRow[i] - 1);
                                        break;
                                    }

                                case var case2 when case2 == StringTable.CategoryCode03():
                                    {
                                        AppendRowValues(ref request, StringTable.CachedString275(), StringTable.GetText4(), ref formulas, 1, nextRow[i] - 1);
                                        break;
                                    }

                                case var case3 when case3 == StringTable.CategoryCode04():
                                    {
                                        AppendRowValues(ref request, StringTable.CachedString249(), StringTable.GetText4(), ref formulas, 1, nextRow[i] - 1);
                                        break;
                                    }

                                case var case4 when case4 == StringTable.CategoryCode05():
                                    {
                                        AppendRowValues(ref request, StringTable.CachedString249(), StringTable.GetText4(), ref formulas, 0, nextRow[i] - 1);
                                        break;
                                    }

                                case var case5 when case5 == StringTable.CategoryCode06():
                                    {
                                        AppendRowValues(ref request, StringTable.CachedString275(), StringTable.GetText4(), ref formulas, 2, nextRow[i] - 1);
                                        break;
                                    }

                                case var case6 when case6 == StringTable.CategoryCode07():
                                    {
                                        AppendRowValues(ref request, StringTable.CachedString275(), StringTable.GetText4(), ref formulas, 2, nextRow[i] - 1);
                                        break;
                                    }

                                case var case7 when case7 == StringTable.CategoryCode08():
                                    {
                                        AppendRowValues(ref request, StringTable.CachedString275(), StringTable.GetText4(), ref formulas, 5, nextRow[i] - 1);
                                        break;
                                    }

                                case var case8 when case8 == StringTable.CategoryCode09():
                                    {
                                        AppendRowValues(ref request, StringTable.CachedString275(), StringTable.GetText4(), ref formulas, 3, nextRow[i] - 1);
                                        break;
                                    }

                                case var case9 when case9 == StringTable.CategoryCode10():
                                    {
                                        AppendRowValues(ref request, StringTable.CachedString275(), StringTable.GetText4(), ref formulas, 3, nextRow[i] - 1);
                                        break;
                                    }

                                case var case10 when case10 == StringTable.CategoryCode11():
                                    {
                                        AppendRowValues(ref request, StringTable.CachedString275(), StringTable.GetText4(), ref formulas, 3, nextRow[i] - 1);
                                        break;
                                    }

                                case var case11 when case11 == StringTable.CategoryCode12():
                                    {
                                        AppendRowValues(ref request, StringTable.CachedString249(), StringTable.GetText4(), ref formulas, 5, nextRow[i] - 1);
                                        break;
                                    }

                                case var case12 when case12 == StringTable.CategoryCode13():
                                    {
                                        AppendRowValues(ref request, StringTable.CachedString275(), StringTable.GetText4(), ref formulas, 6, nextRow[i] - 1);
                                        AppendRowValues(ref request, StringTable.CachedString275(), StringTable.GetText4(), ref formulas, 8, nextRow[i] - 1);
                                        break;
                                    }

                                case var case13 when case13 == StringTable.CategoryCode14():
                                    {
                                        if (hasGroupedCodes)
                                            AppendRowValues(ref request, StringTable.CachedString275(), StringTable.GetText4(), ref formulas, 7, nextRow[i] - 1);
                                        else
                                            AppendRowValues(ref request, StringTable.CachedString249(), StringTable.GetText4(), ref formulas, 8, nextRow[i] - 1);
                                        break;
                                    }

                                case var case14 when case14 == StringTable.CategoryCode15():
                                    {
                                        if (hasGroupedCodes)
                                            AppendRowValues(ref request, StringTable.CachedString275(), StringTable.GetText4(), ref formulas, 7, nextRow[i] - 1);
                                        else
                                            AppendRowValues(ref request, StringTable.CachedString249(), StringTable.GetText4(), ref formulas, 8, nextRow[i] - 1);
                                        break;
                                    }

                                case var case15 when case15 == StringTable.CategoryCode16():
                                    {
                                        if (hasGroupedCodes)
                                            AppendRowValues(ref request, StringTable.CachedString275(), StringTable.GetText4(), ref formulas, 7, nextRow[i] - 1);
                                        else
                                            AppendRowValues(ref request, StringTable.CachedString249(), StringTable.GetText4(), ref formulas, 8, nextRow[i] - 1);
                                        break;
                                    }

                                case var case16 when case16 == StringTable.CategoryCode17():
                                    {
                                        AppendRowValues(ref request, StringTable.CachedString249(), StringTable.GetText4(), ref formulas, 9, nextRow[i] - 1);
                                        break;
                                    }

                                case var case17 when case17 == StringTable.CategoryCode18():
                                    {
                                        AppendRowValues(ref request, StringTable.CachedString249(), StringTable.GetText4(), ref formulas, 9, nextRow[i] - 1);
                                        break;
                                    }

                                case var case18 when case18 == StringTable.CategoryCode19():
                                    {
                                        AppendRowValues(ref request, StringTable.CachedString249(), StringTable.GetText4(), ref formulas, 9, nextRow[i] - 1);
                                        break;
                                    }
                            }

                            firstAccountRow = 0;
                        }
                    }

                    switch (categories[category, 1] ?? "")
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
                                if (writtenMarkers.IndexOf(StringTable.SectionMarker01()) >= 0 | writtenMarkers.IndexOf(StringTable.SectionMarker02()) >= 0)
                                {
                                    writtenMarkers += StringTable.SectionMarker03();
                                    sheet.Cells[StringTable.CachedString238() + nextRow[i].ToString()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.SectionCaption2(), request.Mode);
                                    sheet.Cells[StringTable.CachedString238() + nextRow[i].ToString()].Style.Font.Bold = true;
                                    WriteSheetRow(sheet, ref request, ref formulas, 1, nextRow[i], OfficeOpenXml.Style.ExcelBorderStyle.Thin, OfficeOpenXml.Style.ExcelBorderStyle.None);
                                    nextRow[i] = nextRow[i] + 1;
                                    AppendRowValues(ref request, StringTable.CachedString275(), StringTable.GetText4(), ref formulas, 0, nextRow[i] - 1);
                                }

                                break;
                            }

                        case var case23 when case23 == StringTable.CategoryCode05():
                            {
                                if (writtenMarkers.IndexOf(StringTable.SectionMarker04()) >= 0 | writtenMarkers.IndexOf(StringTable.SectionMarker05()) >= 0 | writtenMarkers.IndexOf(StringTable.SectionMarker03()) >= 0 | writtenMarkers.IndexOf(StringTable.SectionMarker06()) >= 0)
                                {
                                    writtenMarkers += StringTable.SectionMarker07();
                                    WriteSheetRow(sheet, ref request, ref formulas, 0, nextRow[i], OfficeOpenXml.Style.ExcelBorderStyle.Thin, OfficeOpenXml.Style.ExcelBorderStyle.Double);
                                    nextRow[i] = nextRow[i] + 1;
                                }

                                break;
                            }

                        case var case24 when case24 == StringTable.CategoryCode06():
                            {
                                break;
                            }

                        case var case25 when case25 == StringTable.CategoryCode07():
                            {
                                if (writtenMarkers.IndexOf(StringTable.SectionMarker08()) >= 0 | writtenMarkers.IndexOf(StringTable.SectionMarker09()) >= 0)
                                {
                                    writtenMarkers += StringTable.SectionMarker10();
                                    WriteSheetRow(sheet, ref request, ref formulas, 2, nextRow[i], OfficeOpenXml.Style.ExcelBorderStyle.Thin, OfficeOpenXml.Style.ExcelBorderStyle.Double);
                                    nextRow[i] = nextRow[i] + 1;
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
                                if (writtenMarkers.IndexOf(StringTable.SectionMarker11()) >= 0 | writtenMarkers.IndexOf(StringTable.SectionMarker12()) >= 0 | writtenMarkers.IndexOf(StringTable.SectionMarker13()) >= 0)
                                {
                                    writtenMarkers += StringTable.SectionMarker14();
                                    sheet.Cells[StringTable.CachedString238() + nextRow[i].ToString()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.SectionCaption1(), request.Mode);
                                    sheet.Cells[StringTable.CachedString238() + nextRow[i].ToString()].Style.Font.Bold = true;
                                    WriteSheetRow(sheet, ref request, ref formulas, 3, nextRow[i], OfficeOpenXml.Style.ExcelBorderStyle.Thin, OfficeOpenXml.Style.ExcelBorderStyle.Double);
                                    nextRow[i] = nextRow[i] + 1;
                                    AppendRowValues(ref request, StringTable.CachedString275(), StringTable.RowNote1(), ref formulas, 4, nextRow[i] - 1);
                                }

                                break;
                            }

                        case var case30 when case30 == StringTable.CategoryCode12():
                            {
                                if (writtenMarkers.IndexOf(StringTable.SectionMarker15()) >= 0 | writtenMarkers.IndexOf(StringTable.SectionMarker16()) >= 0)
                                {
                                    writtenMarkers += StringTable.SectionMarker17();
                                    sheet.Cells[StringTable.CachedString238() + nextRow[i].ToString()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.SectionCaption3(), request.Mode);
                                    sheet.Cells[StringTable.CachedString238() + nextRow[i].ToString()].Style.Font.Bold = true;
                                    WriteSheetRow(sheet, ref request, ref formulas, 5, nextRow[i], OfficeOpenXml.Style.ExcelBorderStyle.Thin, OfficeOpenXml.Style.ExcelBorderStyle.None);
                                    nextRow[i] = nextRow[i] + 1;
                                    AppendRowValues(ref request, StringTable.CachedString275(), StringTable.GetText4(), ref formulas, 6, nextRow[i] - 1);
                                    AppendRowValues(ref request, StringTable.CachedString275(), StringTable.GetText4(), ref formulas, 8, nextRow[i] - 1);
                                }

                                break;
                            }

                        case var case31 when case31 == StringTable.CategoryCode13():
                            {
                                if (writtenMarkers.IndexOf(StringTable.SectionMarker17()) >= 0 & writtenMarkers.IndexOf(StringTable.SectionMarker18()) >= 0)
                                {
                                    writtenMarkers += StringTable.SectionMarker19();
                                    WriteSheetRow(sheet, ref request, ref formulas, 6, nextRow[i], OfficeOpenXml.Style.ExcelBorderStyle.Thin, OfficeOpenXml.Style.ExcelBorderStyle.None);
                                    nextRow[i] = nextRow[i] + 1;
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
                                if (hasGroupedCodes)
                                {
                                    WriteSheetRow(sheet, ref request, ref formulas, 7, nextRow[i], OfficeOpenXml.Style.ExcelBorderStyle.Thin, OfficeOpenXml.Style.ExcelBorderStyle.None);
                                    nextRow[i] = nextRow[i] + 1;
                                    AppendRowValues(ref request, StringTable.CachedString249(), StringTable.GetText4(), ref formulas, 8, nextRow[i] - 1);
                                }

                                if (writtenMarkers.IndexOf(StringTable.SectionMarker17()) >= 0 | writtenMarkers.IndexOf(StringTable.SectionMarker19()) >= 0)
                                {
                                    if (writtenMarkers.IndexOf(StringTable.SectionMarker20()) >= 0 | writtenMarkers.IndexOf(StringTable.SectionMarker21()) >= 0 | writtenMarkers.IndexOf(StringTable.SectionMarker22()) >= 0)
                                    {
                                        writtenMarkers += StringTable.SectionMarker23();
                                        sheet.Cells[StringTable.CachedString238() + nextRow[i].ToString()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.SectionCaption4(), request.Mode);
                                        sheet.Cells[StringTable.CachedString238() + nextRow[i].ToString()].Style.Font.Bold = true;
                                        WriteSheetRow(sheet, ref request, ref formulas, 8, nextRow[i], OfficeOpenXml.Style.ExcelBorderStyle.Thin, OfficeOpenXml.Style.ExcelBorderStyle.None);
                                        nextRow[i] = nextRow[i] + 1;
                                        AppendRowValues(ref request, StringTable.CachedString275(), StringTable.GetText4(), ref formulas, 9, nextRow[i] - 1);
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
                                if ((writtenMarkers.IndexOf(StringTable.SectionMarker17()) >= 0 | writtenMarkers.IndexOf(StringTable.SectionMarker19()) >= 0 | writtenMarkers.IndexOf(StringTable.SectionMarker23()) >= 0) & (writtenMarkers.IndexOf(StringTable.SectionMarker24()) >= 0 | writtenMarkers.IndexOf(StringTable.SectionMarker25()) >= 0 | writtenMarkers.IndexOf(StringTable.SectionMarker26()) >= 0))
                                {
                                    writtenMarkers += StringTable.SectionMarker27();
                                    WriteSheetRow(sheet, ref request, ref formulas, 9, nextRow[i], OfficeOpenXml.Style.ExcelBorderStyle.Thin, OfficeOpenXml.Style.ExcelBorderStyle.None);
                                    nextRow[i] = nextRow[i] + 1;
                                }

                                if (writtenMarkers.IndexOf(StringTable.SectionMarker17()) >= 0 | writtenMarkers.IndexOf(StringTable.SectionMarker19()) >= 0 | writtenMarkers.IndexOf(StringTable.SectionMarker23()) >= 0 | writtenMarkers.IndexOf(StringTable.SectionMarker27()) >= 0)
                                {
                                    ExcelCells.ApplyBorders(sheet, StringTable.CachedString306() + (nextRow[i] - 1) + StringTable.RangeSeparator() + (nextRow[i] - 1), OfficeOpenXml.Style.ExcelBorderStyle.Double, false, true, false, false, false, false);
                                    AppendRowValues(ref request, StringTable.CachedString275(), StringTable.RowNote2(), ref formulas, 10, nextRow[i] - 1);
                                    sheet.Row(nextRow[i] - 1).Height = 24.3d;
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

                        q.ReportProgress(50 + (int)Math.Round(40.0d * (category / (double)(int)Math.Round(categories.Length / 2.0))));
                    }
                }

                for (int i = 0, loopTo8 = 2; i <= loopTo8; i++)
                {
                    switch (i)
                    {
                        case 0:
                            {
                                sheet = workbook.Worksheets[StringTable.FirstSheetName()];
                                break;
                            }

                        case 1:
                            {
                                sheet = workbook.Worksheets[StringTable.SecondSheetName()];
                                break;
                            }

                        case 2:
                            {
                                sheet = workbook.Worksheets[StringTable.ThirdSheetName()];
                                break;
                            }
                    }

                    int loopTo9 = request.Count;
                    for (int j = loopTo9; j <= 119; j++)
                        sheet.Column(j + 4).Hidden = true;
                }

                for (int i = 0, loopTo10 = 2; i <= loopTo10; i++)
                {
                    if (nextRow[i] == 6)
                    {
                        switch (i)
                        {
                            case 0:
                                {
                                    workbook.Worksheets.Delete(StringTable.FirstSheetName());
                                    break;
                                }

                            case 1:
                                {
                                    workbook.Worksheets.Delete(StringTable.SecondSheetName());
                                    break;
                                }

                            case 2:
                                {
                                    workbook.Worksheets.Delete(StringTable.ThirdSheetName());
                                    break;
                                }
                        }
                    }
                }

                workbook.Worksheets[1].Select();
                package.Save();
                if (request.Profile == ProgressDialog.TaskKind.None)
                {
                    System.Diagnostics.Process.Start(filePath);
                    AppHelpers.LogEvent(filePath);
                }
                else if (request.Profile == ProgressDialog.TaskKind.Idle)
                {
                    var excelSession = new ProgressDialog.ExcelSession();
                    Microsoft.Office.Interop.Excel.Application excelApp = excelSession.ExcelApp;
                    var excelWorkbook = excelApp.Workbooks.Open(filePath, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                    excelWorkbook.Activate();
                    excelWorkbook.PrintOut(System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                    excelWorkbook.Close(System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                    System.IO.File.Delete(filePath);
                    excelSession.Close2();
                }

                ReportBuilder.SaveReport();
                if (q is object) q.ReportProgress(100);
                return true;
            }
    }
}
