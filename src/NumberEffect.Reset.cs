/// <summary>
/// The other part of NumberEffect: restarting the count.
/// </summary>
public partial class NumberEffect
{
	// Starts the count again from from_: Update runs it over the next second. Calling it twice
	// changes nothing more.
	public void Reset()
	{
		t_ = 0;
	}
}
