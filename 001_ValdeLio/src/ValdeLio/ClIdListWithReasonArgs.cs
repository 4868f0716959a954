/*
 * Event data that pairs an empty list of entity ids with a CSelectionReason, which starts as
 * cUserPointSelection.
 */
using System;
using System.Collections.Generic;

namespace ValdeLio
{
	public class ClIdListWithReasonArgs : EventArgs
	{
		public List<int> entities;

		public CSelectionReason reason;

		public ClIdListWithReasonArgs()
		{
			this.entities = new List<int>();
			this.reason = CSelectionReason.cUserPointSelection;
		}
	}
}
