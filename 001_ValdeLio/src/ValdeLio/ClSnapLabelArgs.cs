/*
 * Event data for a snap label: the caption, mouse and label positions as ints, highlight and show
 * flags, and labelData bytes. The constructor sets none of them.
 */
using System;
using System.Collections.Generic;

namespace ValdeLio
{
	public class ClSnapLabelArgs : EventArgs
	{
		public string caption;

		public int mouseLocationX;

		public int mouseLocationY;

		public bool hilightLabel;

		public int labelPosX;

		public int labelPosY;

		public bool showLabel;

		public List<byte> labelData;

		public ClSnapLabelArgs()
		{
		}
	}
}
