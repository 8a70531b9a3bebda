/*
 * Holds a set of mutable working values (counts, integer amounts, flags and meal-related times)
 * that other code fills in and reads back. There is no logic here: every property reads or writes
 * its value directly, with no validation, derivation or link between fields. Values are grouped
 * into parallel sets: a byte count, an int amount and an int "Valid" amount for six numbered Mam
 * slots and for nine named categories. After those come two delay count/amount pairs, attendance
 * totals, and per-meal amounts, flags and times. A new instance starts with every number at 0 and
 * every flag false.
 */
namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
	/// <summary>
	/// Reference type with public setters, so every holder of the same instance sees any change
	/// another holder makes. Copying the values needs an explicit field-by-field copy.
	/// </summary>
	public class NewCalculationHourlyDailyWorkParameterTemp
	{
		/// <summary>
		/// Counts for slots Mam1 to Mam6 are bytes, limited to 0 through 255. Byte arithmetic in C#
		/// yields int, so callers must cast back. In an unchecked context, (byte)(255 + 1) wraps to
		/// 0 instead of failing.
		/// </summary>
		private byte countHourlyMam1;

		private byte countHourlyMam2;

		private byte countHourlyMam3;

		private byte countHourlyMam4;

		private byte countHourlyMam5;

		private byte countHourlyMam6;

		/// <summary>
		/// Amounts for the same six slots as int. Nothing ties an amount to its count, so a count
		/// of 0 can sit beside a nonzero amount.
		/// </summary>
		private int hourlyMam1;

		private int hourlyMam2;

		private int hourlyMam3;

		private int hourlyMam4;

		private int hourlyMam5;

		private int hourlyMam6;

		/// <summary>
		/// "Valid" amounts are stored separately from the raw amounts above. Nothing here keeps
		/// them equal, smaller or in step, so any such relation must be kept by the code that
		/// writes them.
		/// </summary>
		private int validHourlyMam1;

		private int validHourlyMam2;

		private int validHourlyMam3;

		private int validHourlyMam4;

		private int validHourlyMam5;

		private int validHourlyMam6;

		/// <summary>
		/// Counts for the nine named categories follow the same byte range and wrap rule as the Mam
		/// counts.
		/// </summary>
		private byte countHourlyJanbazi;

		private byte countHourlySport;

		private byte countHourlyWithSalary1;

		private byte countHourlyWithSalary2;

		private byte countHourlyBh1;

		private byte countHourlyBh2;

		private byte countHourlyBh3;

		private byte countHourlyEducational;

		private byte countHourlySh;

		/// <summary>
		/// Amounts for the named categories, in the same order as their counts. WithSalary and Bh
		/// are numbered variants that are stored independently.
		/// </summary>
		private int hourlyJanbazi;

		private int hourlySport;

		private int hourlyWithSalary1;

		private int hourlyWithSalary2;

		private int hourlyBh1;

		private int hourlyBh2;

		private int hourlyBh3;

		private int hourlyEducational;

		private int hourlySh;

		/// <summary>
		/// Valid amounts for the named categories. As with the Mam slots, they are unrelated in
		/// code to the raw amounts.
		/// </summary>
		private int validHourlyJanbazi;

		private int validHourlySport;

		private int validHourlyWithSalary1;

		private int validHourlyWithSalary2;

		private int validHourlyBh1;

		private int validHourlyBh2;

		private int validHourlyBh3;

		private int validHourlyEducational;

		private int validHourlySh;

		/// <summary>
		/// Only the two delay kinds have a count and an amount with no Valid counterpart.
		/// </summary>
		private byte countMovajahDelay;

		private byte countServiceDelay;

		private int hourlyMovajahDelay;

		private int hourlyServiceDelay;

		/// <summary>
		/// PhysicalHozour and TotalWork are independent ints. Neither is computed from the category
		/// amounts, so a caller that changes an amount must update any total it depends on itself.
		/// </summary>
		private int physicalHozour;

		private int totalWork;

		/// <summary>
		/// Per-meal amounts, one for each of breakfast, lunch and dinner.
		/// </summary>
		private int breakfastHozour;

		private int lunchHozour;

		private int dinnerHozour;

		/// <summary>
		/// Per-meal flags, false by default. Whether they gate the meal amounts or times is decided
		/// by the callers, not here.
		/// </summary>
		private bool mustCountBreakfast;

		private bool mustCountLunch;

		private bool mustCountDinner;

		/// <summary>
		/// Per-meal times held in two parallel triples, MorSh and ValidMorSh, each with the same
		/// three meals.
		/// </summary>
		private int breakfastTimeInMorSh;

		private int lunchTimeInMorSh;

		private int dinnerTimeInMorSh;

		private int breakfastTimeInValidMorSh;

		private int lunchTimeInValidMorSh;

		private int dinnerTimeInValidMorSh;

		/// <summary>
		/// Each property below is a plain pass-through to its backing field. Negative ints and any
		/// byte value are accepted as given.
		/// </summary>
		public byte CountHourlyMam1
		{
			get
			{
				return this.countHourlyMam1;
			}
			set
			{
				this.countHourlyMam1 = value;
			}
		}

		public byte CountHourlyMam2
		{
			get
			{
				return this.countHourlyMam2;
			}
			set
			{
				this.countHourlyMam2 = value;
			}
		}

		public byte CountHourlyMam3
		{
			get
			{
				return this.countHourlyMam3;
			}
			set
			{
				this.countHourlyMam3 = value;
			}
		}

		public byte CountHourlyMam4
		{
			get
			{
				return this.countHourlyMam4;
			}
			set
			{
				this.countHourlyMam4 = value;
			}
		}

		public byte CountHourlyMam5
		{
			get
			{
				return this.countHourlyMam5;
			}
			set
			{
				this.countHourlyMam5 = value;
			}
		}

		public byte CountHourlyMam6
		{
			get
			{
				return this.countHourlyMam6;
			}
			set
			{
				this.countHourlyMam6 = value;
			}
		}

		/// <summary>
		/// Setting HourlyMam1 to 90 stores 90 unchanged. ValidHourlyMam1 keeps its own value until
		/// it is set.
		/// </summary>
		public int HourlyMam1
		{
			get
			{
				return this.hourlyMam1;
			}
			set
			{
				this.hourlyMam1 = value;
			}
		}

		public int HourlyMam2
		{
			get
			{
				return this.hourlyMam2;
			}
			set
			{
				this.hourlyMam2 = value;
			}
		}

		public int HourlyMam3
		{
			get
			{
				return this.hourlyMam3;
			}
			set
			{
				this.hourlyMam3 = value;
			}
		}

		public int HourlyMam4
		{
			get
			{
				return this.hourlyMam4;
			}
			set
			{
				this.hourlyMam4 = value;
			}
		}

		public int HourlyMam5
		{
			get
			{
				return this.hourlyMam5;
			}
			set
			{
				this.hourlyMam5 = value;
			}
		}

		public int HourlyMam6
		{
			get
			{
				return this.hourlyMam6;
			}
			set
			{
				this.hourlyMam6 = value;
			}
		}

		/// <summary>
		/// The Valid Mam properties mirror the raw ones one-for-one by number, so slot 3 is
		/// ValidHourlyMam3 beside HourlyMam3.
		/// </summary>
		public int ValidHourlyMam1
		{
			get
			{
				return this.validHourlyMam1;
			}
			set
			{
				this.validHourlyMam1 = value;
			}
		}

		public int ValidHourlyMam2
		{
			get
			{
				return this.validHourlyMam2;
			}
			set
			{
				this.validHourlyMam2 = value;
			}
		}

		public int ValidHourlyMam3
		{
			get
			{
				return this.validHourlyMam3;
			}
			set
			{
				this.validHourlyMam3 = value;
			}
		}

		public int ValidHourlyMam4
		{
			get
			{
				return this.validHourlyMam4;
			}
			set
			{
				this.validHourlyMam4 = value;
			}
		}

		public int ValidHourlyMam5
		{
			get
			{
				return this.validHourlyMam5;
			}
			set
			{
				this.validHourlyMam5 = value;
			}
		}

		public int ValidHourlyMam6
		{
			get
			{
				return this.validHourlyMam6;
			}
			set
			{
				this.validHourlyMam6 = value;
			}
		}

		/// <summary>
		/// Named-category counts keep the byte type of their fields. Assigning an int variable
		/// requires a cast, which can silently truncate values above 255.
		/// </summary>
		public byte CountHourlyJanbazi
		{
			get
			{
				return this.countHourlyJanbazi;
			}
			set
			{
				this.countHourlyJanbazi = value;
			}
		}

		public byte CountHourlySport
		{
			get
			{
				return this.countHourlySport;
			}
			set
			{
				this.countHourlySport = value;
			}
		}

		public byte CountHourlyWithSalary1
		{
			get
			{
				return this.countHourlyWithSalary1;
			}
			set
			{
				this.countHourlyWithSalary1 = value;
			}
		}

		public byte CountHourlyWithSalary2
		{
			get
			{
				return this.countHourlyWithSalary2;
			}
			set
			{
				this.countHourlyWithSalary2 = value;
			}
		}

		public byte CountHourlyBh1
		{
			get
			{
				return this.countHourlyBh1;
			}
			set
			{
				this.countHourlyBh1 = value;
			}
		}

		public byte CountHourlyBh2
		{
			get
			{
				return this.countHourlyBh2;
			}
			set
			{
				this.countHourlyBh2 = value;
			}
		}

		public byte CountHourlyBh3
		{
			get
			{
				return this.countHourlyBh3;
			}
			set
			{
				this.countHourlyBh3 = value;
			}
		}

		public byte CountHourlyEducational
		{
			get
			{
				return this.countHourlyEducational;
			}
			set
			{
				this.countHourlyEducational = value;
			}
		}

		public byte CountHourlySh
		{
			get
			{
				return this.countHourlySh;
			}
			set
			{
				this.countHourlySh = value;
			}
		}

		/// <summary>
		/// Named-category amounts are plain ints that may be set to any value, including negatives.
		/// </summary>
		public int HourlyJanbazi
		{
			get
			{
				return this.hourlyJanbazi;
			}
			set
			{
				this.hourlyJanbazi = value;
			}
		}

		public int HourlySport
		{
			get
			{
				return this.hourlySport;
			}
			set
			{
				this.hourlySport = value;
			}
		}

		public int HourlyWithSalary1
		{
			get
			{
				return this.hourlyWithSalary1;
			}
			set
			{
				this.hourlyWithSalary1 = value;
			}
		}

		public int HourlyWithSalary2
		{
			get
			{
				return this.hourlyWithSalary2;
			}
			set
			{
				this.hourlyWithSalary2 = value;
			}
		}

		public int HourlyBh1
		{
			get
			{
				return this.hourlyBh1;
			}
			set
			{
				this.hourlyBh1 = value;
			}
		}

		public int HourlyBh2
		{
			get
			{
				return this.hourlyBh2;
			}
			set
			{
				this.hourlyBh2 = value;
			}
		}

		public int HourlyBh3
		{
			get
			{
				return this.hourlyBh3;
			}
			set
			{
				this.hourlyBh3 = value;
			}
		}

		public int HourlyEducational
		{
			get
			{
				return this.hourlyEducational;
			}
			set
			{
				this.hourlyEducational = value;
			}
		}

		public int HourlySh
		{
			get
			{
				return this.hourlySh;
			}
			set
			{
				this.hourlySh = value;
			}
		}

		/// <summary>
		/// Valid named-category amounts are plain ints, independent of the raw amounts above them.
		/// </summary>
		public int ValidHourlyJanbazi
		{
			get
			{
				return this.validHourlyJanbazi;
			}
			set
			{
				this.validHourlyJanbazi = value;
			}
		}

		public int ValidHourlySport
		{
			get
			{
				return this.validHourlySport;
			}
			set
			{
				this.validHourlySport = value;
			}
		}

		public int ValidHourlyWithSalary1
		{
			get
			{
				return this.validHourlyWithSalary1;
			}
			set
			{
				this.validHourlyWithSalary1 = value;
			}
		}

		public int ValidHourlyWithSalary2
		{
			get
			{
				return this.validHourlyWithSalary2;
			}
			set
			{
				this.validHourlyWithSalary2 = value;
			}
		}

		public int ValidHourlyBh1
		{
			get
			{
				return this.validHourlyBh1;
			}
			set
			{
				this.validHourlyBh1 = value;
			}
		}

		public int ValidHourlyBh2
		{
			get
			{
				return this.validHourlyBh2;
			}
			set
			{
				this.validHourlyBh2 = value;
			}
		}

		public int ValidHourlyBh3
		{
			get
			{
				return this.validHourlyBh3;
			}
			set
			{
				this.validHourlyBh3 = value;
			}
		}

		public int ValidHourlyEducational
		{
			get
			{
				return this.validHourlyEducational;
			}
			set
			{
				this.validHourlyEducational = value;
			}
		}

		public int ValidHourlySh
		{
			get
			{
				return this.validHourlySh;
			}
			set
			{
				this.validHourlySh = value;
			}
		}

		/// <summary>
		/// Delay counts are bytes, with the same range and wrap behaviour as the other counts.
		/// </summary>
		public byte CountMovajahDelay
		{
			get
			{
				return this.countMovajahDelay;
			}
			set
			{
				this.countMovajahDelay = value;
			}
		}

		public byte CountServiceDelay
		{
			get
			{
				return this.countServiceDelay;
			}
			set
			{
				this.countServiceDelay = value;
			}
		}

		/// <summary>
		/// HasService is the only auto-property, with no named backing field. Like the other flags
		/// it defaults to false and is not tied to CountServiceDelay or HourlyServiceDelay.
		/// </summary>
		public bool HasService { get; set; }

		/// <summary>
		/// Delay amounts are ints, with no Valid counterpart.
		/// </summary>
		public int HourlyMovajahDelay
		{
			get
			{
				return this.hourlyMovajahDelay;
			}
			set
			{
				this.hourlyMovajahDelay = value;
			}
		}

		public int HourlyServiceDelay
		{
			get
			{
				return this.hourlyServiceDelay;
			}
			set
			{
				this.hourlyServiceDelay = value;
			}
		}

		/// <summary>
		/// Attendance totals are stored as set. Reading TotalWork never recomputes it.
		/// </summary>
		public int PhysicalHozour
		{
			get
			{
				return this.physicalHozour;
			}
			set
			{
				this.physicalHozour = value;
			}
		}

		public int TotalWork
		{
			get
			{
				return this.totalWork;
			}
			set
			{
				this.totalWork = value;
			}
		}

		/// <summary>
		/// Meal amounts default to 0 until a caller sets them.
		/// </summary>
		public int BreakfastHozour
		{
			get
			{
				return this.breakfastHozour;
			}
			set
			{
				this.breakfastHozour = value;
			}
		}

		public int LunchHozour
		{
			get
			{
				return this.lunchHozour;
			}
			set
			{
				this.lunchHozour = value;
			}
		}

		public int DinnerHozour
		{
			get
			{
				return this.dinnerHozour;
			}
			set
			{
				this.dinnerHozour = value;
			}
		}

		/// <summary>
		/// The three MustCount flags are independent of each other, so any combination of meals can
		/// be on at once.
		/// </summary>
		public bool MustCountBreakfast
		{
			get
			{
				return this.mustCountBreakfast;
			}
			set
			{
				this.mustCountBreakfast = value;
			}
		}

		public bool MustCountLunch
		{
			get
			{
				return this.mustCountLunch;
			}
			set
			{
				this.mustCountLunch = value;
			}
		}

		public bool MustCountDinner
		{
			get
			{
				return this.mustCountDinner;
			}
			set
			{
				this.mustCountDinner = value;
			}
		}

		/// <summary>
		/// MorSh times for each meal are held apart from the ValidMorSh times below.
		/// </summary>
		public int BreakfastTimeInMorSh
		{
			get
			{
				return this.breakfastTimeInMorSh;
			}
			set
			{
				this.breakfastTimeInMorSh = value;
			}
		}

		public int LunchTimeInMorSh
		{
			get
			{
				return this.lunchTimeInMorSh;
			}
			set
			{
				this.lunchTimeInMorSh = value;
			}
		}

		public int DinnerTimeInMorSh
		{
			get
			{
				return this.dinnerTimeInMorSh;
			}
			set
			{
				this.dinnerTimeInMorSh = value;
			}
		}

		/// <summary>
		/// ValidMorSh times, one per meal, are stored independently of the MorSh times.
		/// </summary>
		public int BreakfastTimeInValidMorSh
		{
			get
			{
				return this.breakfastTimeInValidMorSh;
			}
			set
			{
				this.breakfastTimeInValidMorSh = value;
			}
		}

		public int LunchTimeInValidMorSh
		{
			get
			{
				return this.lunchTimeInValidMorSh;
			}
			set
			{
				this.lunchTimeInValidMorSh = value;
			}
		}

		/// <summary>
		/// DinnerTimeInValidMorSh closes the last parallel triple. Adding a fourth meal would mean
		/// adding a matching member to each of the four meal groups.
		/// </summary>
		public int DinnerTimeInValidMorSh
		{
			get
			{
				return this.dinnerTimeInValidMorSh;
			}
			set
			{
				this.dinnerTimeInValidMorSh = value;
			}
		}
	}
}
