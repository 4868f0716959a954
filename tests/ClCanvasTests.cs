/*
 * ClCanvas is tested through Ui.Run, which hosts each canvas in a shown form on its own STA thread
 * and creates a fresh drawing before the test body runs. Each test calls canvas methods, then
 * checks what the canvas returns or raises (layer lists, undo flags, events) or the database and
 * view state read back through Ui.State. Test parallelization is disabled, so canvas state never
 * mixes between tests. The assertions fix layer defaults and purging, selective write-back of
 * ClLayer edits, the text form of system variables, zoom history, undo reset on load, block
 * counting, dynamics redraws and the zoom tool's event order.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ValdeLio;
using Xunit;

namespace Tests
{
    /// <summary>
    /// ClCanvas's calls on the stand-in of the native CAD layer.
    /// </summary>
    public class ClCanvasTests
    {
        [Fact]
        public void NewDrawingHasLayerZeroAndRaisesViewEvents()
        {
            Ui.Run(canvas =>
            {
                int zoom = 0, scrollBars = 0;
                // Both counters are subscribed before CreateDatabase, so the later assertion sees
                // exactly one raise of each event from that single call.
                canvas.UpdateZoomFactor += (s, e) => zoom++;
                canvas.SetupScrollBars += (s, e) => scrollBars++;
                // Layer "Old" exists before CreateDatabase, so the assertion on a lone layer "0"
                // proves a new drawing discards earlier layers.
                canvas.AddLayer("Old");
                Assert.True(canvas.CreateDatabase(true));
                Assert.Equal(new[] { 1, 1 }, new[] { zoom, scrollBars });
                Assert.Equal("0", canvas.GetLayerList().Single().Name);
                Assert.Equal(0, canvas.BlockCount());
            });
        }

        [Fact]
        public void LayersAreAddedByEveryOverloadChangedFoundAndPurged()
        {
            Ui.Run(canvas =>
            {
                // A layer given only a name takes colour index 7, as "A" and "F" show in the
                // assertion below.
                canvas.AddLayer("A");
                canvas.AddLayer("B", Color.Red, CLineWeight.cLnWt050);
                canvas.AddLayer("C", 3, CLineWeight.cLnWt025);
                canvas.AddLayer("D", Color.Blue, CLineWeight.cLnWt030, "DASHED");
                canvas.AddLayer("E", 4, CLineWeight.cLnWt035, "HIDDEN");
                canvas.AddLayer("F", false, true, true);
                canvas.AddLayer("G", Color.Lime, CLineWeight.cLnWt040, false, false, false);
                canvas.AddLayer("H", 6, CLineWeight.cLnWt060, true, true, true);
                canvas.AddLayer("I", Color.Yellow, CLineWeight.cLnWt070, "CENTER", true, false, true);
                canvas.AddLayer("J", 1, CLineWeight.cLnWt080, "PHANTOM", false, true, false);
                var layers = canvas.GetLayerList().ToDictionary(l => l.Name);
                // Colour overloads map Red to 1, Blue to 5, Lime to 3 and Yellow to 2, and integer
                // overloads keep their index, which gives this sequence for A through J.
                Assert.Equal(new[] { 7, 1, 3, 5, 4, 7, 3, 6, 2, 1 }, "ABCDEFGHIJ".Select(n => layers[n.ToString()].ColourIndex));
                // Beyond its index 5, layer D also keeps the exact RGB it was given.
                Assert.Equal(Color.Blue.ToArgb(), layers["D"].ColourRGB.ToArgb());
                Assert.Equal("PHANTOM", layers["J"].LinetypeName);
                Assert.True(layers["F"].IsOff && layers["F"].IsLocked && layers["F"].IsPlottable);
                Assert.False(layers["I"].IsPlottable);
                // The cLnWt080 lineweight reaches the database as the number 80.
                Assert.Equal(80, Ui.State(canvas).Db.FindLayer("J").Lineweight);

                // Magenta maps to index 6, and "Missing" has no layer, so that call changes
                // nothing and throws nothing.
                canvas.SetLayerColour("A", Color.Magenta);
                canvas.SetLayerColour("B", 5);
                canvas.SetLayerLineweight("A", CLineWeight.cLnWt100);
                canvas.SetLayerLinetype("A", "DASHED");
                // With both flags false, A reads back as off and not plottable.
                canvas.SetLayerVisibility("A", false, false);
                canvas.SetLayerColour("Missing", 2);
                var a = canvas.GetLayerList().Single(l => l.Name == "A");
                Assert.Equal(new object[] { 6, "DASHED", true, false, 5 }, new object[] { a.ColourIndex, a.LinetypeName, a.IsOff, a.IsPlottable, canvas.GetLayerList().Single(l => l.Name == "B").ColourIndex });
                // The lookup matches "a" to layer "A", so layer names are compared without case.
                Assert.True(canvas.DoesLayerExist("a"));
                Assert.False(canvas.DoesLayerExist("Missing"));

                // F was created off, so it ends frozen and unlocked; H is not off and stays
                // thawed.
                canvas.UnlockAndFreezeAllOffLayers();
                var f = canvas.GetLayerList().Single(l => l.Name == "F");
                Assert.True(f.IsFrozen && !f.IsLocked);
                Assert.False(canvas.GetLayerList().Single(l => l.Name == "H").IsFrozen);

                string console = null;
                canvas.Console += (s, e) => console = e.message;
                // Layer "C" is current, so it survives the purge along with "0", while A, B and D
                // through J go: nine layers, a count the Console event reports.
                canvas.SetCurrentLayer("C");
                canvas.PurgeLayers();
                Assert.Equal(new[] { "0", "C" }, canvas.GetLayerList().Select(l => l.Name));
                Assert.Equal("9 layers purged", console);
                canvas.ReleaseLayerList();
            });
        }

        /// <summary>
        /// Both ClLayer objects wrap the same layer; UpdateLayer writes back only the fields each
        /// object marks as changed.
        /// </summary>
        [Fact]
        public void LayerWritesBackOnlyTheChangesItsFlagsMark()
        {
            Ui.Run(canvas =>
            {
                canvas.LoadDatabase(ClCanvasFileTests.Temp(ClCanvasFileTests.Drawing));
                canvas.SetCurrentLayer("Walls");
                ClLayer first = canvas.GetLayerList().Single(l => l.Name == "Walls");
                ClLayer stale = canvas.GetLayerList().Single(l => l.Name == "Walls");
                // Hiding reads back as off and frozen, and the rename also moves entities and the
                // current layer (see the next assertions).
                first.Name = "Exterior";
                first.IsVisible = false;
                first.ColourRGB = Color.Cyan;
                first.UpdateLayer();
                // The stale copy was read under the old name, yet its update reaches the renamed
                // layer: its IsOff=false leaves the hide in place, while its ColourIndex=2
                // replaces Cyan.
                stale.IsOff = false;
                stale.ColourIndex = 2;
                stale.UpdateLayer();
                ClLayer exterior = canvas.GetLayerList().Single(l => l.Name == "Exterior");
                Assert.True(exterior.IsOff && exterior.IsFrozen);
                Assert.Equal(2, exterior.ColourIndex);
                var db = Ui.State(canvas).Db;
                // Entities 0x10 and 0x11 and CLAYER (set to Walls above) all follow the rename.
                Assert.Equal(new[] { "Exterior", "Exterior", "Exterior" }, new[] { db.Entities[0x10].Layer, db.Entities[0x11].Layer, db.Vars["CLAYER"] });
                // Exterior is current and holds entities, and it survives DeleteLayer plus
                // UpdateLayer; the empty, newly added Spare is removed.
                exterior.DeleteLayer();
                exterior.UpdateLayer();
                Assert.True(canvas.DoesLayerExist("Exterior"));
                canvas.AddLayer("Spare");
                ClLayer spare = canvas.GetLayerList().Single(l => l.Name == "Spare");
                spare.DeleteLayer();
                spare.UpdateLayer();
                Assert.False(canvas.DoesLayerExist("Spare"));
                canvas.ReleaseLayerList();
            });
        }

        [Fact]
        public void CurrentPropertiesLinetypesStylesPatternsAndDimensionSettingsAreKept()
        {
            Ui.Run(canvas =>
            {
                var vars = Ui.State(canvas).Db.Vars;
                // A Color is stored in CECOLOR as "r,g,b" text and an index as its number;
                // lineweights are stored as their number.
                canvas.SetCurrentProperties("A", Color.Lime, CLineWeight.cLnWt035, "DASHED");
                Assert.Equal(new[] { "A", "0,255,0", "35", "DASHED" }, new[] { vars["CLAYER"], vars["CECOLOR"], vars["CELWEIGHT"], vars["CELTYPE"] });
                canvas.SetCurrentProperties("B", 3, CLineWeight.cLnWt050, "HIDDEN");
                Assert.Equal(new[] { "B", "3", "50", "HIDDEN" }, new[] { vars["CLAYER"], vars["CECOLOR"], vars["CELWEIGHT"], vars["CELTYPE"] });
                canvas.SetCurrentLayer("0");
                canvas.SetCurrentColour(Color.Blue);
                // cLnWtByLayer is stored as "-1", and UnsetCurrentMaterial turns CMATERIAL from
                // "Steel" into "BYLAYER".
                canvas.SetCurrentLineweight(CLineWeight.cLnWtByLayer);
                canvas.SetCurrentLinetype("CONTINUOUS");
                vars["CMATERIAL"] = "Steel";
                canvas.UnsetCurrentMaterial();
                Assert.Equal(new[] { "0", "0,0,255", "-1", "CONTINUOUS", "BYLAYER" }, new[] { vars["CLAYER"], vars["CECOLOR"], vars["CELWEIGHT"], vars["CELTYPE"], vars["CMATERIAL"] });
                canvas.SetCurrentColour(4);
                Assert.Equal("4", vars["CECOLOR"]);

                string file = Path.GetTempFileName(), message = null;
                // The file holds a ";;" comment line, then for each linetype a "*NAME,description"
                // header and a pattern line.
                File.WriteAllLines(file, new[] { ";; linetypes", "*DASHED,Dashed __ __", "A,.5,-.25", "*CENTER,Center", "A,1.25,-.25,.25,-.25" });
                canvas.Message += (s, e) => message = e.message;
                // "center" finds the "*CENTER" entry, so the search ignores case; the linetype is
                // stored under "CENTER" with its description and pattern.
                canvas.LoadLineType("center", file);
                Assert.Equal(new[] { "Center", "A,1.25,-.25,.25,-.25" }, Ui.State(canvas).Db.Linetypes["CENTER"]);
                // A name absent from an existing file raises Message naming the linetype and file;
                // a missing file adds no linetype.
                canvas.LoadLineType("DOT", file);
                Assert.Equal("Cannot load linetype DOT from " + file, message);
                canvas.LoadLineType("DOT", file + ".missing");
                Assert.False(Ui.State(canvas).Db.Linetypes.ContainsKey("DOT"));
                File.Delete(file);

                // Repeated style and pattern calls leave a single entry each, and SetDIMTXSTY
                // below adds the Verdana row as well as setting DIMTXSTY.
                canvas.AddTextStyle("Arial", true, false, 2.5);
                canvas.AddTextStyle("Arial", true, false);
                canvas.AddPatternDefinition("ANSI31");
                canvas.AddPatternDefinition("ANSI31");
                canvas.SetDimScale(2);
                canvas.SetDIMGAP(0.5);
                canvas.SetDimDec(2);
                canvas.SetDIMTMOVE(1);
                canvas.SetDIMTXSTY("Verdana", false, true);
                canvas.SetDIMBLK("_ARCHTICK");
                canvas.SetCircleSides(128);
                Assert.Equal(new[] { "Arial|1|0|0", "Verdana|0|1|0" }, Ui.State(canvas).Db.Styles.Select(st => string.Join("|", st)));
                Assert.Equal(new[] { "ANSI31" }, Ui.State(canvas).Db.Patterns);
                // Numeric settings are kept as text, so 0.5 becomes "0.5" and 128 becomes "128".
                Assert.Equal(new[] { "2", "0.5", "2", "1", "Verdana", "_ARCHTICK", "128" }, new[] { "DIMSCALE", "DIMGAP", "DIMDEC", "DIMTMOVE", "DIMTXSTY", "DIMBLK", "CIRCLESIDES" }.Select(v => vars[v]));
            });
        }

        [Fact]
        public void SystemVariablesAreSetAndRead()
        {
            Ui.Run(canvas =>
            {
                canvas.LTSCALE = 2.5;
                canvas.PDMODE = 3;
                // A negative PDSIZE is kept and reads back as the double -5.0.
                canvas.PDSIZE = -5;
                canvas.IMAGEFRAME = 2;
                canvas.LWDISPLAY = true;
                canvas.INSUNITS = CUnitsValue.cMillimeters;
                Assert.Equal(new object[] { 2.5, 3, -5.0, 2, true, CUnitsValue.cMillimeters }, new object[] { canvas.LTSCALE, canvas.PDMODE, canvas.PDSIZE, canvas.IMAGEFRAME, canvas.LWDISPLAY, canvas.INSUNITS });
                // cMillimeters is written to INSUNITS as "4".
                Assert.Equal("4", Ui.State(canvas).Db.Vars["INSUNITS"]);
            });
        }

        /// <summary>
        /// Returns the view centre X, centre Y and height from the canvas state.
        /// </summary>
        private static double[] View(ClCanvas canvas)
        {
            var v = Ui.State(canvas).View;
            return new[] { v.X, v.Y, v.Height };
        }

        [Fact]
        public void ZoomsKeepTheirHistoryAnd3DViewsTheirDirection()
        {
            Ui.Run(canvas =>
            {
                // The window (0,0)-(100,50) centres the view at (50,25); the height is at least 50
                // and may be larger to fit the control's shape.
                canvas.ZoomWindow(0, 0, 100, 50);
                Assert.Equal(new[] { 50.0, 25 }, View(canvas).Take(2));
                double height = View(canvas)[2];
                Assert.True(height >= 50);
                // ZoomIn halves the height and each ZoomOut doubles it: h/2, then h, then 2h.
                canvas.ZoomIn();
                Assert.Equal(height / 2, View(canvas)[2]);
                canvas.ZoomOut();
                canvas.ZoomOut();
                Assert.Equal(height * 2, View(canvas)[2]);
                // History steps back 2h to h to h/2, and ZoomNext goes forward again to h.
                canvas.ZoomPrevious();
                canvas.ZoomPrevious();
                Assert.Equal(height / 2, View(canvas)[2]);
                canvas.ZoomNext();
                Assert.Equal(height, View(canvas)[2]);
                // A full-sheet zoom centres the view at (210, 148.5).
                canvas.ZoomFullSheet();
                Assert.Equal(new[] { 210, 148.5 }, View(canvas).Take(2));
                // ZoomWindow without arguments uses the two dynamic points, here (10,10) and
                // (-10,30), so it centres at (0,20).
                canvas.ResetFirstDynamicPoint(10, 10, 0);
                canvas.ResetSecondDynamicPoint(-10, 30, 0);
                canvas.ZoomWindow();
                Assert.Equal(new[] { 0.0, 20 }, View(canvas).Take(2));
                // ClearViews empties the history, so ZoomPrevious leaves the view at (0,20).
                canvas.ClearViews();
                canvas.ZoomPrevious();
                Assert.Equal(new[] { 0.0, 20 }, View(canvas).Take(2));
                canvas.SizeWindow(0, 0, 10, 10, false);
                Assert.Equal(new[] { 5.0, 5 }, View(canvas).Take(2));

                canvas.Set3DView(C3DViewType.cSWIso);
                Assert.Equal(new[] { -1.0, -1, 1 }, Ui.State(canvas).View.Direction);
                // The direction is the first point minus the second, (1,2,13)-(1,2,3) = (0,0,10),
                // and it is not normalised.
                canvas.Set3DView(1, 2, 13, 1, 2, 3, 0, 1, 0, false);
                Assert.Equal(new[] { 0.0, 0, 10 }, Ui.State(canvas).View.Direction);
                canvas.SetPerspectiveViewOn();
                Assert.True(Ui.State(canvas).View.Perspective);
                canvas.SetPerspectiveViewOff();
                Assert.Equal(50, canvas.GetViewLensLength());
                // 3D view changes enter the zoom history, so ZoomPrevious restores the SW
                // isometric direction.
                canvas.ZoomPrevious();
                Assert.Equal(new[] { -1.0, -1, 1 }, Ui.State(canvas).View.Direction);
            });
        }

        [Fact]
        public void UndoAndRedoStepBetweenRecordedStates()
        {
            Ui.Run(canvas =>
            {
                // With nothing recorded, Undo has no effect and does not throw.
                Assert.False(canvas.HasUndo());
                canvas.Undo();
                // StartUndoRecord before the change makes AddLayer undoable; a single Redo uses up
                // the redo step.
                canvas.StartUndoRecord();
                canvas.AddLayer("X");
                Assert.True(canvas.HasUndo());
                canvas.Undo();
                Assert.False(canvas.DoesLayerExist("X"));
                Assert.True(canvas.HasRedo());
                canvas.Redo();
                Assert.True(canvas.DoesLayerExist("X"));
                Assert.False(canvas.HasRedo());

                canvas.StartUndoRecord();
                canvas.AddLayer("Y");
                canvas.Undo();
                // Loading a drawing clears both histories, so the next Undo keeps the loaded layer
                // "Walls".
                canvas.LoadDatabase(ClCanvasFileTests.Temp(ClCanvasFileTests.Drawing));
                Assert.False(canvas.HasUndo() || canvas.HasRedo());
                canvas.Undo();
                Assert.True(canvas.DoesLayerExist("Walls"));
                canvas.StartUndoRecord();
                // CreateDatabase also clears the history, even right after StartUndoRecord.
                canvas.CreateDatabase(false);
                Assert.False(canvas.HasUndo());
            });
        }

        [Fact]
        public void GetBlockGivesModelSpaceLayoutsAndNewBlocks()
        {
            Ui.Run(canvas =>
            {
                // With only the second flag set the result is model space, empty in a new drawing;
                // with only the first flag set (below) it is a layout.
                using (ClDrawing model = canvas.GetBlock("*Model_Space", false, true, false, false))
                    Assert.Equal(new object[] { true, false, false, 0 }, new object[] { model.IsModelSpace(), model.IsLayout(), model.IsXRef(), model.EntityCount() });
                using (ClDrawing layout = canvas.GetBlock("Layout1", true, false, false, false))
                    Assert.True(layout.IsLayout() && !layout.IsModelSpace());
                using (ClDrawing block = canvas.GetBlock("Door", false, false, true, true))
                {
                    block.StartHatchBoundary();
                    block.StopHatchBoundary();
                    Assert.False(block.IsLayout());
                    // Disposing again when the using block ends must not throw.
                    block.Dispose();
                }
                using (ClDrawing layout = canvas.GetBlock("Layout2", true, false, false, false))
                    Assert.True(layout.IsLayout());
                // Only "Door" counts as a block; model space and the two layouts are not counted.
                Assert.Equal(1, canvas.BlockCount());
            });
        }

        [Fact]
        public void DynamicsAreDrawnWhileShown()
        {
            Ui.Run(canvas =>
            {
                int drawn = 0;
                canvas.DrawDynamics += (s, e) => drawn++;
                // With no dynamic shown, a mouse move raises no DrawDynamics.
                Ui.Raise(canvas, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 10, 10, 0));
                Assert.Equal(0, drawn);
                foreach (ClDynamic dynamic in new[] { canvas.StaticDynamic(), canvas.CursorDynamic(), canvas.MovingDynamic(), canvas.OriginDynamic() })
                {
                    // The four dynamics must behave alike: Show draws once, the update/hide/update
                    // steps add one draw, and Show, Dispose plus a mouse move bring the count to
                    // 3.
                    dynamic.Show();
                    Assert.Equal(1, drawn);
                    canvas.UpdateDynamics();
                    dynamic.Hide();
                    canvas.UpdateDynamics();
                    Assert.Equal(2, drawn);
                    dynamic.Show();
                    dynamic.Dispose();
                    Ui.Raise(canvas, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 12, 10, 0));
                    Assert.Equal(3, drawn);
                    // The count is reset so each dynamic is checked from zero.
                    drawn = 0;
                }
            });
        }

        [Fact]
        public void ZoomToolZoomsTheCanvasToItsWindow()
        {
            Ui.Run(canvas =>
            {
                using (ClZoomTool tool = canvas.CreateZoomTool())
                {
                    var events = new List<string>();
                    tool.Message += (s, e) => events.Add("message " + e.message);
                    tool.Console += (s, e) => events.Add("console " + e.message);
                    tool.SetCursor += (s, e) => events.Add(e.cursor.ToString());
                    tool.DoEvents += (s, e) => events.Add("doEvents");
                    tool.HasParentAndIsVisible += (s, e) => events.Add("visible " + e.answer);
                    // Before the tool has a parent, ZoomWindow only reports that there is no
                    // window to zoom to.
                    tool.ZoomWindow();
                    // Once the tool is on the form, HasParentAndIsVisible answers True.
                    canvas.Parent.Controls.Add(tool);
                    canvas.ZoomWindow(0, 0, 100, 50);
                    tool.ZoomExtents();
                    double height = View(canvas)[2];
                    canvas.ZoomIn();
                    tool.ZoomWindow();
                    // tool.ZoomWindow brings the canvas back to the height measured after
                    // ZoomExtents, undoing the ZoomIn.
                    Assert.Equal(height, View(canvas)[2]);
                    tool.Regen();
                    tool.SizeWindow();
                    tool.UpdateToExtents();
                    // Only the first nine events are checked: a wait cursor and DoEvents during
                    // the work, then an entity count on the console and the default cursor.
                    Assert.Equal(new[] { "message The zoom tool has no window to zoom to", "visible True", "visible True", "cWait", "doEvents", "visible True", "visible True", "console Zoom tool shows 0 entities", "cDefault" }, events.Take(9));
                }
            });
        }
    }
}
