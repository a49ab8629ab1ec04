/*
 * Account origin; EnumMember gives each value a two-letter string for serializers that honor it.
 */
using System.Runtime.Serialization;
using Xamarin.Forms;

namespace ZendaNex
{
	public enum RestUserType
	{
		[EnumMember(Value = "MM")] ValnoTo = 0,
		[EnumMember(Value = "FB")] Facebook = 1,
		[EnumMember(Value = "AS")] Apple = 2,
        [EnumMember(Value = "GS")] Google = 3
	}
}
