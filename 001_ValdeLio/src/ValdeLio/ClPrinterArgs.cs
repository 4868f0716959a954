/*
 * Event data that names a printer device and a media, both taken from the constructor arguments.
 */
using System;

namespace ValdeLio
{
	public class ClPrinterArgs : EventArgs
	{
		public string deviceName;

		public string mediaName;

		public ClPrinterArgs(string device, string media)
		{
			this.deviceName = device;
			this.mediaName = media;
		}
	}
}
