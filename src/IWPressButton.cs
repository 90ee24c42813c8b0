// Stays pressed; whoever acts on the press clears it.
public class IWPressButton : IWButton
{
	public bool pressed;

	protected override bool GetBool()
	{
		return pressed;
	}

	protected override void SetBool(bool b)
	{
		pressed = b;
	}
}
