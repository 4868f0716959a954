/*
 * Read-only record of one node of an entity, created only by internal code; DrawnColour alone can
 * change afterwards, while Colour keeps its constructed value.
 */
namespace ValdeLio
{
	public class ClNode
	{
		private int entityId;
		private int nodeId;
		private ClPoint position;
		private int nodeType;
		private string caption;
		private int colour;
		private double angle;
		private int drawnColour;

		public int EntityID
		{
			get { return entityId; }
		}

		public int NodeID
		{
			get { return nodeId; }
		}

		public ClPoint Position
		{
			get { return position; }
		}

		public int NodeType
		{
			get { return nodeType; }
		}

		public string Caption
		{
			get { return caption; }
		}

		public int Colour
		{
			get { return colour; }
		}

		public double Angle
		{
			get { return angle; }
		}

		public int DrawnColour
		{
			get { return drawnColour; }
			set { drawnColour = value; }
		}

		internal ClNode(int entityId, int nodeId, ClPoint position, int nodeType, string caption, int colour, double angle)
		{
			this.entityId = entityId;
			this.nodeId = nodeId;
			this.position = position;
			this.nodeType = nodeType;
			this.caption = caption;
			this.colour = colour;
			this.angle = angle;

			// Seeding DrawnColour from colour means a node that is never recoloured draws in its
			// own colour, e.g. colour 3 gives DrawnColour 3.
			drawnColour = colour;
		}

	}
}
