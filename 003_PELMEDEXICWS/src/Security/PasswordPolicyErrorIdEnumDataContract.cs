/*
 * Lists reasons a password fails policy, numbered from 0 in declared order; Unknown is 0, the
 * default.
 */
namespace PELMEDEX.ICWS.Security
{
	public enum PasswordPolicyErrorIdEnumDataContract
	{
		Unknown,
		RecentlyUsed,
		TooYoung,
		TooShort,
		TooFewUniqueDigits,
		AllSequentialDigits,
		AccountLockedOut,
		DoesntMatch,
		AccessDenied,
		TooFewUppercaseCharacters,
		TooFewLowercaseCharacters,
		TooFewNumericCharacters,
		TooFewSpecialCharacters
	}
}
