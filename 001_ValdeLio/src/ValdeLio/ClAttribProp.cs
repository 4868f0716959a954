/*
 * Collects per-attribute overrides for one text value: every setter except Text also raises its
 * own override flag, so a value set explicitly, even to zero or false, stays distinguishable from
 * an untouched default.
 */
namespace ValdeLio
{
	public class ClAttribProp
	{
		string text;
		bool overrideInvisible;
		bool overrideHeight;
		bool overrideRotation;
		bool overridePosition;
		bool overrideHorJust;
		bool overrideVerJust;
		bool invisible;
		double height;
		double rotation;
		ClPoint position;
		int horJust;
		int verJust;

		public string Text
		{
			get { return text; }
			set { text = value; }
		}

		public double Height
		{
			get { return height; }
			set
			{
				overrideHeight = true;
				height = value;
			}
		}

		public double Rotation
		{
			get { return rotation; }
			set
			{
				overrideRotation = true;
				rotation = value;
			}
		}

		public bool Invisible
		{
			get { return invisible; }
			set
			{
				overrideInvisible = true;
				invisible = value;
			}
		}

		public int HorJust
		{
			get { return horJust; }
			set
			{
				overrideHorJust = true;
				horJust = value;
			}
		}

		public int VerJust
		{
			get { return verJust; }
			set
			{
				overrideVerJust = true;
				verJust = value;
			}
		}

		public ClPoint Position
		{
			get { return position; }
			set
			{
				overridePosition = true;
				position = value;
			}
		}

		/// <summary>
		/// Starts with all flags clear and every value at zero or false, with position at the
		/// origin; assigning Height = 0 later still marks height overridden.
		/// </summary>
		public ClAttribProp(string text)
		{

			this.text = text;
			overrideInvisible = false;
			overrideHeight = false;
			overrideRotation = false;
			overridePosition = false;
			overrideHorJust = false;
			overrideVerJust = false;
			invisible = false;
			height = 0;
			rotation = 0;
			position = new ClPoint(0, 0, 0);
			horJust = 0;
			verJust = 0;

		}

		/// <summary>
		/// Reports only the text, for example "Text=A1", and none of the override values.
		/// </summary>
		public override string ToString()
		{
			return string.Format("Text={0}", text);
		}
	}
}
