/*
 * Drives a ClCanvas from Ui.Run through its public calls and through its mouse and key handlers,
 * which Ui.Raise raises by name, and checks which events fire, in what order, and what the
 * handlers' answers change. Handlers append short strings or keep the last argument, and each test
 * compares these at the end. Ui.State exposes the view, the point input and the TdDatabase for
 * direct checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ValdeLio;
using ValdeLio.Entities;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The events of ClCanvas, reached from its calls and from a person's mouse and keys, and the
    /// entity objects that SelectionChanged hands out.
    /// </summary>
    public class ClCanvasEventTests
    {
        private const string Extra = @"ENTITY|20|ATTDEF|0|200,0,0|height=2.5;rotation=0.5;widthFactor=0.8;horJust=1;verJust=2;fontHeight=3;bold=1;constant=1;invisible=1
ENTITY|21|VIEWPORT|0|250,0,0|width=40;height=30;customScale=1
ENTITY|22|WIPEOUT|0|300,0,0;310,0,0;310,10,0;300,10,0
ENTITY|23|LINE|Doors|15,-10,0;15,10,0
";

        private static void Load(ClCanvas canvas)
        {
            Assert.True(canvas.LoadDatabase(ClCanvasFileTests.Temp(ClCanvasFileTests.Drawing + Extra)));
        }

        /// <summary>
        /// Maps a drawing point to client pixels. Scale is drawing units per pixel, and y is
        /// subtracted because pixel rows grow downwards. For a 400 by 400 client showing a view 40
        /// high centred on (0, 0), scale is 0.1 and (9.8, 0.1) lands on pixel (298, 199).
        /// </summary>
        private static void Mouse(ClCanvas canvas, string method, MouseButtons button, double x, double y)
        {
            var v = Ui.State(canvas).View;
            double scale = v.Height / canvas.ClientSize.Height;
            int px = (int)Math.Round(canvas.ClientSize.Width / 2.0 + (x - v.X) / scale), py = (int)Math.Round(canvas.ClientSize.Height / 2.0 - (y - v.Y) / scale);
            Ui.Raise(canvas, method, new MouseEventArgs(button, 1, px, py, 0));
        }

        /// <summary>
        /// Pumps messages for about 800 ms, so the canvas can react to the mouse coming to rest
        /// before the test reads its state.
        /// </summary>
        private static void Rest()
        {
            for (DateTime until = DateTime.Now.AddMilliseconds(800); DateTime.Now < until; Thread.Sleep(20))
                Application.DoEvents();
        }

        /// <summary>
        /// Clicks at a drawing point and gives the entities that SelectionChanged handed out.
        /// </summary>
        private static List<ClEntity> Pick(ClCanvas canvas, double x, double y)
        {
            List<ClEntity> picked = null;
            EventHandler<ClEntitiesArgs> handler = (s, e) => picked = e.entities;
            canvas.SelectionChanged += handler;
            // Clearing first keeps earlier picks out of the handed-out list. Detaching the handler
            // afterwards stops later clicks from changing a list already returned. The result
            // stays null if no event comes.
            canvas.ClearSelection();
            canvas.ActivateLeftButtonClick(false, false, x, y);
            canvas.SelectionChanged -= handler;
            return picked;
        }

        [Fact]
        public void PointInputRaisesFirstAndSecondPointsWithTheHandlersChanges()
        {
            Ui.Run(canvas =>
            {
                var events = new List<string>();
                // The 101 in the later second-point event shows that the canvas keeps this
                // handler's change to the first point.
                canvas.FirstPointClicked += (s, e) => { events.Add("first " + e.point.X); e.point.X += 1; };
                // This Y of 7 is what makes the stored second point (120, 7).
                canvas.SecondPointClicked += (s, e) => { events.Add("second " + e.startPoint.X + " " + e.endPoint.X); e.endPoint.Y = 7; };
                canvas.PointClicked += (s, e) => events.Add("point " + e.point.X);
                canvas.PopulateOrigin += (s, e) => { events.Add("origin"); e.dynObject.Dispose(); };
                canvas.DynamicLine(false);
                canvas.ActivateLeftButtonClick(false, false, 100, 100);
                canvas.ActivateLeftButtonClick(false, false, 120, 100);
                // A click after the line is finished raises only PointClicked.
                canvas.ActivateLeftButtonClick(false, false, 130, 100);
                Assert.Equal(new[] { 120.0, 7 }, Ui.State(canvas).Second.Take(2));
                // With a start given, no first-point event is raised, and each click's end becomes
                // the next start: second 0 10, then second 10 20.
                canvas.DynamicLine(true, 0, 200);
                canvas.ActivateLeftButtonClick(false, false, 10, 200);
                canvas.ActivateLeftButtonClick(false, false, 20, 200);
                canvas.Cancel();
                // A box with a given corner takes one click, giving second 5 50. A bare box asks
                // for its first corner and raises first and origin.
                canvas.DynamicBox(5, 5);
                canvas.ActivateLeftButtonClick(false, false, 50, 300);
                canvas.DynamicBox();
                canvas.ActivateLeftButtonClick(false, false, 60, 300);
                Assert.Equal(new[] { "first 100", "origin", "second 101 120", "point 130", "second 0 10", "second 10 20", "second 5 50", "first 60", "origin" }, events);
            });
        }

        [Fact]
        public void SnappingFindsNodesWhilePointInputRunsAndAsksTheHostFirst()
        {
            Ui.Run(canvas =>
            {
                Load(canvas);
                canvas.ZoomWindow(-20, -20, 20, 20);
                ClMouseArgs moved = null;
                ClDrawDynamicsArgs drawn = null;
                canvas.CanvasMouseMove += (s, e) => moved = e;
                canvas.DrawDynamics += (s, e) => drawn = e;
                canvas.FixDynamicPos += (s, e) => e.Z = 9;
                // Without point input running, a move does not snap.
                Mouse(canvas, "OnMouseMove", MouseButtons.None, 9.8, 0.1);
                Assert.Null(moved.snap);
                Assert.False(canvas.IsSnapActive());
                canvas.DynamicLine(false);
                // Once DynamicLine runs, the same move snaps to (10, 0) on entity 0x10, and the Z
                // set by FixDynamicPos reaches DrawDynamics.
                Mouse(canvas, "OnMouseMove", MouseButtons.None, 9.8, 0.1);
                Assert.Equal(new object[] { "EndPoint", 0x10, 10.0, 0.0, 9.0 }, new object[] { moved.snap.Caption, moved.snap.EntityID, moved.positionX, moved.positionY, drawn.point.Z });
                Assert.Equal((int)CNodeType.cEndPoint, drawn.snap.NodeType);
                Assert.True(canvas.IsSnapActive());
                // The first rub-out clears the snap and answers true; the second finds none and
                // answers false.
                Assert.True(canvas.RuboutSnap());
                Assert.False(canvas.RuboutSnap());

                List<int> asked = null;
                // Marking the request handled makes SnapCalc receive the host's list, which holds
                // only 0x23. That line lies at x = 15, so at (5, 0.2) the reported snap is
                // SnapCalcNear's Near at y = 1.
                canvas.FindNearEntitiesForSnap += (s, e) => { e.entities.Add(0x23); e.handled = true; };
                canvas.SnapCalc += (s, e) => asked = e.entities;
                canvas.SnapCalcNear += (s, e) => { e.found = true; e.caption = "Near"; e.nodeType = CNodeType.cNear; e.positionY = 1; };
                Mouse(canvas, "OnMouseMove", MouseButtons.None, 5, 0.2);
                Assert.Equal(new object[] { 0x23, "Near", 1.0 }, new object[] { asked.Single(), moved.snap.Caption, moved.positionY });
                // Once SnapCalc itself reports a find, the click starts the line at the host's
                // (15, 0) rather than at the clicked point.
                canvas.SnapCalc += (s, e) => { e.found = true; e.caption = "Host"; e.positionX = 15; e.positionY = 0; };
                canvas.ActivateLeftButtonClick(false, false, 5, 0.2);
                Assert.Equal(new[] { 15.0, 0 }, Ui.State(canvas).First.Take(2));
            });
        }

        [Fact]
        public void RestingMouseShowsTheSnapLabelAndTheEntitysTip()
        {
            Ui.Run(canvas =>
            {
                Load(canvas);
                canvas.ZoomWindow(-20, -20, 20, 20);
                var events = new List<string>();
                canvas.SnapPausedOver += (s, e) => events.Add("paused " + e.caption);
                canvas.ShowSnapLabel += (s, e) => { events.Add("label " + e.caption + " " + e.hilightLabel); e.labelPosX = 3; e.labelData = new List<byte> { 1, 2 }; };
                canvas.HideSnapLabel += (s, e) => events.Add("hide");
                canvas.GetTipInfoForEntity += (s, e) => { events.Add("tip " + e.entityId); e.showTip = true; e.tipData = new List<byte> { 9 }; };
                canvas.DynamicLine(false);
                Mouse(canvas, "OnMouseMove", MouseButtons.None, 0.1, 0.1);
                // The label and tip handlers' answers, position 3 and the two data lists, show in
                // the canvas state only after the rest.
                Rest();
                var state = Ui.State(canvas);
                Assert.Equal(new object[] { 3, true, (byte)2, true, (byte)9 }, new object[] { state.Label.X, state.LabelShown, state.LabelData[1], state.TipShown, state.TipData[0] });
                // Moving off the node and closing the pause info yield a single hide and leave no
                // tip shown.
                Mouse(canvas, "OnMouseMove", MouseButtons.None, 5, 5);
                canvas.CloseMousePauseInfo();
                Assert.Equal(new[] { "paused EndPoint", "label EndPoint True", "tip 16", "hide" }, events);
                Assert.False(state.TipShown);
            });
        }

        [Fact]
        public void ClickPicksAsksWhichOneUnpicksAndHandsOutEntities()
        {
            Ui.Run(canvas =>
            {
                Load(canvas);
                var events = new List<string>();
                List<ClEntity> selection = null;
                canvas.ChooseSingleEntityFromSelection += (s, e) => { events.Add("choose " + string.Join(",", e.entities)); e.entities.RemoveAt(0); };
                canvas.AddToUserSelection += (s, e) => events.Add("add " + string.Join(",", e.entities));
                // Clearing the list vetoes the removal; this handler does so only when the circle
                // is in it.
                canvas.RemoveEntitiesFromSelection += (s, e) => { events.Add("remove " + e.reason); if (e.entities.Contains(0x11)) e.entities.Clear(); };
                canvas.SelectionChanged += (s, e) => selection = e.entities;
                canvas.AddOnTheFlyGrips += (s, e) => events.Add("grips");
                canvas.ActivateLeftButtonClick(false, false, 15, 0);
                Assert.IsType<ClLine>(selection.Single());
                Assert.Equal("23", selection[0].Handle);
                canvas.ActivateLeftButtonClick(false, false, 10, 0);
                Assert.Equal(new[] { typeof(ClLine), typeof(ClLine) }, selection.Select(e => e.GetType()));
                // A true first argument removes rather than adds.
                canvas.ActivateLeftButtonClick(true, false, 10, 0);
                // (25, 0) is the circle's right edge, 20 + 5, so entity 17 is added.
                canvas.ActivateLeftButtonClick(false, false, 25, 0);
                // This removal is vetoed, so handles 23 and 11, which are 35 and 17 in decimal,
                // remain.
                canvas.ActivateLeftButtonClick(true, false, 25, 0);
                Assert.Equal(new[] { "23", "11" }, selection.Select(e => e.Handle));
                Assert.IsType<ClCircle>(selection[1]);
                Assert.Equal(new[] { "choose 17,35", "add 35", "grips", "add 16", "grips", "remove cUserPointSelection", "grips", "add 17", "grips", "remove cUserPointSelection", "grips" }, events);
                selection.ForEach(e => e.Dispose());
            });
        }

        [Fact]
        public void GripUnderAClickIsSelected()
        {
            Ui.Run(canvas =>
            {
                List<ClNode> grips = null;
                canvas.GripSelected += (s, e) => grips = e.grips;
                // As the assertion below maps them, the arguments are entity 5, node 2, position
                // (30, 40, 0), node type, colour 3 and angle 0.5.
                canvas.AddGrip(5, 2, 30, 40, 0, CNodeType.cMidPoint, 3, 0.5);
                // A click half a unit off the grip still selects it.
                canvas.ActivateLeftButtonClick(false, false, 30.5, 40);
                Assert.Equal(new object[] { 5, 2, 30.0, (int)CNodeType.cMidPoint, 3, 0.5 }, new object[] { grips[0].EntityID, grips[0].NodeID, grips[0].Position.X, grips[0].NodeType, grips[0].Colour, grips[0].Angle });
                grips = null;
                // Once the grips are rubbed out, the same click raises no GripSelected, so grips
                // stays null.
                canvas.RuboutGrips();
                canvas.ActivateLeftButtonClick(false, false, 30.5, 40);
                Assert.Null(grips);
            });
        }

        [Fact]
        public void WindowMouseKeysAndLongTasksRaiseTheirEvents()
        {
            Ui.Run(canvas =>
            {
                var events = new List<string>();
                canvas.MiddleButtonClicked += (s, e) => events.Add("middle " + e.point.X + "," + e.point.Y);
                canvas.InfoTipKeyPress += (s, e) => events.Add("key " + (char)e.character);
                canvas.SetCursor += (s, e) => events.Add(e.cursor.ToString());
                canvas.DoEvents += (s, e) => events.Add("doEvents");
                // Answering false here does not stop the middle-button pan that is checked below.
                canvas.CaptureFocusOnMouseMove += (s, e) => { events.Add("focus"); e.answer = false; };
                canvas.HasParentAndIsVisible += (s, e) => events.Add("visible " + e.answer);
                Ui.Raise(canvas, "OnMouseDown", new MouseEventArgs(MouseButtons.Middle, 1, 12, 34, 0));
                Ui.Raise(canvas, "OnKeyPress", new KeyPressEventArgs('q'));
                Ui.Raise(canvas, "OnMouseEnter", EventArgs.Empty);
                var view = Ui.State(canvas).View;
                // Dragging with the middle button 10 pixels to the right moves the view centre
                // left by 10 pixels' worth of drawing units, so the drawing follows the hand.
                Ui.Raise(canvas, "OnMouseMove", new MouseEventArgs(MouseButtons.Middle, 0, 22, 34, 0));
                Assert.Equal(view.X - 10 * view.Scale(canvas), Ui.State(canvas).View.X, 6);
                Ui.Raise(canvas, "OnMouseLeave", EventArgs.Empty);
                // These calls give the tail of the list. The save shows the wait cursor, raises
                // DoEvents and restores the default, and once the parent is hidden the visibility
                // check answers False.
                canvas.Regen();
                canvas.SaveDatabase(ClCanvasFileTests.Temp(null), CSaveType.cDwg, CDwgVersion.cAC27, 16);
                canvas.Parent.Hide();
                canvas.InvalidateFull();
                Assert.Equal(new[] { "middle 12,34", "key q", "cCrossHair", "focus", "cPanHand", "visible True", "cDefault", "visible True", "cWait", "doEvents", "cDefault", "visible False" }, events);
            });
        }

        [Fact]
        public void ZoomToolMouseCentresTheCanvasView()
        {
            Ui.Run(canvas =>
            {
                using (ClZoomTool tool = canvas.CreateZoomTool())
                {
                    var events = new List<string>();
                    tool.CaptureFocusOnMouseMove += (s, e) => events.Add("focus");
                    tool.SetCursor += (s, e) => events.Add(e.cursor.ToString());
                    tool.Size = new System.Drawing.Size(100, 80);
                    canvas.Parent.Controls.Add(tool);
                    Ui.Raise(tool, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 1, 1, 0));
                    // The press lands on the tool's centre pixel, 50 of 100 and 40 of 80, and
                    // centres the canvas view on (0, 0).
                    Ui.Raise(tool, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 50, 40, 0));
                    Assert.Equal(new[] { 0.0, 0 }, new[] { Ui.State(canvas).View.X, Ui.State(canvas).View.Y });
                    Assert.Equal(new[] { "focus", "cCrossHair", "cPanHand" }, events);
                }
            });
        }

        [Fact]
        public void ViewportChangesAndPlotSettingsAreReported()
        {
            Ui.Run(canvas =>
            {
                Load(canvas);
                var changes = new List<ClViewportDisplayChangedArgs>();
                canvas.ViewportDisplayChanged += (s, e) => changes.Add(e);
                // Layout1 starts with no device. SetLayoutPlotSettings copies the names set here
                // into that layout block's Device and Media.
                canvas.PrinterSettings += (s, e) => { Assert.Equal("", e.deviceName); e.deviceName = "Plotter"; e.mediaName = "A3"; };
                var viewport = (ClViewport)Pick(canvas, 250, 0).Single();
                viewport.setCustomScale(0.5);
                // Setting the scale reports 0.5 without zoom to extents. Zooming reports true,
                // together with the scale the viewport has afterwards.
                viewport.zoomExtents();
                Assert.Equal(new object[] { 0x21, false, 0.5, true }, new object[] { changes[0].ViewportID, changes[0].ZoomToExtents, changes[0].Scale, changes[1].ZoomToExtents });
                Assert.Equal(viewport.getCustomScale(), changes[1].Scale);
                canvas.SetLayoutPlotSettings();
                var layout = Ui.State(canvas).Db.FindBlock("Layout1");
                Assert.Equal("Plotter A3", layout.Device + " " + layout.Media);
                viewport.Dispose();
            });
        }

        [Fact]
        public void EntityObjectsReadAndChangeTheirEntity()
        {
            Ui.Run(canvas =>
            {
                Load(canvas);
                var db = Ui.State(canvas).Db;
                ClEntity line = Pick(canvas, 5, 0).Single();
                Assert.Equal(new object[] { "LINE", "10", 256 }, new object[] { line.Name, line.Handle, line.ColourIndex });
                line.Layer = "Doors";
                line.Linetype = "DASHED";
                // The colour is stored without its space, and pure red reads as index 1.
                line.Colour = "255, 0,0";
                Assert.Equal(new object[] { "Doors", "DASHED", "255,0,0", 1 }, new object[] { db.Entities[0x10].Layer, db.Entities[0x10].Linetype, db.Entities[0x10].Colour, line.ColourIndex });
                // Colour keywords match in any case.
                line.Colour = "byblock";
                Assert.Equal(0, line.ColourIndex);
                line.Colour = "BYLAYER";
                line.ColourIndex = 4;
                Assert.Equal(4, line.ColourIndex);
                // A two-part value and a colour name are each rejected with these exception types.
                Assert.Throws<IndexOutOfRangeException>(() => line.Colour = "255,0");
                Assert.Throws<FormatException>(() => line.Colour = "red");
                // The copy keeps the changed layer and linetype, so two entities now match.
                line.Duplicate();
                Assert.Equal(2, db.Entities.Values.Count(e => e.Layer == "Doors" && e.Linetype == "DASHED"));
                // Erasing also empties the selection, and disposing the object twice must not
                // throw.
                line.Erase();
                Assert.False(db.Entities.ContainsKey(0x10));
                Assert.Equal(0, canvas.SelectionCount());
                line.Dispose();
                line.Dispose();
            });
        }

        [Fact]
        public void EntityTypesReadTheirOwnValues()
        {
            Ui.Run(canvas =>
            {
                Load(canvas);
                Assert.Equal(10, ((ClLine)Pick(canvas, 5, 0).Single()).getLength());
                // (20, 5) is the top of circle 0x11, and (42, 0) is the right end of arc 0x12,
                // which has radius 2 and is centred at (40, 0).
                Assert.Equal(5, ((ClCircle)Pick(canvas, 20, 5).Single()).getRadius());
                Assert.Equal(2, ((ClArc)Pick(canvas, 42, 0).Single()).getRadius());
                var attdef = (ClAttributeDefinition)Pick(canvas, 200, 0).Single();
                // The values come from the ATTDEF record's properties; italic, default alignment
                // and preset read false.
                Assert.Equal(new object[] { 2.5, 0.5, 0.8, 1, 2, 3.0, true, false, false, true, false, true },
                    new object[] { attdef.getHeight(), attdef.getRotation(), attdef.getWidthFactor(), attdef.getHorJust(), attdef.getVerJust(), attdef.getFontHeight(), attdef.getBold(), attdef.getItalic(), attdef.getIsDefaultAlignment(), attdef.getIsConstant(), attdef.getIsPreset(), attdef.getIsInvisible() });
                var viewport = (ClViewport)Pick(canvas, 250, 0).Single();
                viewport.setWidth(80);
                viewport.setHeight(60);
                // Freezing Walls and Doors and then thawing Walls leaves frozen as Doors. The
                // viewport layer colour is stored under colour:Doors.
                viewport.freezeLayerInViewport("Walls");
                viewport.freezeLayerInViewport("Doors");
                viewport.thawLayerInViewport("Walls");
                viewport.setLayerColourInViewport("Doors", 1, 2, 3);
                Assert.Equal(new[] { 80.0, 60, 1 }, new[] { viewport.getWidth(), viewport.getHeight(), viewport.getCustomScale() });
                var props = Ui.State(canvas).Db.Entities[0x21].Props;
                Assert.Equal("Doors 1,2,3", props["frozen"] + " " + props["colour:Doors"]);
                // (305, 0) lies on the wipeout's bottom edge, and its four points are its
                // vertices.
                Assert.Equal(4, ((ClWipeout)Pick(canvas, 305, 0).Single()).getNumberOfVertices());
            });
        }
    }
}
