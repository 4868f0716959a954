/*
 * Event arguments wrapping one ClDynamic object supplied at construction.
 */
using System;

namespace ValdeLio
{
	public class ClDynamicObjectArgs : EventArgs
	{
		public ClDynamic dynObject;

		public ClDynamicObjectArgs(ClDynamic dynamicObject)
		{
			dynObject = dynamicObject;
		}
	}
}
