// Stand-in for the native CAD layer: the files that the native canvas reads and writes. A drawing
// is saved in the stand-in's own text form (TdDatabase.cs); images, PDF, SVG and OBJ files are
// written in their plainest working form. It parses no DWG, DXF or PDF content and renders nothing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

public static unsafe partial class TdCanvasHelper
{
	static TdDatabase ReadDrawing(Canvas s, string filename)
	{
		TdDatabase db = File.Exists(filename) ? TdDatabase.Read(File.ReadAllText(filename)) : null;
		if (db == null)
			s.Message("Cannot read " + filename);
		return db;
	}

	internal static bool TdCanvasCreateDatabase(TdCanvas* c, TdDrawingServices* services, bool updateDisplay)
	{
		S(c).Reset(new TdDatabase());
		S(c).Undo.Clear();
		S(c).Redo.Clear();
		if (updateDisplay)
			TdCanvasZoomFullSheet(c);
		return true;
	}

	internal static bool TdCanvasLoadDatabase(TdCanvas* c, TdDrawingServices* services, ushort* filename)
	{
		Canvas s = S(c);
		TdDatabase db = null;
		s.Busy(() => db = ReadDrawing(s, Str(filename)));
		if (db != null)
		{
			s.Reset(db);
			s.Undo.Clear();
			s.Redo.Clear();
		}
		return db != null;
	}

	internal static void TdCanvasSaveDatabase(TdCanvas* c, TdDrawingServices* services, ushort* filename, OdDb.SaveType type, OdDb.DwgVersion version, int dxfPrecision)
	{
		Canvas s = S(c);
		string file = Str(filename);
		s.Busy(() =>
		{
			s.Db.SaveType = type.ToString();
			s.Db.Version = version.ToString();
			s.Db.Precision = dxfPrecision;
			File.WriteAllText(file, s.Db.Write());
		});
	}

	/// <summary>
	/// Reads a drawing as an xref block of the given name: its model space entities, and the
	/// layers that this drawing lacks.
	/// </summary>
	internal static void TdCanvasAttachXRef(TdCanvas* c, ushort* name, ushort* filename)
	{
		Canvas s = S(c);
		TdDatabase xref = ReadDrawing(s, Str(filename));
		if (xref == null)
			return;
		s.Db.Blocks.Add(new TdDatabase.Block { Name = Str(name), Kind = "xref", Path = Str(filename) });
		foreach (TdDatabase.Layer l in xref.Layers.Where(l => s.Db.FindLayer(l.Name) == null))
			s.Db.Layers.Add(l);
		foreach (TdDatabase.Entity e in xref.In(TdDatabase.ModelSpace))
		{
			e.Block = Str(name);
			s.Db.Add(e);
		}
		s.Draw();
	}

	internal static void TdCanvasBindXRef(TdCanvas* c, ushort* name)
	{
		TdDatabase.Block b = S(c).Db.FindBlock(Str(name));
		if (b != null && b.Kind == "xref")
		{
			b.Kind = "block";
			b.Path = "";
		}
	}

	internal static void TdCanvasExport(TdCanvas* c, ushort* filename, int width, int height, byte r, byte g, byte b, Td3DViewType view, Teigha.DatabaseServices.RenderMode mode, OdRxRasterServices.ImageType type)
	{
		using (Bitmap image = new Bitmap(width, height))
		{
			using (Graphics graphics = Graphics.FromImage(image))
				graphics.Clear(Color.FromArgb(r, g, b));
			image.Save(Str(filename), type == OdRxRasterServices.ImageType.kPNG ? ImageFormat.Png : ImageFormat.Bmp);
		}
	}

	/// <summary>
	/// A one-page PDF whose page is pageWidth by pageHeight PDF units.
	/// </summary>
	internal static void TdCanvasExportPDF(TdCanvas* c, ushort* filename, double pageWidth, double pageHeight)
	{
		string[] objects =
		{
			"<< /Type /Catalog /Pages 2 0 R >>",
			"<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
			string.Format(TdDatabase.Inv, "<< /Type /Page /Parent 2 0 R /Resources << >> /MediaBox [0 0 {0} {1}] >>", pageWidth, pageHeight)
		};
		StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
		List<int> offsets = new List<int>();
		for (int i = 0; i < objects.Length; i++)
		{
			offsets.Add(pdf.Length);
			pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
		}
		int xref = pdf.Length;
		pdf.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
		foreach (int offset in offsets)
			pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
		pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
		File.WriteAllText(Str(filename), pdf.ToString(), Encoding.ASCII);
	}

	/// <summary>
	/// An SVG of the asked size whose view box is the canvas's view.
	/// </summary>
	internal static void TdCanvasExportSVG(TdCanvas* c, ushort* filename, Teigha.DatabaseServices.RenderMode mode, Td3DViewType view, int width, int height, int precision)
	{
		View v = S(c).View;
		double w = v.Height * width / Math.Max(1, height);
		string box = string.Join(" ", new[] { v.X - w / 2, -v.Y - v.Height / 2, w, v.Height }.Select(d => Math.Round(d, precision).ToString(TdDatabase.Inv)));
		File.WriteAllText(Str(filename), string.Format("<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"{0}\" height=\"{1}\" viewBox=\"{2}\"/>\n", width, height, box));
	}

	/// <summary>
	/// Reads the v and f lines of an OBJ file into one mesh entity on the current layer.
	/// </summary>
	internal static void TdCanvasImportObj(TdCanvas* c, ushort* filename, bool swapYZ)
	{
		Canvas s = S(c);
		if (!File.Exists(Str(filename)))
		{
			s.Message("Cannot read " + Str(filename));
			return;
		}
		TdDatabase.Entity mesh = new TdDatabase.Entity { Type = "POLYFACEMESH", Layer = s.Db.Vars["CLAYER"] };
		List<string> faces = new List<string>();
		foreach (string[] f in File.ReadAllLines(Str(filename)).Select(l => l.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)).Where(f => f.Length > 1))
		{
			if (f[0] == "v")
			{
				double[] p = f.Skip(1).Take(3).Select(v => double.Parse(v, TdDatabase.Inv)).ToArray();
				mesh.Pts.Add(swapYZ ? new[] { p[0], p[2], p[1] } : p);
			}
			else if (f[0] == "f")
				faces.Add(string.Join(",", f.Skip(1).Select(v => v.Split('/')[0])));
		}
		mesh.Props["faces"] = string.Join(" ", faces);
		s.Db.Add(mesh);
		s.Draw();
	}

	/// <summary>
	/// Writes the drawing's mesh entities as v and f lines.
	/// </summary>
	internal static void TdCanvasExportObj(TdCanvas* c, ushort* filename)
	{
		StringBuilder obj = new StringBuilder();
		int offset = 0;
		foreach (TdDatabase.Entity mesh in S(c).Db.Entities.Values.Where(e => e.Type == "POLYFACEMESH"))
		{
			foreach (double[] p in mesh.Pts)
				obj.Append("v ").AppendLine(string.Join(" ", p.Select(v => v.ToString("R", TdDatabase.Inv))));
			foreach (string face in mesh.Props["faces"].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
				obj.Append("f ").AppendLine(string.Join(" ", face.Split(',').Select(i => int.Parse(i) + offset)));
			offset += mesh.Pts.Count;
		}
		File.WriteAllText(Str(filename), obj.ToString());
	}

	/// <summary>
	/// Places the asked page of a PDF file as its outline, the size of its media box, at the
	/// position, rotation (radians) and scale given; as an insert of a block when importAsBlock is
	/// set. Reads no content. Answers 0 on success, 1 for a missing file or one that is not a PDF,
	/// 2 for an encrypted file opened with no password and 3 for a page past its pages.
	/// </summary>
	internal static int TdCanvasLoadPDFFile(TdCanvas* c, TdDrawingServices* services, ushort* filename, ushort* password, int pageNo, double x, double y, double rotation, double scale, ref TdCanvasImportSettings settings)
	{
		Canvas s = S(c);
		string file = Str(filename), text = File.Exists(file) ? File.ReadAllText(file, Encoding.GetEncoding(28591)) : "";
		const string mediaBox = @"/MediaBox\s*\[\s*([-\d.]+)\s+([-\d.]+)\s+([-\d.]+)\s+([-\d.]+)\s*\]";
		Match box = Regex.Match(text, mediaBox);
		if (!text.StartsWith("%PDF-", StringComparison.Ordinal) || !box.Success)
			return 1;
		if (text.Contains("/Encrypt") && Str(password).Length == 0)
			return 2;
		List<Match> objects = Regex.Matches(text, @"(\d+)\s+\d+\s+obj\b(.*?)\bendobj", RegexOptions.Singleline).Cast<Match>().ToList();
		List<string> pages = objects.Select(m => m.Groups[2].Value).Where(o => Regex.IsMatch(o, @"/Type\s*/Page(?![a-zA-Z])")).ToList();
		if (pageNo < 1 || pageNo > pages.Count)
			return 3;
		// The page's own media box, else the one it inherits from its /Pages parents.
		string obj = pages[pageNo - 1];
		Match own, parent;
		while (!(own = Regex.Match(obj, mediaBox)).Success && (parent = Regex.Match(obj, @"/Parent\s+(\d+)\s+\d+\s+R")).Success)
			obj = objects.FirstOrDefault(m => m.Groups[1].Value == parent.Groups[1].Value)?.Groups[2].Value ?? "";
		if (own.Success)
			box = own;
		double[] v = Enumerable.Range(1, 4).Select(i => double.Parse(box.Groups[i].Value, TdDatabase.Inv)).ToArray();
		double w = v[2] - v[0], h = v[3] - v[1];
		TdDatabase.Entity page = new TdDatabase.Entity { Type = "LWPOLYLINE", Layer = s.Db.Vars["CLAYER"] };
		double[][] corners = { new[] { 0.0, 0 }, new[] { w, 0 }, new[] { w, h }, new[] { 0, h }, new[] { 0.0, 0 } };
		if (settings.importAsBlock)
		{
			string name = Path.GetFileNameWithoutExtension(file) + "-" + pageNo;
			s.Db.Blocks.Add(new TdDatabase.Block { Name = name });
			page.Block = name;
			page.Pts = corners.Select(p => new[] { p[0], p[1], 0 }).ToList();
			TdDatabase.Entity insert = new TdDatabase.Entity { Type = "INSERT", Layer = page.Layer, Pts = { new[] { x, y, 0 } } };
			insert.Props["block"] = name;
			insert.Set("rotation", rotation);
			insert.Set("scale", scale);
			s.Db.Add(insert);
		}
		else
			page.Pts = corners.Select(p => new[] { x + scale * (p[0] * Math.Cos(rotation) - p[1] * Math.Sin(rotation)), y + scale * (p[0] * Math.Sin(rotation) + p[1] * Math.Cos(rotation)), 0 }).ToList();
		s.Db.Add(page);
		s.Draw();
		return 0;
	}
}
