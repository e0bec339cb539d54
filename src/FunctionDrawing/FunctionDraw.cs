/*
 * Plots user functions from the calculation engine on a pixel canvas with a labelled grid, a
 * colour legend and mouse-driven zoom and pan. The view is a pixel offset of the origin from the
 * screen centre plus the units spanning width and height. The view setters clear validFctGraph,
 * Calc_Functions samples each selected function into pixel points and sets it again, and
 * Draw_Functions skips drawing while it is clear. Actualize_Functions must run first to fill the
 * parallel name, text, index and selection lists, and Set_Fct_Pens must give a pen per function.
 * Drags are recorded in zoomBox and applied by Resolve_Zoom_Box or Resolve_Move_Origin.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FunctionDrawing
{
    public class FunctionDraw
    {
        /// <summary>
        /// Pixel offset of the coordinate origin from the screen centre; originY is multiplied by
        /// inverseFactor wherever it becomes a screen position.
        /// </summary>
        private Int32 originX;
        private Int32 originY;
        /// <summary>
        /// Number of units spanning the full screen width, so one unit is drawScreen.Width / scaleX
        /// pixels; 20 on a 400 px screen gives 20 px per unit.
        /// </summary>
        private Double scaleX = 20.0;
        private Double scaleY = 20.0;
        /// <summary>
        /// Pixel step between sampled x positions; larger values compute fewer points and draw
        /// coarser curves.
        /// </summary>
        private Int32 drawAccuracy = 1;
        private Rectangle drawScreen;

        private Pen scalePen = new Pen( Color.Black );
        private List<Pen> functionPens = new List<Pen>();
        private Pen zoomBoxPen = new Pen( Color.Gray );
        private Pen rasterPen = new Pen( Color.LightGray );
        private Font scaleFont;
        private Font fctFont = new Font( "Courier New", 8, FontStyle.Regular );
        private SolidBrush scaleBrush = new SolidBrush( Color.Black );
        private SolidBrush arrowBrush = new SolidBrush( Color.Gray );
        private Int32 inverseFactor = -1;     // [-1] = right-handed coordinate system
        private MouseState mouseState;
        /// <summary>
        /// An X of -1 marks that no drag has started; once anchored, Width and Height hold the
        /// signed drag vector and may be negative.
        /// </summary>
        private Rectangle zoomBox = new Rectangle( -1, -1, 0, 0 );

        /// <summary>
        /// Cleared by every view setter and set by Calc_Functions, so points computed for an
        /// earlier view are not drawn against a changed one.
        /// </summary>
        private bool validFctGraph = true;

        /// <summary>
        /// These four lists are parallel and indexed by the same position; fctSelect gets one entry
        /// per index from Actualize_Functions.
        /// </summary>
        public List<String> fctNames;
        public List<String> fctPrint;
        public List<Int32> fctIndiezes;
        public List<Boolean> fctSelect;
        /// <summary>
        /// One array per function, left null for functions not selected when Calc_Functions ran; an
        /// empty Point marks a sample that could not be computed.
        /// </summary>
        private Point[][] functionPoints;
        private ToolStripProgressBar progressBar;
        /// <summary>
        /// Counts successful samples for the function being computed and is reset to zero after
        /// each one, giving progress without a progress bar.
        /// </summary>
        private Int32 calcProgressVal;
        private Int32 calcProgressMin;
        private Int32 calcProgressMax = 1;

        /// <summary>
        /// Only the canvas size is fixed here; the function lists stay null until
        /// Actualize_Functions runs.
        /// </summary>
        public FunctionDraw( Int32 width, Int32 height )
        {
            drawScreen = new Rectangle( 0, 0, width, height );
            scaleFont = new Font( "Courier New", 9, FontStyle.Italic );
        }

        public void Actualize_Functions()
        {
            fctNames = CalculationE.CalcFunctions.Get_User_Function_Names();
            fctPrint = CalculationE.CalcFunctions.Get_User_Functions();
            fctIndiezes = CalculationE.CalcFunctions.Get_User_Function_Indiezes();

            // Every function starts unselected, so nothing is sampled or drawn until entries are
            // set to true.
            fctSelect = new List<Boolean>( fctIndiezes.Count );

            for ( Int32 i = 0; i < fctIndiezes.Count; i++ )
            {
                fctSelect.Add( false );
            }
        }

        public MouseState Get_Mouse_State()
        {
            return mouseState;
        }

        public void Set_Mouse_State( MouseState state )
        {
            mouseState = state;
        }

        public void Set_Progress_Bar( ToolStripProgressBar pBar )
        { 
            progressBar = pBar;
        }

        public Int32 Get_Progress_Min()
        {
            return calcProgressMin;
        }

        public Int32 Get_Progress_Max()
        {
            return calcProgressMax;
        }

        public Int32 Get_Progress_Val()
        {
            return calcProgressVal;
        }

        public Double Get_Scale_X()
        {
            return scaleX;
        }

        public Double Get_Scale_Y()
        {
            return scaleY;
        }

        /// <summary>
        /// Like every view setter, this clears validFctGraph, so Calc_Functions must run before
        /// curves are drawn again.
        /// </summary>
        public void Set_Scale_X( Double val )
        { 
            scaleX = val;

            validFctGraph = false;
        }

        public void Set_Scale_Y( Double val )
        {
            scaleY = val;

            validFctGraph = false;
        }

        public Int32 Get_Origin_X()
        {
            return originX;
        }

        public Int32 Get_Origin_Y()
        {
            return originY;
        }

        public void Set_Origin_X( Int32 val )
        {
            originX = val;

            validFctGraph = false;
        }

        public void Set_Origin_Y( Int32 val )
        {
            originY = val;

            validFctGraph = false;
        }

        public Int32 Get_Accurracy()
        {
            return drawAccuracy;
        }

        public void Set_Accurracy( Int32 val )
        { 
            drawAccuracy = val;

            validFctGraph = false;
        }

        public Int32 Get_Inverse_Factor()
        {
            return inverseFactor;
        }

        public void Set_Inverse_Factor( Int32 val )
        {
            inverseFactor = val;

            validFctGraph = false;
        }

        public Int32 Get_Zoom_Box_X()
        {
            return zoomBox.X;
        }

        public void Set_Zoom_Box_X( Int32 val )
        {
            zoomBox.X = val;
        }

        public Int32 Get_Zoom_Box_Y()
        {
            return zoomBox.Y;
        }

        public void Set_Zoom_Box_Y( Int32 val )
        {
            zoomBox.Y = val;
        }

        public Int32 Get_Zoom_Box_Width()
        {
            return zoomBox.Width;
        }

        public void Set_Zoom_Box_Width( Int32 val )
        {
            zoomBox.Width = val;
        }

        public Int32 Get_Zoom_Box_Height()
        {
            return zoomBox.Height;
        }

        public void Set_Zoom_Box_Height( Int32 val )
        {
            zoomBox.Height = val;
        }

        public Int32 Get_Zoom_Box_Right()
        {
            return zoomBox.Right;
        }

        public Int32 Get_Zoom_Box_Bottom()
        {
            return zoomBox.Bottom;
        }

        public void Draw_Scale( Graphics Graphic )
        { 
            // Grid lines sit a tenth of the visible range apart, which is a tenth of the screen in
            // pixels: with width 400 and i = 3 the line lands at 3 * 40 + 200 + originX = 320 +
            // originX.
            Double rasterStepX = scaleX / 10.0;
            Double rasterStepY = scaleY / 10.0;

            // Indices -20 to 20 reach two screen widths either side of the shifted centre, so the
            // grid still fills the screen after the origin has been moved.
            for ( Int32 i = -20; i <= 20; i++ )
            {
                try
                {
                    Int32 rasterX = (Int32)( i * rasterStepX * drawScreen.Width / scaleX + 0.5 * drawScreen.Width + originX );
                    Int32 rasterY = (Int32)( i * rasterStepY * drawScreen.Height / scaleY + 0.5 * drawScreen.Height + originY * inverseFactor );

                    Graphic.DrawLine( rasterPen, rasterX, 0, rasterX, drawScreen.Bottom );
                    Graphic.DrawLine( rasterPen, 0, rasterY, drawScreen.Right, rasterY );

                    // The axes run through the shifted origin; with inverseFactor -1 a positive
                    // originY moves the x axis up.
                    Graphic.DrawLine( scalePen, drawScreen.Left, (Int32)( 0.5 * drawScreen.Bottom + inverseFactor * originY ), drawScreen.Right, (Int32)( 0.5 * drawScreen.Bottom + inverseFactor * originY ) );
                    Graphic.DrawLine( scalePen, (Int32)( 0.5 * drawScreen.Right + originX ), drawScreen.Top, (Int32)( 0.5 * drawScreen.Right + originX ), drawScreen.Bottom );

                    // Tick marks reach 2% of the screen height either side of the x axis at each
                    // grid column, and 2% of the width either side of the y axis at each grid row.
                    Graphic.DrawLine( scalePen, rasterX, (Int32)( inverseFactor * ( -1.0 * drawScreen.Height ) * 0.02 + inverseFactor * originY + 0.5 * drawScreen.Height ), rasterX, (Int32)( inverseFactor * ( 1.0 * drawScreen.Height * 0.02 ) + inverseFactor * originY + 0.5 * drawScreen.Height ) );
                    Graphic.DrawLine( scalePen, (Int32)( 0.5 * drawScreen.Width + originX - 1.0 * drawScreen.Width * 0.02 ), rasterY, (Int32)( 0.5 * drawScreen.Width + originX + 1.0 * drawScreen.Width * 0.02 ), rasterY );

                    Graphic.DrawString( ( i * rasterStepX ).ToString(), scaleFont, scaleBrush, rasterX, (Int32)( -10.0 + -1.0 * drawScreen.Height * 0.02 + 0.5 * drawScreen.Height + inverseFactor * originY ) );
                    // Y labels are multiplied by inverseFactor, so in the right-handed default,
                    // rows below the centre read negative.
                    Graphic.DrawString( ( i * rasterStepY * inverseFactor ).ToString(), scaleFont, scaleBrush, (Int32)( 0.5 * drawScreen.Width + originX - 10.0 - 1.0 * drawScreen.Width * 0.02 ), rasterY );
                }
                catch ( Exception )
                {
                    // Any exception while drawing ends the loop, leaving the remaining grid lines
                    // and labels undrawn.
                    break;
                }
            }
        }

        public void Draw_Functions( Graphics Graphic )
        {
            // Points are drawn only once Calc_Functions has run for the current view.
            if ( functionPoints == null || !validFctGraph )
            {
                return;
            }

            for ( Int32 fctCount = 0; fctCount <= functionPoints.GetUpperBound( 0 ); fctCount++ )
            {
                // fctSelect and functionPens must be at least as long as functionPoints;
                // unselected entries are null and are passed over by this check.
                if ( fctSelect[fctCount] == true )
                {
                    for ( Int32 i = 0; i < functionPoints[fctCount].GetUpperBound( 0 ); i++ )
                    {
                        // A segment is drawn only when both ends are non-empty, so failed samples
                        // and the unused last slot become gaps; a computed point at pixel (0,0)
                        // also counts as empty.
                        if ( functionPoints[fctCount][i].IsEmpty != true && functionPoints[fctCount][i + 1].IsEmpty != true )
                        {
                            try
                            {
                                Graphic.DrawLine( functionPens[fctCount], functionPoints[fctCount][i], functionPoints[fctCount][i + 1] );
                            }
                            catch ( Exception )
                            {
                            }
                        }
                    }
                }
            }
        }

        public void Draw_Function_Texts( Graphics g )
        { 
            Int32 j;
            // Legend lines are stacked from the top at font height plus 3 px: with a 12 px font
            // the third selected function is drawn at y = 15 * 2 = 30.
            Single lastHeight = fctFont.GetHeight( g ) + 3.0F;
            Single fctSelectCount = 0.0F;
            SolidBrush brush;

            for ( j = 0; j < fctPrint.Count; j++ )
            {
                if ( fctSelect[j] )
                {
                    // Each legend line takes the colour of its function's pen, so the text matches
                    // its curve.
                    brush = new SolidBrush( functionPens[j].Color );

                    g.DrawString( CalculationE.CalcFunctions.Print_Function( fctIndiezes[j] ), fctFont, brush, new PointF( 5.0F, lastHeight * fctSelectCount ) );
                    brush.Dispose();

                    fctSelectCount++;
                }
            }
        }

        /// <summary>
        /// Pens are matched to functions by list position, and the caller's list object itself is
        /// kept.
        /// </summary>
        public void Set_Fct_Pens( List<Pen> fctPenList )
        {
            functionPens = fctPenList;
        }

        public String Get_Mouse_Coord_X( Int32 x )
        {
            // Inverts the pixel mapping: with width 400, scaleX 20 and originX 0, x = 300 gives
            // 300 / 20 - 10 = 5.
            Double coordVal = ( x - originX ) / ( drawScreen.Width / scaleX ) - scaleX / 2.0;
            String retVal = coordVal.ToString( "0000.0000" );

            // Positive values get a leading plus; when the raw value is negative but the formatted
            // text lacks a minus, as when it rounds to zero, one is added.
            if ( coordVal.ToString()[0] != '-' )
            {
                retVal = "+" + retVal;
            }
            else if ( coordVal.ToString()[0] == '-' && retVal[0] != '-' )
            { 
                retVal = "-" + retVal;
            }

            return retVal;
        }

        public String Get_Mouse_Coord_Y( Int32 y )
        {
            // With inverseFactor -1, height 400, scaleY 20 and originY 0, y = 100 gives -100 / 20
            // + 10 = 5, since rows above the centre hold positive values.
            Double coordVal = ( inverseFactor * y - originY ) / ( drawScreen.Height / scaleY ) - inverseFactor * scaleY / 2.0;
            String retVal = coordVal.ToString( "0000.0000" );

            if ( coordVal.ToString()[0] != '-' )
            {
                retVal = "+" + retVal;
            }
            else if ( coordVal.ToString()[0] == '-' && retVal[0] != '-' )
            {
                retVal = "-" + retVal;
            }

            return retVal;
        }

        public void Actualize_Zoom_Box( Int32 x, Int32 y )
        {
            // Resizing happens only once a drag anchor is set; width and height follow the mouse
            // and turn negative when it moves left of or above the anchor.
            if ( zoomBox.X > -1 )
            {
                zoomBox.Width = x - zoomBox.X;
                zoomBox.Height = y - zoomBox.Y;
            }
        }

        public void Calc_Functions()
        {
            Boolean writeLog = CalculationE.CalcEngine.Get_Write_Log();
            // One slot per sample plus a spare: width 400 and accuracy 3 give 1 + 402 / 3 = 135
            // slots while the loop below takes 134 samples, so the last slot stays empty and ends
            // the curve as a gap.
            Int32 stepSize = 1 + ( drawScreen.Width + drawAccuracy - 1 ) / drawAccuracy;
            Int32 arrayCounter = 0;
            // The outer array is replaced on every call, so points from earlier calls for
            // functions now unselected are dropped.
            functionPoints = new Point[fctIndiezes.Count][];

            Point currPoint = new Point( 0, 0 );
            Double resultVal = 0.0;
            Double xPos = 0.0;

            // With no functions there is nothing to sample; functionPoints has already been
            // replaced, and validFctGraph is left as it was.
            if ( fctPrint.Count == 0 )
            {
                return;
            }

            // Disable logging.
            CalculationE.CalcEngine.Set_Write_Log( false );

            for ( Int32 i = 0; i < fctIndiezes.Count; i++ )
            {
                if ( fctSelect[i] == true )
                {
                    functionPoints[i] = new Point[stepSize];

                    // The progress bar is reset for each function, running from zero to the slot
                    // count.
                    if ( progressBar != null )
                    {
                        progressBar.Minimum = 0;
                        progressBar.Maximum = stepSize;
                        progressBar.Value = 0;
                    }

                    calcProgressMin = 0;
                    calcProgressMax = stepSize;
                    calcProgressVal = 0;

                    arrayCounter = 0;

                    // Iterate through width of graphic screen incrementing with accuracy size.
                    for ( Int32 x = 0; x < drawScreen.Width + drawAccuracy - 1; x += drawAccuracy )
                    {
                        try
                        {
                            // Calculate double, needed for function.
                            xPos = ( x - originX - 0.5 * drawScreen.Width ) / ( drawScreen.Width / scaleX );
                            // Evaluates the stored function by its index at xPos; any exception
                            // from the evaluation is caught below.
                            resultVal = CalculationE.CalcFunctions.Calc_Function( new CalculationE.CalculationElement( CalculationE.CalculationElement.ElementType.Function, fctIndiezes[i], -1 ), xPos ).GetValue();

                            // Calculate screen position for graphical representation.
                            currPoint.X = x;
                            // Maps the value back to pixels: with height 400, scaleY 20, originY 0
                            // and inverseFactor -1, a result of 5 lands at -100 + 200 = 100, above
                            // the centre.
                            currPoint.Y = (Int32)Math.Round( inverseFactor * ( resultVal * ( drawScreen.Height / scaleY ) ) + inverseFactor * originY + 0.5 * drawScreen.Height, 0 );

                            // Save calculated point to array.
                            functionPoints[i][arrayCounter] = currPoint;

                            // Increment calculation counter.
                            calcProgressVal++;
                        }
                        catch ( Exception )
                        {
                            // A failed sample stores an empty point, so Draw_Functions breaks the
                            // curve there instead of joining across it; calcProgressVal is not
                            // advanced.
                            functionPoints[i][arrayCounter] = new Point();
                        }

                        // Step to next array element.
                        arrayCounter++;

                        if ( progressBar != null )
                        {
                            progressBar.PerformStep();
                        }
                    }
                    if ( progressBar != null )
                    {
                        progressBar.Value = 0;
                    }
                    
                    calcProgressVal = 0;
                }
            }

            // Set after sampling, so Draw_Functions accepts these points until a view setter
            // clears it again.
            validFctGraph = true;

            // Reset logging flag.
            CalculationE.CalcEngine.Set_Write_Log( writeLog );
        }

        public void Draw_All( Graphics graph )
        {
            // Draws in layers: background, grid and axes, curves, legend, then any drag overlay on
            // top.
            graph.Clear( Color.White );

            // Draw the scale.
            Draw_Scale( graph );

            // Draw Functions.
            Draw_Functions( graph );

            // Draw Function Names.
            Draw_Function_Texts( graph );

            // A copy is normalised for drawing, which leaves the stored signed box for
            // Resolve_Zoom_Box and later drag updates.
            Rectangle actZoomBox = zoomBox;

            // Draw zoom box if needed.
            if ( mouseState == MouseState.ZoomBox && zoomBox.X > -1 )
            {
                // A leftward or upward drag gives a negative size; moving the corner back by that
                // size and taking the absolute value yields the same rectangle with positive
                // extent.
                if ( actZoomBox.Width < 0 )
                {
                    actZoomBox.X += actZoomBox.Width;
                    actZoomBox.Width = Math.Abs( actZoomBox.Width );
                }
                if ( actZoomBox.Height < 0 )
                {
                    actZoomBox.Y += actZoomBox.Height;
                    actZoomBox.Height = Math.Abs( actZoomBox.Height );
                }
                graph.DrawRectangle( zoomBoxPen, actZoomBox );
            }
            else if ( mouseState == MouseState.MoveOrigin && zoomBox.X > -1 )
            {
                // For an origin move, the drag is shown as a line from the anchor to the pointer
                // with an arrowhead at the pointer.
                graph.DrawLine( scalePen, zoomBox.Left, zoomBox.Top, zoomBox.Right, zoomBox.Bottom );

                Point[] arrowList = new Point[3];
                arrowList[0] = new Point( zoomBox.Right, zoomBox.Bottom );
                Double vectorAngle = Math.Atan2( zoomBox.Height, zoomBox.Width );
                // Turning the drag angle a quarter turn gives the perpendicular; the arrowhead
                // base sits 90% along the line, 10 px either side of it.
                Double pRotate = vectorAngle - Math.PI / 2;
                arrowList[1] = new Point( (Int32)( zoomBox.X + zoomBox.Width * 0.9 + Math.Cos( pRotate ) * 10 ), (Int32)( zoomBox.Y + zoomBox.Height * 0.9 + Math.Sin( pRotate ) * 10 ) );
                arrowList[2] = new Point( (Int32)( zoomBox.X + zoomBox.Width * 0.9 - Math.Cos( pRotate ) * 10 ), (Int32)( zoomBox.Y + zoomBox.Height * 0.9 - Math.Sin( pRotate ) * 10 ) );

                graph.FillPolygon( arrowBrush, arrowList );
            }
        }

        public void Resolve_Zoom_Box()
        {
            // Scales shrink by the unsigned fraction of the screen the box covers: scaleX 20,
            // width 400 and a box 100 px wide give 5 units across the screen.
            scaleX = Math.Abs( scaleX * zoomBox.Width / drawScreen.Width );
            scaleY = Math.Abs( scaleY * zoomBox.Height / drawScreen.Height );

            // Shifts the origin so that the box centre becomes the screen centre: the old origin
            // less the centre's offset, both scaled to the new view by the box's unsigned size.
            originX = (Int32)Math.Round( ( originX - ( zoomBox.X + 0.5 * zoomBox.Width - drawScreen.Width * 0.5 ) ) * drawScreen.Width / Math.Abs( zoomBox.Width ) );
            // The same shift applies vertically, with the centre offset multiplied by
            // inverseFactor because screen rows run opposite to the value axis.
            originY = (Int32)Math.Round( ( originY - ( zoomBox.Y + 0.5 * zoomBox.Height - drawScreen.Height * 0.5 ) * inverseFactor ) * drawScreen.Height / Math.Abs( zoomBox.Height ) );
            // Clearing the state stops Draw_All from drawing the box overlay.
            mouseState = MouseState.Nothing;
        }

        public void Resolve_Move_Origin()
        {
            // Subtracting Right and adding X shifts the origin by the negative drag width: a 30 px
            // drag to the right lowers originX by 30, which draws the y axis 30 px further left.
            originX = originX - zoomBox.Right + zoomBox.X;
            // The vertical shift is the drag height times -inverseFactor: in the default, a 30 px
            // drag down raises originY by 30, which draws the x axis 30 px higher.
            originY = originY + inverseFactor * ( -zoomBox.Bottom + zoomBox.Y );
            mouseState = MouseState.Nothing;
        }
    }
}
