/*
 * Event data for an entity's info tip; the constructor leaves tipData null and showTip false.
 */
using System;
using System.Collections.Generic;

namespace ValdeLio
{
	public class ClInfoTipArgs : EventArgs
	{
		public int entityId;

		public bool showTip;

		public List<byte> tipData;

		public ClInfoTipArgs()
		{
		}
	}
}
