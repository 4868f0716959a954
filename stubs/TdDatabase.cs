// Stand-in for the native CAD layer: the drawing that a native canvas holds, kept in managed
// memory, and the stand-in's own plain text form of it, one record a line (README.md names it).
// It parses no DWG, DXF or PDF content.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;

/// <summary>
/// Keeps a drawing as managed lists of variables, linetypes, styles, patterns, layers and blocks,
/// plus entities sorted by integer id, each entity naming the block it sits in. Write turns these
/// into pipe-separated records with a header first. Read rebuilds a new instance from that text and
/// gives null when the header is missing, when a record kind is unknown, or when parsing raises a
/// format, index or argument error, such as from a repeated entity id. Entities work out point
/// distance, snap nodes and extents from their points and an optional radius property.
/// </summary>
internal class TdDatabase
{
	internal const string ModelSpace = "*Model_Space";
	internal static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
	static readonly Color[] Palette = { Color.Black, Color.Red, Color.Yellow, Color.Lime, Color.Cyan, Color.Blue, Color.Magenta, Color.White, Color.FromArgb(128, 128, 128), Color.FromArgb(192, 192, 192) };

	internal class Layer
	{
		internal int Id;
		internal string Name, Colour = "7", Linetype = "CONTINUOUS", Material = "Global";
		internal int Lineweight = -3;
		internal bool Off, Frozen, Plot = true, Locked;
	}

	/// <summary>
	/// Kind is model, layout, block or xref; Path is an xref's file, Device and Media a layout's plot settings.
	/// </summary>
	internal class Block
	{
		internal string Name, Kind = "block", Path = "", Device = "", Media = "";
	}

	internal class Entity
	{
		internal int Id;
		internal string Type, Layer = "0", Colour = "BYLAYER", Linetype = "BYLAYER", Block = ModelSpace;
		internal List<double[]> Pts = new List<double[]>();
		internal Dictionary<string, string> Props = new Dictionary<string, string>();

		internal string Handle
		{
			get { return Id.ToString("X"); }
		}

		internal double D(string key)
		{
			string v;
			return Props.TryGetValue(key, out v) ? double.Parse(v, Inv) : 0;
		}

		internal void Set(string key, double value)
		{
			Props[key] = value.ToString("R", Inv);
		}

		internal Entity Copy(int id)
		{
			Entity e = (Entity)MemberwiseClone();
			e.Id = id;
			e.Pts = Pts.Select(p => (double[])p.Clone()).ToList();
			e.Props = new Dictionary<string, string>(Props);
			return e;
		}

		/// <summary>
		/// The distance from (x, y) to the entity's outline: its circle when it has a radius, else
		/// the segments through its points.
		/// </summary>
		internal double Distance(double x, double y)
		{
			if (Props.ContainsKey("radius"))
				return Math.Abs(Math.Sqrt(Sq(x - Pts[0][0]) + Sq(y - Pts[0][1])) - D("radius"));
			double best = Pts.Count > 0 ? Math.Sqrt(Sq(x - Pts[0][0]) + Sq(y - Pts[0][1])) : double.MaxValue;
			for (int i = 1; i < Pts.Count; i++)
			{
				double[] a = Pts[i - 1], b = Pts[i];
				double len = Sq(b[0] - a[0]) + Sq(b[1] - a[1]);
				double t = len == 0 ? 0 : Math.Max(0, Math.Min(1, ((x - a[0]) * (b[0] - a[0]) + (y - a[1]) * (b[1] - a[1])) / len));
				best = Math.Min(best, Math.Sqrt(Sq(x - a[0] - t * (b[0] - a[0])) + Sq(y - a[1] - t * (b[1] - a[1]))));
			}
			return best;
		}

		/// <summary>
		/// Snap nodes: each point, each segment's midpoint, and the centre of a circle or arc.
		/// </summary>
		internal IEnumerable<KeyValuePair<TdDrawableNode.NodeTypeTD, double[]>> Nodes()
		{
			bool round = Props.ContainsKey("radius");
			for (int i = 0; i < Pts.Count; i++)
			{
				yield return new KeyValuePair<TdDrawableNode.NodeTypeTD, double[]>(round ? TdDrawableNode.NodeTypeTD.kCenter : TdDrawableNode.NodeTypeTD.kEndPoint, Pts[i]);
				if (i > 0)
					yield return new KeyValuePair<TdDrawableNode.NodeTypeTD, double[]>(TdDrawableNode.NodeTypeTD.kMidPoint, new[] { (Pts[i - 1][0] + Pts[i][0]) / 2, (Pts[i - 1][1] + Pts[i][1]) / 2, (Pts[i - 1][2] + Pts[i][2]) / 2 });
			}
		}
	}

	internal string SaveType = "kDwg", Version = "vAC32";
	internal int Precision = 16;
	internal Dictionary<string, string> Vars = new Dictionary<string, string>
	{
		{ "LTSCALE", "1" }, { "PDMODE", "0" }, { "PDSIZE", "0" }, { "IMAGEFRAME", "1" }, { "LWDISPLAY", "0" }, { "INSUNITS", "0" },
		{ "CIRCLESIDES", "72" }, { "DIMSCALE", "1" }, { "DIMGAP", "0.625" }, { "DIMDEC", "4" }, { "DIMTMOVE", "0" },
		{ "DIMTXSTY", "Standard" }, { "DIMBLK", "" }, { "CLAYER", "0" }, { "CECOLOR", "BYLAYER" }, { "CELWEIGHT", "-1" },
		{ "CELTYPE", "BYLAYER" }, { "CMATERIAL", "BYLAYER" }, { "LIMMIN", "0,0" }, { "LIMMAX", "420,297" }
	};
	internal Dictionary<string, string[]> Linetypes = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase) { { "CONTINUOUS", new[] { "Solid line", "" } } };
	internal List<string[]> Styles = new List<string[]>();
	internal List<string> Patterns = new List<string>();
	internal List<Layer> Layers = new List<Layer>();
	internal List<Block> Blocks = new List<Block> { new Block { Name = ModelSpace, Kind = "model" }, new Block { Name = "Layout1", Kind = "layout" } };
	internal SortedDictionary<int, Entity> Entities = new SortedDictionary<int, Entity>();
	static int nextLayerId = 1;

	internal TdDatabase()
	{
		AddLayer("0");
	}

	static double Sq(double v)
	{
		return v * v;
	}

	internal Layer FindLayer(string name)
	{
		return Layers.FirstOrDefault(l => string.Equals(l.Name, name, StringComparison.OrdinalIgnoreCase));
	}

	internal Layer AddLayer(string name)
	{
		Layer layer = FindLayer(name);
		if (layer == null)
			Layers.Add(layer = new Layer { Id = nextLayerId++, Name = name });
		return layer;
	}

	internal Block FindBlock(string name)
	{
		return Blocks.FirstOrDefault(b => string.Equals(b.Name, name, StringComparison.OrdinalIgnoreCase));
	}

	internal Entity Add(Entity e)
	{
		e.Id = Entities.Count == 0 ? 1 : Entities.Keys.Max() + 1;
		return Entities[e.Id] = e;
	}

	internal IEnumerable<Entity> In(string block)
	{
		return Entities.Values.Where(e => string.Equals(e.Block, block, StringComparison.OrdinalIgnoreCase)).ToList();
	}

	/// <summary>
	/// { left, bottom, right, top } of a block's entities, or null when it has none.
	/// </summary>
	internal double[] Extents(string block)
	{
		double[] ext = null;
		foreach (Entity e in In(block))
		{
			double r = e.D("radius");
			foreach (double[] p in e.Pts)
				ext = ext == null ? new[] { p[0] - r, p[1] - r, p[0] + r, p[1] + r } : new[] { Math.Min(ext[0], p[0] - r), Math.Min(ext[1], p[1] - r), Math.Max(ext[2], p[0] + r), Math.Max(ext[3], p[1] + r) };
		}
		return ext;
	}

	internal static Color ToColor(string colour)
	{
		string[] rgb = colour.Split(',');
		int index;
		if (rgb.Length == 3)
			return Color.FromArgb(int.Parse(rgb[0], Inv), int.Parse(rgb[1], Inv), int.Parse(rgb[2], Inv));
		return int.TryParse(colour, out index) && index > 0 && index < Palette.Length ? Palette[index] : Palette[8];
	}

	/// <summary>
	/// 256 for by layer, 0 for by block, the index of an indexed colour, and the nearest of the
	/// first nine indexed colours for a true colour.
	/// </summary>
	internal static int ToIndex(string colour)
	{
		int index;
		if (string.Equals(colour, "BYLAYER", StringComparison.OrdinalIgnoreCase))
			return 256;
		if (string.Equals(colour, "BYBLOCK", StringComparison.OrdinalIgnoreCase))
			return 0;
		if (int.TryParse(colour, out index))
			return index;
		Color c = ToColor(colour);
		return Enumerable.Range(1, Palette.Length - 1).OrderBy(i => Sq(Palette[i].R - c.R) + Sq(Palette[i].G - c.G) + Sq(Palette[i].B - c.B)).First();
	}

	static string Field(object value)
	{
		if (value is bool)
			return (bool)value ? "1" : "0";
		return Convert.ToString(value, Inv);
	}

	static void Record(StringBuilder s, params object[] fields)
	{
		s.AppendLine(string.Join("|", fields.Select(Field)));
	}

	internal string Write()
	{
		StringBuilder s = new StringBuilder();
		Record(s, "TDSTANDIN", SaveType, Version, Precision);
		foreach (KeyValuePair<string, string> v in Vars)
			Record(s, "VAR", v.Key, v.Value);
		foreach (KeyValuePair<string, string[]> l in Linetypes)
			Record(s, "LTYPE", l.Key, l.Value[0], l.Value[1]);
		foreach (string[] style in Styles)
			Record(s, "STYLE", style[0], style[1], style[2], style[3]);
		foreach (string pattern in Patterns)
			Record(s, "PATTERN", pattern);
		foreach (Layer l in Layers)
			Record(s, "LAYER", l.Name, l.Colour, l.Lineweight, l.Linetype, l.Off, l.Frozen, l.Plot, l.Locked, l.Material);
		foreach (Block b in Blocks)
			Record(s, "BLOCK", b.Name, b.Kind, b.Path, b.Device, b.Media);
		foreach (Entity e in Entities.Values)
			Record(s, "ENTITY", e.Handle, e.Type, e.Layer, string.Join(";", e.Pts.Select(p => string.Join(",", p.Select(v => Field(v))))),
				string.Join(";", e.Props.Select(p => p.Key + "=" + p.Value)), e.Colour, e.Linetype, e.Block);
		return s.ToString();
	}

	/// <summary>
	/// Reads the text form back into a new drawing, or gives null for text of another form.
	/// Trailing fields of a record may be left out; they keep their defaults.
	/// </summary>
	internal static TdDatabase Read(string text)
	{
		string[] lines = text.Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l.Length > 0).ToArray();
		if (lines.Length == 0 || !lines[0].StartsWith("TDSTANDIN|", StringComparison.Ordinal))
			return null;
		TdDatabase db = new TdDatabase();
		try
		{
			string[] head = lines[0].Split('|');
			db.SaveType = head[1];
			db.Version = head[2];
			db.Precision = int.Parse(head[3], Inv);
			foreach (string line in lines.Skip(1))
			{
				string[] f = line.Split('|');
				Func<int, string, string> at = (i, def) => i < f.Length && f[i].Length > 0 ? f[i] : def;
				switch (f[0])
				{
					case "VAR":
						db.Vars[f[1]] = at(2, "");
						break;
					case "LTYPE":
						db.Linetypes[f[1]] = new[] { at(2, ""), at(3, "") };
						break;
					case "STYLE":
						db.Styles.Add(new[] { f[1], at(2, "0"), at(3, "0"), at(4, "0") });
						break;
					case "PATTERN":
						db.Patterns.Add(f[1]);
						break;
					case "LAYER":
						Layer l = db.AddLayer(f[1]);
						l.Colour = at(2, l.Colour);
						l.Lineweight = int.Parse(at(3, "-3"), Inv);
						l.Linetype = at(4, l.Linetype);
						l.Off = at(5, "0") == "1";
						l.Frozen = at(6, "0") == "1";
						l.Plot = at(7, "1") == "1";
						l.Locked = at(8, "0") == "1";
						l.Material = at(9, l.Material);
						break;
					case "BLOCK":
						Block b = db.FindBlock(f[1]);
						if (b == null)
							db.Blocks.Add(b = new Block { Name = f[1] });
						b.Kind = at(2, b.Kind);
						b.Path = at(3, "");
						b.Device = at(4, "");
						b.Media = at(5, "");
						break;
					case "ENTITY":
						Entity e = new Entity { Id = int.Parse(f[1], NumberStyles.HexNumber, Inv), Type = f[2], Layer = at(3, "0") };
						e.Pts = at(4, "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split(',').Select(v => double.Parse(v, Inv)).Concat(new[] { 0.0, 0.0 }).Take(3).ToArray()).ToList();
						foreach (string prop in at(5, "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
							e.Props[prop.Substring(0, prop.IndexOf('='))] = prop.Substring(prop.IndexOf('=') + 1);
						e.Colour = at(6, e.Colour);
						e.Linetype = at(7, e.Linetype);
						e.Block = at(8, e.Block);
						db.Entities.Add(e.Id, e);
						break;
					default:
						return null;
				}
			}
		}
		catch (Exception ex) when (ex is FormatException || ex is IndexOutOfRangeException || ex is ArgumentException)
		{
			return null;
		}
		return db;
	}
}
