/*
 * Status capability of an AVLU terminal. It only binds AbstractStatus to a parent device and
 * clones it with that same parent.
 */
using System;

using Obvetor.Devices.Facade;
using Obvetor.Devices.Abstract;

namespace Obvetor.Devices.GALNENIA.Implementation.AVLU
{
	public class AVLUStatus : AbstractStatus
	{
		#region Constructors and Destructor

		public AVLUStatus(IDevice parentDevice)
		{
			this.ParentDevice = parentDevice;
		}

		#endregion

		#region Method to override

		public override Object Clone()
		{
			var obj = new AVLUStatus(ParentDevice);
			// The clone shares the parent device; CloneDeviceCapability copies the base state.
			CloneDeviceCapability(obj);

			return obj;
		}

		#endregion
	}
}
