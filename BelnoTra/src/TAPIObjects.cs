namespace BelnoTra
{
	//Telephony objects that the component's fields, properties and event arguments name.
	public class TAPICall
	{
	}
	public class TAPILine
	{
	}
	public class TAPIPhone
	{
	}
	public class TAPIAddress
	{
	}
	public class EnumTAPILine
	{
	}
	public class EnumTAPIPhone
	{
	}
	public class EnumLocationInfo
	{
		public EnumLocationInfo()
		{
		}
	}
	internal class CallingCard
	{
	}
	internal class TTSEngineModeInfo
	{
	}
	public class Managed_Delegate_Wrapper
	{
	}
}
