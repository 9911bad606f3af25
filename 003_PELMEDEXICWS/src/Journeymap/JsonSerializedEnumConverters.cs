/*
 * Turns five enum types into JSON numbers and back. Each enum gets three helpers: one writes a
 * plain value as its integer, one writes a nullable value and gives JSON null when it has no
 * value, and one reads a parsed JSON value back into the enum. All three work through the enum's
 * underlying integer, so the wire form is a number and never the member name.
 */
using System;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Journeymap {
	public static class JsonSerializedEnumConverters {
		public static string Serialize(AppliesToDataContract appliesToDataContract) {
			return JsonBuilder.SerializeInt((int)appliesToDataContract);
		}

		/// <summary>
		/// A missing value becomes JSON null, not 0, so an unset value stays distinct from a value
		/// of 0.
		/// </summary>
		public static string Serialize(AppliesToDataContract? appliesToDataContract) {
			if (appliesToDataContract == null) {
				return JsonBuilder.SerializeNull();
			}
			return JsonBuilder.SerializeInt((int)appliesToDataContract);
		}

		public static AppliesToDataContract ToAppliesToDataContract(object input) {
			// Convert.ToInt32 takes numbers and numeric strings. A null input gives 0, a double
			// such as 2.5 rounds to the even 2, and a value outside the Int32 range throws
			// OverflowException.
			var enumValue = Convert.ToInt32(input);
			// The cast does not check that the number names a member, so an input of 7 yields
			// (AppliesToDataContract)7 even when no member has that value.
			return (AppliesToDataContract)enumValue;
		}

		public static string Serialize(DirectionTypeDataContract directionTypeDataContract) {
			return JsonBuilder.SerializeInt((int)directionTypeDataContract);
		}

		public static string Serialize(DirectionTypeDataContract? directionTypeDataContract) {
			if (directionTypeDataContract == null) {
				return JsonBuilder.SerializeNull();
			}
			return JsonBuilder.SerializeInt((int)directionTypeDataContract);
		}

		public static DirectionTypeDataContract ToDirectionTypeDataContract(object input) {
			var enumValue = Convert.ToInt32(input);
			return (DirectionTypeDataContract)enumValue;
		}

		public static string Serialize(EntityTypeDataContract entityTypeDataContract) {
			return JsonBuilder.SerializeInt((int)entityTypeDataContract);
		}

		public static string Serialize(EntityTypeDataContract? entityTypeDataContract) {
			if (entityTypeDataContract == null) {
				return JsonBuilder.SerializeNull();
			}
			return JsonBuilder.SerializeInt((int)entityTypeDataContract);
		}

		public static EntityTypeDataContract ToEntityTypeDataContract(object input) {
			var enumValue = Convert.ToInt32(input);
			return (EntityTypeDataContract)enumValue;
		}

		public static string Serialize(RoleTypeDataContract roleTypeDataContract) {
			return JsonBuilder.SerializeInt((int)roleTypeDataContract);
		}

		public static string Serialize(RoleTypeDataContract? roleTypeDataContract) {
			if (roleTypeDataContract == null) {
				return JsonBuilder.SerializeNull();
			}
			return JsonBuilder.SerializeInt((int)roleTypeDataContract);
		}

		public static RoleTypeDataContract ToRoleTypeDataContract(object input) {
			var enumValue = Convert.ToInt32(input);
			return (RoleTypeDataContract)enumValue;
		}

		public static string Serialize(SegmentHowEndedTypeDataContract segmentHowEndedTypeDataContract) {
			return JsonBuilder.SerializeInt((int)segmentHowEndedTypeDataContract);
		}

		public static string Serialize(SegmentHowEndedTypeDataContract? segmentHowEndedTypeDataContract) {
			if (segmentHowEndedTypeDataContract == null) {
				return JsonBuilder.SerializeNull();
			}
			return JsonBuilder.SerializeInt((int)segmentHowEndedTypeDataContract);
		}

		/// <summary>
		/// This reader follows the same rules as the others: null gives 0, and numbers with no
		/// named member pass through unchanged.
		/// </summary>
		public static SegmentHowEndedTypeDataContract ToSegmentHowEndedTypeDataContract(object input) {
			var enumValue = Convert.ToInt32(input);
			return (SegmentHowEndedTypeDataContract)enumValue;
		}
	}
}
