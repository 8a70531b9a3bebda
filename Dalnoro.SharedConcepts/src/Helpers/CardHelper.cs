/*
 * Builds a list, once per process in the static constructor, that pairs each public static member
 * of CardNumberEnumeration with its CardMetadataAttribute, then answers queries over that list.
 * Each query filters on the metadata's IsHourly, IsDaily or IsPartTimeValid flags and its BasedOn
 * value, and returns the matching cards as a new array. The list is filled before any method can
 * run, and no shown code changes it afterward.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.SharedConcepts.Helpers
{
	public static class CardHelper
	{
		private static readonly List<CardInfo> _cardInfoList;

		static CardHelper()
		{
			_cardInfoList = new List<CardInfo>();

			var cardInfoType = typeof(CardNumberEnumeration);

			// The public static members of an enum type are its values, so each value yields one
			// entry, in the order GetMembers returns them.
			var members = cardInfoType.GetMembers(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);

			foreach (var member in members)
			{
				// Every enum value needs this attribute, because the queries read Metadata without
				// a null check. If a member has more than one such attribute, GetCustomAttribute
				// throws.
				var attribute = Attribute.GetCustomAttribute(member, typeof(CardMetadataAttribute), true);

				var attr = (CardMetadataAttribute)attribute;

				// Enum.Parse on the member name turns the reflected field back into its enum
				// value.
				_cardInfoList.Add(new CardInfo
				{
					Card = (CardNumberEnumeration)Enum.Parse(cardInfoType, member.Name),
					Metadata = attr
				});
			}
		}

		/// <summary>
		/// Runs the caller's predicate on every entry and returns an empty array if none match.
		/// </summary>
		public static CardInfo[] GetMemberInfo(Func<CardInfo, bool> expression)
		{
			return _cardInfoList.Where(expression).ToArray();
		}

		public static CardNumberEnumeration[] GetHourlyCertificationCards()
		{
			return _cardInfoList.Where(x => x.Metadata.IsHourly).Select(y => y.Card).ToArray();
		}

		public static CardNumberEnumeration[] GetDailyCertificationCards()
		{
			return _cardInfoList.Where(x => x.Metadata.IsDaily).Select(y => y.Card).ToArray();
		}

		public static CardNumberEnumeration[] GetPartTimeValidCards()
		{
			return _cardInfoList.Where(x => x.Metadata.IsPartTimeValid).Select(y => y.Card).ToArray();
		}

		/// <summary>
		/// Uses the same filter as GetDailyCertificationCards, so both return the same cards.
		/// </summary>
		public static CardNumberEnumeration[] GetAllDailyCertifications()
		{
			return _cardInfoList
				.Where(x => x.Metadata.IsDaily)
				.Select(y => y.Card).ToArray();
		}

		public static CardNumberEnumeration[] GetAllHourlyCertifications()
		{
			return _cardInfoList
				.Where(x => x.Metadata.IsHourly)
				.Select(y => y.Card).ToArray();
		}

		public static CardNumberEnumeration[] GetAllDailyMissionCertifications()
		{
			return _cardInfoList.Where(x => x.Metadata.IsDaily &&
											x.Metadata.BasedOn == CardBasedOn.ExtraWork)
								.Select(y => y.Card).ToArray();
		}

		public static CardNumberEnumeration[] GetAllDailyBhCertifications()
		{
			return _cardInfoList.Where(x => x.Metadata.IsDaily &&
											x.Metadata.BasedOn == CardBasedOn.OnCall)
								.Select(y => y.Card).ToArray();
		}

		public static CardNumberEnumeration[] GetDailyWithSalaryVacationCertifications()
		{
			return _cardInfoList.Where(x => x.Metadata.IsDaily &&
											x.Metadata.BasedOn == CardBasedOn.Payable)
								.Select(y => y.Card).ToArray();
		}

		public static CardNumberEnumeration[] GetAllDailyVacationCertifications()
		{
			// Vacation covers both Payable and Permit cards, so a daily Payable card also appears
			// in GetDailyWithSalaryVacationCertifications.
			return _cardInfoList.Where(x => x.Metadata.IsDaily &&
											(x.Metadata.BasedOn == CardBasedOn.Payable || x.Metadata.BasedOn == CardBasedOn.Permit))
								.Select(y => y.Card).ToArray();
		}

		public static CardNumberEnumeration[] GetAllHourlyMissionCertifications()
		{
			return _cardInfoList.Where(x => x.Metadata.IsHourly &&
											x.Metadata.BasedOn == CardBasedOn.ExtraWork)
								.Select(y => y.Card).ToArray();
		}

		public static CardNumberEnumeration[] GetAllHourlyVacationCertifications()
		{
			return _cardInfoList.Where(x => x.Metadata.IsHourly &&
											(x.Metadata.BasedOn == CardBasedOn.Payable || x.Metadata.BasedOn == CardBasedOn.Permit))
								.Select(y => y.Card).ToArray();
		}

		/// <summary>
		/// Returns a fixed pair that does not come from the metadata, so attribute changes do not
		/// affect it.
		/// </summary>
		public static CardNumberEnumeration[] GetHourlyOverCertifications()
		{
			var list = new CardNumberEnumeration[2];

			list[0] = CardNumberEnumeration.HourlyOverTime;
			list[1] = CardNumberEnumeration.HourlyHolidayOverTime;

			return list;
		}

		/// <summary>
		/// Same pattern as the other hourly queries, restricted to BasedOn MovajahDelay.
		/// </summary>
		public static CardNumberEnumeration[] GetAllHourlyMovajahDelayCertifications()
		{
			return _cardInfoList.Where(x => x.Metadata.IsHourly &&
											x.Metadata.BasedOn == CardBasedOn.MovajahDelay)
								.Select(y => y.Card).ToArray();
		}
	}
}
