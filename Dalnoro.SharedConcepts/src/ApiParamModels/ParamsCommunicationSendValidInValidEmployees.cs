/*
 * Pairs a device number with a flag that chooses between two employee lists, and exposes both
 * fields unchanged.
 */
namespace Dalnoro.SharedConcepts.ApiParamModels
{
	public class ParamsCommunicationSendValidInValidEmployees
	{

		/// <summary>
		/// Reads as false when never assigned.
		/// </summary>
		private bool _isValidList;
		private int _deviceNumber;

		public bool IsValidList
		{
			get
			{
				return this._isValidList;
			}
			set
			{
				this._isValidList = value;
			}
		}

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
	}
}
