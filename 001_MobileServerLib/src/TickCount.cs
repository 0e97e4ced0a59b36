using System;
// ReSharper disable once CheckNamespace
// ReSharper disable once CheckNamespace
public class TickCount
{

    public TickCount() { }
	
	/// <summary>
	/// DateTime ticks are 100 ns, so 10000 ticks make 1 ms. Despite the name, this is not a
	/// nanosecond count.
	/// </summary>
	public const long ONE_MS_IN_NANOTICK = 10000;
	
	public static long Get()
	{
		
		// Local time can jump with clock or time-zone changes, so the difference between two calls
		// may be negative.
		return DateTime.Now.Ticks / ONE_MS_IN_NANOTICK;
	}

}
