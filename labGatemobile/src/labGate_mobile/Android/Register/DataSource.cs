/*
 * Precomputes, for a single section, the full grid of cell views, cell sizes and line canvases
 * that a fixed-header table view reads back by row and column. The first two rows and three
 * columns are fixed: row 0 carries report dates and row 1 lab numbers, while the fixed columns
 * hold the test name, reference range text and unit. Each test in the section then takes two rows:
 * one with its value per result, and one with a range graph image per result. A group of more than
 * one test gets an extra heading row before its tests. All work happens in the constructor; the
 * overrides only index into the arrays, except GetCellInfoSize, which also restyles the view it is
 * given.
 */
using System;
using Android.Views;
using Android.Widget;
using static labGate_mobile.Android.FixedTableView;
using static fenlaNex.Mobile.Api.ResultData;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using Android.Content;
using Telvenor.Core.Android.Views;
using Telvenor.Core.Service;
using Telvenor.Core.Utilities;
using Android.Views.Animations;

using Android.Graphics;
using Color = Android.Graphics.Color;
namespace labGate_mobile.Android.Register
{
	class DataSource : FixedTableDataSource
	{
		CumResultData Data;
		CellSizeInfo[,] cellSizeInfos;
		View[,] matrix;
		Canvas[,] rowLinesCanvas;
		ISettingsService settings = SettingsService.GetInstance();

		public DataSource (Context context, CumResultData data, string section)
		{ 
			// These counts size the arrays below and offset every result column.
			FixColCount = 3;
			FixRowCount = 2;

			Data = data;
			var nSections = 0;

			// Counts data rows: two per test, plus one heading row for each group with more than
			// one test. Example: groups of 3 tests and 1 test give (1 + 6) + (0 + 2) = 9 rows, so
			// the matrix has 11. The section must be a key of TestStructure.
			foreach (KeyValuePair<string, IList<String>> dict in data.TestStructure[section])
			{
				nSections = nSections + ((dict.Value.Count > 1) ? 1 : 0) + (2 *dict.Value.Count);
			}

			// Columns are the three fixed ones plus one per entry in Results, so 4 results give 7
			// columns. Cells that are never assigned stay null.
			matrix = new View[nSections + FixRowCount, data.Results.Count + FixColCount];
			cellSizeInfos = new CellSizeInfo[nSections + FixRowCount, data.Results.Count + FixColCount];
			rowLinesCanvas = new Canvas[nSections + FixRowCount, data.Results.Count + FixColCount];

			float heightRow = 20;

			matrix [0, 0] = new View (context);
			cellSizeInfos [0, 0] = new CellSizeInfo (1, FixColCount, new Size (175, 25));
			matrix[0, 1] = new TextView(context) { Text = context.Resources.GetString(Resource.String.cum_result_fth_test), TextAlignment = TextAlignment.TextEnd, TextSize = Resource.Style.TextAppearance_AppCompat_Medium};
			cellSizeInfos[0, 1] = new CellSizeInfo (1, FixColCount, new Size (175, 25));

			matrix[1, 0] = new View (context);
			cellSizeInfos [1, 0] = new CellSizeInfo (new Size (25, 25));
			matrix [1, 1] = new BorderTextView (context, Color.Black) { Text = context.Resources.GetString(Resource.String.cum_result_fth_valueRange), TextSize = Resource.Style.TextAppearance_AppCompat_Medium};
			cellSizeInfos [1, 1] = new CellSizeInfo (new Size (100, 25));
			matrix [1, 2] = new BorderTextView (context, Color.Black) { Text = context.Resources.GetString(Resource.String.cum_result_fth_unit), TextSize = Resource.Style.TextAppearance_AppCompat_Medium};
			cellSizeInfos [1, 2] = new CellSizeInfo (new Size (50, 25));

			var i = 0;
			// Result columns follow the enumeration order of Results. Every later loop repeats
			// that order, so counter i keeps each value under its date and lab number.
			foreach (KeyValuePair<int, ResultInfo> result in data.Results) {
				// A missing report date leaves the header text empty.
				matrix[0, FixColCount+i] = new TextView(context) { Text = (result.Value.ReportDate != null ? result.Value.ReportDate.Value.ToShortDateString() : ""), TextAlignment=TextAlignment.Center, TextSize = Resource.Style.TextAppearance_AppCompat_Small};
				cellSizeInfos [0, FixColCount+i] = new CellSizeInfo (new Size (80, 25));
				rowLinesCanvas [1, FixColCount + i] = new Canvas ();

				matrix[1, FixColCount+i] = new BorderTextView (context, Color.Black) { Text = result.Value.LabNo, TextAlignment=TextAlignment.Center, TextSize = Resource.Style.TextAppearance_AppCompat_Medium };
				cellSizeInfos [1, FixColCount + i] = new CellSizeInfo (new Size (80, 25));
				i++;
			}

			var row = FixRowCount;
			foreach (KeyValuePair<string, IList<String>> dict in data.TestStructure[section])
			{
				// A heading row is added only for groups with more than one test. Its label is the
				// display name from GroupNames when one exists, else the group key, truncated to
				// 20 characters. Its result cells are empty views.
				if (dict.Value.Count > 1)
				{
					string groupName = dict.Key;
					if (data.GroupNames.ContainsKey(groupName))
					{
						groupName = data.GroupNames[groupName];
					}
					matrix[row, 1] = new TextView (context) { Text = StringUtils.Truncate(groupName, 20), TextSize = Resource.Style.TextAppearance_AppCompat_Small};
					cellSizeInfos [row, 1] = new CellSizeInfo (1, FixColCount, new Size (150, 25));

					i = 0;
					foreach (KeyValuePair<int, ResultInfo> result in data.Results) {
						matrix[row, FixColCount+i] = new View(context);
						cellSizeInfos[row, FixColCount+i] = new CellSizeInfo(new Size(80, 25));
						i++;
					}
					row++;
				}

				IList<String> smallerSection = dict.Value;

				foreach (String testCode in smallerSection)
				{
					// Every test code listed in the structure must exist in Tests, or the indexer
					// throws.
					TestInfo currentTest = data.Tests[testCode];

					matrix[row, 1] = new TextView (context) { Text = StringUtils.Truncate(currentTest.Name, 20), TextSize = Resource.Style.TextAppearance_AppCompat_Small};
					cellSizeInfos [row, 1] = new CellSizeInfo (1, 2, new Size (150, (int)heightRow));

					// The test's second row holds the reference range text and the unit in the
					// fixed columns.
					matrix[row + 1, 1] = new BorderTextView (context, Color.Black){ Text = currentTest.ReferenzBereichText, TextSize = Resource.Style.TextAppearance_AppCompat_Small};

					cellSizeInfos [row + 1, 1] = new CellSizeInfo (1, 1, new Size (100, (int)heightRow));
					matrix[row + 1, 2] = new BorderTextView (context, Color.Black){ Text = currentTest.Unit, TextSize = Resource.Style.TextAppearance_AppCompat_Small};
					rowLinesCanvas [row + 1, 2] = new Canvas ();
					cellSizeInfos [row + 1, 2] = new CellSizeInfo (1, 1, new Size (50, (int)heightRow));

					i = 0;
					foreach (KeyValuePair<int, ResultInfo> result in data.Results) {
						// A value is found in two steps: the key test Ident + "#/#" + ResultId
						// maps to a value id in MatrixValues, and that id is looked up in Values.
						// valueId falls back to 0 when the key is absent. With no value found, the
						// cell shows an empty string.
						String valueKey = currentTest.Ident + "#/#" + result.Value.ResultId.ToString ();
						ValueInfo currentValue = null;
						int valueId = 0;
						if (data.MatrixValues.ContainsKey (valueKey)) {
							valueId = data.MatrixValues [valueKey];
						}

						if (data.Values.ContainsKey (valueId)) {
							currentValue = data.Values[valueId];
						}

						String displayedValue = "";
						String pathoFlag = "";
						if (currentValue != null)
						{
							// A numeric Value takes precedence over ValueText.
							if (currentValue.Value != null)
							{
								displayedValue = currentValue.Value.ToString();
							}
							else
							{
								displayedValue = currentValue.ValueText;
							}
							
							pathoFlag = currentValue.PatoFlag;
						}
						Color valueColor = Color.Black;
						PathoDictionary pathoDict = new PathoDictionary();

						// Any non-blank flag draws the value in the patho colour. "++" or "+"
						// appends an up arrow and "--" or "-" a down arrow; any other flag is
						// appended as text. For example, 5.2 with flag "+" shows "5.2 ↑".
						if (!string.IsNullOrWhiteSpace(pathoFlag))
						{
							//display codes only
							if (pathoFlag == "++" || pathoFlag == "+")
							{
								displayedValue = displayedValue + " ↑";
							}
							else if (pathoFlag == "--" || pathoFlag == "-")
							{
								displayedValue = displayedValue + " ↓";
							}
							else
							{
								displayedValue = displayedValue + " " + pathoFlag;
							}
							valueColor = new Color(context.GetColor(Resource.Color.patho_value));
						}

						matrix[row, FixColCount+i] = new TextView(context) { Left = 10, Top = 0, Right = 60, Bottom = (int)heightRow, Text = displayedValue, TextAlignment = TextAlignment.ViewEnd, Gravity = GravityFlags.Right};

						((TextView)matrix[row, FixColCount + i]).SetTextColor(valueColor);
						cellSizeInfos [row, FixColCount + i] = new CellSizeInfo (1, 1, new Size (80, (int)heightRow));

						Double? normalLow = null;
						Double? normalHigh = null;
						Double? value = null;
						normalLow = currentTest.NormalLow;
						normalHigh = currentTest.NormalHigh;
						value = (currentValue != null ? currentValue.Value : (Double?)null);
						// Every result gets an image cell in the test's second row, even when no
						// graph is drawn into it.
						BorderImageView imgView = new BorderImageView(context, Color.Black);
						bool showRefGraph = settings.GetShowRefGraph();
					    // With the setting on, an unflagged numeric value with both normal limits
					    // draws a graph from the value and the limits. A flag of one of the four
					    // arrow codes draws a graph from the flag alone. Other flags, or missing
					    // limits or value, leave the image empty.
					    if (showRefGraph && normalLow != null && normalHigh != null && value != null && string.IsNullOrWhiteSpace(pathoFlag))
					    {
					        
					        RangeGraph rangeGraph = new RangeGraph()
					        {
					            Value = value.Value,
					            MinValue = normalLow.Value,
					            MaxValue = normalHigh.Value,
					            BackgroundColor = Color.Rgb(151, 220, 140),
					            BackgroundColorOrange = Color.Rgb(255, 210, 0),
					            BackgroundColorRed = Color.Rgb(205, 41, 70),
					            pathoFlag = pathoFlag,
					        };
					        imgView.SetImageBitmap(rangeGraph.generateRangeGraph());
					        imgView.Visibility = ViewStates.Visible;
					    }
                        else if (showRefGraph && !string.IsNullOrWhiteSpace(pathoFlag))
                        {
                            if (pathoFlag == "++" || pathoFlag == "+"|| pathoFlag == "--" || pathoFlag == "-")
                            {
                                RangeGraph rangeGraph = new RangeGraph()
                                {
                                    BackgroundColor = Color.Rgb(151, 220, 140),
                                    BackgroundColorOrange = Color.Rgb(255, 210, 0),
                                    BackgroundColorRed = Color.Rgb(205, 41, 70),
                                    pathoFlag = pathoFlag,
                                };
                                imgView.SetImageBitmap(rangeGraph.generateRangeGraph());
                                imgView.Visibility = ViewStates.Visible;
                            }
                        }
                        matrix[row + 1, FixColCount+i] = imgView;
						cellSizeInfos [row + 1, FixColCount+i] = new CellSizeInfo (1, 1, new Size (80, (int)heightRow));

						i++;
					}


					// Advance past both rows of this test.
					row = row + 2;
				}
			}
		}

		/// <summary>
		/// The counts come from the array sizes, with the fixed rows and columns included.
		/// </summary>
		public override int RowCount ()
		{
			return matrix.GetLength (0);
		}

		public override int ColCount ()
		{
			return matrix.GetLength (1);
		}

		public override View GetCellView (int row, int col)
		{

			return matrix [row, col];
		}

		public override Canvas GetRowLineCanvas (int row, int col)
		{
			return rowLinesCanvas [row, col];
		}

		/// <summary>
		/// Each call switches TextViews to 12 dip centred text, overriding the alignment set in the
		/// constructor. For image cells, the stored size is reset to 80 by 20. The stored entry is
		/// returned, so it must exist for the requested cell.
		/// </summary>
		public override CellSizeInfo GetCellInfoSize (View view, int row, int col)
		{
			if (view is TextView)
			{
				((TextView)view).SetTextSize(global::Android.Util.ComplexUnitType.Dip, 12);
				((TextView)view).TextAlignment = TextAlignment.Center;
			}
			else if (view is ImageView)
			{
				Size size = new Size ();
				size.Width = 80;
				size.Height = 20;
				cellSizeInfos[row, col].Size = size;
			}
			System.Console.WriteLine (string.Format ("Returning CumulativeResultListAdapter.GetCellInfoSize => CellSizeInfos.Size => Width: {0} Height: {1}", cellSizeInfos [row, col].Size.Width, cellSizeInfos [row, col].Size.Height));
			return cellSizeInfos [row, col];
		}
	
	}
}
