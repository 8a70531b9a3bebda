/*
 * Maps one device card row that ties an employee number to a device number, with an optional
 * password and bit flags for the ways that card may verify; the virtual Device property links it
 * to its device entity.
 */
namespace Dalnoro.Data
{
    using System.Diagnostics.CodeAnalysis;

	public class DeviceSpecialCard: EntityBaseType
	{
        #region Properties
        //database properties
        public int Id { get; set; } //Id  [int]
        public int Emp_No { get; set; } //Emp_No  [int]
        public int DeviceNumber { get; set; } //DeviceNumber  [int]
        /// <summary>
        /// Mapped to a nullable nvarchar column, so this can be null when no password is stored.
        /// </summary>
        public string Password { get; set; } //Password  [nvarchar] : null
        public bool WithoutFP { get; set; } //WithoutFP  [bit]
        public bool FingerPrint { get; set; } //FingerPrint  [bit]
        public bool Face { get; set; } //Face  [bit]
        public bool Unauthorized { get; set; } //Unauthorized  [bit]

        #endregion //Properties

        #region Constructors

        [SuppressMessage("Microsoft.Performance", "CA1805:DoNotInitializeUnnecessarily", Justification = "Entity Default Constructor.")]
		public DeviceSpecialCard()
		{
		}
        #endregion //Constructors

        #region Navigational Methods

        public virtual Device Device {get; set; }

        #endregion //Navigational Methods
	}
}
