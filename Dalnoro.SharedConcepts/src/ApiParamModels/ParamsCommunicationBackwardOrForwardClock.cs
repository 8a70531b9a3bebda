/*
 * Bundles a device number with four byte-sized month and day values for moving a clock forward or
 * backward, and every property is a plain get/set over its own field.
 */
namespace Dalnoro.SharedConcepts.ApiParamModels
{
	public class ParamsCommunicationBackwardOrForwardClock
	{

		private int _deviceNumber;
		/// <summary>
		/// Byte fields hold each month and day as 0–255, and nothing here limits them to calendar
		/// ranges; any value left unset defaults to 0.
		/// </summary>
		private byte _monthToIncrease;
		private byte _dayToIncrease;
		private byte _monthToDecrease;
		private byte _dayToDecrease;

		public int DeviceNumber
		{
			get
			{
				return this._deviceNumber;
			}
			set
			{
				this._deviceNumber = value;
			}
		}

		public byte MonthToIncrease
		{
			get
			{
				return this._monthToIncrease;
			}
			set
			{
				this._monthToIncrease = value;
			}
		}

		public byte DayToIncrease
		{
			get
			{
				return this._dayToIncrease;
			}
			set
			{
				this._dayToIncrease = value;
			}
		}

		public byte MonthToDecrease
		{
			get
			{
				return this._monthToDecrease;
			}
			set
			{
				this._monthToDecrease = value;
			}
		}

		public byte DayToDecrease
		{
			get
			{
				return this._dayToDecrease;
			}
			set
			{
				this._dayToDecrease = value;
			}
		}
	}
}
