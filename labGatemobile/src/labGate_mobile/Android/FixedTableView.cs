/*
 * Lays out a table whose leading rows and columns stay fixed while the rest scrolls. A data source
 * supplies the row and column counts, how many leading rows and columns are fixed, one view per
 * cell, and each cell's size and span. ReloadData sorts every cell view into one of four regions:
 * the fixed corner, the column header, the row header or the data. LayoutSubviews measures all
 * cells to get one height per row and one width per column, then places each cell by margins
 * inside its region. Scroll handlers copy the data area's horizontal offset to the column header,
 * and its vertical offset to the row header.
 */
using System;
using System.Drawing;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Telvenor.Core.Logging;
using Telvenor.Core.Android.Utilities;

using Color = Android.Graphics.Color;

namespace labGate_mobile.Android
{
    public class FixedTableView
    {
        private ILogger Logger = LoggingFactory.GetLogger(typeof(FixedTableView));

        /// <summary>
        /// Handle cell view
        /// </summary>
        public class FixedTableDataSource
        {
            /// <summary>
            /// Row to fix
            /// </summary>
            public Int32 FixRowCount
            {
                get
                {
                    return _fixRowCount;
                }
                set
                {
                    // Values below 1 are clamped, so at least one header row is always fixed; both
                    // 0 and -3 become 1.
                    _fixRowCount = value >= 1 ? value : 1;
                }
            }

            /// <summary>
            /// Colum to fix
            /// </summary>
            public Int32 FixColCount
            {
                get
                {
                    return _fixColCount;
                }
                set
                {
                    // Same clamp for columns: any value below 1 becomes 1.
                    _fixColCount = value >= 1 ? value : 1;
                }
            }

            private Int32 _fixRowCount = 1;
            private Int32 _fixColCount = 1;

            /// <summary>
            /// Get the number of rows
            /// </summary>
            public virtual int RowCount()
            {
                // Default count; subclasses override it, and ReloadData rejects anything below 2.
                return 2; // Header and Delets
            }

            /// <summary>
            /// Get the number of Columns
            /// </summary>
            public virtual int ColCount()
            {
                return 2; // Sample cell and Analytes
            }

            /// <summary>
            /// Sets the View for the cell.
            /// </summary>
            public virtual View GetCellView(Int32 row, Int32 col)
            {
                // The base returns null for every cell; ReloadData skips null cells, so a data
                // source that doesn't override this produces an empty table.
                return null;
            }

            public virtual Canvas GetRowLineCanvas(Int32 row, Int32 col)
            {
                return null;
            }

            /// <summary>
            /// Get the Row and Col span and the size of a cell.
            /// </summary>
            public virtual FixedTableView.CellSizeInfo GetCellInfoSize(View view, Int32 row, Int32 col)
            {
                // Default span is 1×1, sized from the view's current Width and Height; a view that
                // hasn't been laid out yet reports 0 for both.
                return new FixedTableView.CellSizeInfo() { Size = new Size(view.Width, view.Height) };
            }
        }

        /// <summary>
        /// Container for cellview info
        /// </summary>
        public class CellSizeInfo
        {
            /// <summary>
            /// Number of rows for the cell to span.
            /// </summary>
            public Int32 RowSpan
            {
                get
                {
                    return _rowSpan;
                }
                set
                {
                    // Spans below 1 are clamped to 1, so 0 is treated as a single row.
                    _rowSpan = value >= 1 ? value : 1;
                }
            }

            /// <summary>
            /// Number of cols for the cell to span.
            /// </summary>
            public Int32 ColSpan
            {
                get
                {
                    return _colSpan;
                }
                set
                {
                    // Same clamp as RowSpan.
                    _colSpan = value >= 1 ? value : 1;
                }
            }

            /// <summary>
            /// The size of the cell.
            /// </summary>
            public Size Size { get; set; } // Cell view size [in pts]

            private Int32 _rowSpan = 1;
            private Int32 _colSpan = 1;

            public CellSizeInfo()
            {

            }

            /// <summary>
            /// Goes through the property setters, so spans below 1 passed here are clamped as well.
            /// </summary>
            public CellSizeInfo(Int32 rowSpan, Int32 colSpan, Size size)
            {
                RowSpan = rowSpan;
                ColSpan = colSpan;
                Size = size;
            }

            /// <summary>
            /// Spans keep their default of 1.
            /// </summary>
            public CellSizeInfo(Size size)
            {
                Size = size;
            }
        }

        public class FixedCumTableView : FrameLayout
        {
            /// <summary>
            /// Child of ScrollData; it holds ScrollDataContent, so the data region scrolls
            /// vertically in the outer view and horizontally in this one.
            /// </summary>
            HorizontalScrollView HorizontalScrollData;
            /// <summary>
            /// Child of ScrollColHead; it holds ScrollColHeadContent so the column header can move
            /// sideways in step with the data.
            /// </summary>
            HorizontalScrollView HorizontalScrollColHead;
            FrameLayout ScrollColHeadContent;
            FrameLayout ScrollRowHeadContent;
            FrameLayout ScrollDataContent;

            bool scrollUse;

            public FixedTableDataSource DataSource
            {
                get; set;
            }

            /// <summary>
            /// Indexed [row, col]; null until the first ReloadData, and LayoutSubviews does nothing
            /// while it is null.
            /// </summary>
            private View[,] CellViews { get; set; } // {row, col}
            private ScrollView ScrollColHead { get; set; }
            private ScrollView ScrollRowHead { get; set; }
            private ScrollView ScrollData { get; set; }
            private FrameLayout FixRowColView { get; set; }

            private ILogger Logger = LoggingFactory.GetLogger(typeof(FixedCumTableView));
            /// <summary>
            /// Fix row-cell height (=> Size[row].Height) [pt]
            /// </summary>
            private float[] RowHeights { get; set; }

            /// <summary>
            /// Fix cell width for each column (=> Size[col].Width) [pt]
            /// </summary>
            private float[] ColWidths { get; set; } // Size[col].Width

            /// <summary>
            /// Converts the measured pixel sizes into the dip values used for margins and cell
            /// sizes.
            /// </summary>
            public DisplayUtils displayUtils;
            public FixedCumTableView(Context context) : base(context)
            {
                displayUtils = new DisplayUtils(Resources);

                HorizontalScrollData = new HorizontalScrollView(context);
                ScrollColHead = new ScrollView(context);
                HorizontalScrollColHead = new HorizontalScrollView(context);
                ScrollRowHead = new ScrollView(context);
                ScrollData = new ScrollView(context);

                // The column header's outer vertical scroller is only a wrapper, so its bars are
                // hidden.
                ScrollColHead.VerticalScrollBarEnabled = false;
                ScrollColHead.HorizontalScrollBarEnabled = false;
                ScrollColHead.SetBackgroundColor(new Color((int)Resources.GetColor(Resource.Color.CumResult_tableHead_background)));
                HorizontalScrollColHead.SetBackgroundColor(new Color((int)Resources.GetColor(Resource.Color.CumResult_tableHead_background)));
                HorizontalScrollColHead.VerticalScrollBarEnabled = false;
                // Its horizontal bar is on, so the user can drag the header row, and that scroll
                // is mirrored to the data.
                HorizontalScrollColHead.HorizontalScrollBarEnabled = true;

                ScrollRowHead.VerticalScrollBarEnabled = false;
                ScrollRowHead.HorizontalScrollBarEnabled = false;
                ScrollRowHead.SetBackgroundColor(new Color((int)Resources.GetColor(Resource.Color.CumResult_table_background)));
                ScrollData.VerticalScrollBarEnabled = true;
                ScrollData.HorizontalScrollBarEnabled = true;
                ScrollData.SetBackgroundColor(new Color((int)Resources.GetColor(Resource.Color.CumResult_table_background)));

                HorizontalScrollData.SetBackgroundColor(new Color((int)Resources.GetColor(Resource.Color.CumResult_table_background)));
                HorizontalScrollData.HorizontalScrollBarEnabled = true;
                HorizontalScrollData.VerticalScrollBarEnabled = false;

                ScrollColHeadContent = new FrameLayout(context);
                ScrollColHead.AddView(HorizontalScrollColHead);
                ScrollRowHeadContent = new FrameLayout(context);
                ScrollRowHead.AddView(ScrollRowHeadContent);
                // ScrollDataContent and ScrollColHeadContent are attached to their horizontal
                // scrollers in ReloadData, after that method has cleared them.
                ScrollData.AddView(HorizontalScrollData);
                ScrollDataContent = new FrameLayout(context);

                // Copies the data's X offset to the header; the header's handler then calls
                // ScrollTo with the same X, which changes nothing, so the two handlers settle
                // after one round.
                HorizontalScrollData.ScrollChange += (sender, e) =>
                {
                    scrollUse = true;
                    HorizontalScrollColHead.ScrollTo(HorizontalScrollData.ScrollX, 0);
                    System.Console.WriteLine("HorizontalScrollData.ScrollChange => HorizontalScrollColHead X : " + HorizontalScrollColHead.ScrollX + " ScrollTo : " + HorizontalScrollData.ScrollX);
                    scrollUse = false;
                };
                // Reverse direction: a drag on the column header moves the data horizontally to
                // the same X.
                HorizontalScrollColHead.ScrollChange += (sender, e) => {
                    scrollUse = true;
                    HorizontalScrollData.ScrollTo(HorizontalScrollColHead.ScrollX, 0);
                    System.Console.WriteLine("HorizontalScrollColHead.ScrollChange => HorizontalScrollData X : " + HorizontalScrollData.ScrollX + " ScrollTo : " + HorizontalScrollColHead.ScrollX);
                    scrollUse = false;
                };

                // Mirrors the data's vertical offset onto the row header so the rows stay aligned.
                ScrollData.ScrollChange += (sender, e) =>
                {
                    // Only this direction is wired; nothing moves ScrollData when the row header
                    // scrolls.
                    ScrollRowHead.ScrollTo(0, ScrollData.ScrollY);
                };

                FixRowColView = new FrameLayout(context);
                FixRowColView.SetBackgroundColor(new Color((int)Resources.GetColor(Resource.Color.CumResult_tableHead_background)));
                // FrameLayout draws its children in the order they were added, so the data
                // scroller is drawn above the other regions; every region is positioned by margins
                // in LayoutSubviews.
                this.AddView(FixRowColView);
                this.AddView(ScrollRowHead);
                this.AddView(ScrollColHead);
                this.AddView(ScrollData);
            }

            /// <summary>
            /// Reload data
            /// </summary>
            public void ReloadData()
            {
                // Clears every container so a reload starts empty; this also detaches the content
                // frames from the horizontal scrollers, which accept only one child and get them
                // back below.
                FixRowColView.RemoveAllViews();
                ScrollColHeadContent.RemoveAllViews();
                ScrollRowHeadContent.RemoveAllViews();
                HorizontalScrollData.RemoveAllViews();
                HorizontalScrollColHead.RemoveAllViews();
                ScrollDataContent.RemoveAllViews();

                if (DataSource != null)
                {
                    Int32 rowCount = DataSource.RowCount();
                    Int32 colCount = DataSource.ColCount();

                    // The grid needs at least one fixed and one scrolling row, and the same for
                    // columns.
                    if (rowCount < 2) throw new Exception("RowCount must greather 2.");
                    if (colCount < 2) throw new Exception("ColCount must greather 2.");

                    // Fetch cell view and lay them out in their respective regions
                    CellViews = new View[rowCount, colCount]; // RowCount*ColCount => Row_col_

                    for (int row = 0; row < rowCount; row++)
                    {
                        // A cell's region comes from two index tests. With FixRowCount 1 and
                        // FixColCount 1, (0,0) goes to the corner, (0,3) to the column header,
                        // (2,0) to the row header and (2,3) to the data.
                        var isFixRow = row < DataSource.FixRowCount;
                        for (int col = 0; col < colCount; col++)
                        {
                            var isFixCol = col < DataSource.FixColCount;

                            var view = DataSource.GetCellView(row, col); // view => cell view
                            if (view != null)
                            {
                                if (isFixCol && isFixRow) FixRowColView.AddView(view);
                                else if (!isFixRow && isFixCol) ScrollRowHeadContent.AddView(view);
                                else if (isFixRow && !isFixCol) ScrollColHeadContent.AddView(view);
                                else ScrollDataContent.AddView(view);

                                // Null cells keep a null entry and are skipped during measuring
                                // and placement.
                                CellViews[row, col] = view; // cell view fetche
                            }
                        }
                    }
                    // Attached only after all cells are added, because ReloadData detached these
                    // frames at the start.
                    HorizontalScrollData.AddView(ScrollDataContent);
                    HorizontalScrollColHead.AddView(ScrollColHeadContent);
                    // This pass uses the current bounds. OnLayout calls LayoutSubviews again when
                    // the bounds change.
                    LayoutSubviews(new Rect(Left, Top, Right, Bottom));
                }
                else
                {
                    // OnLayout calls ReloadData whenever the bounds change, so laying out this
                    // view without a DataSource throws too.
                    throw new Exception("No DataSource is set.");
                }
                this.Invalidate();
            }

            public float ContentHeight
            {
                get
                {
                    // Reads the scroll views' current heights, so it is 0 before the first layout
                    // pass.
                    return ScrollColHead.Height + ScrollData.Height;
                }
            }

            /// <summary>
            /// Layout subview (two scrollable page and one fixed)
            /// </summary>
            public void LayoutSubviews(Rect baseFrame)
            {
                // Validate CellViews
                if (CellViews != null)
                {
                    // Columns first
                    float posX_ALL = 0, posY_ALL = 0; // Fixed part top left corner position ({0,0})
                    float posX_CH = 0, posY_CH = 0; // Column head ScrollView position ({0,0})
                    float posX_RH = 0, posY_RH = 0; // Row head ScrollView position ({0,0})
                    float posX_D = 0, posY_D = 0; // Data ScrollView position ({0,0})
                    float overWidth = 0; // The far right edge of the fixed part
                    float overHeight = 0; // The far bottom edge of the fixed part
                    // During measuring, the tallest single-row cell seen so far in the current
                    // row; during placement, the current row's height in dip.
                    double rowHeight = 0;

                    // Fetch size & validate CellSize
                    RowHeights = new float[CellViews.GetLength(0)];
                    // Both arrays start at zero and only grow through Math.Max.
                    ColWidths = new float[CellViews.GetLength(1)];

                    // Stores each GetCellInfoSize result so the placement pass reuses it instead
                    // of asking the data source again.
                    var cache = new CellSizeInfo[RowHeights.Length, ColWidths.Length];
                    for (int row = 0; row < CellViews.GetLength(0); row++)
                    {
                        var isFix_Row = row < DataSource.FixRowCount;
                        rowHeight = 0;
                        for (int col = 0; col < CellViews.GetLength(1); col++)
                        {
                            var isFix_Col = col < DataSource.FixColCount;

                            var view = CellViews[row, col];
                            if (view != null)
                            {
                                var cellInfoSize = DataSource.GetCellInfoSize(view, row, col); // ref cell view
                                cache[row, col] = cellInfoSize;

                                var cellviewSize = cellInfoSize.Size; // cell info size
                                // Cells that span several rows don't set the row height, and cells
                                // spanning several columns don't set a column width.
                                if (cellInfoSize.RowSpan == 1) rowHeight = Math.Max(rowHeight, cellviewSize.Height);
                                System.Console.WriteLine($"Row {row} Height:{rowHeight} Width:{cellviewSize.Width} RowSpan:{cellInfoSize.RowSpan} ColSpan:{cellInfoSize.ColSpan}");

                                // For single-span cells in one row that are 40, 55 and 30 px tall,
                                // the row height becomes 55.
                                if (cellInfoSize.RowSpan == 1) RowHeights[row] = Convert.ToSingle(Math.Max(rowHeight, RowHeights[row]));
                                // A column's width is the widest single-span cell in any row; 80
                                // px in row 0 and 120 px in row 3 give 120.
                                if (cellInfoSize.ColSpan == 1) ColWidths[col] = Convert.ToSingle(Math.Max(cellviewSize.Width, ColWidths[col])); // cell view max width
                            }
                        }
                        System.Console.WriteLine($"Row {row} Height:{RowHeights[row]}");
                    }
                    for (int i = 0; i < ColWidths.Length; i++)
                    {
                        System.Console.WriteLine($"Col {i} Width: {ColWidths[i]}");
                    }

                    // Loop the cell view array
                    for (int row = 0; row < CellViews.GetLength(0); row++)
                    {
                        var isFix_Row = row < DataSource.FixRowCount;
                        // The row height is converted from px to dip once per row; column widths
                        // are converted per cell when the X positions advance.
                        rowHeight = displayUtils.PxToDip(RowHeights[row]);
                        for (int col = 0; col < CellViews.GetLength(1); col++)
                        {
                            var isFix_Col = col < DataSource.FixColCount;

                            var view = CellViews[row, col];
                            if (view != null)
                            {
                                // System.Drawing.Size is a struct, so the unit conversion below
                                // changes this local copy and leaves the cache as it was.
                                var cellviewSize = cache[row, col].Size;
                                string text;
                                text = view is TextView ? ((TextView)view).Text : view is Telvenor.Core.Android.Views.BorderTextView ? ((TextView)(Telvenor.Core.Android.Views.BorderTextView)view).Text : ""; ;
                                System.Console.WriteLine($"{row} {isFix_Row}/{col} {isFix_Col} {text}: posX_CH={posX_CH} posX_RH={posX_RH} posX_D={posX_D}");

                                // Each view keeps its own measured size, not the row height or
                                // column width; only its position follows the grid.
                                cellviewSize.Width = (int)displayUtils.PxToDip(cellviewSize.Width);
                                cellviewSize.Height = (int)displayUtils.PxToDip(cellviewSize.Height);

                                // Each region has its own origin, so margins are relative to the
                                // container the cell was added to in ReloadData.
                                if (isFix_Col && isFix_Row) view.LayoutParameters = new FrameLayout.LayoutParams(cellviewSize.Width, cellviewSize.Height) { LeftMargin = (int)posX_ALL, TopMargin = (int)posY_ALL };
                                else if (isFix_Row && !isFix_Col) view.LayoutParameters = new FrameLayout.LayoutParams(cellviewSize.Width, cellviewSize.Height) { LeftMargin = (int)posX_CH, TopMargin = (int)posY_CH };
                                else if (!isFix_Row && isFix_Col) view.LayoutParameters = new FrameLayout.LayoutParams(cellviewSize.Width, cellviewSize.Height) { LeftMargin = (int)posX_RH, TopMargin = (int)posY_RH };
                                else view.LayoutParameters = new FrameLayout.LayoutParams(cellviewSize.Width, cellviewSize.Height) { LeftMargin = (int)posX_D, TopMargin = (int)posY_D };
                            }

                            // Update posX & posY for next iteration
                            if (isFix_Col && isFix_Row) posX_ALL += displayUtils.PxToDip(Convert.ToInt32(ColWidths[col]));
                            else if (isFix_Row && !isFix_Col) posX_CH += displayUtils.PxToDip(Convert.ToInt32(ColWidths[col]));
                            else if (!isFix_Row && isFix_Col) posX_RH += displayUtils.PxToDip(Convert.ToInt32(ColWidths[col]));
                            else posX_D += displayUtils.PxToDip(Convert.ToInt32(ColWidths[col]));

                            // Tracks the fixed corner's right and bottom edges. With one fixed row
                            // 50 dip tall and one fixed column 100 dip wide, overWidth is 100 and
                            // overHeight is 50.
                            if (isFix_Col && isFix_Row)
                            {
                                overWidth = Convert.ToSingle(Math.Max(overWidth, posX_ALL));
                                overHeight = Convert.ToSingle(Math.Max(overHeight, posY_ALL + rowHeight));
                            }
                        }

                        // Always update posY
                        if (!isFix_Row)
                        {
                            // The row header and data Y positions move only past scrolling rows,
                            // so the first scrolling row lands at 0 inside those containers.
                            posY_RH += Convert.ToSingle(rowHeight);
                            posY_D += Convert.ToSingle(rowHeight);
                        }
                        posY_CH += Convert.ToSingle(rowHeight);
                        posY_ALL += Convert.ToSingle(rowHeight);
                        // X positions restart at each region's left edge for every row.
                        posX_D = 0;
                        posX_CH = 0;
                        posX_RH = 0;
                        posX_ALL = 0;
                        rowHeight = 0;
                    }

                    // Update the FixRowColView
                    FixRowColView.LayoutParameters = new FrameLayout.LayoutParams((int)overWidth, (int)overHeight) { LeftMargin = 0, TopMargin = 0 };

                    // The row header fills the height below the corner; Rect.Height() is bottom
                    // minus top, so a 900 px frame with a 50 px corner leaves 850.
                    ScrollRowHead.LayoutParameters = new FrameLayout.LayoutParams((int)overWidth, baseFrame.Height() - (int)overHeight) { LeftMargin = 0, TopMargin = (int)overHeight };
                    ScrollRowHeadContent.LayoutParameters = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

                    // The column header starts right of the corner and wraps its content.
                    ScrollColHead.LayoutParameters = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent) { LeftMargin = (int)overWidth, TopMargin = 0 };
                    ScrollColHeadContent.LayoutParameters = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
                    HorizontalScrollColHead.LayoutParameters = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

                    HorizontalScrollData.LayoutParameters = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

                    // The data region starts at the corner's bottom-right, so with the sample
                    // above it sits at left 100 and top 50.
                    ScrollData.LayoutParameters = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent) { LeftMargin = (int)overWidth, TopMargin = (int)overHeight };
                    ScrollDataContent.LayoutParameters = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

                    System.Console.WriteLine($"ScrollData Size = {ScrollData.Left}, {ScrollData.Top}, {ScrollData.Width}, {ScrollData.Height}");
                    System.Console.WriteLine($"HorizontalScrollData FrameS={HorizontalScrollData.Left}, {HorizontalScrollData.Top}, {HorizontalScrollData.Width}, {HorizontalScrollData.Height}");
                    System.Console.WriteLine($"ContentSize={ScrollDataContent.Left}, {ScrollDataContent.Top}, {ScrollDataContent.Width}, {ScrollDataContent.Height}");
                }
            }

            protected override void OnMeasure(Int32 widthMeasureSpec, Int32 heightMeasureSpec)
            {
                //Call Base Measure Function
                Logger.Debug("OnMeasure Pre - widthMeasureSpec=" + widthMeasureSpec.ToString() + " heightMeasureSpec=" + heightMeasureSpec.ToString());
                base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
                Logger.Debug("OnMeasure Post - widthMeasureSpec=" + widthMeasureSpec.ToString() + " heightMeasureSpec=" + heightMeasureSpec.ToString());
            }

            protected override void OnDraw(Canvas canvas)
            {
                Logger.Debug("OnDraw - canvas=" + canvas.ToString());
                base.OnDraw(canvas);
            }

            /// <summary>
            /// When the bounds change, the cells are rebuilt and placed again for the new
            /// rectangle; setting child LayoutParameters asks for another layout pass, where
            /// changed is false unless the bounds move again.
            /// </summary>
            protected override void OnLayout(bool changed, Int32 l, Int32 t, Int32 r, Int32 b)
            {
                //Call Base Layout Function
                base.OnLayout(changed, l, t, r, b);
                Logger = LoggingFactory.GetLogger(typeof(FixedTableView));
                Console.WriteLine("FixedTableView.OnLayout(....) ==>");
                Console.WriteLine(
                        "Changed - " + changed.ToString()
                        + " | l - " + l.ToString()
                        + " | t - + " + t.ToString()
                        + " | r - " + r.ToString()
                        + " | b - " + b.ToString()
                        );
                if (changed)
                {
                    Console.WriteLine("FixedTableView.LayoutSubviews(.) ==>");
                    //Create Rectangle based on the recent height n width and send
                    ReloadData();
                    // ReloadData has just laid out using the view's Left/Top/Right/Bottom; this
                    // call lays out again with the l, t, r and b values passed to OnLayout.
                    LayoutSubviews(new Rect(l, t, r, b));

                    Console.WriteLine("<== FixedTableView.LayoutSubviews(.)");
                }
                Console.WriteLine("<== FixedTableView.OnLayout(....)");
            }

            /// <summary>
            /// Children show their pressed state right away instead of after the delay that
            /// scrolling containers use.
            /// </summary>
            public override bool ShouldDelayChildPressedState()
            {
                return false;
            }
        }
    }
}
