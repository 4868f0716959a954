/*
 * Loads Drawing through temporary files and checks what the canvas's file calls do with it: saving
 * and reloading, attaching and binding it as an external reference, exporting images, PDF, SVG and
 * OBJ, importing OBJ meshes and PDF pages, and running selection and clean-up commands. Results
 * are read from the TdDatabase records through Ui.State. Failures are checked through the Message
 * event, whose text names the path that could not be read.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using ValdeLio;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The files that ClCanvas reads and writes on the stand-in, and what needs entities in the drawing.
    /// </summary>
    public class ClCanvasFileTests
    {
        internal const string Drawing = @"TDSTANDIN|kDwg|vAC32|16
LAYER|Walls|1|25|CONTINUOUS
LAYER|Doors|3
BLOCK|Door|block
BLOCK|Unused|block
ENTITY|10|LINE|Walls|0,0,0;10,0,0
ENTITY|11|CIRCLE|Walls|20,0,0|radius=5
ENTITY|12|ARC|Doors|40,0,0|radius=2;start=0;end=1.57
ENTITY|13|INSERT|Doors|50,50,0|block=Door;scale=2
ENTITY|14|LINE|0|0,0,0;1,0,0|||BYLAYER|Door
ENTITY|15|LWPOLYLINE|0|0,20,0;10,20,0;10,30,5
ENTITY|16|PROXY|0|0,40,0;5,40,0;5,45,0
ENTITY|17|LINE|Ghost|100,100,0;110,100,0|||BYLAYER|*Model_Space
ENTITY|18|LINE|0|0,0,0;1,1,0|||BYLAYER|Unused
";

        /// <summary>
        /// Each call gives a fresh random path in the temp folder. With null text nothing is
        /// written, so the path can serve as an output target.
        /// </summary>
        internal static string Temp(string text, string extension = ".txt")
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + extension);
            if (text != null)
                File.WriteAllText(file, text);
            return file;
        }

        [Fact]
        public void DrawingIsSavedAsDwgAndDxfAndLoadedBack()
        {
            Ui.Run(canvas =>
            {
                Assert.True(canvas.LoadDatabase(Temp(Drawing)));
                canvas.AddLayer("Roof", Color.Orange, CLineWeight.cLnWt050, "DASHED", false, true, true);
                canvas.LTSCALE = 3;
                string dwg = Temp(null), dxf = Temp(null);
                canvas.SaveDatabase(dwg, CSaveType.cDwg, CDwgVersion.cAC15, 16);
                canvas.SaveDatabase(dxf, CSaveType.cDxf, CDwgVersion.cAC32, 8);
                Assert.Equal("TDSTANDIN|kDwg|vAC15|16", File.ReadLines(dwg).First());
                Assert.Equal("TDSTANDIN|kDxf|vAC32|8", File.ReadLines(dxf).First());
                string saved = File.ReadAllText(dxf);
                // A new database in between means the Roof layer and LTSCALE 3 found next can only
                // come from the saved file. Each header carries the save type, version and
                // precision passed in.
                canvas.CreateDatabase(false);
                Assert.True(canvas.LoadDatabase(dwg));
                Assert.True(canvas.DoesLayerExist("Roof") && canvas.LTSCALE == 3);
                Assert.True(canvas.LoadDatabase(dxf));
                // Writing the reloaded DXF gives exactly the saved text. The count stays at
                // Drawing's nine ENTITY records.
                Assert.Equal(saved, Ui.State(canvas).Db.Write());
                Assert.Equal(9, Ui.State(canvas).Db.Entities.Count);
            });
        }

        [Fact]
        public void MissingOrForeignFileIsNotLoaded()
        {
            Ui.Run(canvas =>
            {
                var messages = new List<string>();
                var cursors = new List<CCurType>();
                canvas.Message += (s, e) => messages.Add(e.message);
                canvas.SetCursor += (s, e) => cursors.Add(e.cursor);
                // foreign lacks the TDSTANDIN header. broken has one, but its handle zz is not
                // hex.
                string foreign = Temp("AC1032 binary drawing"), broken = Temp("TDSTANDIN|kDwg|vAC32|16\nENTITY|zz|LINE\n");
                Assert.False(canvas.LoadDatabase("/no/such/drawing.dwg"));
                Assert.False(canvas.LoadDatabase(foreign));
                Assert.False(canvas.LoadDatabase(broken));
                Assert.Equal(new[] { "Cannot read /no/such/drawing.dwg", "Cannot read " + foreign, "Cannot read " + broken }, messages);
                // The first load shows the wait cursor and restores the default even though it
                // fails.
                Assert.Equal("cWait cDefault", string.Join(" ", cursors.Take(2)));
            });
        }

        [Fact]
        public void XrefIsAttachedFoundAndBound()
        {
            Ui.Run(canvas =>
            {
                string message = null;
                canvas.Message += (s, e) => message = e.message;
                canvas.AttachXRef("Site", Temp(Drawing));
                // The count of 7 matches Drawing's model-space entities, 0x10 to 0x13 and 0x15 to
                // 0x17; 0x14 and 0x18 belong to other blocks.
                using (ClDrawing site = canvas.GetBlock("Site", false, false, false, false))
                    Assert.Equal(new object[] { true, 7 }, new object[] { site.IsXRef(), site.EntityCount() });
                Assert.True(canvas.DoesLayerExist("Walls"));
                canvas.BindXRef("Site");
                using (ClDrawing site = canvas.GetBlock("Site", false, false, false, false))
                    Assert.False(site.IsXRef());
                Assert.Equal(1, canvas.BlockCount());
                // A missing xref file gives a message and leaves the block count at 1.
                canvas.AttachXRef("Gone", "/no/such/xref.dwg");
                Assert.Equal("Cannot read /no/such/xref.dwg", message);
                Assert.Equal(1, canvas.BlockCount());
            });
        }

        [Fact]
        public void ExportsWriteFilesOfTheAskedSize()
        {
            Ui.Run(canvas =>
            {
                string bmp = Temp(null, ".bmp"), png = Temp(null, ".png"), pdf = Temp(null, ".pdf"), svg = Temp(null, ".svg");
                // Each image has the asked size, and the sampled pixel is expected to be the
                // background colour passed in.
                canvas.ExportBitmap(bmp, 64, 32, Color.Red, C3DViewType.cTop, CRenderMode.cOptimized2D);
                canvas.ExportPNG(png, 20, 10, Color.Blue, C3DViewType.cFront, CRenderMode.cHiddenLine);
                using (var image = new Bitmap(bmp))
                    Assert.Equal(new object[] { 64, 32, Color.Red.ToArgb() }, new object[] { image.Width, image.Height, image.GetPixel(5, 5).ToArgb() });
                using (var image = new Bitmap(png))
                    Assert.Equal(new object[] { 20, 10, Color.Blue.ToArgb() }, new object[] { image.Width, image.Height, image.GetPixel(1, 1).ToArgb() });
                // The file starts with the standard PNG signature.
                Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, File.ReadAllBytes(png).Take(4));
                canvas.ExportPDF(pdf, 595, 842);
                Assert.Contains("/MediaBox [0 0 595 842]", File.ReadAllText(pdf));
                canvas.ExportSVG(svg, CRenderMode.cWireframe, C3DViewType.cTop, 640, 480, 2);
                Assert.StartsWith("<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"640\" height=\"480\"", File.ReadAllText(svg));
            });
        }

        [Fact]
        public void ObjMeshRoundTripsWithYAndZSwapped()
        {
            Ui.Run(canvas =>
            {
                string obj = Temp("# a triangle\no tri\nv 0 0 0\nv 1 0 0\nv 0 1 2\nvt 0 0\nf 1/1 2/1 3/1\n", ".obj"), back = Temp(null, ".obj"), message = null;
                // The first import swaps Y and Z, so (0, 1, 2) becomes (0, 2, 1); the second
                // import keeps it. The export lists both meshes without the comment, the object
                // name or the texture coordinate, and numbers the second face 4 5 6, after the
                // first mesh's three vertices.
                canvas.ImportOBJ(obj, true);
                canvas.ImportOBJ(obj, false);
                canvas.ExportOBJ(back);
                Assert.Equal(new[] { "v 0 0 0", "v 1 0 0", "v 0 2 1", "f 1 2 3", "v 0 0 0", "v 1 0 0", "v 0 1 2", "f 4 5 6" }, File.ReadAllLines(back));
                canvas.Message += (s, e) => message = e.message;
                canvas.ImportOBJ("/no/such/mesh.obj", false);
                Assert.Equal("Cannot read /no/such/mesh.obj", message);
            });
        }

        [Fact]
        public void LoadPdfAnswersWhatItFindsAndPlacesThePage()
        {
            Ui.Run(canvas =>
            {
                string pdf = Temp(null, ".pdf");
                canvas.ExportPDF(pdf, 100, 50);
                // Only the file, password, page and block choice vary between calls. The corner
                // checks below show the page placed at (10, 20) at scale 2.
                CImportResult Load(string file, string password, int page, bool asBlock) =>
                    canvas.LoadPDF(file, password, page, 10, 20, 0, 2, true, true, true, true, true, asBlock, false, false, true, false);
                string encrypted = Temp("%PDF-1.7\n1 0 obj << /Type /Page /MediaBox [0 0 10 10] >> endobj\ntrailer << /Encrypt 5 0 R >>\n", ".pdf");
                Assert.Equal(CImportResult.cBadFile, Load("/no/such/file.pdf", "", 1, false));
                Assert.Equal(CImportResult.cBadFile, Load(Temp("plain text /MediaBox [0 0 1 1]"), "", 1, false));
                // The file carries an /Encrypt entry. An empty or null password is refused, and
                // the password secret is accepted.
                Assert.Equal(CImportResult.cBadPassword, Load(encrypted, "", 1, false));
                Assert.Equal(CImportResult.cBadPassword, Load(encrypted, null, 1, false));
                Assert.Equal(CImportResult.cInvalidPageNumber, Load(pdf, "", 2, false));
                Assert.Equal(CImportResult.cSuccess, Load(encrypted, "secret", 1, false));
                Assert.Equal(CImportResult.cSuccess, Load(pdf, "", 1, false));
                var page = Ui.State(canvas).Db.Entities.Values.Last();
                // The 100 by 50 page at scale 2 from (10, 20) has corners (10, 20), (210, 20) and
                // (210, 120).
                Assert.Equal(new[] { 10.0, 20, 210, 20, 210, 120 }, page.Pts.Take(3).SelectMany(p => p.Take(2)));
                string pages = Temp("%PDF-1.7\n1 0 obj << /Type /Page /Parent 4 0 R /MediaBox [0 0 100 50] >> endobj\n2 0 obj << /Type /Page /Parent 4 0 R /MediaBox [0 0 842 595] >> endobj\n"
                    + "3 0 obj << /Type /Page /Parent 4 0 R >> endobj\n4 0 obj << /Type /Pages /Kids [1 0 R 2 0 R 3 0 R] /Count 3 /MediaBox [0 0 612 792] >> endobj\n", ".pdf");
                // Page 2 has its own 842 by 595 MediaBox, so the third corner is 10 + 2 × 842 =
                // 1694 and 20 + 2 × 595 = 1210.
                Load(pages, "", 2, false);
                Assert.Equal(new[] { 1694.0, 1210 }, Ui.State(canvas).Db.Entities.Values.Last().Pts[2].Take(2));
                // Page 3 has no MediaBox and takes its parent's 612 by 792: 10 + 1224 = 1234 and
                // 20 + 1584 = 1604.
                Load(pages, "", 3, false);
                Assert.Equal(new[] { 1234.0, 1604 }, Ui.State(canvas).Db.Entities.Values.Last().Pts[2].Take(2));
                // As a block, the page becomes a one-entity block named after the file with -1
                // appended, placed in model space by an INSERT.
                Assert.Equal(CImportResult.cSuccess, Load(pdf, "", 1, true));
                using (ClDrawing block = canvas.GetBlock(Path.GetFileNameWithoutExtension(pdf) + "-1", false, false, false, false))
                    Assert.Equal(1, block.EntityCount());
                Assert.Equal("INSERT", Ui.State(canvas).Db.In("*Model_Space").Last().Type);
            });
        }

        [Fact]
        public void SelectionAndDrawingCommandsWorkOnLoadedEntities()
        {
            Ui.Run(canvas =>
            {
                var console = new List<string>();
                canvas.Console += (s, e) => console.Add(e.message);
                canvas.LoadDatabase(Temp(Drawing));
                var db = Ui.State(canvas).Db;
                canvas.ActivateLeftButtonClick(false, false, 5, 0);
                canvas.ActivateLeftButtonClick(false, false, 15, 0);
                canvas.ActivateLeftButtonClick(false, false, 300, 300);
                Assert.Equal(2, canvas.SelectionCount());
                canvas.ActivateLeftButtonClick(true, false, 5, 0);
                Assert.Equal(1, canvas.SelectionCount());
                // The circle's centre (20, 0) becomes (40, 0), and its radius goes from 5 to 10.
                canvas.ScaleEntities(2);
                Assert.Equal(new[] { 40.0, 0, 0, 10 }, db.Entities[0x11].Pts[0].Concat(new[] { db.Entities[0x11].D("radius") }));
                canvas.HideSelectedLayers();
                Assert.True(db.FindLayer("Walls").Off);
                canvas.ClearSelection();
                Assert.Equal(0, canvas.SelectionCount());

                // Exploding replaces insert 0x13 with Door's line from (0,0) to (1,0), scaled by 2
                // and moved to (50, 50), which gives (50, 50) to (52, 50).
                canvas.ActivateLeftButtonClick(false, false, 50, 50);
                canvas.ExplodeSelection();
                Assert.False(db.Entities.ContainsKey(0x13));
                Assert.Equal(new[] { 50.0, 50, 52, 50 }, db.In("*Model_Space").Last().Pts.SelectMany(p => p.Take(2)));
                canvas.ActivateLeftButtonClick(false, false, 10, 25);
                canvas.DeleteSelection();
                Assert.False(db.Entities.ContainsKey(0x15));
                canvas.DeleteEntities(new List<int> { 0x10, 0x12 });
                Assert.False(db.Entities.ContainsKey(0x10) || db.Entities.ContainsKey(0x12));

                canvas.AuditDatabase();
                Assert.Equal("0", db.Entities[0x17].Layer);
                // Both Door, whose insert is gone, and Unused are purged.
                canvas.PurgeBlocks();
                Assert.Equal(0, canvas.BlockCount());
                db.Entities[0x16].Pts[1][2] = 4;
                canvas.Flatten();
                Assert.Equal(0, db.Entities[0x16].Pts[1][2]);
                canvas.ExplodeProxyEntities();
                Assert.Equal(2, db.Entities.Values.Count(e => e.Type == "LINE" && e.Pts[0][1] >= 40 && e.Pts[0][1] <= 45));
                Assert.Equal(new[] { "Audit: 1 errors found and fixed", "2 blocks purged", "1 proxy entities exploded" }, console);
                canvas.ZoomExtents();
                var view = Ui.State(canvas).View;
                Assert.Equal(new[] { 55.0, 45 }, new[] { view.X, view.Y });
            });
        }
    }
}
