/*
 * Event arguments carrying a list of entities; the list stays null until assigned.
 */
using System;
using System.Collections.Generic;
using ValdeLio.Entities;

namespace ValdeLio
{
	public class ClEntitiesArgs : EventArgs
	{
		public List<ClEntity> entities;

		public ClEntitiesArgs()
		{
		}
	}
}
